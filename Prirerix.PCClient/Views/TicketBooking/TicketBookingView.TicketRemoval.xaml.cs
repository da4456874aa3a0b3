/*
 * Removes tickets from the local order and undoes their effects on the booking screen. Selected
 * ticket ids are deleted from the order on a background thread. Their seats are set back to free
 * on the seat map. Applied promo codes that nothing in the order still uses are dropped. The order
 * view model is then rebuilt, and seat details or ticket-type counts are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Markup;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;

namespace Prirerix.PCClient.Views.TicketBooking
{
public partial class TicketBookingView : UserControl
{
private async Task TicketItemRemovedFunc(IList<TicketViewModel> deleteTicketViewModels)
{
    try
    {
        ShowLoading();
        CheckAndCreateShopBasketOrder();
        // Duplicate view models collapse to one id. An empty list returns at once, and the finally
        // block still hides the loading indicator.
        List<int> ticketIds = deleteTicketViewModels.Select((TicketViewModel t) => t.Id).Distinct().ToList();
        if (ticketIds.Count == 0)
        {
            return;
        }
        // The background delete runs only if the local order holds at least one of the ids.
        if (_localOrder.LocalTickets != null && _localOrder.LocalTickets.Count > 0 && _localOrder.LocalTickets.Any((LocalTicket t) => ticketIds.Contains(t.Id)))
        {
            await Task.Run(delegate
            {
                _localOrderBusinessLogic.DeleteTicketsFromLocalOrder(_localOrder, ticketIds);
            });
        }
        foreach (TicketViewModel deleteTicketViewModel in deleteTicketViewModels)
        {
            // Skips tickets without a positive seat id or without an entry in _ticketSeats, whose
            // first item is used as the zone id.
            if (!deleteTicketViewModel.SeatId.HasValue || deleteTicketViewModel.SeatId.Value <= 0 || !_ticketSeats.ContainsKey(deleteTicketViewModel.Id))
            {
                continue;
            }
            Tuple<int, int?> ticketSeat = _ticketSeats[deleteTicketViewModel.Id];
            ZoneViewModel zoneViewModel = _ticketBookingViewModel.Seatmap.Zones.FirstOrDefault((ZoneViewModel z) => z.Id == ticketSeat.Item1);
            if (zoneViewModel == null)
            {
                continue;
            }
            SeatViewModel seatViewModel = zoneViewModel.Seats.FirstOrDefault((SeatViewModel s) => s.Id == deleteTicketViewModel.SeatId!.Value);
            if (seatViewModel != null)
            {
                seatViewModel.IsBookable = true;
                seatViewModel.SeatStatus = (int)SeatStatusEnum.Leer;
                seatViewModel.StatusColor = GetSeatStatusColor(SeatStatusEnum.Leer);
            }
        }
        // Collects codes still referenced after the deletion: ticket codes, the order's code and
        // the code behind the voucher detail.
        HashSet<string> promotionCodesInUse = (from t in _localOrder.LocalTickets
            where !string.IsNullOrEmpty(t.PromotionCodeCode)
            select t.PromotionCodeCode).Distinct().ToHashSet();
        if (_localOrder.PromotionCode != null && !promotionCodesInUse.Contains(_localOrder.PromotionCode))
        {
            promotionCodesInUse.Add(_localOrder.PromotionCode);
        }
        if (_localOrder.VoucherDetailId.HasValue)
        {
            PromotionCode entity = _promotionCodeBusinessLogic.GetPromotionCodeById(Convert.ToInt32(_localOrder.VoucherDetailId!.Value));
            if (entity != null && !promotionCodesInUse.Contains(entity.Code))
            {
                promotionCodesInUse.Add(entity.Code);
            }
        }
        // For example, applied {A,B,C}, in use {A} and unlocked keys {C} remove only B. ToList
        // lets the loop remove items safely.
        List<string> unusedPromoCodes = _ticketBookingViewModel.AppliedPromoCodes.Except(promotionCodesInUse).Except<string>(_unlockedPromotionsTicketTypes.Keys).ToList();
        foreach (string item in unusedPromoCodes)
        {
            _ticketBookingViewModel.AppliedPromoCodes.Remove(item);
        }
        MapLocalOrderToOrderViewModel();
        // Events with a zone map refresh seat details; other events refresh the per-ticket-type
        // counts.
        if (_ticketBookingViewModel.SelectedEvent?.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }
        else
        {
            UpdateNumberOfTicketsCountInTicketType();
        }
    }
    finally
    {
        HideLoading();
    }
}
}
}
