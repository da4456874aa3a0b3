/*
 * Runs the box-office sale flow of ILocalOrderBusinessLogic from start to end. Each test first
 * syncs master data from the stub server through Events or Offline, then creates an order at point
 * of sale 6561, adds tickets through Tickets and confirms the order. Online tests then check what
 * reached the local file or the API. Offline tests stop the server and set Stub to null, so the
 * fixture's DisposeAsync skips it. Bl resolves each service from a new scope, so the SQLite file
 * is the only state the steps share.
 */
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;
using Prirerix.Tests.BusinessLogic;

namespace Prirerix.Tests.Booking;

/// <summary>
/// Sales at the box office (point of sale 6561) through LocalOrderBusinessLogic as the program builds it, on the
/// stand-in's data synced as the timers sync it.
/// </summary>
public class BookingJobTests : BusinessLogicFixture
{
    /// <summary>
    /// Builds the one-entry selection list that AddTicketsToLocalOrder takes: ticket type id, two
    /// null ints, quantity, an empty string and the optional entry window. For example, Tickets(1,
    /// 3) gives (1, null, null, 3, "", null, null).
    /// </summary>
    static List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>> Tickets(int ticketTypeId, int quantity, TimeSpan? from = null, TimeSpan? to = null) =>
        [new(ticketTypeId, null, null, quantity, "", from, to)];

    [Fact]
    public async Task OnlineSale_TicketsAreStoredSoTheirCheckInSucceeds()
    {
        await Events();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        logic.AddTicketsToLocalOrder(order, Tickets(1, 3));
        // Set before confirming so that the cash covers the order: three tickets at 45.00 plus
        // three charge items at 2.70 come to 143.10.
        order.PaidMoney = 200;
        logic.ConfirmLocalOrder(order);

        // ScanLogBusinessLogic.CheckInLocalTicket needs the running App; its local step is this insert.
        var scanLogs = Bl<IScanLogRepository>();
        // Commit runs inside the loop, so each ticket's scan log is saved on its own, as separate
        // check-ins would save it.
        foreach (var localTicket in order.LocalTickets)
        {
            scanLogs.InsertScanLog(new ScanLog { TimeStamp = DateTime.Now, TicketUniqueKey = localTicket.UniqueKey, StatusId = 1, EventId = 1,
                TicketTypeId = localTicket.TicketTypeId, TicketId = localTicket.TicketId, OrganizerId = 1 });
            scanLogs.Commit();
        }
        using var db = Db();
        // Counts only the tickets stored under the order's server OrderId whose order is
        // completed, so the test fails if confirming wrote tickets without completing their order.
        Assert.Equal(3, db.Tickets.Count(t => t.OrderId == order.OrderId && t.Order.IsCompleted));
        Assert.Equal(3, db.ScanLogs.Count());
        // The point of sale's charge item for 45.00 (2.50 and 8.1% VAT) on each ticket.
        Assert.Equal(3 * 2.70m, order.TotalPosCharge);
    }

    [Fact]
    public async Task OnlineTimeSlotTicket_ReadsBack()
    {
        await Events();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        logic.AddTicketsToLocalOrder(order, Tickets(3, 1, new TimeSpan(10, 0, 0), new TimeSpan(11, 0, 0)));

        // The order is never confirmed; reading it back through a new scope shows the 10:00 to
        // 11:00 window was saved on the local ticket when it was added.
        var ticket = Assert.Single(logic.GetLocalOrderById(order.Id, includeLocalTickets: true).LocalTickets);
        Assert.Equal((new TimeSpan(10, 0, 0), new TimeSpan(11, 0, 0)), (ticket.TimeOfEntryFrom, ticket.TimeOfEntryTo));
    }

    /// <summary>The master data an offline sale prices from, synced as the timers sync it; then the stand-in stops.</summary>
    async Task Offline()
    {
        // Events runs first so that ticket types exist before promotions refer to them. The
        // promotion list sync comes before the loop, because the loop reads the promotions to
        // fetch from the local store.
        await Events();
        var promotions = Bl<IPromotionBusinessLogic>();
        await promotions.SyncPromotions(1, 50, 0);
        foreach (var promotion in promotions.GetPromotionsOfOrganizerToSynchronize(1))
            await promotions.SyncPromotion(promotion.Id);
        await Bl<IPointOfSaleBusinessLogic>().SyncPointOfSale(6561);
        await Bl<IPosChargeItemBusinessLogic>().SyncPosChargeItems(1);
        await Bl<ICountryVatRateBusinessLogic>().SyncCountryVatRates();
        await Bl<IEventCalculationDefinitionBusinessLogic>().SyncEventCalculateDefinitions(1, null);
        await Stub.StopAsync();
        Stub = null;
    }

