/*
 * Runs the sync jobs against the fixture's SQLite store and API stub and checks the rules they
 * rest on. A second pull updates rows rather than adding them, and an unreachable server leaves
 * the store empty. Scan logs are found by their server id, a badge update outlives a delete in the
 * same upload, and an order's climate-partner costs reach the import model.
 */
using Prirerix.Common.ApiModels.Order;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.Tests.BusinessLogic;

/// <summary>The rules the sync jobs rest on, and the slips mended in them.</summary>
public class RuleTests : BusinessLogicFixture
{
    [Fact]
    public async Task SecondSync_UpdatesInsteadOfDuplicating()
    {
        await Events();
        using (var db = Db())
        {
            // A local rename that the second sync must overwrite with the server's name.
            db.EventInfos.First().Name = "lokal";
            db.SaveChanges();
        }
        await Events();
        await Bl<ICountryVatRateBusinessLogic>().SyncCountryVatRates();
        await Bl<ICountryVatRateBusinessLogic>().SyncCountryVatRates();
        using var check = Db();
        // The stub seed gives two events, two event infos and three ticket types; the same counts
        // after two syncs show nothing was duplicated.
        Assert.Equal((2, 2, 3), (check.Events.Count(), check.EventInfos.Count(), check.TicketTypes.Count()));
        Assert.DoesNotContain(check.EventInfos, i => i.Name == "lokal");
        Assert.Single(check.CountryVatRates);
    }

    [Fact]
    public async Task Offline_JobsReturnWithoutTouchingTheStore()
    {
        // Nulling Stub after stopping it makes the fixture's DisposeAsync skip it.
        await Stub.StopAsync();
        Stub = null;
        // Organizers() also runs offline here, which is why the organizer table is part of the
        // emptiness check below.
        Organizers();
        await Bl<IEventBusinessLogic>().SyncEventsOfOrganizer(1, 50, 0);
        await Bl<IPointOfSaleBusinessLogic>().SyncPointOfSale(6561);
        await Bl<ICountryVatRateBusinessLogic>().SyncCountryVatRates();
        await Bl<ICurrencyConversionBusinessLogic>().SyncCurrencyConversions();
        await Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettings(1, 0, 3);
        await Bl<ILoginUserPCClientSettingsBusinessLogic>().SyncLoginUserPcClientSettings(1);
        await Bl<IAddressBusinessLogic>().SyncAddresses();
        using var db = Db();
        Assert.False(db.Organizers.Any() || db.Events.Any() || db.PointsOfSale.Any() || db.CountryVatRates.Any()
            || db.CurrencyConversions.Any() || db.BadgeSettings.Any() || db.LoginUserPCClientSettings.Any());
    }

    [Fact]
    public void ScanLogs_AreLookedUpByTheirServerId()
    {
        using (var db = Db())
        {
            // Only ScanLogId, the server's id, is set; the lookup by [900] must match on it.
            db.ScanLogs.Add(new ScanLog { ScanLogId = 900, TimeStamp = DateTime.Now });
            db.SaveChanges();
        }
        Assert.Equal(900, Assert.Single(Bl<IScanLogRepository>().GetScanLogsByIds([900])).ScanLogId);
    }

    [Fact]
    public async Task BadgeSettings_UpdateSurvivesADeleteInTheSamePass()
    {
        var pulled = await PulledBadge();
        pulled.IsDeleted = true;
        // The pulled row is marked deleted and a new row with the renamed text is added, and Store
        // flags both for upload.
        Store(pulled, new BadgeSettings { OrganizerId = 1, SettingsText = pulled.SettingsText.Replace("Standard", "Neu") });
        await Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettingsToOnline();
        // A second run must leave the state unchanged: one layout online named Neu, with the
        // stored row holding its id and no longer flagged.
        await Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettingsToOnline();
        var online = Assert.Single(await Api.GetBadgeSettingsByOrganizerId(1));
        var stored = Assert.Single(Bl<IBadgeSettingsBusinessLogic>().GetBadgeSettingsByOrganizerId(1));
        Assert.Equal(("Neu", online.Id, false), (online.BadgeDetails.Name, stored.BadgeSettingsId, stored.HasToBeSynchronized));
    }

    [Fact]
    public void Import_SendsTheClimatePartnerHandlingCost()
    {
        var model = new ImportOrderApiModel();
        // MapLocalOrder must carry both cost fields over from the local order.
        model.MapLocalOrder(new LocalOrder { OrganizerId = 1, ClimatePartnerHandlingCost = 1.5m, PrirerixClimatePartnerCosts = 4m });
        Assert.Equal((1.5m, 4m), (model.ClimatePartnerHandlingCost, model.PrirerixClimatePartnerCosts));
    }
}
