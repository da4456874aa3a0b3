using System.Collections;
using System.Linq;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models.Base;
using Prirerix.PCClient.ViewModels.BadgePrinting;

namespace Prirerix.PCClient.Models.Extensions;

/// <summary>
/// Fills BadgeData.Data for a badge layout: one string per layout field, keyed by the field's Id
/// (BadgeField.Id). Static text fields carry their StaticText; image fields get no entry (the
/// image is in the layout).
/// </summary>
public static class BadgeDataExtensions
{
    public static void MapTicket(this BadgeData badgeData, BadgeDetails badgeDetails, Ticket ticket)
    {
        badgeData.Map(badgeDetails, field => GetTicketValue(ticket, field, ticket.Occupancy?.Seat?.Zone?.ZoneName, ticket.Occupancy?.Seat?.RowName, ticket.Occupancy?.Seat?.SeatNumber));
    }

    public static void MapLocalTicket(this BadgeData badgeData, BadgeDetails badgeDetails, LocalTicket localTicket,
        string zoneName = null, string rowName = null, string seatNumber = null)
    {
        badgeData.Map(badgeDetails, field => GetTicketValue(localTicket, field, zoneName, rowName, seatNumber));
    }

    /// <summary>
    /// Sample data for the layout preview: each field shows its own field name.
    /// </summary>
    public static void MapDefaultData(this BadgeData badgeData, BadgeDetails badgeDetails)
    {
        badgeData.Map(badgeDetails, field => ((BadgeFieldEnum)field.FieldId).ToString());
    }

    /// <summary>
    /// Takes the values typed on the badge printing screen, matched by field Id.
    /// </summary>
    public static void MapBadgePrintingViewModel(this BadgeData badgeData, BadgeDetails badgeDetails, BadgePrintingViewModel badgePrintingViewModel)
    {
        badgeData.Map(badgeDetails, field => badgePrintingViewModel.BadgeTextFields?.FirstOrDefault(f => f.Id == field.Id)?.TextValue);
    }

    private static void Map(this BadgeData badgeData, BadgeDetails badgeDetails, Func<BadgeField, string> getValue)
    {
        badgeData.Data = new Hashtable();

        foreach (var field in badgeDetails?.Fields ?? [])
        {
            if (field.FieldId == (int)BadgeFieldEnum.Image)
            {
                continue;
            }

            badgeData.Data[field.Id] = field.FieldId == (int)BadgeFieldEnum.StaticText
                ? field.StaticText ?? ""
                : getValue(field) ?? "";
        }
    }

    private static string GetTicketValue(BaseTicket ticket, BadgeField field, string zoneName, string rowName, string seatNumber)
    {
        switch ((BadgeFieldEnum)field.FieldId)
        {
            case BadgeFieldEnum.QRCode:
                return ticket.UniqueKey;
            case BadgeFieldEnum.FullName:
                return $"{ticket.FirstName} {ticket.LastName}".Trim();
            case BadgeFieldEnum.TicketCategoryName:
                var infos = ticket.TicketType?.TicketTypeInfos;
                return infos?.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.German, infos, tti => tti.Id, LanguageEnum.English, true)?.Name
                    : "";
            case BadgeFieldEnum.ZoneName:
                return zoneName;
            case BadgeFieldEnum.RowNumber:
                return rowName;
            case BadgeFieldEnum.SeatNumber:
                return seatNumber;
            default:
                // The remaining field names match ticket properties (FirstName, Company, Option1 …).
                return typeof(BaseTicket).GetProperty(((BadgeFieldEnum)field.FieldId).ToString())?.GetValue(ticket)?.ToString();
        }
    }
}
