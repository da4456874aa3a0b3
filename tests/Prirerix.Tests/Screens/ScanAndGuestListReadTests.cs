/*
 * Reads back, through the program's repositories and business logic, what the scan screen, guest
 * list and badge print show. SyncedTicket builds one ticket the way the syncs leave it. Seat map
 * shapes, events and seat maps are pulled first, then an order with buyer and ticket is written
 * directly, and the occupancy sync fills in the ticket's seat. The tests check the ticket lookup's
 * includes, badge field mapping, that a badge pull keeps several layouts, and the count of offline
 * check-ins.
 */
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;
using Prirerix.Tests.BusinessLogic;

namespace Prirerix.Tests.Screens;

/// <summary>
/// What the scan screen, the guest list and the badge print read from the store (SQLite, API stand-in).
/// </summary>
public class ScanAndGuestListReadTests : BusinessLogicFixture
{
    /// <summary>
    /// The seed's ticket 100000000001 on seat A1 of order 100001 bought by Anna Berg, stored as the order and
    /// ticket sync leave it (those need the running App): a stub occupancy that the occupancy sync then fills.
    /// </summary>
    async Task SyncedTicket()
    {
        Organizers();
        await Bl<ISeatMapShapeBusinessLogic>().SyncSeatMapShape();
        await Events();
        var seatMaps = Bl<ISeatMapBusinessLogic>();
        // Each seat map the store lists as waiting is pulled by its id.
        foreach (var seatMap in seatMaps.GetSeatMapsToSynchronize())
            await seatMaps.SyncSeatMap(seatMap.Id);
        using (var db = Db())
        {
            // Occupancy 1 is stored with only its id; SyncOccupancy(1) below fills in the zone,
            // row and seat the badge test reads.
            db.Add(new Order { Id = 1, InvoiceNr = 100001, PointOfSaleId = 6561, IsPaid = true,
                OrganizerBuyer = new Organizer { Id = 2, Address = new Address { Id = 3, FirstName = "Anna", LastName = "Berg" } },
                Tickets = [new Ticket { Id = 1, TicketTypeId = 1, UniqueKey = "100000000001", Occupancy = new Occupancy { Id = 1 } }] });
            db.SaveChanges();
        }
        await Bl<IOccupancyBusinessLogic>().SyncOccupancy(1);
    }

    [Fact]
    public async Task Scan_TicketCarriesItsTypeOrderAndScanLogs()
    {
        await SyncedTicket();
        // Three scan logs stored in one commit, as GetScanLogsOfTicket stores the ticket's logs.
        var scanLogs = Bl<IScanLogRepository>();
        // Statuses 1, 3 and 1 on ticket 1; the repeated status is still a separate row, so three
        // must come back.
        foreach (var status in new[] { 1, 3, 1 })
            scanLogs.InsertScanLog(new ScanLog { TicketId = 1, TicketTypeId = 1, EventId = 1, StatusId = status, TimeStamp = DateTime.Now });
        // The three inserts are written together by this Commit.
        scanLogs.Commit();

        // ScanView.GetTicketDetails: TicketBusinessLogic.GetTicket(null, code) is the repository's lookup.
        var ticket = Bl<ITicketRepository>().GetTicket(null, "100000000001");

        // The lookup must load type with infos, order with buyer address, and scan logs; each
        // assertion fails if one of these is not loaded.
        Assert.Equal("Erwachsene", ticket.TicketType.TicketTypeInfos.Single().Name);
        Assert.Equal(100001, ticket.Order.InvoiceNr);
        Assert.Equal("Berg", ticket.Order.OrganizerBuyer.Address.LastName);
        Assert.Equal(3, ticket.ScanLogs.Count);
    }

    [Fact]
    public async Task Badge_OfAScannedTicket_HasZoneRowAndSeat()
    {
        await SyncedTicket();
        var fields = new[] { BadgeFieldEnum.ZoneName, BadgeFieldEnum.RowNumber, BadgeFieldEnum.SeatNumber, BadgeFieldEnum.TicketCategoryName };
        // Each field's Id is its index, and MapTicket writes its value into badge.Data under that
        // id.
        var details = new BadgeDetails { Fields = fields.Select((f, i) => new BadgeField { Id = i, FieldId = (int)f }).ToList() };
        var badge = new BadgeData();

        badge.MapTicket(details, Bl<ITicketRepository>().GetTicket(null, "100000000001"));

        Assert.Equal(["Parkett", "A", "1", "Erwachsene"], fields.Select((_, i) => badge.Data[i]));
    }

    [Fact]
    public async Task BadgeSettingsPull_KeepsEveryLayoutOfTheOrganizer()
    {
        // Three more layouts beside the seed's one make four for organizer 1.
        foreach (var name in new[] { "Gross", "Klein", "Presse" })
            await Api.CreateBadgeSettings(1, new BadgeDetailsApiModel { Name = name, Width = 85.6, Height = 54, Fields = [] });
        Organizers();

        // Taking 10 from offset 0 covers all four, so the count shows none was dropped by the
        // pull.
        await Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettings(1, 0, 10);

        Assert.Equal(4, Bl<IBadgeSettingsBusinessLogic>().GetBadgeSettingsByOrganizerId(1).Count);
    }

    [Fact]
    public void GuestList_TwoOfflineCheckIns_CountTwice()
    {
        using (var db = Db())
        {
            // Minimal event, ticket type and completed offline order with two local tickets of
            // type 1.
            db.Add(new Event { Id = 1, Organizer = new Organizer { Id = 1, Address = new Address { Id = 1 } } });
            db.Add(new TicketType { Id = 1, EventId = 1 });
            db.Add(new LocalOrder { Id = 1, IsCompleted = true, HasToBeSynchronized = true, DateCreated = DateTime.Now,
                LocalTickets = [new LocalTicket { Id = 1, TicketTypeId = 1 }, new LocalTicket { Id = 2, TicketTypeId = 1 }] });
            db.SaveChanges();
        }
        var localTickets = Bl<ILocalTicketBusinessLogic>();

        // Both tickets share type and order, yet each check-in must be counted.
        localTickets.CheckInLocalTicketOffline(localTickets.GetLocalTicket(1));
        localTickets.CheckInLocalTicketOffline(localTickets.GetLocalTicket(2));

        Assert.Equal(2, Bl<ILocalTicketBusinessLogic>().CountScannedLocalTicketsByTicketTypeIds([1]));
    }
}
