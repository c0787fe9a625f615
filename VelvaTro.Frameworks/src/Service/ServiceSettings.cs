using System;

namespace VelvaTro.Service
{
    /// <summary>
    /// The server's and web site's base addresses: the environment variables VELVATRO_API_URL and
    /// VELVATRO_WEB_URL, else the addresses the app configures.
    /// </summary>
    public static class ServiceSettings
    {
        private static string _apiUrl;
        private static string _webUrl;

        public static string ApiUrl => Environment.GetEnvironmentVariable("VELVATRO_API_URL") ?? _apiUrl;

        public static string WebUrl => Environment.GetEnvironmentVariable("VELVATRO_WEB_URL") ?? _webUrl;

        public static void Configure(string apiUrl, string webUrl)
        {
            _apiUrl = apiUrl;
            _webUrl = webUrl;
        }
    }
}
