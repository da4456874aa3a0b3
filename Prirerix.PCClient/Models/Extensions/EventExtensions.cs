/*
 * Copies an event from the API model onto the local Event, overwriting every scalar column Event
 * declares, including Id. The navigation properties (Organizer, SeatMap and the lists) are not
 * touched, and neither are the sync fields HasToBeSynchronized and LastTimeSynchronized. They keep
 * whatever the local object held before.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class EventExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Event.
    /// </summary>
    public static void MapEventApiModel(this Event theEvent, Prirerix.Common.ApiModels.Event.ManageEvents.EventApiModel eventApiModel)
    {
        theEvent.Id = eventApiModel.Id;
        theEvent.OrganizerId = eventApiModel.OrganizerId;
        // Start, End and OpenDoor take the DateTime part of the API values, while the other dates
        // below are assigned as they come.
        theEvent.Start = eventApiModel.Start.DateTime;
        theEvent.End = eventApiModel.End.DateTime;
        theEvent.OpenDoor = eventApiModel.OpenDoor.DateTime;
        theEvent.DefaultLanguageId = eventApiModel.DefaultLanguageId;
        theEvent.Status = eventApiModel.Status;
        theEvent.MaxTickets = eventApiModel.MaxTickets;
        theEvent.MaxTicketsProOrder = eventApiModel.MaxTicketsProOrder;
        theEvent.CountryId = eventApiModel.CountryId;
        theEvent.EventGenreValue = eventApiModel.EventGenreValue;
        theEvent.GoogleCoordinates = eventApiModel.GoogleCoordinates;
        theEvent.GoogleAnalyticsTracker = eventApiModel.GoogleAnalyticsTracker;
        theEvent.HideOnEventList = eventApiModel.HideOnEventList;
        theEvent.HideEventInfoOnSoldOut = eventApiModel.HideEventInfoOnSoldOut;
        theEvent.DateCreated = eventApiModel.DateCreated;
        theEvent.DateModified = eventApiModel.DateModified;
        theEvent.ZoneMapId = eventApiModel.ZoneMapId;
        theEvent.PostSaleCloseStatus = eventApiModel.PostSaleCloseStatus;
        theEvent.MasterEventId = eventApiModel.MasterEventId;
        theEvent.OrganizerGoogleAnalyticsDomain = eventApiModel.OrganizerGoogleAnalyticsDomain;
        theEvent.TenantId = eventApiModel.TenantId;
        theEvent.LocationId = eventApiModel.LocationId;
        // The local column is a non-nullable bool, so a missing API value is stored as false: null
        // gives false, and true stays true.
        theEvent.NoVatOnCommission = eventApiModel.NoVatOnCommission ?? false;
        theEvent.ShippingFee = eventApiModel.ShippingFee;
        theEvent.SendNotificationByEmail = eventApiModel.SendNotificationByEmail;
        theEvent.NotificationEmail = eventApiModel.NotificationEmail;
        theEvent.VATNumber = eventApiModel.VATNumber;
        theEvent.SendWarning = eventApiModel.SendWarning;
        // SendWarning, SalesWarningLevel and WarningSendDate are copied independently; nothing
        // here keeps them consistent with each other.
        theEvent.SalesWarningLevel = eventApiModel.SalesWarningLevel;
        theEvent.WarningSendDate = eventApiModel.WarningSendDate;
        theEvent.SalesRegionId = eventApiModel.SalesRegionId;
        theEvent.EmailTemplate = eventApiModel.EmailTemplate;
        theEvent.ShowLinkToGoogleMap = eventApiModel.ShowLinkToGoogleMap;
        theEvent.Latitude = eventApiModel.Latitude;
        theEvent.Longitude = eventApiModel.Longitude;
        theEvent.FacebookPixelId = eventApiModel.FacebookPixelId;
        theEvent.Stay22Active = eventApiModel.Stay22Active;
        theEvent.IsBankInternalEvent = eventApiModel.IsBankInternalEvent;
        theEvent.ExternalEventCode = eventApiModel.ExternalEventCode;
        // ForceEmptySeats is stored as an int flag exactly as received; it is not mapped to a
        // bool.
        theEvent.ForceEmptySeats = eventApiModel.ForceEmptySeats;
        theEvent.PreSaleStart = eventApiModel.PreSaleStart;
        theEvent.PreSaleEnd = eventApiModel.PreSaleEnd;
    }
}
