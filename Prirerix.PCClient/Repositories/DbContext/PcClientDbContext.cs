/*
 * Gives the PC client a local SQLite store through EF Core and defines the model of each entity
 * type it exposes. The constructor turns off query tracking and automatic change detection for the
 * instance. OnConfiguring chooses the provider, the database file and lazy-loading proxies.
 * OnModelCreating hands each entity type to its mapping class in the Configurations namespace.
 * Entities read through this context come back untracked, so writes need an explicit Add, Update
 * or Attach.
 */
namespace Prirerix.PCClient.Repositories.DbContext;

public class PcClientDbContext : Microsoft.EntityFrameworkCore.DbContext
{
	/// <summary>
	/// EF Core assigns each DbSet property when the context is created, and by convention takes the
	/// property name as the table name unless a mapping sets another. Renaming a property here
	/// therefore changes which table the model expects in the existing database file.
	/// </summary>
	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Address> Addresses { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.PointOfSale> PointsOfSale { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Event> Events { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Organizer> Organizers { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Order> Orders { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.LocalOrder> LocalOrders { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Ticket> Tickets { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.LocalTicket> LocalTickets { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TicketType> TicketTypes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.UserSetting> UserSettings { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Country> Countries { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Promotion> Promotions { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.PromotionCode> PromotionCodes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.ScanLog> ScanLogs { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.EventInfo> EventInfos { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TicketTypeInfo> TicketTypeInfos { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.EventGroup> EventGroups { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.PromotionTicketType> PromotionTicketTypes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.UnlockedPromotionTicketType> UnlockedPromotionTicketTypes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.LoginUserPCClientSettings> LoginUserPCClientSettings { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.SeatMap> SeatMaps { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Zone> Zones { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Seat> Seats { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.SeatTicketType> SeatTicketTypes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Occupancy> Occupancies { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.LoginUser> LoginUsers { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.PosChargeItem> PosChargeItems { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.CurrencyConversion> CurrencyConversions { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.CountryVatRate> CountryVatRates { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.EventCalculationDefinition> EventCalculationDefinitions { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.EventByPointOfSale> EventByPointOfSales { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TicketTypeByPointOfSale> TicketTypeByPointOfSales { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.OrganizerByPointOfSale> OrganizerByPointOfSales { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.ZoneEvent> ZoneEvents { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.DeliveryPaymentFee> DeliveryPaymentFees { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.EventGroupEvent> EventGroupEvents { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.BadgeSettings> BadgeSettings { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TimeSlotDefinition> TimeSlotDefinitions { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TimeSlotDefinitionTicketType> TimeSlotDefinitionTicketTypes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TimeSlotAvailabilityOverride> TimeSlotAvailabilityOverrides { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.TimeSlotDefinitionEvent> TimeSlotDefinitionEvents { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.Location> Locations { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.LocationInfo> LocationInfos { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.SeatMapShape> SeatMapShapes { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.SeatMapShapeZone> SeatMapShapeZones { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.OrganizerCancelledTicket> OrganizerCancelledTickets { get; set; }

	public Microsoft.EntityFrameworkCore.DbSet<Prirerix.PCClient.Models.CashierTransaction> CashierTransactions { get; set; }

	/// <summary>
	/// Takes no options, so callers cannot supply a connection or provider: every instance
	/// configures itself in OnConfiguring and opens the same database file. The two settings below
	/// apply only to this instance and are set again for each new one.
	/// </summary>
	public PcClientDbContext()
	{
		// Queries on this instance return detached entities. Reading the same row twice gives two
		// separate objects, and changing a property on one and then calling SaveChanges writes
		// nothing. To save such an edit, pass the entity to Update or Attach first; a single query
		// can still opt back in with AsTracking.
		ChangeTracker.QueryTrackingBehavior = Microsoft.EntityFrameworkCore.QueryTrackingBehavior.NoTracking;
		// SaveChanges stops scanning tracked entities for edits on its own. An entity passed to
		// Add or Update is saved according to the state that call gave it. If an entity is
		// attached with Attach and a property is then changed, SaveChanges leaves the row
		// untouched. The change is written only if ChangeTracker.DetectChanges is called or the
		// entry state is set to Modified.
		ChangeTracker.AutoDetectChangesEnabled = false;
	}

	/// <summary>
	/// EF Core calls this when an instance is first used, before its first query or save. Because
	/// no instance receives options from outside, a change of provider or file made here reaches
	/// every context at once.
	/// </summary>
	protected override void OnConfiguring(Microsoft.EntityFrameworkCore.DbContextOptionsBuilder optionsBuilder)
	{
		// The path is relative, so the file is resolved against the process working directory, not
		// the executable folder. Starting the app from another directory opens or creates a
		// different database.
		Microsoft.EntityFrameworkCore.SqliteDbContextOptionsBuilderExtensions.UseSqlite(optionsBuilder, "Data Source=pcclient.db");
		// The models mark their navigations virtual so that they load when first read.
		Microsoft.EntityFrameworkCore.ProxiesExtensions.UseLazyLoadingProxies(optionsBuilder, proxiesOptions => proxiesOptions.IgnoreNonVirtualNavigations());
		base.OnConfiguring(optionsBuilder);
	}

	/// <summary>
	/// EF Core runs this while building the model, which it caches for the context type by default.
	/// The registrations below therefore run once per process, not once per instance. Each call
	/// pairs a model type with the mapping class whose Map method declares that type's key, indexes
	/// and relationships.
	/// </summary>
	protected override void OnModelCreating(Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
	{
		// Each DbSet type above has a matching registration in this method. A new entity type
		// needs both the DbSet and a line here to get its own key and relationship settings.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Address, Prirerix.PCClient.Repositories.Configurations.AddressConfiguration>(modelBuilder);
		// EventConfiguration links Event to Organizer through OrganizerId and to SeatMap through
		// ZoneMapId. It also leaves EmailTemplate unmapped, so an Event loaded through this
		// context never has that value filled from the database.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Event, Prirerix.PCClient.Repositories.Configurations.EventConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Order, Prirerix.PCClient.Repositories.Configurations.OrderConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.LocalOrder, Prirerix.PCClient.Repositories.Configurations.LocalOrderConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Organizer, Prirerix.PCClient.Repositories.Configurations.OrganizerConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Ticket, Prirerix.PCClient.Repositories.Configurations.TicketConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.LocalTicket, Prirerix.PCClient.Repositories.Configurations.LocalTicketConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TicketType, Prirerix.PCClient.Repositories.Configurations.TicketTypeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.UserSetting, Prirerix.PCClient.Repositories.Configurations.UserSettingConfiguration>(modelBuilder);
		// Country, like Event, CurrencyConversion, EventCalculationDefinition and
		// DeliveryPaymentFee, has an Id that EF Core never generates. The Id set on the object is
		// written as is, so adding two entities with the same Id fails on the primary key.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Country, Prirerix.PCClient.Repositories.Configurations.CountryConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.PointOfSale, Prirerix.PCClient.Repositories.Configurations.PointOfSaleConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Promotion, Prirerix.PCClient.Repositories.Configurations.PromotionConfiguration>(modelBuilder);
		// A type exposed as a DbSet but not registered in this list falls back to EF Core
		// conventions for keys and relationships.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.PromotionCode, Prirerix.PCClient.Repositories.Configurations.PromotionCodeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.ScanLog, Prirerix.PCClient.Repositories.Configurations.ScanLogConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.EventInfo, Prirerix.PCClient.Repositories.Configurations.EventInfoConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TicketTypeInfo, Prirerix.PCClient.Repositories.Configurations.TicketTypeInfoConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.LoginUserPCClientSettings, Prirerix.PCClient.Repositories.Configurations.LoginUserPCClientSettingsConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.EventGroup, Prirerix.PCClient.Repositories.Configurations.EventGroupConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.PromotionTicketType, Prirerix.PCClient.Repositories.Configurations.PromotionTicketTypeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.UnlockedPromotionTicketType, Prirerix.PCClient.Repositories.Configurations.UnlockedPromotionTicketTypeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.SeatMap, Prirerix.PCClient.Repositories.Configurations.SeatMapConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Zone, Prirerix.PCClient.Repositories.Configurations.ZoneConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Seat, Prirerix.PCClient.Repositories.Configurations.SeatConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.SeatTicketType, Prirerix.PCClient.Repositories.Configurations.SeatTicketTypeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Occupancy, Prirerix.PCClient.Repositories.Configurations.OccupancyConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.LoginUser, Prirerix.PCClient.Repositories.Configurations.LoginUserConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.PosChargeItem, Prirerix.PCClient.Repositories.Configurations.PosChargeItemConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.CountryVatRate, Prirerix.PCClient.Repositories.Configurations.CountryVatRateConfiguration>(modelBuilder);
		// CurrencyConversion and EventCalculationDefinition, registered here and on the next line,
		// also take their Id values from the caller rather than from SQLite.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.CurrencyConversion, Prirerix.PCClient.Repositories.Configurations.CurrencyConversionConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.EventCalculationDefinition, Prirerix.PCClient.Repositories.Configurations.EventCalculationDefinitionConfiguration>(modelBuilder);
		// These rows are what Event.EventByPointOfSales loads lazily through the proxies. The
		// PointOfSale side has no navigation back, so finding the events for one point of sale
		// means querying EventByPointOfSales by PointOfSaleId.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.EventByPointOfSale, Prirerix.PCClient.Repositories.Configurations.EventByPointOfSaleConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TicketTypeByPointOfSale, Prirerix.PCClient.Repositories.Configurations.TicketTypeByPointOfSaleConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.OrganizerByPointOfSale, Prirerix.PCClient.Repositories.Configurations.OrganizerByPointOfSaleConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.ZoneEvent, Prirerix.PCClient.Repositories.Configurations.ZoneEventConfiguration>(modelBuilder);
		// DeliveryPaymentFee points at Organizer through OrganizerId, but the relationship has no
		// navigation on Organizer. The fees for one organizer are found by filtering
		// DeliveryPaymentFees on OrganizerId.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.DeliveryPaymentFee, Prirerix.PCClient.Repositories.Configurations.DeliveryPaymentFeeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.EventGroupEvent, Prirerix.PCClient.Repositories.Configurations.EventGroupEventConfiguration>(modelBuilder);
		// BadgeSettings gets a unique index on BadgeSettingsId besides its Id key. Inserting a row
		// whose BadgeSettingsId is already stored makes SaveChanges throw DbUpdateException.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.BadgeSettings, Prirerix.PCClient.Repositories.Configurations.BadgeSettingsConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TimeSlotDefinition, Prirerix.PCClient.Repositories.Configurations.TimeSlotDefinitionConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TimeSlotDefinitionEvent, Prirerix.PCClient.Repositories.Configurations.TimeSlotDefinitionEventConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TimeSlotDefinitionTicketType, Prirerix.PCClient.Repositories.Configurations.TimeSlotDefinitionTicketTypeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.TimeSlotAvailabilityOverride, Prirerix.PCClient.Repositories.Configurations.TimeSlotAvailabilityOverrideConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.Location, Prirerix.PCClient.Repositories.Configurations.LocationConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.LocationInfo, Prirerix.PCClient.Repositories.Configurations.LocationInfoConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.SeatMapShape, Prirerix.PCClient.Repositories.Configurations.SeatMapShapeConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.SeatMapShapeZone, Prirerix.PCClient.Repositories.Configurations.SeatMapShapeZoneConfiguration>(modelBuilder);
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.OrganizerCancelledTicket, Prirerix.PCClient.Repositories.Configurations.OrganizerCancelledTicketConfiguration>(modelBuilder);
		// CashierTransaction is mapped with only its Id key, so Id generation and any
		// relationships follow EF Core conventions. If the key is an integer, those conventions
		// let SQLite assign it on insert.
		Prirerix.Common.DataAccess.EntityFramework.Extensions.ModelBuilderExtensions.RegisterEntityMapping<Prirerix.PCClient.Models.CashierTransaction, Prirerix.PCClient.Repositories.Configurations.CashierTransactionConfiguration>(modelBuilder);
	}
}
