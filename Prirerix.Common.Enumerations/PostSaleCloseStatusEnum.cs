using Prirerix.Common.Enumerations.Resources.PostSaleCloseStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PostSaleCloseStatusEnum
    /// </summary>
    public enum PostSaleCloseStatusEnum
    {
        /// <summary>
        /// NoText
        /// </summary>
        [LocalizedDescription("NoText", typeof(PostSaleCloseStatusEnumDescriptions))]
        NoText,
        /// <summary>
        /// AdvanceBookingClosed
        /// </summary>
        [LocalizedDescription("AdvanceBookingClosed", typeof(PostSaleCloseStatusEnumDescriptions))]
        AdvanceBookingClosed,
        /// <summary>
        /// TicketsAvailableAtVenueOffice
        /// </summary>
        [LocalizedDescription("TicketsAvailableAtVenueOffice", typeof(PostSaleCloseStatusEnumDescriptions))]
        TicketsAvailableAtVenueOffice,
        /// <summary>
        /// NoTicketsAvailableAtVenueOffice
        /// </summary>
        [LocalizedDescription("NoTicketsAvailableAtVenueOffice", typeof(PostSaleCloseStatusEnumDescriptions))]
        NoTicketsAvailableAtVenueOffice
    }
}
