/*
 * Runs the VellaTro API client against an in-process stub server. StubFixture starts one stub per
 * test class, builds a client with a five-second timeout and logs it in. xUnit then hands that
 * shared, logged-in client to every test in VellaTroStubTests. Tests that write to the stub, such
 * as scan logs and imported orders, change data that other tests can see, so counts are compared
 * before and after. Tests that need an unlogged client or a server they can stop create their own.
 */
using Prirerix.Api.Stub;
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.ApiModels.ScanLog;
using ApiClient = Prirerix.Common.VellaTro.VellaTro;

namespace Prirerix.Tests.VellaTroTests;

/// <summary>The API stand-in, started once on a free loopback port, and a client logged in to it as the program does.</summary>
public class StubFixture : IAsyncLifetime
{
    /// <summary>
    /// Null until InitializeAsync runs.
    /// </summary>
    public StubServer Server { get; private set; }
    public ApiClient Client { get; private set; }

    /// <summary>
    /// Used both for the shared client and for throwaway clients in tests.
    /// </summary>
    public static ApiClient NewClient(StubServer server) => new(new Uri(server.BaseUrl), TimeSpan.FromSeconds(5));

    public async Task InitializeAsync()
    {
        Server = await StubServer.StartAsync();
        Client = NewClient(Server);
        // The login target is the base URL with its trailing slash removed.
        await Client.Login("kasse@example.org", "Kasse123!", Server.BaseUrl.TrimEnd('/'));
    }

    public Task DisposeAsync() => Server.StopAsync();
}

public class VellaTroStubTests : IClassFixture<StubFixture>
{
    private readonly StubFixture _fixture;
    private ApiClient Api => _fixture.Client;

    public VellaTroStubTests(StubFixture fixture) => _fixture = fixture;

    [Fact]
    public async Task LoginWithWrongPasswordThrowsAndRightOneSetsToken()
    {
        // A fresh client, so the failed login leaves the shared client's token untouched.
        var client = StubFixture.NewClient(_fixture.Server);
        var ex = await Assert.ThrowsAsync<Exception>(() => client.Login("kasse@example.org", "wrong", _fixture.Server.BaseUrl.TrimEnd('/')));
        Assert.Equal("invalid_grant", ex.Message);
        // After a failed login the client has no token, and the profile request returns null
        // instead of throwing.
        Assert.Null(await client.GetOrganizerProfile(1));

        await client.Login("kasse@example.org", "Kasse123!", _fixture.Server.BaseUrl.TrimEnd('/'));
        Assert.False(string.IsNullOrEmpty(client.BearerToken));
        Assert.Equal(1, (await client.GetOrganizersWithRightsOfLoginUser("", CancellationToken.None)).Single().Id);
    }

    [Fact]
    public async Task HasConnectionToApiFollowsTheServer()
    {
        // A separate server, so stopping it does not break the fixture's client.
        var server = await StubServer.StartAsync();
        var client = StubFixture.NewClient(server);
        Assert.True(client.HasConnectionToApi);
        await server.StopAsync();
        // The property is read again after the stop, so it reflects the server's current state.
        Assert.False(client.HasConnectionToApi);
    }

    [Fact]
    public async Task EventSyncReadsReturnTheSeed()
    {
        // The stub's seed holds two events for organizer 1.
        Assert.Equal(2, await Api.CountEvents(1));
        var page = await Api.GetEventList(1, numberToTake: 50);
        Assert.Equal(new[] { 1, 2 }, page.Events.Select(e => e.Id));
        Assert.Equal("Sommerkonzert", (await Api.GetEventInfosByEventId(1)).EventInfos.Single().Name);
        Assert.Equal(new decimal?[] { 45m, 25m }, (await Api.GetTicketTypesOfEvent(1)).TicketTypes.Select(t => t.Price));
    }

    [Fact]
    public async Task PostedScanLogComesBackInTheEventsScanLogs()
    {
        // Read first because other tests may already have added scan logs.
        var before = await Api.CountScanLogs(eventId: 1);
        var response = await Api.CreateScanLog(new ScanTicketRequestApiModel { UniqueKey = "100000000002", EventId = 1, TicketTypeId = 2, OrganizerId = 1, MarkScannedTicket = true });

        Assert.Equal(1, response.ScanResult);
        Assert.Equal(before + 1, await Api.CountScanLogs(eventId: 1));
        // The new entry is found by the ScanLogId returned from the create call.
        var log = (await Api.GetScanLogsOfEvent(1)).ScanLogs.Single(l => l.Id == response.ScanLogId);
        Assert.Equal(2, log.TicketId);
        Assert.False(log.IsDeleted);
    }

    [Fact]
    public async Task ImportedOrderComesBackWithItsTickets()
    {
        // ImportOrder returns the id of the order it created.
        var id = await Api.ImportOrder(new ImportOrderApiModel
        {
            OrganizerId = 1, PointOfSaleId = 6561, Currency = "CHF", TotalPrice = 45, IsCompleted = true, DeliveryMethodId = 1, PaymentMethodId = 6, LastName = "Offline",
            Tickets = new List<ImportTicketApiModel> { new() { TicketTypeId = 1, Price = 45, Currency = "CHF", Firstname = "Eva", Lastname = "Offline" } },
        });

        var order = await Api.GetOrderDetailsByOrderId(id);
        Assert.True(order.IsCompleted);
        // A buyer record is assigned even though the request supplies only names.
        Assert.NotNull(order.OrganizerBuyerId);
        var ticket = Assert.Single(order.Tickets);
        Assert.Equal(1, ticket.TicketTypeId);
        Assert.Equal("Offline", ticket.Lastname);
        Assert.Equal("Offline", (await Api.GetAddressOfOrder(id)).Name);
    }

    [Fact]
    public async Task SkipPastTheEndGivesAnEmptyPage()
    {
        var count = await Api.CountOrders(eventId: 1);
        Assert.NotEmpty((await Api.GetOrders(eventId: 1)).OrderList);
        // Skipping past count + 100 gives an empty list rather than an error.
        Assert.Empty((await Api.GetOrders(eventId: 1, numberToSkip: count + 100)).OrderList);
    }
}
