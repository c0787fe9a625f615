using VelvaTro.BizConfiguration;
using VelvaTro.DependencyConfiguration;
using VelvaTro.Frameworks;
using VelvaTro.Frameworks.MessagingServices;
using VelvaTro.MessageTypes;
using VelvaTro.Frameworks.ViewServices;
using VelvaTro.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Frameworks.Pin_LockCodes;
using VelvaTro.Core;
using VideoPlayer;
using VelvaTro.MessageTypes.Booking;
using VelvaTro.OfflineData;

namespace VelvaTro
{
    public partial class App : Application
    {
        /// <summary>
        /// Static so code without an App reference can resolve services. It stays null until the
        /// App constructor has run.
        /// </summary>
        public static IDependencyContainer DependencyContainer { get; set; }
		/// <summary>
		/// Cached at startup so other code can reach the offline data handler without resolving it
		/// from the container each time.
		/// </summary>
		public static IOfflineDataHandler OfflineDataHandler { get; set; }
        public static NavigationPage MainWindow { get; set; }

		/// <summary>
		/// Static, so constructing a second App replaces this configurator and the container it
		/// produced.
		/// </summary>
		private static DependencyConfigurator _dependencyConfigurator;

		/// <summary>
		/// Order matters: the container must exist before any service is resolved from it, and
		/// OfflineDataHandler depends on both.
		/// </summary>
		public App()
		{
			// Loads this class's XAML before any services are configured.
			InitializeComponent();

			#region Init DependencyConfigurator
			_dependencyConfigurator = new DependencyConfigurator();

			// Assigned before the resolve below, which reads DependencyContainer.
			DependencyContainer = _dependencyConfigurator.Configure();

            // Throws if Configure() did not register an IOfflineDataHandler, so the app fails at
            // startup rather than on first use.
            OfflineDataHandler = DependencyContainer.Resolve<IOfflineDataHandler>();
			#endregion
		}

        /// <summary>
        /// Requires DependencyContainer to be set and to be an AutofacContainer. Otherwise the "as"
        /// cast yields null and every line throws NullReferenceException. Each service here is
        /// registered with LifetimeScopeTypes.SingleInstance.
        /// </summary>
        public static void RegisterUIServices()
		{
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultViewModelNavigator, IViewModelNavigator>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultDataList, IDataList>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultMasterDetailService, IMasterDetailService>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultViewModelNavigator, IViewModelNavigator>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultDataList, IDataList>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DefaultMasterDetailService, IMasterDetailService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterUIService<CCDropdownService, ICCDropdownService>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<DynamicLinkService, IDynamicLinkService>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterUIService<PinLockCodeHandler, IPinLockCodeHandler>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterUIService<WebCallbackHandlerService, IWebCallbackHandlerService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterUIService<PhotoAccessService, IPhotoAccessService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterUIService<AnalyticsService, IAnalyticsService>(LifetimeScopeTypes.SingleInstance);

            var messagingService = DependencyContainer.Resolve<IMessagingService>();
		}

		/// <summary>
		/// Same precondition as RegisterUIServices. Registrations that pass no lifetime use
		/// whatever default RegisterApplicationService or RegisterDependency applies. Those that
		/// pass SingleInstance, such as web, storage and database, are meant to share one instance.
		/// </summary>
		public static void RegisterApplicationServiceTypes()
		{
			(DependencyContainer as AutofacContainer).RegisterApplicationService<NavigationService, INavigationService>();
			(DependencyContainer as AutofacContainer).RegisterApplicationService<CameraService, ICameraService>();		
			(DependencyContainer as AutofacContainer).RegisterApplicationService<BarcodeReaderService, IBarcodeReaderService>();

			(DependencyContainer as AutofacContainer).RegisterApplicationService<MessagingService, IMessagingService>();
			(DependencyContainer as AutofacContainer).RegisterApplicationService<LocalizationService, ILocalizationService>();
			(DependencyContainer as AutofacContainer).RegisterDependency<DefaultTaskService, ITaskService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<WebCallbackService, IWebCallbackService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<AppRateService, IAppRateService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<FilePickingService, IFilePickingService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<FilterService, IFilterService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<FileService, IFileService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<MapService, IMapService>();
            (DependencyContainer as AutofacContainer).RegisterApplicationService<AudioVideoService, IAudioVideoService>();
            


            (DependencyContainer as AutofacContainer).RegisterDependency<WebService, IWebService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterApplicationService<StorageService, IStorageService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterApplicationService<DatabaseService, IDatabaseService>(LifetimeScopeTypes.SingleInstance);

            (DependencyContainer as AutofacContainer).RegisterApplicationService<ConfigurationService, IConfigurationService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterApplicationService<SettingsService, ISettingsService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterApplicationService<DatabaseService, IDatabaseService>(LifetimeScopeTypes.SingleInstance);
            (DependencyContainer as AutofacContainer).RegisterApplicationService<IntegrationService, IIntegrationService>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterApplicationService<AppUserTrackingService, IAppUserTrackingService>(LifetimeScopeTypes.SingleInstance);

            (DependencyContainer as AutofacContainer).RegisterApplicationService<MobileOfflineDataHandler, IOfflineDataHandler>(LifetimeScopeTypes.SingleInstance);
			(DependencyContainer as AutofacContainer).RegisterApplicationService<AddressValidationService, IAddressValidationService> (LifetimeScopeTypes.SingleInstance);
		}
	}
}
