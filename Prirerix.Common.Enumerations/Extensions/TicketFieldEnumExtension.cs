/*
 * Gives the maximum input length of a ticket field: 100 for Company and Function, and null for
 * every other field.
 */
namespace Prirerix.Common.Enumerations.Extensions
{
    public static class TicketFieldEnumExtension
    {
        public static int? GetMaxLength(this TicketFieldEnum ticketFieldEnum)
        {
            return ticketFieldEnum switch
            {
                TicketFieldEnum.Company => 100,
                TicketFieldEnum.Function => 100,
                _ => (int?)null
            };
        }
    }
}
