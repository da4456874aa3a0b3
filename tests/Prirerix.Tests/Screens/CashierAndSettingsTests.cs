using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.Tests.BusinessLogic;

namespace Prirerix.Tests.Screens;

/// <summary>
/// The non-WPF calls behind the cashier's shift list and the ticket-sales settings' cash-register slip.
/// </summary>
public class CashierAndSettingsTests : BusinessLogicFixture
{
    [Fact]
    public async Task Cashier_TransactionsFromDayToSameDay_IncludeThatDay()
    {
        var day = new DateTime(2025, 7, 1);
        foreach (var start in new[] { day.AddHours(12), day.AddDays(1) })
            await Bl<ICashierTransactionBusinessLogic>().InsertCashierTransaction(new CashierTransaction
                { OrganizerId = 1, StartDate = start, CashIn = 200, Status = (int)CashierTransactionStatusEnum.CheckedIn, StationId = "01" });

        // The date pickers give midnight; from that day to that day.
        var shift = Assert.Single(Bl<ICashierTransactionBusinessLogic>().GetCashierTransactions(1, day, day));
        Assert.Equal(day.AddHours(12), shift.StartDate);
    }

    [Fact]
    public async Task TicketSalesCashRegister_CashSaleStoredAsPos_IsCounted()
    {
        await Events();
        var booking = Bl<ILocalOrderBusinessLogic>();
        var order = booking.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        booking.AddTicketsToLocalOrder(order, [new(1, null, null, 2, "", null, null)]);
        booking.ConfirmLocalOrder(order);

        // BtnPrintCashRegister_Click's query; PrintCashRegister (WPF) counts the cash section by PaymentTypeEnum.POS.
        var orders = Bl<ILocalOrderBusinessLogic>().GetLocalOrdersByDates(DateTime.Today, DateTime.Now, true);
        Assert.Equal(2, orders.Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.POS).SelectMany(o => o.LocalTickets).Count());
    }
}
