/*
 * Prints one paper ticket, and separately one badge, for each local ticket of the current order,
 * sending each document straight to the printer queue named in `_printerSettings`. `PrintTickets`
 * first loads in batches the ticket types, their events and those events' locations. It then
 * builds, per ticket, a placeholder-keyed table of texts and values that
 * `_printerBusinessLogic.GetTicket` turns into a printable document. `PrintBadges` maps each
 * ticket onto `BadgeData` using JSON badge settings and prints via `GetBadge`. Both methods share
 * `_localOrder`, `_printerSettings`, `_resourceManager` and the view model's order and seat map,
 * and they log any exception and show its message instead of rethrowing.
 */
using Serilog;
using System;
using System.Collections;
using System.Linq;
using System.Printing;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using Prirerix.PCClient.BusinessLogic;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.TicketBooking
{
    /// <summary>
    /// Interaction logic for TicketBookingView.xaml
    /// </summary>
    public partial class TicketBookingView : UserControl
    {
        private void PrintTickets()
        {
            try
            {
                // Ticket types, events and locations are each fetched once for the whole order,
                // and the loop below only looks them up by id.
                var ticketTypeIds = _localOrder.LocalTickets.Select(lt => lt.TicketTypeId).Distinct().ToList();
                var ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ticketTypeIds, true);
                var eventIds = ticketTypes.Values.Select(tt => tt.EventId).Distinct().ToList();
                // Passing `int.MaxValue` with no date range asks for every event whose id is
                // listed, sorted newest first; the result is a dictionary keyed by event id.
                var events = _eventBusinessLogic.GetEvents(
                    eventIds: eventIds,
                    fromDate: null,
                    toDate: null,
                    orderBy: "Start DESC, End DESC",
                    numberToTake: int.MaxValue,
                    numberToSkip: 0,
                    includeEventInfo: true);
                // Events without a location are skipped here, so the later location lookup can
                // only find events that have a `LocationId`.
                var locationIds = events.Values.Where(e => e.LocationId != null).Select(e => e.LocationId.Value).Distinct().ToList();
                var locations = _locationBusinessLogic.GetLocationsByIds(locationIds, true);
                // NormalEpsonPrinter is used when there are no printer settings or no template is set.
                var ticketTemplate = (PcClientTicketTemplateEnum)(_printerSettings?.TicketTemplate == null ? (int)PcClientTicketTemplateEnum.NormalEpsonPrinter : _printerSettings.TicketTemplate);


                // Each ticket yields its own data table and, if a ticket printer is configured,
                // its own print job.
                foreach (var ticket in _localOrder.LocalTickets)
                {
                    Models.TicketType? ticketType = ticketTypes.ContainsKey(ticket.TicketTypeId) ? ticketTypes[ticket.TicketTypeId] : null;
                    // When the ticket type or its `EventId` is missing, the lookup uses key 0
                    // instead of a null key.
                    Models.Event? ticketEvent = events.ContainsKey((int)(ticketType?.EventId == null ? 0 : ticketType?.EventId)) ? events[(int)(ticketType?.EventId == null ? 0 : ticketType?.EventId)] : null;
                    // A selected language id of 0 or less falls back to English for the
                    // language-based info selection below.
                    var langEnum = (LanguageEnum)(_selectedLanguageId > 0 ? _selectedLanguageId : (int)LanguageEnum.English);
                    // `MostRecentByLanguage` gets both the raw selected language and `langEnum`,
                    // which has the English fallback applied. With no infos at all, the name
                    // placeholders end up null.
                    var ticketTypeInfo = ticketType.TicketTypeInfos.Any() ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id, langEnum) : null;
                    var eventInfo = ticketEvent.EventInfos.Any() ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketEvent.EventInfos, ei => ei.Id, langEnum) : null;
                    string? ticketCode = null;
                    // A code stored in the database takes precedence over the locally generated
                    // unique key.
                    if (!String.IsNullOrEmpty(ticket.DbCode))
                    {
                        ticketCode = ticket.DbCode;
                    }
                    else
                    {
                        // The key is split into dot-separated groups of four for readability. For
                        // example, "ABCDEFGHIJ" becomes "ABCD.EFGH.IJ", and "ABCDEFGH" first
                        // becomes "ABCD.EFGH." and then, after `TrimEnd`, "ABCD.EFGH".
                        ticketCode = String.IsNullOrEmpty(ticket.UniqueKey) ? null : Regex.Replace(ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.');
                    }

                    // `@ticketDate` carries the booking time, while `@date` below carries the time
                    // of printing.
                    var timestamp = ticket.BookedDate.ToString("dd.MM.yyyy HH:mm");
                    var headerImagePath = _templateImagePath + "ticketHeader.jpeg";
                    String seatDetails = "";
                    // Seat text is only looked up for events that use a zone map, matching the
                    // view model's order ticket by the same `Id`; otherwise it stays empty.
                    if (_ticketBookingViewModel.SelectedEvent.ZoneMapId > 0)
                    {
                        seatDetails = _ticketBookingViewModel.Order.Tickets.FirstOrDefault(t => t.Id == ticket.Id)?.TicketHeader ?? "";
                    }

                    // Keys are the placeholders the ticket template fills. Amounts are rounded to
                    // two decimals and formatted "0.00", with null amounts printed as 0.00.
                    var data = new System.Collections.Hashtable
                    {
                        {
                            "@mainHeading",
                            _resourceManager.GetString("Ticket")
                        },
                        {
                            "@textCode",
                            _resourceManager.GetString("Code")
                        },
                        { "@eventName", eventInfo?.Name },
                        { "@invoiceNumber", _localOrder.InvoiceNr },
                        { "@date", DateTime.Now.ToString("dd.MM.yyyy HH:mm") },
                        {
                            "@textInvoiceNumber",
                            _resourceManager.GetString("Order")
                        },
                        {
                            "@textTicketDate",
                            _resourceManager.GetString("DateAndTime")
                        },
                        {
                            "@textStation",
                            _resourceManager.GetString("Station")
                        },
                        { "@textVat", _resourceManager.GetString("Vat") },
                        { "@textIncludeVat", _resourceManager.GetString("IncludeVat") },
                        { "@textNet", _resourceManager.GetString("Net") },
                        { "@textGross", _resourceManager.GetString("Gross") },
                        { "@textStart", _resourceManager.GetString("Start") },
                        { "@textDoorOpen", _resourceManager.GetString("DoorOpen") },
                        { "@ticketTypeName", ticketTypeInfo?.Name },
                        {
                            "@ticketTypeStartDate",
                            ticketType?.Start?.ToString("dd.MM.yyyy HH:mm")
                        },
                        {
                            "@ticketTypeDoorOpening",
                            ticketType?.OpenDoor?.ToString("dd.MM.yyyy HH:mm")
                        },
                        {
                            "@price",
                            Math.Round(ticket.Price ?? 0, 2)
                                .ToString("0.00")
                        },
                        { "@currency", _localOrder.Currency },
                        { "@ticketCode", ticketCode },
                        { "@ticketDate", timestamp },
                        { "@stationId", _stationId },
                        {
                            "@uniqueKey",
                            string.IsNullOrEmpty(ticket.DbCode) ? ticket.UniqueKey : ticket.DbCode
                        },
                        {
                            "@vatAmount",
                            Math.Round(ticket.Vat ?? 0, 2)
                                .ToString("0.00")
                        },
                        {
                            "@originalPrice",
                            Math.Round((ticket.Price ?? 0) - (ticket.Vat ?? 0), 2)
                                .ToString("0.00")
                        },
                        {
                            "@ticketVatPercentage",
                            Math.Round(ticket.TicketVATPercentage ?? 0, 2)
                                .ToString("0.00")
                        },
                        { "@vatNumber", ticketEvent?.VATNumber ?? "" },
                        { "@headerImage", headerImagePath },
                        { "@seatDetails", seatDetails },
                        { "@hidePrirerixLogo", _printerSettings?.HidePrirerixLogoOnTicket ?? false },
                        {
                            "@timeOfEntryFrom",
                            ticket.TimeOfEntryFrom == null
                                ? ""
                                : ticket.TimeOfEntryFrom?.ToString(@"hh\:mm\:ss")
                        },
                        {
                            "@timeOfEntryTo",
                            ticket.TimeOfEntryTo == null
                                ? ""
                                : ticket.TimeOfEntryTo?.ToString(@"hh\:mm\:ss")
                        },
                        { "@textTimeOfEntry", _resourceManager.GetString("TimeOfEntry") },
                        { "@textFrom", _resourceManager.GetString("From") },
                        { "@textTo", _resourceManager.GetString("To") },
                        { "@TimeSlotTicketText", _resourceManager.GetString("TimeSlotTicketText") },
                        {
                            "@ticketTypeDateStart",
                            ticketType?.Start?.ToString("dd.MM.yyyy")
                        },
                        {
                            "@ticketTypeDoorOpenTime",
                            ticketType?.OpenDoor?.ToString("HH:mm")
                        },
                        {
                            "@ticketInsurance",
                            Math.Round(ticket.InsuranceAmount ?? 0, 2)
                                .ToString("0.00")
                        },
                        {
                            "@ticketTypeTimeStart",
                            ticketType?.Start?.ToString("HH:mm")
                        },
                        {
                            "@ticketTypeTimeEnd",
                            ticketType?.End?.ToString("HH:mm")
                        },
                    };

                    // Only this template gets the extra labels, organizer, name, address and seat
                    // placeholders. `Hashtable.Add` throws on a key that already exists, which
                    // would abort printing of all remaining tickets through the outer catch.
                    if (ticketTemplate == PcClientTicketTemplateEnum.Prirerix_user_email)
                    {
                        data.Add("@textDate", _resourceManager.GetString("Date"));
                        data.Add("@textPrice", _resourceManager.GetString("Price"));
                        data.Add("@textTicketInsuranceInclude", _resourceManager.GetString("TicketInsuranceInclude"));
                        data.Add("@textSector", _resourceManager.GetString("Sector"));
                        data.Add("@textPlace", _resourceManager.GetString("Place"));
                        data.Add("@textOrderAndTicketCode", _resourceManager.GetString("OrderAndTicketCode"));
                        data.Add("@textRow", _resourceManager.GetString("Row"));
                        data.Add("@textSeat", _resourceManager.GetString("Seat"));
                        data.Add("@textTicketType", _resourceManager.GetString("TicketType"));
                        data.Add("@textName", _resourceManager.GetString("Name"));
                        data.Add("@textOpenDoor", _resourceManager.GetString("DoorOpening"));
                        data.Add("@textBegin", _resourceManager.GetString("Begin"));
                        data.Add("@textEnd", _resourceManager.GetString("End"));
                        data.Add("@textOrganizer", _resourceManager.GetString("Organizer"));
                        // The organizer comes from the same language-selected event info as the
                        // event name, or an empty string when the event has no infos.
                        var organizer = ticketEvent.EventInfos.Any()
                                ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage(
                                    (LanguageEnum)_selectedLanguageId,
                                    ticketEvent.EventInfos, ei => ei.Id, langEnum)
                                    .OrganizerNameOnTickets
                                : "";
                        // Each name part prefers the ticket's own value and falls back to the
                        // order's value, then to "". With both parts empty the result is a single
                        // space.
                        var name = (!string.IsNullOrEmpty(ticket.FirstName) ? ticket.FirstName : ticket.LocalOrder?.FirstName ?? "") + " " +
                                    (!string.IsNullOrEmpty(ticket.LastName) ? ticket.LastName : ticket.LocalOrder?.LastName ?? "");

                        var place = "";
                        if (ticketEvent.LocationId != null)
                        {
                            var location = locations.ContainsKey((int)ticketEvent.LocationId) ? locations[(int)ticketEvent.LocationId] : null;
                            if (location != null)
                            {
                                if (location.LocationInfos?.Count > 0)
                                {
                                    // The location info for the selected language is preferred;
                                    // otherwise the first entry is used.
                                    var locationInfo = location.LocationInfos.FirstOrDefault(li => li.LanguageId == _selectedLanguageId);
                                    if (locationInfo == null) { locationInfo = location.LocationInfos.First(); }
                                    if (locationInfo != null)
                                    {
                                        // Produces "Name, Street StreetNumber, PostalCode City";
                                        // missing parts leave their separators in place.
                                        place = locationInfo.Name + ", " + locationInfo.Street + " " + locationInfo.StreetNumber + ", " + locationInfo.PostalCode + " " + locationInfo.City;
                                    }
                                }
                            }
                        }

                        data.Add("@name", name);
                        data.Add("@organizer", organizer);
                        data.Add("@place", place);

                        // For seated tickets, `_ticketSeats` maps the ticket id to a pair of zone
                        // id (`Item1`) and seat id (`Item2`).
                        if (ticket.OccupancyId != null)
                        {
                            if (!_ticketSeats.ContainsKey(ticket.Id))
                            {
                                // A seated ticket with no entry in `_ticketSeats` jumps to the
                                // next ticket, so no ticket is printed for it under this template.
                                continue;
                            }

                            var ticketSeat = _ticketSeats[ticket.Id];
                            var zone = _ticketBookingViewModel.Seatmap.Zones.FirstOrDefault(z => z.Id == ticketSeat.Item1);
                            // If the zone is not in the current seat map, the sector, row and seat
                            // placeholders are not added at all. A missing seat inside a found
                            // zone yields empty row and seat.
                            if (zone != null)
                            {
                                var seat = zone.Seats.FirstOrDefault(s => s.Id == ticketSeat.Item2);
                                data.Add("@sector", zone.Name ?? "");
                                data.Add("@row", seat?.RowName ?? "");
                                data.Add("@seat", seat?.SeatNumber ?? "");
                            }
                        }
                    }

                    var ticketPrinterName = _printerSettings?.TicketPrinter;

                    // Without a configured ticket printer the data is still built, but nothing is
                    // printed and no message is shown.
                    if (!string.IsNullOrEmpty(ticketPrinterName))
                    {
                        // The queue is opened by name on the local print server; an unknown name
                        // throws and ends the whole run via the catch block.
                        var printDialog = new PrintDialog
                        {
                            PageRangeSelection = PageRangeSelection.AllPages,
                            UserPageRangeEnabled = true,
                            PrintQueue = new PrintQueue(new PrintServer(), ticketPrinterName)
                        };

                        var document = _printerBusinessLogic.GetTicket(ticketTemplate, data);

                        // Printing goes directly to the queue set above without showing the dialog
                        // to the user.
                        printDialog.PrintDocument(document, "Printing Ticket");
                        var timeStart = DateTime.Now;
                        // Polls the queue's `IsBusy` flag and leaves as soon as the queue reports
                        // idle or the elapsed-time condition no longer holds, before the next
                        // ticket is sent.
                        do
                        {
                            if (printDialog.PrintQueue.IsBusy == false)
                                break;
                        }
                        while (DateTime.Now.Subtract(timeStart).Seconds <= 5);
                    }


                }


            }
            catch (Exception ex)
            {
                // Tickets already sent stay queued; the failing ticket and any after it are not
                // printed.
                Log.Error(ex, "Printing tickets failed");
                _msgBox.ShowDialog(ex.Message);
            }
        }

        private void PrintBadges()
        {
            try
            {
                // Badges need both a badge settings id and a printer name, so the user is told to
                // check the settings instead of getting a print error.
                if (_printerSettings == null || _printerSettings.BadgeSettingsId == 0 || string.IsNullOrEmpty(_printerSettings?.BadgePrinter))
                {
                    _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                    return;
                }
                var badgeSettings = _badgeSettingsBusinessLogic.GetBadgeSettingsById(_printerSettings.BadgeSettingsId);
                // Unknown badge settings end the method without any message.
                if (badgeSettings == null)
                    return;


                foreach (var localTicket in _localOrder.LocalTickets)
                {
                    var badgeData = new BadgeData();
                    // The stored settings text is parsed as JSON into `BadgeDetails` on every
                    // iteration, so each badge is built from a freshly parsed instance.
                    var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);
                    // A null entry returns from the whole method, so tickets after it get no
                    // badge.
                    if (localTicket == null)
                        return;

                    var seatNum = "";
                    var rowName = "";
                    var zoneName = "";
                    // Zone, row and seat are filled only while a zone is selected in the seat map,
                    // taken from the view model's order ticket with the same `Id`; otherwise they
                    // stay empty.
                    if (_ticketBookingViewModel.Seatmap?.SelectedZoneId > 0)
                    {
                        var ticket = _ticketBookingViewModel.Order.Tickets.FirstOrDefault(t => t.Id == localTicket.Id);
                        if (ticket != null)
                        {
                            seatNum = ticket.SeatNumber ?? "";
                            rowName = ticket.RowName ?? "";
                            zoneName = ticket.ZoneName ?? "";
                        }
                    }

                    // `MapLocalTicket` fills `badgeData` from the ticket, the badge layout details
                    // and the seat strings gathered above.
                    badgeData.MapLocalTicket(badgeDetails, localTicket, zoneName, rowName, seatNum);
                    var document = _printerBusinessLogic.GetBadge(badgeData, badgeDetails);
                    // Unlike ticket printing, each badge job is sent without waiting for the queue
                    // to become idle.
                    var printDialog = new PrintDialog
                    {
                        PageRangeSelection = PageRangeSelection.AllPages,
                        UserPageRangeEnabled = true,
                        PrintQueue = new PrintQueue(new PrintServer(), _printerSettings?.BadgePrinter)
                    };

                    printDialog.PrintDocument(document, "Printing Badge");
                }

            }
            catch (Exception ex)
            {
                // Badges already sent stay queued; any exception stops the remaining ones and its
                // message is shown to the user.
                Log.Error(ex, "Printing badges failed");
                _msgBox.ShowDialog(ex.Message);
            }
        }

    }
}
