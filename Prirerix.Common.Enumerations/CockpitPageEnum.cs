/*
 * Numbers the cockpit pages from 1 to 16 and tags each with a LocalizedDescriptionAttribute whose
 * key is the member's own name and whose resource class is CockpitPageEnumDescriptions. Numbering
 * starts at 1, so a zero or default value names no page.
 */
using Prirerix.Common.Enumerations.Resources.CockpitPageEnumEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Values run from 1 to 16 with no gaps. A cast from an integer maps by number alone, so
    /// renumbering a member changes which page any existing integer refers to.
    /// </summary>
    public enum CockpitPageEnum
    {
        [LocalizedDescriptionAttribute("Dashboard", typeof(CockpitPageEnumDescriptions))]
        Dashboard = 1,

        [LocalizedDescriptionAttribute("EventManager", typeof(CockpitPageEnumDescriptions))]
        EventManager = 2,

        [LocalizedDescriptionAttribute("EventCalculation", typeof(CockpitPageEnumDescriptions))]
        EventCalculation = 3,

        [LocalizedDescriptionAttribute("Statistics", typeof(CockpitPageEnumDescriptions))]
        Statistics = 4,

        [LocalizedDescriptionAttribute("EventGroup", typeof(CockpitPageEnumDescriptions))]
        EventGroup = 5,

        [LocalizedDescriptionAttribute("CustomerOrders", typeof(CockpitPageEnumDescriptions))]
        CustomerOrders = 6,

        [LocalizedDescriptionAttribute("Locations", typeof(CockpitPageEnumDescriptions))]
        Locations = 7,

        [LocalizedDescriptionAttribute("PromotionCodes", typeof(CockpitPageEnumDescriptions))]
        PromotionCodes = 8,

        [LocalizedDescriptionAttribute("EventLinkGeneration", typeof(CockpitPageEnumDescriptions))]
        EventLinkGeneration = 9,

        [LocalizedDescriptionAttribute("Seatmap", typeof(CockpitPageEnumDescriptions))]
        Seatmap = 10,

        [LocalizedDescriptionAttribute("ScanStatistics", typeof(CockpitPageEnumDescriptions))]
        ScanStatistics = 11,

        [LocalizedDescriptionAttribute("AdvancedFormTool", typeof(CockpitPageEnumDescriptions))]
        AdvancedFormTool = 12,

        [LocalizedDescriptionAttribute("Customers", typeof(CockpitPageEnumDescriptions))]
        Customers = 13,

        [LocalizedDescriptionAttribute("Apps", typeof(CockpitPageEnumDescriptions))]
        Apps = 14,

        [LocalizedDescriptionAttribute("ReportAndExport", typeof(CockpitPageEnumDescriptions))]
        ReportAndExport = 15,

        /// <summary>
        /// A new page goes after this one with value 17 and its own description key, and this
        /// member then needs a comma, since it has none.
        /// </summary>
        [LocalizedDescriptionAttribute("TicketOfficeReport", typeof(CockpitPageEnumDescriptions))]
        TicketOfficeReport = 16
    }
}
