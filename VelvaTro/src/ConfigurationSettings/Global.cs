/*
 * Holds app-wide constants: API and web base URLs, the database name, analytics, notification and
 * error-reporting keys, help page links and accepted issue countries, plus one shared lock object.
 */
namespace ConfigurationSettings
{
    public static class Global
    {
        /// <summary>
        /// Has no trailing slash, unlike baseWebUrl.
        /// </summary>
        public const string baseApiUrl = "https://api.evtaro.example/api";
        public const string baseWebUrl = "https://www.evtaro.example/";

        public const string dbname = "EvtaRo";

        public const string GoogleAnalyticsTrackerId = "YOUR_GOOGLE_ANALYTICS_TRACKER_ID";
        public const string AppseeApiKey = "YOUR_APPSEE_API_KEY";

        //Notification Credentials
        public const string NotificationConnectionString = "Endpoint=sb://YOUR_NAMESPACE.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";
        public const string NotificationHubName = "YOUR_NOTIFICATION_HUB_NAME";

        public const string DataHost = "www.evtaro.example";
        public const string CdnUrl = "https://images.evtaro.example/";

        public const string SentryDsn = "https://YOUR_SENTRY_KEY@YOUR_SENTRY_ORG.ingest.sentry.io/YOUR_SENTRY_PROJECT_ID";

        public const string privacyPolicyUrl = "http://www.evtaro.example/about-us/privacy-policy/";
        public const string termOfUseUrl = "http://www.evtaro.example/travel-help/terms/";
        public const string faqUrl = "https://www.evtaro.example/help/";

        public const string apiKey = "YOUR_API_KEY";


        /// <summary>
        /// A single upper-case, comma-separated string with no spaces after the commas, so any
        /// matching against it has to follow that form.
        /// </summary>
        public const string ValidIssueCountries = "NEW ZEALAND,AUSTRALIA,UNITED KINGDOM";



        /// <summary>
        /// The only non-constant member: one object created when the type initialises, shared
        /// process-wide as a lock.
        /// </summary>
        public static object databaseLocker = new object();
    }
}
