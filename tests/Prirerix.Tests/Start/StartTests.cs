/*
 * Runs start and login steps without WPF. It round-trips the stored login password on a migrated
 * SQLite file, scans every resource class in the program and enumeration assemblies for keys
 * without invariant text, and logs in with user-info claims against the stub. The first test wires
 * its own context and business logic by hand instead of using BusinessLogicFixture.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using Prirerix.Api.Stub;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic;
using Prirerix.PCClient.Repositories;
using Prirerix.PCClient.Repositories.DbContext;
using ApiClient = Prirerix.Common.VellaTro.VellaTro;

namespace Prirerix.Tests.Start;

/// <summary>Program start and login: what App and LoginWindow do that runs without WPF.</summary>
public class StartTests
{
    [Fact]
    public void LoginPasswordIsStoredEncryptedAndReadBackPlain()
    {
        // A temp file of its own per run, removed in the finally block.
        var path = Path.Combine(Path.GetTempPath(), $"start-{Guid.NewGuid():N}.db");
        try
        {
            using var db = new PcClientDbContext();
            db.Database.SetConnectionString($"Data Source={path}");
            db.Database.Migrate();
            // Business logic over a repository over the one context, wired by hand.
            var userSettings = new UserSettingBusinessLogic(new UserSettingRepository(db));

            userSettings.SetLoggedInUserPassword("Kasse123!");

            // The raw row, read without tracking, holds something other than the plain text.
            Assert.NotEqual("Kasse123!", db.UserSettings.AsNoTracking().Single(s => s.Key == "LoggedInUserPassword").Value);
            // The Settings menu compares this with what the user types.
            Assert.Equal("Kasse123!", userSettings.GetLoggedInUserPassword());
        }
        finally
        {
            // Pooled SQLite connections keep the file open, so the pools are cleared before the
            // delete.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    [Fact]
    public void EveryResourceKeyOfTheProgramAndTheEnumerationsHasText()
    {
        // Documented empty: the designer's comment reads "similar to ." for this key alone.
        var documentedEmpty = new[] { "Prirerix.PCClient.Resources.OrderDetails.OrderDetails.CustomValue1" };
        var missing = new List<string>();
        var classes = 0;
        foreach (var assembly in new[] { typeof(UserSettingBusinessLogic).Assembly, typeof(TicketFieldEnum).Assembly })
        {
            // Resource classes are found by their manifest names, so no WPF type is loaded.
            foreach (var type in assembly.GetManifestResourceNames().Where(n => n.Contains(".Resources.") && n.EndsWith(".resources"))
                         .Select(n => assembly.GetType(n[..^".resources".Length])).Where(t => t != null))
            {
                // Static properties of any visibility, since designer resource classes are usually
                // internal.
                var properties = type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                // Types without a ResourceManager property are skipped and not counted.
                if (properties.FirstOrDefault(p => p.Name == "ResourceManager")?.GetValue(null) is not ResourceManager resourceManager)
                    continue;
                classes++;
                // Each string property is a resource key whose invariant text must be non-empty,
                // unless it is listed as documented empty.
                foreach (var key in properties.Where(p => p.PropertyType == typeof(string)).Select(p => p.Name))
                    if (string.IsNullOrEmpty(resourceManager.GetString(key, CultureInfo.InvariantCulture)) && !documentedEmpty.Contains(type.FullName + "." + key))
                        missing.Add(type.FullName + "." + key);
            }
        }
        // Requiring at least 58 classes keeps a scan that finds nothing from passing.
        Assert.True(classes >= 58, $"{classes} resource classes found");
        Assert.Empty(missing);
    }

    [Fact]
    public async Task LoginAsTheWindowDoes_WrongPasswordThrows_RightOneGivesUserAndOrganizer()
    {
        await using var stub = await StubServer.StartAsync();
        var identityServerUrl = stub.BaseUrl.TrimEnd('/');
        var vellaTro = new ApiClient(new Uri(stub.BaseUrl), TimeSpan.FromSeconds(5));

        // A wrong password makes Login throw.
        await Assert.ThrowsAsync<Exception>(() => vellaTro.Login("kasse@example.org", "wrong", identityServerUrl));

        var token = await vellaTro.Login("kasse@example.org", "Kasse123!", identityServerUrl);
        var claims = (await vellaTro.GetUserInfo(token.AccessToken, identityServerUrl)).Claims;
        // The seed's cashier user gets 1 both as user id and as organizer claim.
        Assert.Equal("1", claims.First(c => c.Type == ClaimTypes.NameIdentifier).Value);
        Assert.Equal("1", claims.First(c => c.Type.EndsWith("Organizer")).Value);
    }
}
