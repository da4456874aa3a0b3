/*
 * Moves address data between a local order with its tickets and the booking address form.
 * MapAddress builds one order-level address and one TicketAddressViewModel per local ticket. Each
 * of those gets a TicketTypeViewModel built for the selected language.
 * MapTicketBookingAddressViewModel writes the edited values back, pairing each form entry with its
 * local ticket by Id. Ids, ticket type ids and ticket codes are only read here, never written
 * back.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBookingAddress;

namespace Prirerix.PCClient.ViewModels.Extensions.TicketBookingAddress
{
    public static class TicketBookingAddressViewModelExtension
    {
        /// <summary>
        /// One ticket address per local ticket of the order; TicketType carries the field rules of
        /// the ticket's type in the selected language.
        /// </summary>
        public static void MapAddress(this TicketBookingAddressViewModel ticketBookingAddressViewModel, LocalOrder localOrder, IList<TicketType> ticketTypes, int selectedLanguageId)
        {
            // A fresh order address replaces any earlier one. Its Id is the order's Id.
            ticketBookingAddressViewModel.OrderAddress = new OrderAddressViewModel
            {
                Id = localOrder.Id,
                Company = localOrder.Company,
                FirstName = localOrder.FirstName,
                LastName = localOrder.LastName,
                Street = localOrder.Street,
                PostalCode = localOrder.PostalCode,
                City = localOrder.City,
                Email = localOrder.Email,
                Phone = localOrder.Phone
            };

            // The ticket list is emptied first, so mapping again does not duplicate entries.
            ticketBookingAddressViewModel.TicketAddresses = [];

            // With no local tickets, the form holds only the order address.
            foreach (var localTicket in localOrder.LocalTickets ?? [])
            {
                // ticketTypes may be null. If it is, or if no type matches, TicketType stays null;
                // with duplicate ids, the first type in the list wins.
                var ticketType = ticketTypes?.FirstOrDefault(tt => tt.Id == localTicket.TicketTypeId);

                // CustomValue3 and CustomValue4 turn both null and false into false. After a save,
                // a stored null therefore comes back as false.
                ticketBookingAddressViewModel.TicketAddresses.Add(new TicketAddressViewModel
                {
                    Id = localTicket.Id,
                    TicketTypeId = localTicket.TicketTypeId,
                    TicketCode = localTicket.UniqueKey,
                    Salutation = localTicket.Salutation,
                    Company = localTicket.Company,
                    FirstName = localTicket.FirstName,
                    LastName = localTicket.LastName,
                    BirthDate = localTicket.BirthDate,
                    PostOffice = localTicket.PostOffice,
                    Street = localTicket.Street,
                    PostCode = localTicket.PostCode,
                    City = localTicket.City,
                    Country = localTicket.Country,
                    Phone = localTicket.Phone,
                    PhoneDial = localTicket.PhoneDial,
                    Email = localTicket.Email,
                    CustomValue1 = localTicket.CustomValue1,
                    CustomValue2 = localTicket.CustomValue2,
                    Option1 = localTicket.Option1,
                    Option2 = localTicket.Option2,
                    Option3 = localTicket.Option3,
                    Option4 = localTicket.Option4,
                    Option5 = localTicket.Option5,
                    Option6 = localTicket.Option6,
                    Option7 = localTicket.Option7,
                    Option8 = localTicket.Option8,
                    Option9 = localTicket.Option9,
                    Option10 = localTicket.Option10,
                    Option11 = localTicket.Option11,
                    Option12 = localTicket.Option12,
                    Option13 = localTicket.Option13,
                    Option14 = localTicket.Option14,
                    Option15 = localTicket.Option15,
                    Option16 = localTicket.Option16,
                    Option17 = localTicket.Option17,
                    Option18 = localTicket.Option18,
                    Option19 = localTicket.Option19,
                    Option20 = localTicket.Option20,
                    CustomValue3 = localTicket.CustomValue3 == true,
                    CustomValue4 = localTicket.CustomValue4 == true,
                    TicketType = ticketType != null ? new TicketTypeViewModel(ticketType, selectedLanguageId) : null
                });
            }
        }

        /// <summary>
        /// Copies the form back into the order and into its local tickets, matched by ticket id.
        /// </summary>
        public static void MapTicketBookingAddressViewModel(this LocalOrder localOrder, TicketBookingAddressViewModel ticketBookingAddressViewModel)
        {
            // OrderAddress must not be null here, so MapAddress or an equivalent setup has to run
            // first.
            var orderAddress = ticketBookingAddressViewModel.OrderAddress;
            localOrder.Company = orderAddress.Company;
            localOrder.FirstName = orderAddress.FirstName;
            localOrder.LastName = orderAddress.LastName;
            localOrder.Street = orderAddress.Street;
            localOrder.PostalCode = orderAddress.PostalCode;
            localOrder.City = orderAddress.City;
            localOrder.Email = orderAddress.Email;
            localOrder.Phone = orderAddress.Phone;

            // TicketAddresses must not be null. Its entries are applied in order, each to one
            // local ticket.
            foreach (var ticketAddress in ticketBookingAddressViewModel.TicketAddresses)
            {
                // Tickets are matched by Id. If LocalTickets is null, every entry finds no ticket
                // and is skipped.
                var localTicket = localOrder.LocalTickets?.FirstOrDefault(lt => lt.Id == ticketAddress.Id);

                // Form entries whose ticket is no longer in the order are skipped; no new tickets
                // are created.
                if (localTicket == null)
                {
                    continue;
                }

                // Only the editable person and option fields are copied. TicketTypeId and
                // TicketCode stay as they are on the ticket.
                localTicket.Salutation = ticketAddress.Salutation;
                localTicket.Company = ticketAddress.Company;
                localTicket.FirstName = ticketAddress.FirstName;
                localTicket.LastName = ticketAddress.LastName;
                localTicket.BirthDate = ticketAddress.BirthDate;
                localTicket.PostOffice = ticketAddress.PostOffice;
                localTicket.Street = ticketAddress.Street;
                localTicket.PostCode = ticketAddress.PostCode;
                localTicket.City = ticketAddress.City;
                localTicket.Country = ticketAddress.Country;
                localTicket.Phone = ticketAddress.Phone;
                localTicket.PhoneDial = ticketAddress.PhoneDial;
                localTicket.Email = ticketAddress.Email;
                localTicket.CustomValue1 = ticketAddress.CustomValue1;
                localTicket.CustomValue2 = ticketAddress.CustomValue2;
                localTicket.Option1 = ticketAddress.Option1;
                localTicket.Option2 = ticketAddress.Option2;
                localTicket.Option3 = ticketAddress.Option3;
                localTicket.Option4 = ticketAddress.Option4;
                localTicket.Option5 = ticketAddress.Option5;
                localTicket.Option6 = ticketAddress.Option6;
                localTicket.Option7 = ticketAddress.Option7;
                localTicket.Option8 = ticketAddress.Option8;
                localTicket.Option9 = ticketAddress.Option9;
                localTicket.Option10 = ticketAddress.Option10;
                localTicket.Option11 = ticketAddress.Option11;
                localTicket.Option12 = ticketAddress.Option12;
                localTicket.Option13 = ticketAddress.Option13;
                localTicket.Option14 = ticketAddress.Option14;
                localTicket.Option15 = ticketAddress.Option15;
                localTicket.Option16 = ticketAddress.Option16;
                localTicket.Option17 = ticketAddress.Option17;
                localTicket.Option18 = ticketAddress.Option18;
                localTicket.Option19 = ticketAddress.Option19;
                localTicket.Option20 = ticketAddress.Option20;
                // The form's plain booleans are stored into the ticket's flags, so these flags are
                // never left null after a save.
                localTicket.CustomValue3 = ticketAddress.CustomValue3;
                localTicket.CustomValue4 = ticketAddress.CustomValue4;
            }
        }
    }
}
