/*
 * Rebuilds the booking basket view model from a locally saved order. Each local ticket becomes a
 * TicketViewModel whose header comes from the supplied dictionary of ticket type infos, keyed by
 * ticket type id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;

namespace Prirerix.PCClient.ViewModels.Extensions.TicketBooking
{
    public static class OrderViewModelExtension
    {
        /// <summary>
        /// Refills the basket from the local order. The ticket header is the ticket type's name
        /// in the chosen language; seat details are added later by the view.
        /// </summary>
        public static void MapLocalOrder(this OrderViewModel orderViewModel, LocalOrder localOrder, IDictionary<int, TicketTypeInfo?> ticketTypeInfos)
        {
            orderViewModel.Id = localOrder.Id;
            orderViewModel.Currency = localOrder.Currency;
            orderViewModel.Fee = localOrder.DeliverPaymentFee;
            // The cast reads TotalAmount through the IOrder interface, so the figure comes from
            // that interface's implementation on LocalOrder.
            orderViewModel.TotalPrice = ((IOrder)localOrder).TotalAmount;
            // A new collection replaces any tickets already in the basket.
            orderViewModel.Tickets = new ObservableCollection<TicketViewModel>();

            foreach (var localTicket in localOrder.LocalTickets ?? [])
            {
                // When the id is missing, or the stored value is null, ticketTypeInfo is null and
                // the header below becomes null instead of throwing.
                ticketTypeInfos.TryGetValue(localTicket.TicketTypeId, out var ticketTypeInfo);

                // SeatTicketTypeId starts out equal to the ticket type id. A missing price becomes
                // 0, and every restored ticket is deletable and listed.
                orderViewModel.Tickets.Add(new TicketViewModel
                {
                    Id = localTicket.Id,
                    TicketTypeId = localTicket.TicketTypeId,
                    SeatTicketTypeId = localTicket.TicketTypeId,
                    OrderCurrency = localOrder.Currency,
                    OriginalCurrency = localTicket.OriginalCurrency,
                    TicketHeader = ticketTypeInfo?.Name,
                    Price = localTicket.Price ?? 0,
                    OriginalPrice = localTicket.OriginalPrice,
                    TicketCode = localTicket.UniqueKey,
                    PromotionCode = localTicket.PromotionCodeCode,
                    CanDelete = true,
                    IsVisibleInAddedTicketList = true
                });
            }
        }
    }
}
