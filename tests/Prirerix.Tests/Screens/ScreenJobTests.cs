/*
 * Exercises guest list, scan and cashier business-logic calls against the fixture's store and
 * stub. GuestListData writes three synchronised orders and two offline sales straight into SQLite.
 * The guest-list tests filter, count and page the offline side of that data by name or invoice
 * number. The scan test checks in and resets a local ticket, and the cashier test opens, counts
 * and completes a shift through the API; reads through a new Bl call get a new context and so see
 * what was saved.
 */
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.Tests.BusinessLogic;

namespace Prirerix.Tests.Screens;

/// <summary>
/// The business-logic calls of the guest list, scan and cashier screens, made as those screens make them
/// (store on SQLite, VellaTro signed in at the API stand-in).
/// </summary>
public class ScreenJobTests : BusinessLogicFixture
{
    /// <summary>
    /// Both ticket types of the event, so every stored ticket falls inside the filter.
    /// </summary>
    static readonly int[] Types = [1, 2];

    /// <summary>Synchronised orders 501-503 (Meier, Meier, Huber) and offline sales 601 (Meier) and 602 (Keller).</summary>
    void GuestListData()
    {
        var day = new DateTime(2025, 7, 1, 12, 0, 0);
        using var db = Db();
        db.Add(new Event { Id = 1, Organizer = new Organizer { Id = 1, Address = new Address { Id = 1 } } });
        db.AddRange(new TicketType { Id = 1, EventId = 1 }, new TicketType { Id = 2, EventId = 1 });
        // 1 + i % 2 alternates the type: orders 501 and 503 get type 2 and 502 gets type 1; 501
        // and 502 are Meier, 503 Huber.
        for (var i = 1; i <= 3; i++)
            db.Add(new Order { Id = i, InvoiceNr = 500 + i, PointOfSaleId = 6561, Abbreviation = "S1",
                Tickets = [new Ticket { Id = i, TicketTypeId = 1 + i % 2, UniqueKey = $"99990000000{i}", LastName = i < 3 ? "Meier" : "Huber", BookedDate = day.AddHours(i) }] });
        db.AddRange(
            new LocalOrder { Id = 1, InvoiceNr = 601, LastName = "Meier", IsCompleted = true, HasToBeSynchronized = true, DateCreated = day,
                LocalTickets = [new LocalTicket { Id = 1, TicketTypeId = 1, BookedDate = day }] },
            new LocalOrder { Id = 2, InvoiceNr = 602, LastName = "Keller", IsCompleted = true, HasToBeSynchronized = true, DateCreated = day,
                LocalTickets = [new LocalTicket { Id = 2, TicketTypeId = 2, BookedDate = day }] });
        db.SaveChanges();
    }

    [Fact]
    public void GuestList_OfflineTicketsByName_CountedAndPaged()
    {
        GuestListData();
        // TicketBusinessLogic and OrderBusinessLogic need the running WPF App; the offline store's side runs here.
        var localTickets = Bl<ILocalTicketBusinessLogic>();

        // Of the offline sales only 601 is Meier, so "mei" counts one regardless of case; skipping
        // that one leaves an empty page.
        Assert.Equal(1, localTickets.CountNotSynchronizedLocalTicketsByTicketTypeIds(Types, filter: "mei"));
        Assert.Empty(localTickets.GetNotSynchronizedLocalTicketsByTicketTypeIds(Types, filter: "mei", numberToTake: 1, numberToSkip: 1));
    }

    [Fact]
    public void GuestList_OfflineOrdersByNumber()
    {
        GuestListData();

        // Only offline order 602 contains "602".
        Assert.Equal(1, Bl<ILocalOrderBusinessLogic>().CountNotSynchronizedLocalOrdersByTicketTypeIds(Types, filter: "602"));
        // "60" matches both 601 and 602; skipping one and taking one leaves the second in the
        // method's sort, Keller.
        Assert.Equal("Keller", Assert.Single(Bl<ILocalOrderBusinessLogic>().GetNotSynchronizedLocalOrdersByTicketTypeIds(Types, "60", includeLocalTickets: true, numberOfRowsToTake: 1, numberToSkip: 1)).LastName);
    }

    [Fact]
    public void Scan_OfflineCheckInAndReset_OfALocalTicket()
    {
        GuestListData();
        var localTickets = Bl<ILocalTicketBusinessLogic>();

        localTickets.CheckInLocalTicketOffline(localTickets.GetLocalTicket(1, includeLocalOrder: true));
        // A new scope reads the stored row rather than the entity the check-in changed.
        Assert.True(Bl<ILocalTicketBusinessLogic>().GetLocalTicket(1).IsScanned);
        // One ticket is scanned across both types.
        Assert.Equal(1, Bl<ILocalTicketBusinessLogic>().CountScannedLocalTicketsByTicketTypeIds([1, 2]));

        localTickets.ResetLocalTicketCheckInStatusOffline(localTickets.GetLocalTicket(1, includeLocalOrder: true));
        var reset = Bl<ILocalTicketBusinessLogic>().GetLocalTicket(1);
        Assert.False(reset.IsScanned);
        // The reset is itself an offline change, so the ticket stays flagged for upload.
        Assert.True(reset.HasToBeSynchronized);
    }

    [Fact]
    public async Task Cashier_OpenCountFinalize_ReachesTheApi()
    {
        var cashier = Bl<ICashierTransactionBusinessLogic>();
        // Open (BtnSave_Click on a new shift): status CheckedIn, opening cash 200.
        var shift = new CashierTransaction { OrganizerId = 1, StartDate = DateTime.Now, CashIn = 200, Status = (int)CashierTransactionStatusEnum.CheckedIn, StationId = "01", SequenceNumber = 7 };
        // Insert writes the server's id back onto the entity, which the next assertion checks.
        await cashier.InsertCashierTransaction(shift);
        Assert.True(shift.CashierTransactionId > 0);
        Assert.Single(cashier.GetUnCompletedTransactionByOrganizerId(1));

        // Count (BtnMoveToCount_Click), then finalize with the counted cash (BtnFinalize_OnClick).
        shift = Bl<ICashierTransactionBusinessLogic>().GetCashierTransactions(1).Single();
        shift.Status = (int)CashierTransactionStatusEnum.CountingCash;
        await Bl<ICashierTransactionBusinessLogic>().UpdateCashierTransaction(shift);
        shift.Status = (int)CashierTransactionStatusEnum.Completed;
        // Completed with an end date and counted cash of 540, the shift leaves the uncompleted
        // list.
        shift.CashBalance = 540;
        shift.EndDate = DateTime.Now;
        await Bl<ICashierTransactionBusinessLogic>().UpdateCashierTransaction(shift);

        Assert.Empty(Bl<ICashierTransactionBusinessLogic>().GetUnCompletedTransactionByOrganizerId(1));
        // Not flagged: the stand-in knew the shift's server id and took the update.
        var stored = Bl<ICashierTransactionBusinessLogic>().GetCashierTransactions(1).Single();
        Assert.False(stored.HasToBeSynchronized);
        Assert.Equal(540m, stored.CashBalance);
    }
}
