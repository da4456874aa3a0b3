/*
 * Starts the WPF client. The constructor sends Serilog output to a daily log file and routes
 * unhandled exceptions from three sources to one logging method: the dispatcher, the app domain
 * and unobserved tasks. OnStartup builds the dependency container through ConfigureServices,
 * applies the local database migrations in a short-lived scope and shows the login window.
 * ConfigureServices registers the API client, the database context, repositories, business logic
 * and views, then swaps each view and window registration for a factory that builds it in its own
 * scope. The built provider is kept in ServiceProvider.
 */
using System.Configuration;
using System.Windows;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Repositories;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;
using Prirerix.PCClient.Views.BadgePrinting;
using Prirerix.PCClient.Views.Cashier;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.Views.EventSelection;
using Prirerix.PCClient.Views.GuestList;
using Prirerix.PCClient.Views.OrderDetails;
using Prirerix.PCClient.Views.Scan;
using Prirerix.PCClient.Views.Settings;
using Prirerix.PCClient.Views.TicketBooking;
using Serilog;

namespace Prirerix.PCClient
{
    /// <summary>
    /// The program's application object: holds the service provider and writes unhandled
    /// exceptions to the log.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Null until OnStartup assigns the built provider, so nothing can resolve through it from
        /// the constructor or from the exception handlers that run before startup.
        /// </summary>
        public IServiceProvider ServiceProvider { get; set; }

        public App()
        {
            // With a daily rolling interval Serilog inserts the date after the hyphen, so each day
            // writes its own file under logs. The relative path resolves against the process's
            // current directory. The logger is configured before any handler below is attached, so
            // even the earliest handled exception has a sink.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File("logs/pcclient-.log", rollingInterval: RollingInterval.Day)
                .CreateLogger();

            // Marking the exception handled keeps the dispatcher running, so an exception on the
            // UI thread is logged and the application carries on instead of closing.
            DispatcherUnhandledException += (sender, e) => { LogUnhandledException(e.Exception, "Application.Current.DispatcherUnhandledException"); e.Handled = true; };
            // This event can report an exception but cannot stop the process from ending, so the
            // log entry may be the last thing written. ExceptionObject is typed object and is cast
            // to Exception for the log call.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => LogUnhandledException((Exception)e.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException");
            // Raised when a faulted task whose exception was never read is finalized by the
            // garbage collector, so the entry can appear well after the failure itself.
            TaskScheduler.UnobservedTaskException += (sender, e) => LogUnhandledException(e.Exception, "TaskScheduler.UnobservedTaskException");
        }

        /// <summary>
        /// Called from background threads (sync timers), so it touches no UI object.
        /// </summary>
        public void LogUnhandledException(Exception ex, string source)
        {
            // Source is written as a structured property, so log entries can be told apart by
            // which of the three handlers reported them.
            Log.Error(ex, "Unhandled exception ({Source})", source);
        }

        /// <summary>
        /// Builds the container, brings the local store up to the latest migration and shows the
        /// login window; the main window is resolved after login.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The base call raises the Startup event before the container exists.
            base.OnStartup(e);

            // Every registration, including the rewritten view factories, is in place before
            // BuildServiceProvider, and nothing is resolved earlier.
            var services = new ServiceCollection();
            ConfigureServices(services);
            ServiceProvider = services.BuildServiceProvider();

            // PcClientDbContext is scoped, so migration resolves it in a scope of its own;
            // disposing the scope disposes that context before any window opens.
            using (var scope = ServiceProvider.CreateScope())
            {
                // Migrate applies every pending EF Core migration, creating the database if it
                // does not exist, and blocks the UI thread until it finishes.
                scope.ServiceProvider.GetRequiredService<PcClientDbContext>().Database.Migrate();
            }