    [Fact]
    public async Task OfflineTicketOfAVatOnTopType_IsPricedWithItsVat_AndAPercentageCodeLowersIt()
    {
        await Offline();
        // Changes the already synced ticket type in the file, so the offline price can only come
        // from the local row: 45.00 plus 8% VAT is 48.60.
        using (var db = Db())
            db.Database.ExecuteSql($"UPDATE TicketTypes SET VatTypeId = {(int)VatTypeEnum.VatWillBeAddedToBasePrice}, VatPercentage = 8 WHERE Id = 1");
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);

        logic.AddTicketsToLocalOrder(order, Tickets(1, 1));
        Assert.Equal(48.60m, order.LocalTickets[0].Price);
        Assert.True(logic.ApplyPromotionCode(order, "SOMMER20", out _, out _));
        // 48.60 less 20% is 38.88. The value is read back through a new scope to prove that the
        // discounted price was stored.
        Assert.Equal(38.88m, logic.GetLocalOrderById(order.Id, includeLocalTickets: true).LocalTickets[0].Price);
        Assert.True(logic.RemovePromotionCode(order, "SOMMER20"));
        Assert.Equal(48.60m, order.TotalPrice);
    }

    [Fact]
    public async Task IsExistShopBasketOrder_Offline_ReturnsWithoutCallingOut()
    {
        await Events();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        await Stub.StopAsync();
        Stub = null;

        // The order got its OrderId while the server was still running. Once the server has
        // stopped, the call returns false instead of failing.
        Assert.False(logic.IsExistShopBasketOrder(order.OrderId!.Value));
    }

    [Fact]
    public async Task OfflineCashSale_IsStoredPaid()
    {
        await Offline();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        logic.AddTicketsToLocalOrder(order, Tickets(1, 2));
        logic.ConfirmLocalOrder(order);

        // A fresh scope reads the order from the file, so IsPaid was stored. No PaidMoney was set
        // on this order.
        Assert.True(Bl<ILocalOrderBusinessLogic>().GetLocalOrderById(order.Id).IsPaid);
    }

    [Fact]
    public async Task BadgesPrintedAfterASale_CarryTheTicketTypeName_OnlineAndOffline()
    {
        await Events();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var online = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        // A type added in two steps, both its tickets then removed in one call (the basket's Clear).
        logic.AddTicketsToLocalOrder(online, Tickets(2, 1));
        logic.AddTicketsToLocalOrder(online, Tickets(1, 2));
        logic.AddTicketsToLocalOrder(online, Tickets(2, 1));
        // The online order holds types [2, 1, 1, 2]. Deleting the first and last ticket leaves the
        // two tickets of type 1.
        logic.DeleteTicketsFromLocalOrder(online, [online.LocalTickets[0].Id, online.LocalTickets[^1].Id]);
        logic.ConfirmLocalOrder(online);
        await Stub.StopAsync();
        Stub = null;
        var offline = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        logic.AddTicketsToLocalOrder(offline, Tickets(2, 1));
        logic.AddTicketsToLocalOrder(offline, Tickets(1, 1));
        logic.AddTicketsToLocalOrder(offline, Tickets(2, 2));
        // The offline order holds [2, 1, 2, 2]. The same deletion leaves one ticket of type 1 and
        // one of type 2, which gives the last two names expected below.
        logic.DeleteTicketsFromLocalOrder(offline, [offline.LocalTickets[0].Id, offline.LocalTickets[^1].Id]);
        logic.ConfirmLocalOrder(offline);

        // One badge field asks for the ticket category name, so each mapped badge has that name in
        // Data[0].
        var details = new BadgeDetails { Fields = [new BadgeField { Id = 0, FieldId = (int)BadgeFieldEnum.TicketCategoryName }] };
        Assert.Equal(["Erwachsene", "Erwachsene", "Erwachsene", "Ermässigt"], online.LocalTickets.Concat(offline.LocalTickets).Select(t =>
        {
            var badge = new BadgeData();
            badge.MapLocalTicket(details, t);
            return badge.Data[0];
        }));
    }

    [Fact]
    public async Task OnlineSale_FractionalCashUnderACommaCulture_IsPaidAsEntered()
    {
        await Events();
        var logic = Bl<ILocalOrderBusinessLogic>();
        var order = logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        logic.AddTicketsToLocalOrder(order, Tickets(1, 1));
        order.PaidMoney = 200.5m;
        var culture = CultureInfo.CurrentCulture;
        // Under de-DE the decimal separator is a comma, so 200.5 formats as "200,5". The finally
        // block restores the culture even if confirming throws, so other tests keep their own
        // culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { logic.ConfirmLocalOrder(order); }
        finally { CultureInfo.CurrentCulture = culture; }
        // The amount is read back from the API, so the check covers what the server received, not
        // the local row.
        Assert.Equal(200.5m, (await Api.GetOrderDetailsByOrderId(order.OrderId.Value)).PaidAmount);
    }
}
