/*
 * Copies one Event onto another and builds the storage folders for an event's images and terms
 * file. Copy assigns the scalar properties directly. For each child collection that is non-null on
 * the source, it replaces the target's list with new elements filled by that element type's own
 * Copy extension. Ticket types get the same treatment one level deeper for their six nested lists.
 * The four path methods pass identical inputs to ResourceAccessor.ComposeImagePathGeneric: the
 * creation date, or today when it is missing, plus the event id. They therefore return one shared
 * folder, and EventInfoExtensions appends the per-kind file names.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Security;
using Prirerix.Common.StaticResource;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventExtensions
    {
        /// <summary>
        /// Overwrites each listed property of toEvent from fromEvent. Id is copied too, so the
        /// target takes the source's identity instead of keeping its own key. Both arguments must
        /// be non-null, since each is dereferenced at once.
        /// </summary>
        public static void Copy(this Event toEvent, Event fromEvent)
        {
            toEvent.Id = fromEvent.Id;
            toEvent.DefaultLanguageId = fromEvent.DefaultLanguageId;
            toEvent.OrganizerId = fromEvent.OrganizerId;
            toEvent.MaxTickets = fromEvent.MaxTickets;
            toEvent.Status = fromEvent.Status;
            toEvent.MaxTicketsProOrder = fromEvent.MaxTicketsProOrder;
            toEvent.CountryId = fromEvent.CountryId;
            toEvent.OpenDoor = fromEvent.OpenDoor;
            toEvent.Start = fromEvent.Start;
            toEvent.End = fromEvent.End;
            toEvent.EventGenreValue = fromEvent.EventGenreValue;
            toEvent.Latitude = fromEvent.Latitude;
            toEvent.Longitude = fromEvent.Longitude;
            toEvent.GoogleAnalyticsTracker = fromEvent.GoogleAnalyticsTracker;
            toEvent.GoogleAnalytics4Tracker = fromEvent.GoogleAnalytics4Tracker;
            toEvent.HideOnEventList = fromEvent.HideOnEventList;
            toEvent.HideEventInfoOnSoldOut = fromEvent.HideEventInfoOnSoldOut;
            toEvent.DateCreated = fromEvent.DateCreated;
            toEvent.DateModified = fromEvent.DateModified;
            toEvent.ZoneMapId = fromEvent.ZoneMapId;
            toEvent.PostSaleCloseStatus = fromEvent.PostSaleCloseStatus;
            toEvent.MasterEventId = fromEvent.MasterEventId;
            toEvent.OrganizerGoogleAnalyticsDomain = fromEvent.OrganizerGoogleAnalyticsDomain;
            toEvent.TenantId = fromEvent.TenantId;
            toEvent.LocationId = fromEvent.LocationId;
            toEvent.NoVatOnCommission = fromEvent.NoVatOnCommission;
            toEvent.ShippingFee = fromEvent.ShippingFee;
            toEvent.SendNotificationByEmail = fromEvent.SendNotificationByEmail;
            toEvent.NotificationEmail = fromEvent.NotificationEmail;
            toEvent.PaymentNotificationEmail = fromEvent.PaymentNotificationEmail;
            toEvent.VATNumber = fromEvent.VATNumber;
            toEvent.SendWarning = fromEvent.SendWarning;
            toEvent.SalesWarningLevel = fromEvent.SalesWarningLevel;
            toEvent.ShowLinkToGoogleMap = fromEvent.ShowLinkToGoogleMap;
            toEvent.FacebookPixelId = fromEvent.FacebookPixelId;
            toEvent.FacebookPixelAccessToken = fromEvent.FacebookPixelAccessToken;
            toEvent.SalesRegionId = fromEvent.SalesRegionId;
            toEvent.IsBankInternalEvent = fromEvent.IsBankInternalEvent;
            toEvent.Stay22Active = fromEvent.Stay22Active;
            toEvent.ExternalEventCode = fromEvent.ExternalEventCode;
            toEvent.ForceEmptySeats = fromEvent.ForceEmptySeats;
            toEvent.PreSaleStart = fromEvent.PreSaleStart;
            toEvent.PreSaleEnd = fromEvent.PreSaleEnd;
            toEvent.SalesWarningEmail = fromEvent.SalesWarningEmail;
            toEvent.SendOrderConfirmationCc = fromEvent.SendOrderConfirmationCc;
            toEvent.OrderConfirmationCcEmail = fromEvent.OrderConfirmationCcEmail;
            toEvent.AllowSaleWithoutSeatSelection = fromEvent.AllowSaleWithoutSeatSelection;
            toEvent.ShowInScanapp = fromEvent.ShowInScanapp;
            toEvent.DateFormat = fromEvent.DateFormat;
            toEvent.TimeFormat = fromEvent.TimeFormat;
            // AdditionalFields is assigned as it stands, whereas the collections below are rebuilt
            // element by element.
            toEvent.AdditionalFields = fromEvent.AdditionalFields;

            // A null source collection leaves the target's existing list untouched instead of
            // clearing it, so copying onto an Event that already has children keeps them. A
            // non-null but empty source gives the target a new empty list.
            if (fromEvent.Infos != null)
            {
                // A fresh list holding fresh element objects means later edits to the copy's
                // children do not touch the source's element objects.
                toEvent.Infos = new List<EventInfo>();
                foreach (var element in fromEvent.Infos)
                {
                    EventInfo newElement = new EventInfo();
                    // Each child is filled through its type's own Copy extension, such as
                    // EventInfoExtensions.Copy, which holds the field list for that type.
                    newElement.Copy(element);
                    toEvent.Infos.Add(newElement);
                }
            }

            if (fromEvent.EventPaymentMethods != null)
            {
                toEvent.EventPaymentMethods = new List<EventPaymentMethod>();
                foreach (var element in fromEvent.EventPaymentMethods)
                {
                    EventPaymentMethod newElement = new EventPaymentMethod();
                    newElement.Copy(element);
                    toEvent.EventPaymentMethods.Add(newElement);
                }
            }

            if (fromEvent.EventByPointOfSales != null)
            {
                toEvent.EventByPointOfSales = new List<EventByPointOfSale>();
                foreach (var element in fromEvent.EventByPointOfSales)
                {
                    EventByPointOfSale newElement = new EventByPointOfSale();
                    newElement.Copy(element);
                    toEvent.EventByPointOfSales.Add(newElement);
                }
            }

            if (fromEvent.EventGroupEvents != null)
            {
                toEvent.EventGroupEvents = new List<EventGroupEvent>();
                foreach (var element in fromEvent.EventGroupEvents)
                {
                    EventGroupEvent newElement = new EventGroupEvent();
                    newElement.Copy(element);
                    toEvent.EventGroupEvents.Add(newElement);
                }
            }

            if (fromEvent.SeatOccupancies != null)
            {
                toEvent.SeatOccupancies = new List<SeatOccupancy>();
                foreach (var element in fromEvent.SeatOccupancies)
                {
                    SeatOccupancy newElement = new SeatOccupancy();
                    newElement.Copy(element);
                    toEvent.SeatOccupancies.Add(newElement);
                }
            }

            // After TicketType.Copy fills the new ticket type, each of its nested lists that is
            // non-null on the source is replaced with new elements, following the same null rule
            // as the top-level lists.
            if (fromEvent.TicketTypes != null)
            {
                toEvent.TicketTypes = new List<TicketType>();
                foreach (var element in fromEvent.TicketTypes)
                {
                    TicketType newElement = new TicketType();
                    newElement.Copy(element);
                    if (element.TimeSlotDefinitionTicketTypes != null)
                    {
                        newElement.TimeSlotDefinitionTicketTypes = new List<TimeSlotDefinitionTicketType>();
                        foreach (var tssTts in element.TimeSlotDefinitionTicketTypes)
                        {
                            TimeSlotDefinitionTicketType tssTtsNewElement = new TimeSlotDefinitionTicketType();
                            tssTtsNewElement.Copy(tssTts);
                            newElement.TimeSlotDefinitionTicketTypes.Add(tssTtsNewElement);
                        }
                    }
                    if (element.TicketTypeInfos != null)
                    {
                        newElement.TicketTypeInfos = new List<TicketTypeInfo>();
                        foreach (var info in element.TicketTypeInfos)
                        {
                            TicketTypeInfo infoNewElement = new TicketTypeInfo();
                            infoNewElement.Copy(info);
                            newElement.TicketTypeInfos.Add(infoNewElement);
                        }
                    }
                    if (element.EventLayouts != null)
                    {
                        newElement.EventLayouts = new List<EventLayout>();
                        foreach (var layout in element.EventLayouts)
                        {
                            EventLayout layoutNewElement = new EventLayout();
                            layoutNewElement.Copy(layout);
                            newElement.EventLayouts.Add(layoutNewElement);
                        }
                    }
                    if (element.ZoneEvents != null)
                    {
                        newElement.ZoneEvents = new List<ZoneEvent>();
                        foreach (var zone in element.ZoneEvents)
                        {
                            ZoneEvent zoneNewElement = new ZoneEvent();
                            zoneNewElement.Copy(zone);
                            newElement.ZoneEvents.Add(zoneNewElement);
                        }
                    }
                    if (element.TicketTypeByPointOfSales != null)
                    {
                        newElement.TicketTypeByPointOfSales = new List<TicketTypeByPointOfSale>();
                        foreach (var tty in element.TicketTypeByPointOfSales)
                        {
                            TicketTypeByPointOfSale ttyNewElement = new TicketTypeByPointOfSale();
                            ttyNewElement.Copy(tty);
                            newElement.TicketTypeByPointOfSales.Add(ttyNewElement);
                        }
                    }
                    if (element.EventsTicketTypesValidation != null)
                    {
                        newElement.EventsTicketTypesValidation = new List<EventTicketTypeValidation>();
                        foreach (var etv in element.EventsTicketTypesValidation)
                        {
                            EventTicketTypeValidation etvElement = new EventTicketTypeValidation();
                            etvElement.Copy(etv);
                            newElement.EventsTicketTypesValidation.Add(etvElement);
                        }
                    }
                    toEvent.TicketTypes.Add(newElement);
                }
            }
        }

        /// <summary>
        /// Returns the event's image folder under imageRootPath. When DateCreated is null, the
        /// current date is used instead, so for such an event the folder depends on the day of the
        /// call, and calls on different days can give different folders.
        /// </summary>
        public static string ComposeFlyerImagePath(this Event theEvent, string imageRootPath)
        {
            if (theEvent == null)
            {
                // A null event throws a plain Exception rather than ArgumentNullException, so
                // handlers that catch only argument exceptions will not see it.
                throw new Exception("Event is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric(theEvent.DateCreated ?? DateTime.Today, theEvent.Id, imageRootPath);
        }

        /// <summary>
        /// Takes the same inputs as ComposeFlyerImagePath, so banner and flyer files share one
        /// folder. They are told apart only by the file-name suffix added in EventInfoExtensions.
        /// </summary>
        public static string ComposeBannerImagePath(this Event theEvent, string imageRootPath)
        {
            if (theEvent == null)
            {
                throw new Exception("EventInfo is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric(theEvent.DateCreated ?? DateTime.Today, theEvent.Id, imageRootPath);
        }
        
        /// <summary>
        /// Listing images also land in that same folder.
        /// </summary>
        public static string ComposeListingImagePath(this Event theEvent, string imageRootPath)
        {
            if (theEvent == null)
            {
                throw new Exception("Event is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric(theEvent.DateCreated ?? DateTime.Today, theEvent.Id, imageRootPath);
        }

        /// <summary>
        /// The terms-of-service file also goes through the image path helper, with fileRootPath as
        /// the root, so given the same root it resolves to the same folder as the images.
        /// </summary>
        public static string ComposeTermsOfServiceFilePath(this Event theEvent, string fileRootPath)
        {
            if (theEvent == null)
            {
                throw new Exception("Event is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric(theEvent.DateCreated ?? DateTime.Today, theEvent.Id, fileRootPath);
        }
    }
}
