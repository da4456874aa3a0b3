/*
 * Extension that copies Price and MinTicketCount from one TicketTypePriceOverride into another, in
 * place.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class TicketTypePriceOverrideExtensions
    {
        /// <summary>
        /// Other members of the target are left unchanged; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static void Copy(this TicketTypePriceOverride toTicketTypePriceOverride, TicketTypePriceOverride fromTicketTypePriceOverride)
        {
            toTicketTypePriceOverride.Price = fromTicketTypePriceOverride.Price;
            toTicketTypePriceOverride.MinTicketCount = fromTicketTypePriceOverride.MinTicketCount;
        }
    }
}
