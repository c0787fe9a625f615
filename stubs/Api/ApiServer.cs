// Stand-in for the company's server and web site: hosts the areas in memory, seeded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace VelvaTro.Api
{
    /// <summary>
    /// A running server: its bound address and the mail it has sent.
    /// </summary>
    public class ApiServer
    {
        private readonly WebApplication _app;
        private readonly State _state;

        private ApiServer(WebApplication app, State state)
        {
            _app = app;
            _state = state;
        }

        /// <summary>
        /// The bound address, e.g. http://127.0.0.1:5080 (a url with port 0 binds a free port).
        /// </summary>
        public string Address => _app.Urls.First();

        public IReadOnlyList<Mail> Outbox
        {
            get
            {
                lock (_state)
                {
                    return _state.Outbox.ToList();
                }
            }
        }

        public static ApiServer Start(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var state = State.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));

            app.MapUsers(state);
            app.MapAddresses(state);
            app.MapLicences(state);
            app.MapCards(state);
            app.MapBookings(state);
            app.MapBranches(state);
            app.MapTesla(state);
            app.MapAccount(state);
            app.MapCheckIn(state);

            app.Start();
            return new ApiServer(app, state);
        }

        public void WaitForShutdown()
        {
            _app.WaitForShutdown();
        }

        public void Stop()
        {
            _app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
