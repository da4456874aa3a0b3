/*
 * Defines the Entity Framework Core context that maps the application's entity classes to one SQL
 * Server database. It exposes a DbSet for each directly queried entity and pairs each entity type
 * with a configuration type when the model is built. The constructor stores the connection string
 * and the cascade flag, then touches Database and, if asked, the internal logger factory. Either
 * access makes EF Core initialise the context's services and call OnConfiguring, which reads the
 * stored connection string. When the model is built, ConfigureConventions runs first, then
 * OnModelCreating registers every mapping and, by default, switches all foreign keys to Restrict
 * deletes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Prirerix.Common.DataAccess.Abstract.Base;
using Prirerix.Common.DataAccess.EntityFramework.Configurations;
using Prirerix.Common.DataAccess.EntityFramework.Extensions;
using Prirerix.Common.DataAccess.EntityFramework.LoggerProviders;
using Prirerix.Common.Model;
using Microsoft.Extensions.Logging;

namespace Prirerix.Common.DataAccess.EntityFramework.DbContexts
{
    /// <summary>
    /// Uses the parameterless DbContext base constructor, so no options arrive from outside and
    /// OnConfiguring is the only place the provider and connection are set. Before this class's
    /// constructor body runs, the base constructor fills every public DbSet property below. EF Core
    /// also treats each DbSet element type as an entity type, and by default names its table after
    /// the DbSet property unless a configuration names the table itself.
    /// </summary>
    public class PrirerixDbContext : DbContext, IPrirerixDbContext
    {
        /// <summary>
        /// Assigned once in the constructor and read only in OnConfiguring. It has to be set before
        /// anything touches Database or the internal service provider, because that first access is
        /// what makes EF Core call OnConfiguring.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Read in OnModelCreating to decide whether every foreign key is switched to Restrict. The
        /// constructor parameter defaults to true, so a caller has to pass false to keep the delete
        /// behaviours that the configurations or EF Core conventions would otherwise give.
        /// </summary>
        private readonly bool _disableCascadingDeletes;

        /// <summary>
        /// Addresses.
        /// </summary>
        public DbSet<Address> Addresses { get; set; }

        /// <summary>
        /// EventDbCodes.
        /// </summary>
        public DbSet<EventDbCode> EventDbCodes { get; set; }

        /// <summary>
        /// CmsUsers.
        /// </summary>
        public DbSet<CmsUser> CmsUsers { get; set; }

        /// <summary>
        /// Countries.
        /// </summary>
        public DbSet<Country> Countries { get; set; }

        /// <summary>
        /// CrossSellingTicketTypes.
        /// </summary>
        public DbSet<CrossSellingTicketType> CrossSellingTicketTypes { get; set; }

        /// <summary>
        /// Currency.
        /// </summary>
        public DbSet<Currency> Currencies { get; set; }

        /// <summary>
        /// Currency conversion.
        /// </summary>
        public DbSet<CurrencyConversion> CurrencyConversion { get; set; }

        /// <summary>
        /// Events.
        /// </summary>
        public DbSet<Event> Events { get; set; }

        /// <summary>
        /// Event search indexes.
        /// </summary>
        public DbSet<EventSearchIndex> EventSearchIndexes { get; set; }

        /// <summary>
        /// Experience bank activities.
        /// </summary>
        public DbSet<ExperienceBankActivity> ExperienceBankActivities { get; set; }

        /// <summary>
        /// Experience bank activity ticket types.
        /// </summary>
        public DbSet<ExperienceBankActivityTicketType> ExperienceBankActivityTicketTypes { get; set; }

        /// <summary>
        /// Experience bank activity excludes.
        /// </summary>
        public DbSet<ExperienceBankActivityExclude> ExperienceBankActivityExcludes { get; set; }

        /// <summary>
        /// Event by point of sales.
        /// </summary>
        public DbSet<EventByPointOfSale> EventByPointOfSales { get; set; }

        /// <summary>
        /// Event genres.
        /// </summary>
        public DbSet<EventGenre> EventGenres { get; set; }

        /// <summary>
        /// EventInfo rows, paired with EventInfoConfiguration in OnModelCreating.
        /// </summary>
        public DbSet<EventInfo> EventInfos { get; set; }

        /// <summary>
        /// SalesRegionZipCodes.
        /// </summary>
        public DbSet<SalesRegionZipCode> SalesRegionZipCodes { get; set; }

        /// <summary>
        /// Homepage events.
        /// </summary>
        public DbSet<HomepageEvent> HomepageEvents { get; set; }

        /// <summary>
        /// Homepage event link types.
        /// </summary>
        public DbSet<HomepageEventLinkType> HomepageEventLinkTypes { get; set; }

        /// <summary>
        /// IpAddresses.
        /// </summary>
        public DbSet<IpAddress> IpAddresses { get; set; }

        /// <summary>
        /// Orders.
        /// </summary>
        public DbSet<Order> Orders { get; set; }

        /// <summary>
        /// Organizers.
        /// </summary>
        public DbSet<Organizer> Organizers { get; set; }

        /// <summary>
        /// OrganizerInfos.
        /// </summary>
        public DbSet<OrganizerInfo> OrganizerInfos { get; set; }

        /// <summary>
        /// NewsletterBlacklists.
        /// </summary>
        public DbSet<NewsletterBlacklist> NewsletterBlacklists { get; set; }

        /// <summary>
        /// Payment methods.
        /// </summary>
        public DbSet<PaymentMethod> PaymentMethods { get; set; }

        /// <summary>
        /// EventPaymentMethods.
        /// </summary>
        public DbSet<EventPaymentMethod> EventPaymentMethods { get; set; }

        /// <summary>
        /// Points of sale.
        /// </summary>
        public DbSet<PointOfSale> PointsOfSale { get; set; }

        /// <summary>
        /// Promotions.
        /// </summary>
        public DbSet<Promotion> Promotions { get; set; }

        /// <summary>
        /// PromotionCodes.
        /// </summary>
        public DbSet<PromotionCode> PromotionCodes { get; set; }

        /// <summary>
        /// Regions.
        /// </summary>
        public DbSet<Region> Regions { get; set; }

        /// <summary>
        /// RegionInfos.
        /// </summary>
        public DbSet<RegionInfo> RegionInfos { get; set; }

        /// <summary>
        /// Tickets.
        /// </summary>
        public DbSet<Ticket> Tickets { get; set; }

        /// <summary>
        /// Ticket types.
        /// </summary>
        public DbSet<TicketType> TicketTypes { get; set; }

        /// <summary>
        /// TicketTypeByPointOfSales.
        /// </summary>
        public DbSet<TicketTypeByPointOfSale> TicketTypeByPointOfSales { get; set; }

        /// <summary>
        /// OrganizerByPointOfSales.
        /// </summary>
        public DbSet<OrganizerByPointOfSale> OrganizerByPointOfSales { get; set; }

        /// <summary>
        /// TicketTypeInfos
        /// </summary>
        public DbSet<TicketTypeInfo> TicketTypeInfos { get; set; }

        /// <summary>
        /// EventGroups.
        /// </summary>
        public DbSet<EventGroup> EventGroups { get; set; }

        /// <summary>
        /// EventGroupEvents.
        /// </summary>
        public DbSet<EventGroupEvent> EventGroupEvents { get; set; }

        /// <summary>
        /// Insurances
        /// </summary>
        public DbSet<Insurance> Insurances { get; set; }

        /// <summary>
        /// View zone maps.
        /// </summary>
        public DbSet<ZoneMap> ZoneMaps { get; set; }

        /// <summary>
        /// View zones.
        /// </summary>
        public DbSet<Zone> Zones { get; set; }
 
        /// <summary> 
        /// View rows.
        /// </summary>
        public DbSet<Row> Rows { get; set; }

        /// <summary>
        /// View seats.
        /// </summary>
        public DbSet<Seat> Seats { get; set; }

        /// <summary>
        /// SeatOccupancies.
        /// </summary>
        public DbSet<SeatOccupancy> SeatOccupancies { get; set; }

        /// <summary>
        /// Occupancies.
        /// </summary>
        public DbSet<Occupancy> Occupancies { get; set; }

        /// <summary>
        /// EventLayouts.
        /// </summary>
        public DbSet<EventLayout> EventLayouts { get; set; }

        /// <summary>
        /// Seat statuses.
        /// </summary>
        public DbSet<SeatStatus> SeatStatuses { get; set; }

        /// <summary>
        /// ZoneEvents.
        /// </summary>
        public DbSet<ZoneEvent> ZoneEvents { get; set; }

        /// <summary>
        /// ElectronicPayments.
        /// </summary>
        public DbSet<DatatransResponse> ElectronicPayments { get; set; }

        /// <summary>
        /// DeliveryPaymentFees.
        /// </summary>
        public DbSet<DeliveryPaymentFee> DeliveryPaymentFees { get; set; }

        /// <summary>
        /// Payments.
        /// </summary>
        public DbSet<Payment> Payments { get; set; }

        /// <summary>
        /// PaymentRuns.
        /// </summary>
        public DbSet<PaymentRun> PaymentRuns { get; set; }

        /// <summary>
        /// EventCalculationDefinitions.
        /// </summary>
        public DbSet<EventCalculationDefinition> EventCalculationDefinitions { get; set; }

        /// <summary>
        /// EventCalculationDates.
        /// </summary>
        public DbSet<EventCalculationDate> EventCalculationDates { get; set; }

        /// <summary>
        /// Content.
        /// </summary>
        public DbSet<ContentEntry> Content { get; set; }

        /// <summary>
        /// Tree.
        /// </summary>
        public DbSet<TreeEntry> Tree { get; set; }

        /// <summary>
        /// AffiliateShops.
        /// </summary>
        public DbSet<AffiliateShop> AffiliateShops { get; set; }

        /// <summary>
        /// AffiliateShopEventFilters.
        /// </summary>
        public DbSet<AffiliateShopEventFilter> AffiliateShopEventFilters { get; set; }

        /// <summary>
        /// NewsletterBounce rows, paired with NewsletterBounceConfiguration in OnModelCreating.
        /// </summary>
        public DbSet<NewsletterBounce> NewsletterBounces { get; set; }

        /// <summary>
        /// Locations.
        /// </summary>
        public DbSet<Location> Locations { get; set; }

        /// <summary>
        /// LocationInfos.
        /// </summary>
        public DbSet<LocationInfo> LocationInfos { get; set; }

        /// <summary>
        /// LocationTypes.
        /// </summary>
        public DbSet<LocationType> LocationTypes { get; set; }

        /// <summary>
        /// LocationTypeInfos.
        /// </summary>
        public DbSet<LocationTypeInfo> LocationTypeInfos { get; set; }

        /// <summary>
        /// LocationToLocationTypes.
        /// </summary>
        public DbSet<LocationToLocationType> LocationToLocationTypes { get; set; }

        /// <summary>
        /// LoginUsers.
        /// </summary>
        public DbSet<LoginUser> LoginUsers { get; set; }

        /// <summary>
        /// LoginUserApiKeys.
        /// </summary>
        public DbSet<LoginUserApiKey> LoginUserApiKeys { get; set; }

        /// <summary>
        /// LoginUserApiClients.
        /// </summary>
        public DbSet<LoginUserApiClient> LoginUserApiClients { get; set; }

        /// <summary>
        /// LoginUserRights.
        /// </summary>
        public DbSet<LoginUserRight> LoginUserRights { get; set; }

        /// <summary>
        /// LoginUserTenants.
        /// </summary>
        public DbSet<LoginUserTenant> LoginUserTenants { get; set; }

        /// <summary>
        /// CommunicationLogs.
        /// </summary>
        public DbSet<CommunicationLog> CommunicationLogs { get; set; }

        /// <summary>
        /// ScheduledCustomEmails.
        /// </summary>
        public DbSet<ScheduledCustomEmail> ScheduledCustomEmails { get; set; }

        /// <summary>
        /// MessageAttachments.
        /// </summary>
        public DbSet<MessageAttachment> MessageAttachments { get; set; }

        /// <summary>
        /// EventGoogleAnalyticsData.
        /// </summary>
        public DbSet<EventGoogleAnalyticsData> EventGoogleAnalyticsData { get; set; }

        /// <summary>
        /// CountryVatRates.
        /// </summary>
        public DbSet<CountryVatRate> CountryVatRates { get; set; }

        /// <summary>
        /// Rights.
        /// </summary>
        public DbSet<Right> Rights { get; set; }

        /// <summary>
        /// RightGroups.
        /// </summary>
        public DbSet<RightGroup> RightGroups { get; set; }

        /// <summary>
        /// DatatransMerchants.
        /// </summary>
        public DbSet<DatatransMerchant> DatatransMerchants { get; set; }

        /// <summary>
        /// DatatransMerchantKeys.
        /// </summary>
        public DbSet<DatatransMerchantKey> DatatransMerchantKeys { get; set; }

        /// <summary>
        /// OrganizerAccountTransactions.
        /// </summary>
        public DbSet<OrganizerAccountTransaction> OrganizerAccountTransactions { get; set; }

        /// <summary>
        /// OrganizerAccounts.
        /// </summary>
        public DbSet<OrganizerAccount> OrganizerAccounts { get; set; }

        /// <summary>
        /// PosChargeItems.
        /// </summary>
        public DbSet<PosChargeItem> PosChargeItems { get; set; }

        /// <summary>
        /// ScanLog Data.
        /// </summary>
        public DbSet<ScanLog> ScanLogs { get; set; }

        /// <summary>
        /// ClimatePartnerCost.
        /// </summary>
        public DbSet<ClimatePartnerCost> ClimatePartnerCosts { get; set; }

        /// <summary>
        /// Post code country coordinates.
        /// </summary>
        public DbSet<PostCodeCountryCoordinates> PostCodeCountryCoordinates { get; set; }

        /// <summary>
        /// SalesRegions.
        /// </summary>
        public DbSet<SalesRegion> SalesRegions { get; set; }

        /// <summary>
        /// Tenants.
        /// </summary>
        public DbSet<Tenant> Tenants { get; set; }  

        /// <summary>
        /// MessageContents.
        /// </summary>
        public DbSet<MessageContent> MessageContents { get; set; }

        /// <summary>
        /// MailListExportHistories.
        /// </summary>
        public DbSet<MailListExportHistory> MailListExportHistories { get; set; }
        
        /// <summary>
        /// OrganizerEventCalculates.
        /// </summary>
        public DbSet<OrganizerEventCalculate> OrganizerEventCalculates { get; set; }

        /// <summary>
        /// OrganizerEventCalculateDetails.
        /// </summary>
        public DbSet<OrganizerEventCalculateDetail> OrganizerEventCalculateDetails { get; set; }

        /// <summary>
        /// EventCalculationLogs.
        /// </summary>
        public DbSet<EventCalculationLog> EventCalculationLogs { get; set; }

        /// <summary>
        /// OrdersForAutoCancel.
        /// </summary>
        public DbSet<OrderForAutoCancel> OrdersForAutoCancel { get; set; }

        /// <summary>
        /// PointOfSalePaymentMethods.
        /// </summary>
        public DbSet<PointOfSalePaymentMethod> PointOfSalePaymentMethods { get; set; }

        /// <summary>
        /// Order Communication Log.
        /// </summary>
        public DbSet<OrderCommunicationLog> OrderCommunicationLogs { get; set; }

        /// <summary>
        /// SchedulerTasks.
        /// </summary>
        public DbSet<SchedulerTask> SchedulerTasks { get; set; }

        /// <summary>
        /// ScheduledCustomEmailCommunicationLogs.
        /// </summary>
        public DbSet<ScheduledCustomEmailCommunicationLog> ScheduledCustomEmailCommunicationLogs { get; set; }

        /// <summary>
        /// PointOfSaleBillings.
        /// </summary>
        public DbSet<PointOfSaleBilling> PointOfSaleBillings { get; set; }

        /// <summary>
        /// PointOfSaleBillingGroups.
        /// </summary>
        public DbSet<PointOfSaleBillingGroup> PointOfSaleBillingGroups { get; set; }

        /// <summary>
        /// PointOfSaleChargeGroups.
        /// </summary>
        public DbSet<PointOfSaleChargeGroup> PointOfSaleChargeGroups { get; set; }

        /// <summary>
        /// LoginUserPCClientSettings.
        /// </summary>
        public DbSet<LoginUserPCClientSettings> LoginUserPCClientSettings { get; set; }

        /// <summary>
        /// TimeSlotSchedules.
        /// </summary>
        public DbSet<TimeSlotSchedule> TimeSlotSchedules { get; set; }

        /// <summary>
        /// TimeSlotDefinitions.
        /// </summary>
        public DbSet<TimeSlotDefinition> TimeSlotDefinitions { get; set; }

        /// <summary>
        /// TimeSlotAvailabilityOverrides.
        /// </summary>
        public DbSet<TimeSlotAvailabilityOverride> TimeSlotAvailabilityOverrides { get; set; }
        
        /// <summary>
        /// TimeSlotDefinitionTicketTypes.
        /// </summary>
        public DbSet<TimeSlotDefinitionTicketType> TimeSlotDefinitionTicketTypes { get; set; }

        /// <summary>
        /// TicketTypeGroups.
        /// </summary>
        public DbSet<TicketTypeGroup> TicketTypeGroups { get; set; }

        /// <summary>
        /// TicketTypeGroupTicketTypes.
        /// </summary>
        public DbSet<TicketTypeGroupTicketType> TicketTypeGroupTicketTypes { get; set; }

        /// <summary>
        /// BadgeSettings.
        /// </summary>
        public DbSet<BadgeSettings> BadgeSettings { get; set; }

        /// <summary>
        /// TicketTypesTicketsSold.
        /// </summary>
        public DbSet<TicketTypeTicketsSold> TicketTypesTicketsSold { get; set; }

        /// <summary>
        /// TicketTypeTicketsTimeSlotSold.
        /// </summary>
        public DbSet<TicketTypeTicketsTimeSlotSold> TicketTypeTicketsTimeSlotSold { get; set; }

        /// <summary>
        /// PaytecPayments.
        /// </summary>
        public DbSet<PaytecPayment> PaytecPayments { get; set; }

        /// <summary>
        /// Report1s.
        /// </summary>
        public DbSet<Report1> Report1s { get; set; }

        /// <summary>
        /// Report2s.
        /// </summary>
        public DbSet<Report2> Report2s { get; set; }

        /// <summary>
        /// Report7.
        /// </summary>
        public DbSet<Report7> Report7 { get; set; }

        /// <summary>
        /// FormToolControls.
        /// </summary>
        public DbSet<FormToolControl> FormToolControls { get; set; }

        /// <summary>
        /// FormToolControlInfos.
        /// </summary>
        public DbSet<FormToolControlInfo> FormToolControlInfos { get; set; }

        /// <summary>
        /// FormToolControlOptions.
        /// </summary>
        public DbSet<FormToolControlOption> FormToolControlOptions { get; set; }

        /// <summary>
        /// FormToolControlOptionInfos.
        /// </summary>
        public DbSet<FormToolControlOptionInfo> FormToolControlOptionInfos { get; set; }

        /// <summary>
        /// FormTools.
        /// </summary>
        public DbSet<FormTool> FormTools { get; set; }

        /// <summary>
        /// OrganizerFormToolFields.
        /// </summary>
        public DbSet<OrganizerFormToolField> OrganizerFormToolFields { get; set; }

        /// <summary>
        /// OrganizerFormToolFieldInfos.
        /// </summary>
        public DbSet<OrganizerFormToolFieldInfo> OrganizerFormToolFieldInfos { get; set; }

        /// <summary>
        /// OrderOptions.
        /// </summary>
        public DbSet<OrderOption> OrderOptions { get; set; }

        /// <summary>
        /// Customers.
        /// </summary>
        public DbSet<Customer> Customers { get; set; }

        /// <summary>
        /// CustomerEvents.
        /// </summary>
        public DbSet<CustomerEvent> CustomerEvents { get; set; }

        /// <summary>
        /// CustomerOrders.
        /// </summary>
        public DbSet<CustomerOrder> CustomerOrders { get; set; }
        
        /// <summary>
        /// HubSpotFields.
        /// </summary>
        public DbSet<HubSpotField> HubSpotFields { get; set; }

        /// <summary>
        /// Apps.
        /// </summary>
        public DbSet<App> Apps { get; set; }

        /// <summary>
        /// AppInfos.
        /// </summary>
        public DbSet<AppInfo> AppInfos { get; set; }

        /// <summary>
        /// OrganizerApps.
        /// </summary>
        public DbSet<OrganizerApp> OrganizerApps { get; set; }

        /// <summary>
        /// ThirdPartyApplicationLogs.
        /// </summary>
        public DbSet<ThirdPartyApplicationLog> ThirdPartyApplicationLogs { get; set; }

        /// <summary>
        /// PromotionPointOfSales.
        /// </summary>
        public DbSet<PromotionPointOfSale> PromotionPointOfSales { get; set; }

        /// <summary>
        /// CashierTransactions.
        /// </summary>
        public DbSet<CashierTransaction> CashierTransactions { get; set; }

        /// <summary>
        /// OrganizerAppFields.
        /// </summary>
        public DbSet<OrganizerAppField> OrganizerAppFields { get; set; }

        /// <summary>
        /// TicketTemplates.
        /// </summary>
        public DbSet<TicketTemplate> TicketTemplates { get; set; }

        /// <summary>
        /// DeletedTickets.
        /// </summary>
        public DbSet<DeletedTicket> DeletedTickets { get; set; }

        /// <summary>
        /// DeletedOrders.
        /// </summary>
        public DbSet<DeletedOrder> DeletedOrders { get; set; }

        /// <summary>
        /// EmailTemplates.
        /// </summary>
        public DbSet<EmailTemplate> EmailTemplates { get; set; }

        /// <summary>
        /// OrganizersSmtpSettings.
        /// </summary>
        public DbSet<OrganizerSmtpSettings> OrganizersSmtpSettings { get; set; }

        /// <summary>
        /// PromotionFolders.
        /// </summary>
        public DbSet<PromotionFolder> PromotionFolders { get; set; }

        /// <summary>
        /// Tags.
        /// </summary>
        public DbSet<Tag> Tags { get; set; }

        /// <summary>
        /// CustomerIxvator.
        /// </summary>
        public DbSet<CustomerIxvator> CustomerIxvator { get; set; }

        /// <summary>
        /// PromotionCodesBuffer.
        /// </summary>
        public DbSet<PromotionCodeBuffer> PromotionCodesBuffer { get; set; }

        /// <summary>
        /// OrganizerContingents.
        /// </summary>
        public DbSet<OrganizerContingent> OrganizerContingents { get; set; }
 
        /// <summary>
        /// TicketInsuranceExports.
        /// </summary>
        public DbSet<TicketInsuranceExport> TicketInsuranceExports { get; set; }

        /// <summary>
        /// Webhooks.
        /// </summary>
        public DbSet<Webhook> Webhooks { get; set; }

        /// <summary>
        /// WebhookEventActions.
        /// </summary>
        public DbSet<WebhookEventAction> WebhookEventActions { get; set; }

        /// <summary>
        /// WebhookEventActionHistories.
        /// </summary>
        public DbSet<WebhookEventActionHistory> WebhookEventActionHistories { get; set; }

        /// <summary>
        /// CockpitMessages.
        /// </summary>
        public DbSet<CockpitMessage> CockpitMessages { get; set; }

        /// <summary>
        /// CockpitMessageInfos.
        /// </summary>
        public DbSet<CockpitMessageInfo> CockpitMessageInfos { get; set; }

        /// <summary>
        /// CockpitPages.
        /// </summary>
        public DbSet<CockpitPage> CockpitPages { get; set; }

        /// <summary>
        /// LoginUserCockpitPageSettings.
        /// </summary>
        public DbSet<LoginUserCockpitPageSettings> LoginUserCockpitPageSettings { get; set; }

        /// <summary>
        /// ZonemapShapes.
        /// </summary>
        public DbSet<ZonemapShape> ZonemapShapes { get; set; }

        /// <summary>
        /// ZonemapShapeZones.
        /// </summary>
        public DbSet<ZonemapShapeZone> ZonemapShapeZones { get; set; }

        /// <summary>
        /// ExternalTicketTypeCodes.
        /// </summary>
        public DbSet<ExternalTicketTypeCode> ExternalTicketTypeCodes { get; set; }

        /// <summary>
        /// Event TicketType validation.
        /// </summary>
        public DbSet<EventTicketTypeValidation> EventsTicketTypesValidation { get; set; }

        /// <summary>
        /// TicketTypePriceOverrides.
        /// </summary>
        public DbSet<TicketTypePriceOverride> TicketTypePriceOverrides { get; set; }
        
        /// <summary>
        /// EventsStatusData.
        /// </summary>
        public DbSet<EventStatusData> EventsStatusData { get; set; }

        /// <summary>
        /// DailySales.
        /// </summary>
        public DbSet<DailySales> DailySales { get; set; }

        /// <summary>
        /// PromotionExports.
        /// </summary>
        public DbSet<PromotionExport> PromotionExports { get; set; }

        /// <summary>
        /// TicketUniqueKeys.
        /// </summary>
        public DbSet<TicketUniqueKey> TicketUniqueKeys { get; set; }

        /// <summary>
        /// NewsLetterAddressExports.
        /// </summary>
        public DbSet<NewsLetterAddressExport> NewsLetterAddressExports { get; set; }

        /// <summary>
        /// AddressNewsletters.
        /// </summary>
        public DbSet<AddressNewsletter> AddressNewsletters { get; set; }

        /// <summary>
        /// Creates a context bound to one connection string, with console logging off and cascade
        /// rewriting on unless the caller says otherwise; both choices stay fixed for this
        /// instance. The fields are assigned before anything else because the command timeout call
        /// below is the first access to Database. That access makes EF Core build the context's
        /// services and run OnConfiguring with whatever _connectionString holds at that moment.
        /// </summary>
        public PrirerixDbContext(string connectionString, bool logOnConsole = false, bool disableCascadingDeletes = true)
        {
            // Not checked here; the value reaches SQL Server only through the UseSqlServer call in
            // OnConfiguring.
            _connectionString = connectionString;
            // Only stored here; it takes effect when EF Core builds the model and OnModelCreating
            // reads it.
            _disableCascadingDeletes = disableCascadingDeletes;

            // EF Core takes this value in seconds, so each SQL command sent by this instance may
            // run about 250 minutes (15000 / 60) before it is cancelled. The limit is per command,
            // so every attempt made by the retrying strategy from OnConfiguring gets the full
            // allowance again.
            Database.SetCommandTimeout(15000);

            // Console logging is opt-in. With the default false, no provider is added and logging
            // stays as EF Core set it up.
            if (logOnConsole)
            {
                // GetInfrastructure exposes the context's internal service provider, and the
                // generic GetService extension comes from
                // Microsoft.Extensions.DependencyInjection. The new provider joins the
                // ILoggerFactory found there, so what is written, and where, depends on
                // PrirerixDbContextLoggerProvider.
                this.GetInfrastructure().GetService<ILoggerFactory>().AddProvider(new PrirerixDbContextLoggerProvider());
            }
        }

        /// <summary>
        /// EF Core calls this when the instance's services are first needed, which here happens
        /// inside the constructor. It never checks optionsBuilder.IsConfigured, so the provider and
        /// connection are always the ones set below from the stored connection string.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Binds the context to SQL Server. The lambda sets provider options that apply to
            // every query and SaveChanges of this instance.
            optionsBuilder.UseSqlServer(_connectionString, opt =>
            {
                // Installs a retrying execution strategy that allows 5 retries, so at most 6
                // attempts, with waits that grow between attempts but never exceed 10 seconds. The
                // null argument adds no SQL error numbers beyond those EF Core already treats as
                // transient. When the last attempt fails, EF Core throws
                // RetryLimitExceededException. Under this strategy, a transaction the caller opens
                // itself must run inside Database.CreateExecutionStrategy().Execute, or EF Core
                // throws InvalidOperationException.
                opt.EnableRetryOnFailure(5, TimeSpan.FromSeconds(10), null);
                // Makes EF Core generate SQL only from features available at SQL Server
                // compatibility level 100. For example, EF Core's OPENJSON translation of Contains
                // over a parameter list needs level 130, so at 100 the values are inlined into the
                // SQL instead. Raising this number changes the SQL of such queries, and every
                // target database must support the new level.
                opt.UseCompatibilityLevel(100);
            });

            // Keeps parameter values out of log messages and exception text, wherever this context
            // logs.
            optionsBuilder.EnableSensitiveDataLogging(false);
        }

        /// <summary>
        /// Runs when EF Core builds the model, after ConfigureConventions. All registrations come
        /// first and the delete-behaviour rewrite comes only after them, so the rewrite sees every
        /// foreign key that the configurations and conventions have created.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Each call names an entity type and, as the second type argument, the configuration
            // type it is paired with; the pairing is fixed by the call itself, not by its position
            // in this list. An entity with a DbSet but no call here still enters the model through
            // DbSet discovery, but with convention mapping only.
            modelBuilder.RegisterEntityMapping<Address, AddressConfiguration>();
            modelBuilder.RegisterEntityMapping<CmsUser, CmsUserConfiguration>();
            modelBuilder.RegisterEntityMapping<Country, CountryConfiguration>();
            modelBuilder.RegisterEntityMapping<CrossSellingTicketType, CrossSellingTicketTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<Currency, CurrencyConfiguration>();
            // ZonemapShape and ZonemapShapeZone are registered here among the currency entries
            // rather than next to ZoneMap. Each still gets exactly the configuration named in its
            // own call.
            modelBuilder.RegisterEntityMapping<ZonemapShape, ZonemapShapeConfiguration>();
            modelBuilder.RegisterEntityMapping<ZonemapShapeZone, ZonemapShapeZoneConfiguration>();
            modelBuilder.RegisterEntityMapping<CurrencyConversion, CurrencyConversionConfiguration>();
            modelBuilder.RegisterEntityMapping<Event, EventConfiguration>();
            modelBuilder.RegisterEntityMapping<EventSearchIndex, EventSearchIndexConfiguration>();
            modelBuilder.RegisterEntityMapping<ExperienceBankActivity, ExperienceBankActivityConfiguration>();
            modelBuilder.RegisterEntityMapping<ExperienceBankActivityTicketType, ExperienceBankActivityTicketTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<ExperienceBankActivityExclude, ExperienceBankActivityExcludeConfiguration>();

            // EventGroup and EventGroupEvent are registered after the experience bank group. The
            // relationships their configurations set up are also rewritten to Restrict by the
            // cascade step at the end, if the flag is set.
            modelBuilder.RegisterEntityMapping<EventGroup, EventGroupConfiguration>();
            modelBuilder.RegisterEntityMapping<EventGroupEvent, EventGroupEventConfiguration>();
            modelBuilder.RegisterEntityMapping<EventByPointOfSale, EventByPointOfSaleConfiguration>();
            modelBuilder.RegisterEntityMapping<EventGenre, EventGenreConfiguration>();
            modelBuilder.RegisterEntityMapping<EventInfo, EventInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<SalesRegionZipCode, SalesRegionZipCodeConfiguration>();
            modelBuilder.RegisterEntityMapping<HomepageEvent, HomepageEventConfiguration>();
            modelBuilder.RegisterEntityMapping<HomepageEventLinkType, HomepageEventLinkTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<IpAddress, IpAddressConfiguration>();
            modelBuilder.RegisterEntityMapping<Order, OrderConfiguration>();
            modelBuilder.RegisterEntityMapping<Organizer, OrganizerConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerInfo, OrganizerInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<NewsletterBlacklist, NewsletterBlacklistConfiguration>();
            modelBuilder.RegisterEntityMapping<ClimatePartnerCost, ClimatePartnerCostConfiguration>();
            modelBuilder.RegisterEntityMapping<PaymentMethod, PaymentMethodConfiguration>();
            modelBuilder.RegisterEntityMapping<EventPaymentMethod, EventPaymentMethodConfiguration>();
            modelBuilder.RegisterEntityMapping<PromotionPointOfSale, PromotionPointOfSaleConfiguration>();
            modelBuilder.RegisterEntityMapping<PointOfSale, PointOfSaleConfiguration>();
            modelBuilder.RegisterEntityMapping<PointOfSalePaymentMethod, PointOfSalePaymentMethodConfiguration>();
            modelBuilder.RegisterEntityMapping<Promotion, PromotionConfiguration>();
            modelBuilder.RegisterEntityMapping<PromotionCode, PromotionCodeConfiguration>();
            modelBuilder.RegisterEntityMapping<Region, RegionConfiguration>();
            modelBuilder.RegisterEntityMapping<RegionInfo, RegionInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<Ticket, TicketConfiguration>();
            modelBuilder.RegisterEntityMapping<TicketType, TicketTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<TicketTypeByPointOfSale, TicketTypeByPointOfSaleConfiguration>();
            modelBuilder.RegisterEntityMapping<TicketTypeInfo, TicketTypeInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<Insurance, InsuranceConfiguration>();
            modelBuilder.RegisterEntityMapping<ZoneMap, ZoneMapConfiguration>();
            modelBuilder.RegisterEntityMapping<Zone, ZoneConfiguration>();
            modelBuilder.RegisterEntityMapping<ZoneEvent, ZoneEventConfiguration>();
            modelBuilder.RegisterEntityMapping<Row, RowConfiguration>();
            modelBuilder.RegisterEntityMapping<Seat, SeatConfiguration>();
            modelBuilder.RegisterEntityMapping<SeatOccupancy, SeatOccupancyConfiguration>();
            modelBuilder.RegisterEntityMapping<Occupancy, OccupancyConfiguration>();
            modelBuilder.RegisterEntityMapping<EventLayout, EventLayoutConfiguration>();
            modelBuilder.RegisterEntityMapping<SeatStatus, SeatStatusConfiguration>();
            // The entity is DatatransResponse, but it is paired with
            // ElectronicPaymentConfiguration and exposed through the ElectronicPayments DbSet.
            // Unless the configuration names the table, the DbSet property name, not the class
            // name, decides the default table, so renaming ElectronicPayments can move the
            // mapping.
            modelBuilder.RegisterEntityMapping<DatatransResponse, ElectronicPaymentConfiguration>();
            modelBuilder.RegisterEntityMapping<DeliveryPaymentFee, DeliveryPaymentFeeConfiguration>();
            modelBuilder.RegisterEntityMapping<Payment, PaymentConfiguration>();
            modelBuilder.RegisterEntityMapping<PaymentRun, PaymentRunConfiguration>();
            modelBuilder.RegisterEntityMapping<EventCalculationDefinition, EventCalculationDefinitionConfiguration>();
            modelBuilder.RegisterEntityMapping<EventCalculationDate, EventCalculationDateConfiguration>();
            // ContentEntry and TreeEntry are exposed as Content and Tree. By EF Core's naming
            // convention, those property names become the default table names unless their
            // configurations set others.
            modelBuilder.RegisterEntityMapping<ContentEntry, ContentEntryConfiguration>();
            modelBuilder.RegisterEntityMapping<TreeEntry, TreeEntryConfiguration>();
            modelBuilder.RegisterEntityMapping<AffiliateShop, AffiliateShopConfiguration>();
            modelBuilder.RegisterEntityMapping<AffiliateShopEventFilter, AffiliateShopEventFilterConfiguration>();
            modelBuilder.RegisterEntityMapping<NewsletterBounce, NewsletterBounceConfiguration>();
            modelBuilder.RegisterEntityMapping<Location, LocationConfiguration>();
            modelBuilder.RegisterEntityMapping<LocationInfo, LocationInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<LocationType, LocationTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<LocationTypeInfo, LocationTypeInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<LocationToLocationType, LocationToLocationTypeConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUser, LoginUserConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerContingent, OrganizerContingentConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUserApiKey, LoginUserApiKeyConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUserApiClient, LoginUserApiClientConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUserRight, LoginUserRightConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUserTenant, LoginUserTenantConfiguration>();
            modelBuilder.RegisterEntityMapping<CommunicationLog, CommunicationLogConfiguration>();
            modelBuilder.RegisterEntityMapping<MessageContent, MessageContentConfiguration>();
            modelBuilder.RegisterEntityMapping<MessageAttachment, MessageAttachmentConfiguration>();
            modelBuilder.RegisterEntityMapping<EventGoogleAnalyticsData, EventGoogleAnalyticsDataConfiguration>();
            modelBuilder.RegisterEntityMapping<CountryVatRate, CountryVatRateConfiguration>();
            modelBuilder.RegisterEntityMapping<Right, RightConfiguration>();
            modelBuilder.RegisterEntityMapping<RightGroup, RightGroupConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerAccountTransaction, OrganizerAccountTransactionConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerByPointOfSale, OrganizerByPointOfSaleConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerAccount, OrganizerAccountConfiguration>();
            modelBuilder.RegisterEntityMapping<DatatransMerchant, DatatransMerchantConfiguration>();
            modelBuilder.RegisterEntityMapping<DatatransMerchantKey, DatatransMerchantKeyConfiguration>();
            modelBuilder.RegisterEntityMapping<ScanLog, ScanLogConfiguration>();
            modelBuilder.RegisterEntityMapping<PosChargeItem, PosChargeItemConfiguration>();
            modelBuilder.RegisterEntityMapping<PostCodeCountryCoordinates, PostCodeCountryCoordinatesConfiguration>();
            modelBuilder.RegisterEntityMapping<EventDbCode, EventDbCodeConfiguration>();
            modelBuilder.RegisterEntityMapping<MailListExportHistory, MailListExportHistoryConfiguration>();
            // OrderForAutoCancel is exposed as OrdersForAutoCancel. If its configuration does not
            // name a table, that plural DbSet name is the table EF Core uses.
            modelBuilder.RegisterEntityMapping<OrderForAutoCancel, OrderForAutoCancelConfiguration>();
            modelBuilder.RegisterEntityMapping<SalesRegion, SalesRegionConfiguration>();
            modelBuilder.RegisterEntityMapping<Tenant, TenantConfiguration>();

            modelBuilder.RegisterEntityMapping<OrganizerEventCalculate, OrganizerEventCalculateConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerEventCalculateDetail, OrganizerEventCalculateDetailConfiguration>();
            // OrganizerEventCalculateVatDetail has no DbSet property on this class, unlike the
            // other calculation entities around it. Code reaches it through
            // Set<OrganizerEventCalculateVatDetail>() or through navigations. If its configuration
            // names no table, EF Core falls back to the class name for the table.
            modelBuilder.RegisterEntityMapping<OrganizerEventCalculateVatDetail, OrganizerEventCalculateVatDetailConfiguration>();
            modelBuilder.RegisterEntityMapping<EventCalculationLog, EventCalculationLogConfiguration>();

            modelBuilder.RegisterEntityMapping<OrderCommunicationLog, OrderCommunicationLogConfiguration>();

            modelBuilder.RegisterEntityMapping<SchedulerTask, SchedulerTaskConfiguration>();

            modelBuilder.RegisterEntityMapping<ScheduledCustomEmail, ScheduledCustomEmailConfiguration>();
            modelBuilder.RegisterEntityMapping<ScheduledCustomEmailCommunicationLog, ScheduledCustomEmailCommunicationLogConfiguration>();

            modelBuilder.RegisterEntityMapping<PointOfSaleBilling, PointOfSaleBillingConfiguration>();
            modelBuilder.RegisterEntityMapping<PointOfSaleBillingGroup, PointOfSaleBillingGroupConfiguration>();
            modelBuilder.RegisterEntityMapping<PointOfSaleChargeGroup, PointOfSaleChargeGroupConfiguration>();

            modelBuilder.RegisterEntityMapping<LoginUserPCClientSettings, LoginUserPCClientSettingsConfiguration>();

            modelBuilder.RegisterEntityMapping<TimeSlotSchedule, TimeSlotScheduleConfiguration>();
            modelBuilder.RegisterEntityMapping<TimeSlotDefinition, TimeSlotDefinitionConfiguration>();
            modelBuilder.RegisterEntityMapping<TimeSlotAvailabilityOverride, TimeSlotAvailabilityOverrideConfiguration>();
            modelBuilder.RegisterEntityMapping<TimeSlotDefinitionTicketType, TimeSlotDefinitionTicketTypeConfiguration>();

            modelBuilder.RegisterEntityMapping<TicketTypeGroup, TicketTypeGroupConfiguration>();
            modelBuilder.RegisterEntityMapping<TicketTypeGroupTicketType, TicketTypeGroupTicketTypeConfiguration>();

            modelBuilder.RegisterEntityMapping<BadgeSettings, BadgeSettingsConfiguration>();

            modelBuilder.RegisterEntityMapping<CashierTransaction, CashierTransactionConfiguration>();

            // TicketTypeTicketsSold is exposed as TicketTypesTicketsSold and
            // TicketTypeTicketsTimeSlotSold under its own name. The two DbSet names follow
            // different patterns, which matters for any table name EF Core derives from them.
            modelBuilder.RegisterEntityMapping<TicketTypeTicketsSold, TicketTypeTicketsSoldConfiguration>();
            modelBuilder.RegisterEntityMapping<TicketTypeTicketsTimeSlotSold, TicketTypeTicketsTimeSlotSoldConfiguration>();
            modelBuilder.RegisterEntityMapping<PaytecPayment, PaytecPaymentConfiguration>();
            // Report1, Report2 and Report7 are registered like every other entity. The cascade
            // step below therefore covers any foreign keys their configurations declare.
            modelBuilder.RegisterEntityMapping<Report1, Report1Configuration>();
            modelBuilder.RegisterEntityMapping<Report2, Report2Configuration>();
            modelBuilder.RegisterEntityMapping<Report7, Report7Configuration>();

            modelBuilder.RegisterEntityMapping<CustomerIxvator, CustomerIxvatorConfiguration>();

            // PromotionCodeBuffer is exposed as PromotionCodesBuffer, a name that differs from
            // both the class and its configuration type; the convention-based table name, if used,
            // comes from the DbSet.
            modelBuilder.RegisterEntityMapping<PromotionCodeBuffer, PromotionCodeBufferConfiguration>();

            modelBuilder.RegisterEntityMapping<TicketInsuranceExport, TicketInsuranceExportConfiguration>();

            modelBuilder.RegisterEntityMapping<CockpitMessage, CockpitMessageConfiguration>();
            modelBuilder.RegisterEntityMapping<CockpitMessageInfo, CockpitMessageInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<CockpitPage, CockpitPageConfiguration>();
            modelBuilder.RegisterEntityMapping<LoginUserCockpitPageSettings, LoginUserCockpitPageSettingsConfiguration>();

            modelBuilder.RegisterEntityMapping<ExternalTicketTypeCode, ExternalTicketTypeCodeConfiguration>();

            // EventTicketTypeValidation is exposed as EventsTicketTypesValidation. Renaming that
            // DbSet can change the default table name unless
            // EventTicketTypeValidationConfiguration sets the table explicitly.
            modelBuilder.RegisterEntityMapping<EventTicketTypeValidation, EventTicketTypeValidationConfiguration>();

            modelBuilder.RegisterEntityMapping<FormToolControl, FormToolControlConfiguration>();
            modelBuilder.RegisterEntityMapping<FormToolControlInfo, FormToolControlInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<FormToolControlOption, FormToolControlOptionConfiguration>();
            modelBuilder.RegisterEntityMapping<FormToolControlOptionInfo, FormToolControlOptionInfoConfiguration>();

            modelBuilder.RegisterEntityMapping<OrderOption, OrderOptionConfiguration>();

            modelBuilder.RegisterEntityMapping<FormTool, FormToolConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerFormToolField, OrganizerFormToolFieldConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerFormToolFieldInfo, OrganizerFormToolFieldInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<Customer, CustomerConfiguration>();
            modelBuilder.RegisterEntityMapping<CustomerEvent, CustomerEventConfiguration>();
            modelBuilder.RegisterEntityMapping<CustomerOrder, CustomerOrderConfiguration>();
            modelBuilder.RegisterEntityMapping<HubSpotField, HubSpotFieldConfiguration>();
            modelBuilder.RegisterEntityMapping<ThirdPartyApplicationLog, ThirdPartyApplicationLogConfiguration>();

            modelBuilder.RegisterEntityMapping<App, AppConfiguration>();
            modelBuilder.RegisterEntityMapping<AppInfo, AppInfoConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerApp, OrganizerAppConfiguration>();
            modelBuilder.RegisterEntityMapping<OrganizerAppField, OrganizerAppFieldConfiguration>();

            modelBuilder.RegisterEntityMapping<TicketTemplate, TicketTemplateConfiguration>();

            // DeletedTicket and DeletedOrder are separate entity types with their own
            // configurations and DbSets, registered independently of Ticket and Order.
            modelBuilder.RegisterEntityMapping<DeletedTicket, DeletedTicketConfiguration>();
            modelBuilder.RegisterEntityMapping<DeletedOrder, DeletedOrderConfiguration>();

            modelBuilder.RegisterEntityMapping<EmailTemplate, EmailTemplateConfiguration>();

            modelBuilder.RegisterEntityMapping<TicketTypePriceOverride, TicketTypePriceOverrideConfiguration>();

            // OrganizerSmtpSettings is exposed as OrganizersSmtpSettings, the only place where the
            // plural falls on the first word of the name.
            modelBuilder.RegisterEntityMapping<OrganizerSmtpSettings, OrganizerSmtpSettingsConfiguration>();

            modelBuilder.RegisterEntityMapping<PromotionFolder, PromotionFolderConfiguration>();
            modelBuilder.RegisterEntityMapping<Tag, TagConfiguration>();

            modelBuilder.RegisterEntityMapping<Webhook, WebhookConfiguration>();
            modelBuilder.RegisterEntityMapping<WebhookEventAction, WebhookEventActionConfiguration>();
            modelBuilder.RegisterEntityMapping<WebhookEventActionHistory, WebhookEventActionHistoryConfiguration>();

            // EventStatusData is exposed as EventsStatusData; as with the other renamed sets, a
            // configuration that names its table makes the DbSet name irrelevant to mapping.
            modelBuilder.RegisterEntityMapping<EventStatusData, EventStatusDataConfiguration>();

            modelBuilder.RegisterEntityMapping<DailySales, DailySalesConfiguration>();

            modelBuilder.RegisterEntityMapping<TicketUniqueKey, TicketUniqueKeyConfiguration>();

            modelBuilder.RegisterEntityMapping<PromotionExport, PromotionExportConfiguration>();

            modelBuilder.RegisterEntityMapping<NewsLetterAddressExport, NewsLetterAddressExportConfiguration>();

            // New registrations belong above the _disableCascadingDeletes check, so that their
            // foreign keys are switched to Restrict along with the rest.
            modelBuilder.RegisterEntityMapping<AddressNewsletter, AddressNewsletterConfiguration>();

            // Example: with the default true, a required foreign key that EF Core would by
            // convention make Cascade, or an optional one it would make ClientSetNull, ends up
            // Restrict. With false, each relationship keeps whatever its configuration or
            // convention set.
            if (_disableCascadingDeletes)
            {
                // Assigns the behaviour to each foreign key without condition, so any OnDelete
                // that a configuration type chose is overwritten here.
                DisableCascadingDeletes(modelBuilder);
            }

            // Called last, after the cascade rewrite, so the loop does not touch anything the base
            // implementation adds.
            base.OnModelCreating(modelBuilder);
        }
        /// <summary>
        /// EF Core calls this before OnModelCreating, so the convention added here is in place
        /// while every registration is applied. The base implementation is not called.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Conventions.Add takes a factory that receives an IServiceProvider, discarded here.
            // EF Core calls the factory when it assembles the conventions for building the model,
            // and each call creates a new BlankTriggerAddingConvention.
            configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());
        }

        /// <summary>
        /// Disables the cascading deletes
        /// </summary>
        /// <param name="modelBuilder">The current model builder</param>
        private static void DisableCascadingDeletes(ModelBuilder modelBuilder)
        {
            // Flattens the foreign keys of every entity type in the model at this point, whether
            // that type came from a DbSet, a registration or a navigation. On a derived type,
            // GetForeignKeys also returns the keys of its base type, so a key can be visited more
            // than once; assigning the same value again changes nothing.
            foreach (var relationship in modelBuilder.Model.GetEntityTypes().SelectMany(x => x.GetForeignKeys()))
            {
                // With Restrict, EF Core never deletes dependents when their principal is deleted,
                // and SQL Server migrations create the constraint with ON DELETE NO ACTION.
                // Example: deleting an order that still has ticket rows pointing at it makes
                // SaveChanges fail with a foreign key violation from the database. The tickets
                // must be deleted or reassigned first, either earlier or in the same SaveChanges.
                relationship.DeleteBehavior = DeleteBehavior.Restrict;
            }
        }
    }
}
