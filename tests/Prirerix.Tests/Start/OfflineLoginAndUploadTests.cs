/*
 * Checks offline login and the upload of work done offline, with the program's own classes on the
 * fixture's SQLite store and API stub. OfflineLogin hands the failed sign-in's exception to
 * GetOfflineLoginUser. That call must accept the stored user only when the server was unreachable
 * and the password matches the stored hash. The upload tests write local rows, run the sync or
 * mapping step, and read the result back from the stub through the signed-in API client.
 */
using Prirerix.Common.ApiModels.ScanLog;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Login;
using Prirerix.Tests.BusinessLogic;

namespace Prirerix.Tests.Start;

/// <summary>
/// Offline login, and the uploads of what was done offline (buyer address, sales, check-ins), with the
/// program's own classes on SQLite and the API stand-in.
/// </summary>
public class OfflineLoginAndUploadTests : BusinessLogicFixture
{
    /// <summary>The login window's step after its sign-in failed with this exception.</summary>
    LoginUser OfflineLogin(Exception loginException, string password) =>
        new LoginViewModel { UserName = "kasse@example.org", Password = password }.GetOfflineLoginUser(loginException, Bl<ILoginUserBusinessLogic>());

    /// <summary>Stores the login user as the login window does after an online login.</summary>
    void StoredLoginUser(string password) =>
        Bl<ILoginUserBusinessLogic>().SaveLoginUser(new LoginUser { Id = 1, UserName = "kasse@example.org", Password = PasswordHash.GetHashPassword(password) });

    /// <summary>Completed offline sales of ticket type 1 (45 CHF each), waiting for upload, after the event sync.</summary>
    async Task OfflineSales(int count)
    {
        // The event sync stores ticket type 1, which the local tickets refer to.
        await Events();
        using var db = Db();
        // DateCreated steps one minute per sale, giving each sale its own time.
        for (var i = 0; i < count; i++)
            db.Add(new LocalOrder { OrganizerId = 1, PointOfSaleId = 6561, Currency = "CHF", TotalPrice = 45, Total = 45, IsCompleted = true,
                HasToBeSynchronized = true, DateCreated = DateTime.Now.AddMinutes(i), LocalTickets = [new LocalTicket { TicketTypeId = 1, Price = 45 }] });
        db.SaveChanges();
    }

    [Fact]
    public async Task OfflineLogin_StoredUserWhenTheSignInServerIsDown_WrongPasswordRefused()
    {
        // Stored with a hash of the password, as after an earlier online login.
        StoredLoginUser("Kasse123!");
        var identityServerUrl = Stub.BaseUrl.TrimEnd('/');
        // With the stub stopped the sign-in throws, and that exception is the case in which
        // offline login is allowed.
        await Stub.StopAsync();
        var unreachable = await Assert.ThrowsAsync<Exception>(() => Api.Login("kasse@example.org", "Kasse123!", identityServerUrl));

        Assert.Equal(1, OfflineLogin(unreachable, "Kasse123!")?.Id);
        // Same unreachable server, but the typed password does not match the stored hash.
        Assert.Null(OfflineLogin(unreachable, "wrong"));
    }

    [Fact]
    public async Task OfflineLogin_NotWhenTheSignInServerRefusesThePassword()
    {
        StoredLoginUser("Alt123!");
        // The server is up and refuses Alt123!, since the seed user signs in with Kasse123!.
        var refused = await Assert.ThrowsAsync<Exception>(() => Api.Login("kasse@example.org", "Alt123!", Stub.BaseUrl.TrimEnd('/')));

        // A refusal by a reachable server is not treated as offline, even though the password
        // matches the stored hash.
        Assert.Null(OfflineLogin(refused, "Alt123!"));
    }

    [Fact]
    public async Task AddressEdit_KeepsCityAndPhoneOnTheStandIn()
    {
        using (var db = Db())
        {
            db.Organizers.Add(new Organizer { Id = 2, Address = new Address { Id = 3, LastName = "Meier" } });
            db.Orders.Add(new Order { Id = 1, OrganizerBuyerId = 2, PointOfSaleId = 6561 });
            db.SaveChanges();
        }

        // City and Phone must survive the upload; the stub reports the phone as Telephone.
        await Bl<IAddressBusinessLogic>().UpdateAddressOfOrder(1, new Address { Id = 3, LastName = "Meier", City = "Bern", Phone = "031 000 00 00" });

        var address = await Api.GetAddressOfOrder(1);
        Assert.Equal(("Bern", "031 000 00 00"), (address.City, address.Telephone));
    }

    [Fact]
    public async Task OfflineSaleUpload_HasItsTotalOnTheStandIn()
    {
        await OfflineSales(1);

        await Bl<ILocalOrderBusinessLogic>().SyncLocalOrders();

        // The upload writes the server's order id onto local order 1.
        var orderId = Bl<ILocalOrderBusinessLogic>().GetLocalOrderById(1).OrderId;
        Assert.Equal(45, (await Api.GetOrderDetailsByOrderId(orderId!.Value)).TotalPrice);
    }

    [Fact]
    public async Task OfflineSaleUpload_EveryWaitingSaleInOneRun()
    {
        // Twelve waiting sales; a single SyncLocalOrders run must leave none to synchronise.
        await OfflineSales(12);

        await Bl<ILocalOrderBusinessLogic>().SyncLocalOrders();

        Assert.Equal(0, Bl<ILocalOrderBusinessLogic>().CountLocalOrdersToSynchronize());
    }

    [Fact]
    public async Task OfflineCheckInUpload_KeepsItsTime()
    {
        // A fixed time down to the second, compared exactly with what the stub returns.
        var scanned = new DateTime(2026, 11, 21, 18, 5, 30);
        var scanLog = new ScanLog { TimeStamp = scanned, TicketUniqueKey = "100000000001", StatusId = 1, EventId = 1, TicketTypeId = 1, OrganizerId = 1 };

        // SyncScanLogsToOnline's upload step; ScanLogBusinessLogic itself needs the running WPF App.
        var request = new ScanTicketRequestApiModel();
        request.MapScanLog(scanLog);
        await Api.CreateScanLog(request);

        // The seed's ticket 1 carries key 100000000001; its single log must hold the scan time,
        // not the upload time.
        Assert.Equal(scanned, Assert.Single((await Api.GetScanLogsOfTicket(1)).ScanLogs).TimeStamp);
    }
}
