using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Prirerix.Api.Stub;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.Tests.Booking;

/// <summary>
/// LocalOrderBusinessLogic on a SQLite file with VellaTro against the API stand-in (seed: point of sale 6561,
/// event 1 with ticket types 1 (45 CHF) and 2, seats 1 and 2 sold, promotion code SOMMER20).
/// </summary>
public class LocalOrderBusinessLogicTests : IAsyncLifetime
{
    readonly int _port = FreePort();
    readonly PcClientDbContext _db = new();
    StubServer _stub;
    VellaTro _vellaTro;
    LocalOrderBusinessLogic _logic;

    public Task InitializeAsync()
    {
        // A Guid in the file name gives every test a separate database, which DisposeAsync removes
        // with EnsureDeletedAsync.
        _db.Database.SetConnectionString($"Data Source={Path.Combine(Path.GetTempPath(), $"lobl-{Guid.NewGuid():N}.db")}");
        // Migrate creates the schema before the master-data rows below are added.
        _db.Database.Migrate();
        // Master data as the sync leaves it: the ticket types sold below.
        _db.Add(new Organizer { Id = 1, Address = new Address { Id = 1 } });
        _db.Add(new Event { Id = 1, OrganizerId = 1 });
        // The price of 45 gives the 90 CHF total expected for two tickets in the cash sale test.
        _db.Add(new TicketType { Id = 1, EventId = 1, Price = 45, Currency = "CHF" });
        _db.SaveChanges();
        _vellaTro = new VellaTro(new Uri($"http://127.0.0.1:{_port}/"), TimeSpan.FromSeconds(10));
        _logic = new LocalOrderBusinessLogic(_vellaTro, new LocalOrderRepository(_db), new LocalTicketRepository(_db),
            new TicketTypeRepository(_db), new PromotionCodeRepository(_db), new PromotionRepository(_db), new OrderRepository(_db),
            new TicketRepository(_db), new OccupancyRepository(_db), new PointOfSaleRepository(_db), new PosChargeItemRepository(_db),
            new CountryVatRateRepository(_db), new EventCalculationDefinitionRepository(_db));
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        if (_stub != null) await _stub.StopAsync();
        await _db.Database.EnsureDeletedAsync();
        await _db.DisposeAsync();
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts the stand-in on this test's port (promotion 1 also unlocks ticket type 2) and signs in.</summary>
    async Task StartStub()
    {
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))!;
        // Gives the first seeded promotion the group [2], which makes SOMMER20 unlock ticket type
        // 2 in the promotion test.
        seed["Promotions"]![0]!["UnlockTicketTypeGroup"] = new JsonArray(2);
        var seedFile = Path.Combine(Path.GetTempPath(), $"seed-{_port}.json");
        File.WriteAllText(seedFile, seed.ToJsonString());
        _stub = await StubServer.StartAsync(_port, seedFile);
        // BaseUrl ends with a slash from StartAsync; it is trimmed before being passed to Login.
        await _vellaTro.Login("kasse@example.org", "Kasse123!", _stub.BaseUrl.TrimEnd('/'));
    }

    /// <summary>
    /// Builds a one-item list holding the ticket type, seat id and quantity; the other items are
    /// null, or empty for the text.
    /// </summary>
    static List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>> Tickets(int ticketTypeId, int? seatId, int quantity) =>
        [new(ticketTypeId, null, seatId, quantity, "", null, null)];

    [Fact]
    public async Task CashSaleOfTwoTicketsIsStoredAndConfirmedOnline()
    {
        await StartStub();
        var order = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        _logic.AddTicketsToLocalOrder(order, Tickets(1, null, 2));
        // The 100 paid is stored unchanged alongside the 90 total, two tickets of type 1 at 45
        // each.
        order.PaidMoney = 100;
        _logic.ConfirmLocalOrder(order);

        var stored = _logic.GetLocalOrderById(order.Id, includeLocalTickets: true);
        Assert.True(stored.IsCompleted);
        Assert.Equal(90m, stored.TotalPrice);
        Assert.Equal(100m, stored.PaidMoney);
        Assert.Equal(new[] { 1, 1 }, stored.LocalTickets.Select(t => t.TicketTypeId));
        Assert.True((await _vellaTro.GetShopBasketOrder(order.OrderId!.Value)).IsCompleted);
    }

    [Fact]
    public async Task SeatTicketHoldsTheSeatUntilRemoved()
    {
        await StartStub();
        var order = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        _logic.AddTicketsToLocalOrder(order, Tickets(1, 1, 1));
        // Seat 1 is sold in the seed, so no local ticket is added for it; seat 3 is free and is
        // held in the next step.
        Assert.Empty(order.LocalTickets);

        _logic.AddTicketsToLocalOrder(order, Tickets(1, 3, 1));
        Assert.Contains(await _vellaTro.GetSeatOccupanciesOfEvent(1), o => o.SeatId == 3);

        // Removing the only local ticket releases seat 3 on the server and deletes the ticket from
        // the database.
        _logic.DeleteTicketsFromLocalOrder(order, [order.LocalTickets[0].Id]);
        Assert.DoesNotContain(await _vellaTro.GetSeatOccupanciesOfEvent(1), o => o.SeatId == 3);
        Assert.Empty(_logic.GetLocalOrderById(order.Id, includeLocalTickets: true).LocalTickets);
    }

    [Fact]
    public async Task PromotionCodeUnlocksTicketTypesAndUnknownCodeIsRefused()
    {
        await StartStub();
        var order = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);

        Assert.True(_logic.ApplyPromotionCode(order, "SOMMER20", out var unlocked, out _));
        Assert.Equal(new[] { 2 }, unlocked);
        // An unknown code returns false and hands back the message through the out parameter.
        Assert.False(_logic.ApplyPromotionCode(order, "NOPE", out _, out var errorMessage));
        Assert.Equal("Invalid promotion code.", errorMessage);
    }

    [Fact]
    public async Task OfflineSaleIsUploadedOnceTheServiceRuns()
    {
        var order = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        _logic.AddTicketsToLocalOrder(order, Tickets(1, null, 2));
        _logic.ConfirmLocalOrder(order);
        Assert.Null(order.OrderId);
        Assert.Equal(1, _logic.CountLocalOrdersToSynchronize());

        await StartStub();
        // Each pending order is uploaded in turn; afterwards none is left and the server holds its
        // two tickets.
        foreach (var localOrder in _logic.GetLocalOrdersToSynchronize(0, 10))
            await _logic.SyncLocalOrders(localOrder.Id);

        Assert.Equal(0, _logic.CountLocalOrdersToSynchronize());
        var orderId = _logic.GetLocalOrderById(order.Id).OrderId!.Value;
        Assert.Equal(2, (await _vellaTro.GetOrderDetailsByOrderId(orderId)).Tickets.Count);
    }

    [Fact]
    public void UnfinishedLocalOrdersOtherThanTheCurrentOneAreDeleted()
    {
        var current = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        var other = _logic.CreateLocalOrder(1, 6561, "CHF", "01", PaymentTypeEnum.POS);
        // Backdates every local order by five minutes before the cleanup runs; the interpolated
        // value is sent as a parameter.
        _db.Database.ExecuteSql($"UPDATE LocalOrders SET DateCreated = {DateTime.Now.AddMinutes(-5)}");

        // Only the order whose id is passed in survives; the other unfinished order is removed.
        _logic.DeleteNotCompletedLocalOrders(current.Id);

        Assert.NotNull(_logic.GetLocalOrderById(current.Id));
        Assert.Null(_logic.GetLocalOrderById(other.Id));
    }
}