            // Show returns at once, so OnStartup ends and the dispatcher loop keeps the window
            // alive; as a singleton, the same LoginWindow instance comes back on every later
            // resolve.
            ServiceProvider.GetRequiredService<LoginWindow>().Show();
        }

        /// <summary>
        /// VellaTro is one shared instance, because Login puts the bearer token on its client. Views
        /// and windows are singletons (a WPF element has one parent, and the main window is shown
        /// again after each login), each built in a scope of its own, so no two views share a
        /// context. Business logic, repositories and the context are scoped: every timer run of the
        /// main window opens its own scope.
        /// </summary>
        private static void ConfigureServices(IServiceCollection services)
        {
            // The factory runs on first resolve. A missing ApiBaseUrl setting yields a null
            // string, and the Uri constructor then throws. The client also receives a 30-second
            // TimeSpan.
            services.AddSingleton(_ => new VellaTro(new Uri(ConfigurationManager.AppSettings["ApiBaseUrl"]), TimeSpan.FromSeconds(30)));
            // Scoped: within one scope every request for the context returns the same instance,
            // and each new scope gets a new one.
            services.AddScoped<PcClientDbContext>();

            // Repositories are scoped like the context, so they live exactly as long as the scope
            // that resolved them.
            services.AddScoped<IAddressRepository, AddressRepository>();
            services.AddScoped<IBadgeSettingsRepository, BadgeSettingsRepository>();
            services.AddScoped<ICashierTransactionRepository, CashierTransactionRepository>();
            services.AddScoped<ICountryVatRateRepository, CountryVatRateRepository>();
            services.AddScoped<ICurrencyConversionRepository, CurrencyConversionRepository>();
            services.AddScoped<IDeliveryPaymentFeeRepository, DeliveryPaymentFeeRepository>();
            services.AddScoped<IEventByPointOfSaleRepository, EventByPointOfSaleRepository>();
            services.AddScoped<IEventCalculationDefinitionRepository, EventCalculationDefinitionRepository>();
            services.AddScoped<IEventGroupEventRepository, EventGroupEventRepository>();
            services.AddScoped<IEventGroupRepository, EventGroupRepository>();
            services.AddScoped<IEventInfoRepository, EventInfoRepository>();
            services.AddScoped<IEventRepository, EventRepository>();
            services.AddScoped<ILocalOrderRepository, LocalOrderRepository>();
            services.AddScoped<ILocalTicketRepository, LocalTicketRepository>();
            services.AddScoped<ILocationInfoRepository, LocationInfoRepository>();
            services.AddScoped<ILocationRepository, LocationRepository>();
            services.AddScoped<ILoginUserPCClientSettingsRepository, LoginUserPCClientSettingsRepository>();
            services.AddScoped<ILoginUserRepository, LoginUserRepository>();
            services.AddScoped<IOccupancyRepository, OccupancyRepository>();
            services.AddScoped<IOrderRepository, OrderRepository>();
            services.AddScoped<IOrganizerByPointOfSaleRepository, OrganizerByPointOfSaleRepository>();
            services.AddScoped<IOrganizerCancelledTicketRepository, OrganizerCancelledTicketRepository>();
            services.AddScoped<IOrganizerRepository, OrganizerRepository>();
            services.AddScoped<IPointOfSaleRepository, PointOfSaleRepository>();
            services.AddScoped<IPosChargeItemRepository, PosChargeItemRepository>();
            services.AddScoped<IPromotionCodeRepository, PromotionCodeRepository>();
            services.AddScoped<IPromotionRepository, PromotionRepository>();
            services.AddScoped<IPromotionTicketTypeRepository, PromotionTicketTypeRepository>();
            services.AddScoped<IScanLogRepository, ScanLogRepository>();
            services.AddScoped<ISeatMapRepository, SeatMapRepository>();
            services.AddScoped<ISeatMapShapeRepository, SeatMapShapeRepository>();
            services.AddScoped<ISeatMapShapeZoneRepository, SeatMapShapeZoneRepository>();
            services.AddScoped<ISeatRepository, SeatRepository>();
            services.AddScoped<ITicketRepository, TicketRepository>();
            services.AddScoped<ITicketTypeByPointOfSaleRepository, TicketTypeByPointOfSaleRepository>();
            services.AddScoped<ITicketTypeInfoRepository, TicketTypeInfoRepository>();
            services.AddScoped<ITicketTypeRepository, TicketTypeRepository>();
            services.AddScoped<ITimeSlotAvailabilityOverrideRepository, TimeSlotAvailabilityOverrideRepository>();
            services.AddScoped<ITimeSlotDefinitionEventRepository, TimeSlotDefinitionEventRepository>();
            services.AddScoped<ITimeSlotDefinitionRepository, TimeSlotDefinitionRepository>();
            services.AddScoped<ITimeSlotDefinitionTicketTypeRepository, TimeSlotDefinitionTicketTypeRepository>();
            services.AddScoped<IUnlockedPromotionTicketTypeRepository, UnlockedPromotionTicketTypeRepository>();
            services.AddScoped<IUserSettingRepository, UserSettingRepository>();
            services.AddScoped<IZoneEventRepository, ZoneEventRepository>();
            services.AddScoped<IZoneRepository, ZoneRepository>();

            // Business logic is scoped as well, so a business-logic object and the repositories
            // injected into it come from the same scope.
            services.AddScoped<IAddressBusinessLogic, AddressBusinessLogic>();
            services.AddScoped<IBadgeSettingsBusinessLogic, BadgeSettingsBusinessLogic>();
            services.AddScoped<ICashierTransactionBusinessLogic, CashierTransactionBusinessLogic>();
            services.AddScoped<ICountryVatRateBusinessLogic, CountryVatRateBusinessLogic>();
            services.AddScoped<ICurrencyConversionBusinessLogic, CurrencyConversionBusinessLogic>();
            services.AddScoped<IDeliveryPaymentFeeBusinessLogic, DeliveryPaymentFeeBusinessLogic>();
            services.AddScoped<IEventBusinessLogic, EventBusinessLogic>();
            services.AddScoped<IEventByPointOfSaleBusinessLogic, EventByPointOfSaleBusinessLogic>();
            services.AddScoped<IEventCalculationDefinitionBusinessLogic, EventCalculationDefinitionBusinessLogic>();
            services.AddScoped<IEventGroupBusinessLogic, EventGroupBusinessLogic>();
            services.AddScoped<IEventGroupEventBusinessLogic, EventGroupEventBusinessLogic>();
            services.AddScoped<ILocalOrderBusinessLogic, LocalOrderBusinessLogic>();
            services.AddScoped<ILocalTicketBusinessLogic, LocalTicketBusinessLogic>();
            services.AddScoped<ILocationBusinessLogic, LocationBusinessLogic>();
            services.AddScoped<ILocationInfoBusinessLogic, LocationInfoBusinessLogic>();
            services.AddScoped<ILoginUserBusinessLogic, LoginUserBusinessLogic>();
            services.AddScoped<ILoginUserPCClientSettingsBusinessLogic, LoginUserPCClientSettingsBusinessLogic>();
            services.AddScoped<IOccupancyBusinessLogic, OccupancyBusinessLogic>();
            services.AddScoped<IOrderBusinessLogic, OrderBusinessLogic>();
            services.AddScoped<IOrganizerBusinessLogic, OrganizerBusinessLogic>();
            services.AddScoped<IOrganizerByPointOfSaleBusinessLogic, OrganizerByPointOfSaleBusinessLogic>();
            services.AddScoped<IOrganizerCancelledTicketBusinessLogic, OrganizerCancelledTicketBusinessLogic>();
            services.AddScoped<IPayTecPaymentBusinessLogic, PayTecPaymentBusinessLogic>();
            services.AddScoped<IPointOfSaleBusinessLogic, PointOfSaleBusinessLogic>();
            services.AddScoped<IPosChargeItemBusinessLogic, PosChargeItemBusinessLogic>();
            services.AddScoped<IPrinterBusinessLogic, PrinterBusinessLogic>();
            services.AddScoped<IPromotionBusinessLogic, PromotionBusinessLogic>();
            services.AddScoped<IPromotionCodeBusinessLogic, PromotionCodeBusinessLogic>();
            services.AddScoped<IScanLogBusinessLogic, ScanLogBusinessLogic>();
            services.AddScoped<ISeatBusinessLogic, SeatBusinessLogic>();
            services.AddScoped<ISeatMapBusinessLogic, SeatMapBusinessLogic>();
            services.AddScoped<ISeatMapShapeBusinessLogic, SeatMapShapeBusinessLogic>();
            services.AddScoped<ISeatMapShapeZoneBusinessLogic, SeatMapShapeZoneBusinessLogic>();
            services.AddScoped<ISeatOccupancyBusinessLogic, SeatOccupancyBusinessLogic>();
            services.AddScoped<ITicketBusinessLogic, TicketBusinessLogic>();
            services.AddScoped<ITicketTypeBusinessLogic, TicketTypeBusinessLogic>();
            services.AddScoped<ITicketTypeByPointOfSaleBusinessLogic, TicketTypeByPointOfSaleBusinessLogic>();
            services.AddScoped<ITimeSlotAvailabilityOverrideBusinessLogic, TimeSlotAvailabilityOverrideBusinessLogic>();
            services.AddScoped<ITimeSlotDefinitionBusinessLogic, TimeSlotDefinitionBusinessLogic>();
            services.AddScoped<ITimeSlotDefinitionEventBusinessLogic, TimeSlotDefinitionEventBusinessLogic>();
            services.AddScoped<ITimeSlotDefinitionTicketTypeBusinessLogic, TimeSlotDefinitionTicketTypeBusinessLogic>();
            services.AddScoped<IUnlockedPromotionTicketTypeBusinessLogic, UnlockedPromotionTicketTypeBusinessLogic>();
            services.AddScoped<IUserSettingBusinessLogic, UserSettingBusinessLogic>();
            services.AddScoped<IZoneBusinessLogic, ZoneBusinessLogic>();
            services.AddScoped<IZoneEventBusinessLogic, ZoneEventBusinessLogic>();

            // Registered by type only, so that the loop below can find these registrations through
            // ImplementationType and replace them.
            services.AddSingleton<LoginWindow>();
            services.AddSingleton<PCClientWindow>();
            services.AddSingleton<TopBarView>();
            services.AddSingleton<OrganizerSelectionPopupWindow>();
            services.AddSingleton<EventSelectionView>();
            services.AddSingleton<GuestListView>();
            services.AddSingleton<ScanView>();
            services.AddSingleton<OrderDetailsView>();
            services.AddSingleton<BadgePrintingView>();
            services.AddSingleton<CashierView>();
            services.AddSingleton<SettingsView>();
            services.AddSingleton<GeneralSettingsView>();
            services.AddSingleton<TicketSalesSettingsView>();
            services.AddSingleton<WorkFlowSettingsView>();
            services.AddSingleton<PrinterSettingsView>();
            services.AddSingleton<BadgeSettingsView>();
            services.AddSingleton<TicketBookingView>();
            services.AddSingleton<TicketBookingAddressView>();

            // Only the view and window registrations match. The VellaTro singleton is registered
            // by factory, so its ImplementationType is null, and everything else is scoped. ToList
            // copies the matches first, because removing from the collection while enumerating it
            // would throw.
            foreach (var view in services.Where(s => s.Lifetime == ServiceLifetime.Singleton && s.ImplementationType != null).ToList())
            {
                services.Remove(view);
                // The replacement stays a singleton, so the root provider caches the first
                // instance. ActivatorUtilities builds it from a freshly created scope, so its
                // scoped constructor arguments are resolved once in that scope and held by the
                // view for the rest of the run.
                services.AddSingleton(view.ServiceType, provider => ActivatorUtilities.CreateInstance(provider.CreateScope().ServiceProvider, view.ImplementationType));
            }
        }
    }
}
