using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Prirerix.Api.Stub;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.Tests.BusinessLogic;

/// <summary>
/// The business logic as the program builds it: every repository and business-logic class registered scoped
/// against its interface, the store a SQLite file in a temp folder, VellaTro signed in at the API stand-in.
/// </summary>
public abstract class BusinessLogicFixture : IAsyncLifetime
{
    readonly string _path = Path.Combine(Path.GetTempPath(), "bl-" + Guid.NewGuid().ToString("N") + ".db");
    ServiceProvider _services;
    protected StubServer Stub;
    protected VellaTro Api;

    public async Task InitializeAsync()
    {
        Stub = await StubServer.StartAsync();
        Api = new VellaTro(new Uri(Stub.BaseUrl), TimeSpan.FromSeconds(10));
        await Api.Login("kasse@example.org", "Kasse123!", Stub.BaseUrl.TrimEnd('/'));
        using (var db = Db())
            db.Database.Migrate();
        var services = new ServiceCollection().AddSingleton(Api).AddScoped(_ => Db());
        Type[] types;
        try { types = typeof(PcClientDbContext).Assembly.GetTypes(); }
        catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
        foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && (t.Name.EndsWith("Repository") || t.Name.EndsWith("BusinessLogic"))))
            foreach (var contract in type.GetInterfaces().Where(i => i.Name == "I" + type.Name))
                services.AddScoped(contract, type);
        _services = services.BuildServiceProvider();
    }

    public async Task DisposeAsync()
    {
        await _services.DisposeAsync();
        if (Stub != null)
            await Stub.DisposeAsync();
    }

    /// <summary>A fresh scope per call, as each timer run of PCClientWindow takes one.</summary>
    protected T Bl<T>() => _services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>The program's own context, moved to the test's file.</summary>
    protected PcClientDbContext Db()
    {
        var db = new PcClientDbContext();
        db.Database.SetConnectionString("Data Source=" + _path);
        return db;
    }

    /// <summary>Organizer selection: stores the organizers of the login user with their addresses.</summary>
    protected void Organizers() => Bl<IOrganizerBusinessLogic>().GetOrganizers("");

    /// <summary>The event timer's main step for organizer 1, after the organizer selection.</summary>
    protected async Task Events()
    {
        Organizers();
        var ticketTypes = Bl<ITicketTypeBusinessLogic>();
        await Bl<IEventBusinessLogic>().SyncEventsOfOrganizer(1, 50, 0, id => ticketTypes.SyncTicketTypesOfEvent(id));
    }

    /// <summary>Pulls the organizer's badge settings (the seed has one) and returns the stored row.</summary>
    protected async Task<BadgeSettings> PulledBadge()
    {
        Organizers();
        await Bl<IBadgeSettingsBusinessLogic>().SyncBadgeSettings(1, 0, 3);
        return Assert.Single(Bl<IBadgeSettingsBusinessLogic>().GetBadgeSettingsByOrganizerId(1));
    }

    /// <summary>Stores badge settings as an offline edit leaves them: flagged for upload.</summary>
    protected void Store(params BadgeSettings[] rows)
    {
        using var db = Db();
        foreach (var row in rows)
        {
            row.HasToBeSynchronized = true;
            db.Entry(row).State = row.Id == 0 ? EntityState.Added : EntityState.Modified;
        }
        db.SaveChanges();
    }
}
