/*
 * Works directly on PcClientDbContext and the repository classes, with no services and no server.
 * Each test gets its own migrated SQLite file, which Dispose deletes. One test writes and reads
 * back a generated row in every DbSet to check that the migrations match the model. The others
 * call Seed and check the filtering, paging, ordering and deletion rules of the ticket,
 * local-ticket, local-order, scan-log, event and order repositories.
 */
using System.Collections;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.Tests.Data;

/// <summary>
/// The program's own context on a fresh SQLite file, migrated as the program does; the repositories on top of it.
/// Seed: ticket types 1 and 2 of event 12; orders 1 (station S1) and 2 (online) with tickets of Anna, Bob and Carl;
/// local orders 1 (Anna, station S1), 2 (Bob, station S2) and 3 (not completed).
/// </summary>
public class PcClientDataTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own file name.
    /// </summary>
    readonly string _path = Path.Combine(Path.GetTempPath(), $"pcclient-{Guid.NewGuid():N}.db");
    readonly PcClientDbContext _db;

    public PcClientDataTests()
    {
        _db = new PcClientDbContext();
        _db.Database.SetConnectionString($"Data Source={_path}");
        _db.Database.Migrate();
    }

    public void Dispose()
    {
        _db.Dispose();
        // Pooled SQLite connections keep the file open. Clearing them lets File.Delete remove it.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        File.Delete(_path);
    }

    void Seed()
    {
        var day = new DateTime(2025, 7, 1);
        _db.Add(new Organizer { Id = 1, Address = new Address { Id = 1 } });
        _db.Add(new Event { Id = 12, OrganizerId = 1 });
        // Event 30 has no ticket types; the event search test needs it as the one that must not
        // match.
        _db.Add(new Event { Id = 30, OrganizerId = 1 });
        _db.AddRange(new TicketType { Id = 1, EventId = 12 }, new TicketType { Id = 2, EventId = 12 });
        _db.Add(new Order { Id = 1, PointOfSaleId = 6561, Abbreviation = "S1", InvoiceNr = 501 });
        _db.Add(new Order { Id = 2, PointOfSaleId = 7, InvoiceNr = 502 });
        _db.AddRange(
            new Ticket { Id = 1, OrderId = 1, TicketTypeId = 1, UniqueKey = "111122223333", FirstName = "Anna", BookedDate = day },
            new Ticket { Id = 2, OrderId = 2, TicketTypeId = 2, UniqueKey = "444455556666", FirstName = "Bob", BookedDate = day.AddDays(1) },
            new Ticket { Id = 3, OrderId = 2, TicketTypeId = 2, UniqueKey = "777788889999", LastName = "Carl", BookedDate = day.AddDays(2), IsCancelled = true });
        _db.AddRange(
            new LocalOrder { Id = 1, FirstName = "Anna", PointOfSaleId = 6561, Abbreviation = "S1", IsCompleted = true, HasToBeSynchronized = true, DateCreated = day,
                LocalTickets = [new LocalTicket { Id = 1, TicketTypeId = 1, BookedDate = day }] },
            new LocalOrder { Id = 2, FirstName = "Bob", PointOfSaleId = 6561, Abbreviation = "S2", IsCompleted = true, HasToBeSynchronized = true, DateCreated = day.AddDays(1),
                LocalTickets = [new LocalTicket { Id = 2, TicketTypeId = 2, BookedDate = day.AddDays(1) }] },
            new LocalOrder { Id = 3, FirstName = "Anna", IsCompleted = false, HasToBeSynchronized = true, DateCreated = day.AddDays(1),
                LocalTickets = [new LocalTicket { Id = 3, TicketTypeId = 1, BookedDate = day.AddDays(1) }] });
        _db.SaveChanges();
        // Clearing the tracker makes the tests read rows from the database instead of getting back
        // the entities added here.
        _db.ChangeTracker.Clear();
    }

    [Fact]
    public void FreshFileMigratesToTheModel_AndEverySetWritesAndReadsARow()
    {
        Assert.Empty(_db.Database.GetPendingMigrations());
        Assert.False(_db.Database.HasPendingModelChanges());

        // Foreign keys are left to the relations tested below; here each set is written on its own.
        _db.Database.OpenConnection();
        _db.Database.ExecuteSqlRaw("PRAGMA foreign_keys = OFF");
        var sets = typeof(PcClientDbContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
        // Adding or removing a DbSet changes this count, and the test fails until the count is
        // updated.
        Assert.Equal(47, sets.Count);
        foreach (var set in sets)
        {
            var entityType = _db.Model.FindEntityType(set.PropertyType.GetGenericArguments()[0]);
            var row = Activator.CreateInstance(entityType.ClrType);
            // Only properties backed by a CLR property get a value and take part in the
            // comparison; shadow properties are skipped.
            var scalars = entityType.GetProperties().Where(p => p.PropertyInfo != null).ToList();
            foreach (var p in scalars)
                p.PropertyInfo.SetValue(row, SampleValue(Nullable.GetUnderlyingType(p.ClrType) ?? p.ClrType));
            _db.Add(row);
            _db.SaveChanges();
            // Each row is saved and then forgotten, so the read below returns what SQLite stored
            // and not the tracked instance.
            _db.ChangeTracker.Clear();

            // Single holds because each set has received exactly one row.
            var read = ((IEnumerable)set.GetValue(_db)).Cast<object>().Single();
            foreach (var p in scalars)
                Assert.Equal(p.PropertyInfo.GetValue(row), p.PropertyInfo.GetValue(read));
        }
    }

    /// <summary>
    /// Gives a fixed value for each column type. Enums take their second declared value, and any
    /// other type throws NotSupportedException with the type's name, so a new column type fails
    /// here.
    /// </summary>
    static object SampleValue(Type t) =>
        t == typeof(string) ? "x" : t == typeof(bool) ? true : t == typeof(int) ? 3 : t == typeof(long) ? 4L : t == typeof(decimal) ? 2.5m
        : t == typeof(double) ? 1.5 : t == typeof(DateTime) ? new DateTime(2025, 6, 18, 8, 17, 29) : t == typeof(TimeSpan) ? TimeSpan.FromHours(9)
        : t == typeof(byte[]) ? new byte[] { 1 } : t.IsEnum ? Enum.GetValues(t).GetValue(1) : throw new NotSupportedException(t.Name);

    [Fact]
    public void TicketRepository_GuestListQueries()
    {
        Seed();
        var repository = new TicketRepository(_db);
        int[] types = [1, 2];

        var byKey = repository.GetTicket(uniqueKey: "444455556666", includeOrder: true);
        Assert.Equal(2, byKey.Id);
        Assert.Equal(502, byKey.Order.InvoiceNr);

        // "an" matches only ticket 1's first name. The other first name and the last name do not
        // contain it.
        Assert.Equal([1], repository.GetTicketsByTicketTypeIds(types, filter: "an").Select(t => t.Id));
        // Part of ticket 3's key finds it, even though the ticket is cancelled.
        Assert.Equal([3], repository.GetTicketsByTicketTypeIds(types, filter: "7777888899").Select(t => t.Id));
        // "502" matches order 2's invoice number, and the result lists ticket 3 before ticket 2.
        Assert.Equal([3, 2], repository.GetTicketsByTicketTypeIds(types, filter: "502").Select(t => t.Id));
        // The station filter compares against the order's Abbreviation, and only order 1 has S1.
        Assert.Equal([1], repository.GetTicketsByTicketTypeIds(types, stationId: "S1").Select(t => t.Id));
        Assert.Equal([2], repository.GetTicketsByTicketTypeIds(types, numberToTake: 1, numberToSkip: 1).Select(t => t.Id));
        // Excluding cancelled tickets leaves tickets 1 and 2.
        Assert.Equal(2, repository.CountTicketsByTicketTypeIds(types, includeCancelledTickets: false));
    }

    [Fact]
    public void LocalTicketRepository_GuestListQueries_FilterByNameNotByNumber()
    {
        Seed();
        var repository = new LocalTicketRepository(_db);
        int[] types = [1, 2];

        // Local order 3 has the same first name but is not completed, so its ticket is left out.
        Assert.Equal(["Anna"], repository.GetNotSynchronizedLocalTicketsByTicketTypeIds(types, filter: "ann", includeLocalOrder: true).Select(t => t.LocalOrder.FirstName));
        // A numeric filter does not narrow the list: the count stays at the two tickets of
        // completed orders.
        Assert.Equal(2, repository.CountNotSynchronizedLocalTicketsByTicketTypeIds(types, filter: "123"));
        // Taking one ticket gives the one from the later-created order.
        Assert.Equal(["Bob"], repository.GetNotSynchronizedLocalTicketsByTicketTypeIds(types, includeLocalOrder: true, numberToTake: 1).Select(t => t.LocalOrder.FirstName));
        Assert.Equal(1, repository.GetLocalTicket(1, includeLocalOrder: true).LocalOrder.Id);
    }

    [Fact]
    public void LocalTicketAndOrderRepositories_FilterByStation()
    {
        Seed();
        int[] types = [1, 2];

        // Local orders 1 and 2 share point of sale 6561, so only the Abbreviation tells the
        // stations apart.
        Assert.Equal(1, new LocalTicketRepository(_db).CountNotSynchronizedLocalTicketsByTicketTypeIds(types, stationId: "S2"));
        Assert.Equal([2], new LocalOrderRepository(_db).GetNotSynchronizedLocalOrdersByTicketTypeIds(types, stationId: "S2").Select(o => o.Id));
        Assert.Equal(1, new LocalOrderRepository(_db).CountNotSynchronizedLocalOrdersByTicketTypeIds(types, stationId: "S1"));
    }

    [Fact]
    public void LocalOrderRepository_ByDatesAndToSynchronize_Paged()
    {
        Seed();
        var repository = new LocalOrderRepository(_db);

        // Order 3 is also in the date range but is not completed, so it is excluded. Order() sorts
        // the ids because the repository's order is not part of the check.
        Assert.Equal([1, 2], repository.GetLocalOrdersByDates(new DateTime(2025, 7, 1), new DateTime(2025, 7, 2)).Select(o => o.Id).Order());
        // Only orders 1 and 2 are to be synchronized. Skipping one and taking one leaves order 2.
        Assert.Equal([2], repository.GetLocalOrdersToSynchronize(includeTickets: true, numberToSkip: 1, numberToTake: 1).Select(o => o.Id));
        Assert.Equal(2, repository.CountLocalOrdersToSynchronize());
    }

    [Fact]
    public void ScanLogRepository_LastSynchronizedDate_IsNullWithoutLogs()
    {
        // On an empty store the method returns null and does not throw.
        Assert.Null(new ScanLogRepository(_db).GetLastSynchronizedDateOfScanLogsByEvent(12));
    }

    [Fact]
    public void EventRepository_NumericSearchMatchesTheIdStart()
    {
        Seed();
        _db.AddRange(new EventInfo { Id = 1, EventId = 12, Name = "Gala" }, new EventInfo { Id = 2, EventId = 30, Name = "Jazz" });
        _db.SaveChanges();

        // "1" matches the start of id 12 but not 30, and neither event name contains it. The
        // result is keyed by event id.
        Assert.Equal([12], new EventRepository(_db).GetEvents(filterText: "1").Keys);
    }

    [Fact]
    public void Repositories_DeleteKeepsStagedChangesOfAnotherTypeWithTheSameId()
    {
        Seed();
        var order = _db.Orders.Single(o => o.Id == 1);
        order.InvoiceNr = 999;
        // UpdateOrder only stages the change. The Commit below saves it together with the delete,
        // because both repositories share _db.
        new OrderRepository(_db).UpdateOrder(order);
        var localTickets = new LocalTicketRepository(_db);
        // A new instance with only Id 1 is enough to delete the stored local ticket.
        localTickets.DeleteLocalTicket(new LocalTicket { Id = 1 });
        localTickets.Commit();

        // The staged order change with the same id 1 survived the delete and was saved.
        Assert.Equal(999, _db.Orders.Single(o => o.Id == 1).InvoiceNr);
        Assert.DoesNotContain(_db.LocalTickets, t => t.Id == 1);
    }
}
