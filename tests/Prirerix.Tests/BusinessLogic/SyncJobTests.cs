/*
 * Runs each background sync job against the stub server's seed, in the order its timer calls it.
 * The list or count call comes first, then the per-item syncs, whose ids are read back from the
 * local store. Each test then checks the rows through a fresh context. Jobs that depend on events
 * or ticket types call Events first. Later tests push local changes (client settings, cashier
 * transactions, badge settings, addresses). They also check that a group with more events than one
 * page keeps all of them, and that a logged-out API leaves stored rows in place.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.Tests.BusinessLogic;

/// <summary>One test per background sync job of PCClientWindow, called as its timer calls it (seed of the stand-in).</summary>
public class SyncJobTests : BusinessLogicFixture
{
    [Fact]
    public async Task Events_WithInfosAndTicketTypesOfOrganizer()
    {
        // The store is a fresh file at this point, so the count of 2 comes from the server.
        Assert.Equal(2, Bl<IEventBusinessLogic>().CountEventsOfOrganizer(1));
        await Events();
        using var db = Db();
        Assert.Equal(2, db.Events.Count(e => e.OrganizerId == 1));
        Assert.Equal(2, db.EventInfos.Count());
        // Three ticket types, each with one info row, just as each of the two events has one.
        Assert.Equal(3, db.TicketTypes.Count());
        Assert.Equal(3, db.TicketTypeInfos.Count());
    }

    [Fact]
    public async Task EventGroups_WithTheirEvents()
    {
        await Events();
        var groups = Bl<IEventGroupBusinessLogic>();
        Assert.Equal(1, groups.CountEventGroupsOfOrganizer(1));
        await groups.SyncEventGroups(1, 50, 0);
        // The group ids come from the rows that SyncEventGroups just stored. "de" is passed as the
        // language for each call.
        foreach (var id in groups.GetEventGroupIdsOfOrganizer(1))
            await Bl<IEventGroupEventBusinessLogic>().SyncEventGroupEvents(id, "de");
        using var db = Db();
        Assert.Equal(1, db.EventGroups.Count());
        // Only one link is stored, and it points at event 2.
        Assert.Equal(2, Assert.Single(db.EventGroupEvents.ToList()).EventId);
    }

    [Fact]
    public async Task PointsOfSale_WithChargeItems()
    {
        var pointsOfSale = Bl<IPointOfSaleBusinessLogic>();
        await pointsOfSale.SyncPointOfSale(6561);
        // The charge groups are read from the stored point of sale, so this loop finds nothing
        // unless SyncPointOfSale ran first.
        foreach (var group in pointsOfSale.GetPosChargeGroupIdsofPointsOfSale())
            await Bl<IPosChargeItemBusinessLogic>().SyncPosChargeItems(group);
        using var db = Db();
        // No organizer sync runs in this test, so the only address stored is the point of sale's
        // own, with id 2.
        Assert.Equal(2, db.PointsOfSale.Single().AddressId);
        Assert.Equal("Abendkasse Stadthalle", db.Addresses.Single().CompanyName);
        Assert.Equal(2, db.PosChargeItems.Count());
    }

    [Fact]
    public async Task Promotions_WithTicketTypesAndCodes()
    {
        await Events();
        var promotions = Bl<IPromotionBusinessLogic>();
        Assert.Equal(1, promotions.CountPromotionsOfOrganizer(1));
        await promotions.SyncPromotions(1, 50, 0);
        foreach (var promotion in promotions.GetPromotionsOfOrganizerToSynchronize(1))
            await promotions.SyncPromotion(promotion.Id);
        using var db = Db();
        Assert.Equal("Sommer 20%", db.Promotions.Single().Description);
        Assert.Equal(1, db.PromotionTicketTypes.Single().TicketTypeId);
        // Codes are sorted before the comparison because the query gives no order.
        Assert.Equal(["SOMMER20", "SOMMER21"], db.PromotionCodes.Select(c => c.Code).OrderBy(c => c).ToList());
    }

    async Task SeatMaps()
    {
        // Shapes are synced before events. After both syncs, GetSeatMapsToSynchronize reads the
        // seat maps to fetch from the local store.
        await Bl<ISeatMapShapeBusinessLogic>().SyncSeatMapShape();
        await Events();
        var seatMaps = Bl<ISeatMapBusinessLogic>();
        foreach (var seatMap in seatMaps.GetSeatMapsToSynchronize())
            await seatMaps.SyncSeatMap(seatMap.Id);
    }

    [Fact]
    public async Task SeatMaps_WithZonesSeatsAndShapes()
    {
        await SeatMaps();
        using var db = Db();
        Assert.Equal(1, db.SeatMapShapes.Count());
        Assert.Equal("Parkett", db.Zones.Single().ZoneName);
        Assert.Equal(6, db.Seats.Count());
        Assert.Equal(1, db.SeatMapShapeZones.Single().ZoneId);
    }

    [Fact]
    public async Task Occupancy_OfStoredOccupancies()
    {
        await SeatMaps();
        using (var db = Db())
        {
            // An occupancy with only its id and ticket type set, so its SeatId and ZoneId are null
            // and the filter below selects it.
            db.Occupancies.Add(new Occupancy { Id = 1, TicketTypeId = 1 });
            db.SaveChanges();
        }
        var occupancies = Bl<IOccupancyBusinessLogic>();
        foreach (var occupancy in occupancies.GetOccupancyByLastTimeSynchronized().Where(o => o.SeatId == null && o.ZoneId == null))
            await occupancies.SyncOccupancy(occupancy.Id);
        using var check = Db();
        var stored = check.Occupancies.Single();
        // The sync filled in the seat and zone that the server has for occupancy 1.
        Assert.Equal((1, 1), (stored.SeatId, stored.ZoneId));
    }

    [Fact]
    public async Task TimeSlots_OfSelectedEvent()
    {
        await Events();
        // Definitions, overrides and definition ticket types are each synced for event 2 only.
        await Bl<ITimeSlotDefinitionBusinessLogic>().SyncTimeSlotDefinitionsOfEvent(2);
        await Bl<ITimeSlotAvailabilityOverrideBusinessLogic>().SyncTimeSlotAvailabilityOverridesOfEvent(2);
        await Bl<ITimeSlotDefinitionTicketTypeBusinessLogic>().SyncTimeSlotDefinitionTicketTypesOfEvent(2);
        using var db = Db();
        Assert.Equal(2, db.TimeSlotDefinitions.Count());
        Assert.Equal(10, db.TimeSlotAvailabilityOverrides.Single().NumberOfAvailableTickets);
        Assert.Equal(2, db.TimeSlotDefinitionTicketTypes.Count());
    }

    [Fact]
    public async Task VatRates()
    {
        await Bl<ICountryVatRateBusinessLogic>().SyncCountryVatRates();
        using var db = Db();
        Assert.Equal(8.1m, db.CountryVatRates.Single().VatRate);
    }

    [Fact]
    public async Task CurrencyConversions()
    {
        await Bl<ICurrencyConversionBusinessLogic>().SyncCurrencyConversions();
        using var db = Db();
        // Factor is compared as a float, so the check matches 0.94f whatever precision the stored
        // value has.
        Assert.Equal(0.94f, (float)db.CurrencyConversions.Single(c => c.CurrencyIdFrom == "EUR").Factor);
        Assert.Equal(2, db.CurrencyConversions.Count());
    }

    [Fact]
    public async Task EventCalculationDefinitions_DefaultAndOrganizer()
    {
        var definitions = Bl<IEventCalculationDefinitionBusinessLogic>();
        await definitions.SyncEventCalculateDefinitions(null, null);
        await definitions.SyncEventCalculateDefinitions(1, null);
        using var db = Db();
        // The null-organizer call stores the default definition with commission 5, and organizer
        // 1's call stores its own with 4. Ordering by Id fixes the order of the list.
        Assert.Equal([5m, 4m], db.EventCalculationDefinitions.OrderBy(d => d.Id).Select(d => d.Commission).ToList());
    }

    [Fact]
    public async Task DeliveryFees_DefaultOrganizerAndEvent()
    {
        await Events();
        var fees = Bl<IDeliveryPaymentFeeBusinessLogic>();
        // Three scopes: the default (0, 0), organizer 1, and event 1. Each count must be positive,
        // so every scope has fees on the server, and the three syncs end with one row each.
        foreach (var (organizerId, eventId) in new (int?, int?)[] { (0, 0), (1, null), (null, 1) })
        {
            Assert.True(fees.CountDeliveryPaymentFees(organizerId, eventId, null, null) > 0);
            await fees.SyncDeliveryPaymentFees(organizerId, eventId, null, null, 100, 0);
        }
        using var db = Db();
        Assert.Equal(3, db.DeliveryPaymentFees.Count());
    }

    [Fact]
    public async Task OrganizersOfLoginUser_WithAddress()
    {
        Organizers();
        await Bl<IOrganizerBusinessLogic>().SyncOrganizerOfLoginUser(1);
        using var db = Db();
        // Organizers() stores the login user's organizers first. The single organizer row then
        // points at address 1.
        Assert.Equal(1, db.Organizers.Single().AddressId);
        Assert.Equal("Muster", db.Addresses.Single().LastName);
    }

    [Fact]
    public async Task PcClientSettings_PulledThenPushedWhenChangedLocally()
    {
        var settings = Bl<ILoginUserPCClientSettingsBusinessLogic>();
        await settings.SyncLoginUserPcClientSettings(1);
        var local = settings.GetLoginUserPCClientSettingsByLoginUserId(1);
        var values = JsonSerializer.Deserialize<PCClientSettings>(local.SettingsText);
        Assert.True(values.IsPaymentByCashActive);

        values.IsPaymentByCashActive = false;
        local.SettingsText = JsonSerializer.Serialize(values);
        // Stores the changed settings locally. The next sync runs in a fresh scope and must push
        // them; if it pulled them back instead, the server would still report cash payment as
        // active.
        settings.UpdateLoginUserPCClientSettings(local);
        await Bl<ILoginUserPCClientSettingsBusinessLogic>().SyncLoginUserPcClientSettings(1);
        Assert.False((await Api.GetLoginUserPCClientSettings(1)).IsPaymentByCashActive);
        // After the push, the local row is no longer flagged for sync.
        Assert.False(settings.GetLoginUserPCClientSettingsByLoginUserId(1).HasToBeSynchronized);
    }

    [Fact]
    public async Task CashierTransactions_PendingOnesAreCreatedOnline()
    {
        using (var db = Db())
        {
            // A pending local transaction without a server id, flagged for upload.
            db.CashierTransactions.Add(new CashierTransaction { OrganizerId = 1, LoginUserId = 1, CashIn = 100, StartDate = DateTime.Now, StationId = "01", Name = "Kasse", HasToBeSynchronized = true });
            db.SaveChanges();
        }
        await Bl<ICashierTransactionBusinessLogic>().SynchronizeCashierTransaction(1);
        using var check = Db();
        var stored = check.CashierTransactions.Single();
        // The server's new id was written back into the row, and the flag was cleared.
        Assert.True(stored.CashierTransactionId > 0);
        Assert.False(stored.HasToBeSynchronized);
    }

    [Fact]
    public async Task BadgeSettings_CreateUpdateAndDeleteReachTheStandIn()
    {
        var pulled = await PulledBadge();
        Assert.Equal(1, pulled.BadgeSettingsId);
        // Each call resolves the service in a new scope, as each timer run does.
        var sync = () => Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettingsToOnline();

        // Id 0 makes Store add the row, so the sync must create it on the server. The server then
        // lists the pulled badge followed by the new one.
        Store(new BadgeSettings { OrganizerId = 1, SettingsText = pulled.SettingsText.Replace("Standard", "Neu") });
        await sync();
        Assert.Equal(["Standard", "Neu"], (await Api.GetBadgeSettingsByOrganizerId(1)).Select(b => b.BadgeDetails.Name));

        pulled.SettingsText = pulled.SettingsText.Replace("Standard", "Gross");
        // The pulled row keeps its Id, so Store marks it modified, and the sync updates badge 1 in
        // place. The list order stays the same.
        Store(pulled);
        await sync();
        Assert.Equal(["Gross", "Neu"], (await Api.GetBadgeSettingsByOrganizerId(1)).Select(b => b.BadgeDetails.Name));

        pulled.IsDeleted = true;
        // Once the deletion is pushed, only badge 2 remains, both on the server and in the local
        // store.
        Store(pulled);
        await sync();
        Assert.Equal("Neu", Assert.Single(await Api.GetBadgeSettingsByOrganizerId(1)).BadgeDetails.Name);
        Assert.Equal(2, Assert.Single(Bl<IBadgeSettingsBusinessLogic>().GetBadgeSettingsByOrganizerId(1)).BadgeSettingsId);
    }

    [Fact]
    public async Task Addresses_PendingAndEditedBuyerAddressesAreSentWithTheirOrder()
    {
        using (var db = Db())
        {
            db.Addresses.Add(new Address { Id = 3, FirstName = "Anna", LastName = "Meier", HasToBeSynchronized = true });
            // The address is linked to order 1 through organizer 2, the order's buyer.
            // SyncAddresses sends the flagged address with that order.
            db.Organizers.Add(new Organizer { Id = 2, AddressId = 3 });
            db.Orders.Add(new Order { Id = 1, OrganizerBuyerId = 2, PointOfSaleId = 1 });
            db.SaveChanges();
        }
        await Bl<IAddressBusinessLogic>().SyncAddresses();
        Assert.Equal("Meier", (await Api.GetAddressOfOrder(1)).Name);
        using (var check = Db())
            Assert.False(check.Addresses.Single().HasToBeSynchronized);

        // Sends the edit straight to the server, so the stored copy ends with the new last name
        // and no pending flag.
        await Bl<IAddressBusinessLogic>().UpdateAddressOfOrder(1, new Address { Id = 3, FirstName = "Anna", LastName = "Keller" });
        Assert.Equal("Keller", (await Api.GetAddressOfOrder(1)).Name);
        using var stored = Db();
        Assert.Equal(("Keller", false), (stored.Addresses.Single().LastName, stored.Addresses.Single().HasToBeSynchronized));
    }

    [Fact]
    public async Task EventGroup_WithMoreThanAPageOfEvents_KeepsThemAll()
    {
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))!;
        var events = seed["Events"]!.AsArray();
        for (var id = 3; id <= 150; id++)
        {
            // Events 3 to 150 are copies of the seed's second event with new ids. The group's
            // first entry then lists all 150 ids, well above the 50 that the other syncs here
            // pass.
            var copy = events[1]!.DeepClone();
            copy["Id"] = id;
            events.Add(copy);
        }
        seed["EventGroups"]![0]!["EventIds"] = new JsonArray(Enumerable.Range(1, 150).Select(i => (JsonNode)i).ToArray());
        var seedFile = Path.Combine(Path.GetTempPath(), $"seed-{Guid.NewGuid():N}.json");
        File.WriteAllText(seedFile, seed.ToJsonString());
        // The server restarts on the same port, so its address still matches the one Api was
        // created with. The new login then runs against the reseeded data.
        var port = new Uri(Stub.BaseUrl).Port;
        await Stub.StopAsync();
        Stub = await Prirerix.Api.Stub.StubServer.StartAsync(port, seedFile);
        await Api.Login("kasse@example.org", "Kasse123!", Stub.BaseUrl.TrimEnd('/'));
        Organizers();
        using (var db = Db())
        {
            // Events and the group are stored directly, so one SyncEventGroupEvents call has to
            // fetch every link by itself.
            db.Events.AddRange(Enumerable.Range(1, 150).Select(i => new Event { Id = i, OrganizerId = 1 }));
            db.EventGroups.Add(new EventGroup { Id = 1, OrganizerId = 1 });
            db.SaveChanges();
        }
        await Bl<IEventGroupEventBusinessLogic>().SyncEventGroupEvents(1, "de");
        using var check = Db();
        Assert.Equal(150, check.EventGroupEvents.Count());
    }

    [Fact]
    public async Task TimeSlotOverridesAndTicketTypes_KeptWhenTheServiceFails()
    {
        await Events();
        await Bl<ITimeSlotDefinitionBusinessLogic>().SyncTimeSlotDefinitionsOfEvent(2);
        await Bl<ITimeSlotAvailabilityOverrideBusinessLogic>().SyncTimeSlotAvailabilityOverridesOfEvent(2);
        await Bl<ITimeSlotDefinitionTicketTypeBusinessLogic>().SyncTimeSlotDefinitionTicketTypesOfEvent(2);
        // After logout, the next two syncs cannot reach the service. The assertions show that
        // those failed calls left the rows from the first sync unchanged.
        Api.Logout();
        await Bl<ITimeSlotAvailabilityOverrideBusinessLogic>().SyncTimeSlotAvailabilityOverridesOfEvent(2);
        await Bl<ITimeSlotDefinitionTicketTypeBusinessLogic>().SyncTimeSlotDefinitionTicketTypesOfEvent(2);
        using var db = Db();
        Assert.Equal(10, db.TimeSlotAvailabilityOverrides.Single().NumberOfAvailableTickets);
        Assert.Equal(2, db.TimeSlotDefinitionTicketTypes.Count());
    }
}
