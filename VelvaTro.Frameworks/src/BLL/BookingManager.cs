using System.Collections.Generic;
using System.Threading.Tasks;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.BLL
{
    /// <summary>
    /// The signed-in user's bookings and their services: shuttle, Tesla, the booking site's pages.
    /// </summary>
    public class BookingManager
    {
        private static IWebService Web => Application.Current.GetContainer().Resolve<IWebService>();

        /// <summary>
        /// The booking site's page where a new booking is made for this session.
        /// </summary>
        public string NewBookingUrl => WebPage("new-booking");

        public Task<List<BookingBO>> GetBookingsAsync()
        {
            return Web.GetAsync<List<BookingBO>>("bookings");
        }

        public Task<BookingBO> GetBookingAsync(string number)
        {
            return Web.GetAsync<BookingBO>("bookings/" + number);
        }

        /// <summary>
        /// Attaches a booking to the account; the server refuses unless number, pick-up date and
        /// last name all match.
        /// </summary>
        public Task<BookingBO> AddExistingBookingAsync(AddBookingModel model)
        {
            return Web.PostAsync<BookingBO>("bookings/attach", model);
        }

        public string CheckInUrl(string number)
        {
            return WebPage("check-in") + "&booking=" + number;
        }

        public Task<ShuttleBO> GetShuttleAsync(string number)
        {
            return Web.GetAsync<ShuttleBO>($"bookings/{number}/shuttle");
        }

        public Task<ShuttleBO> RequestShuttleAsync(string number)
        {
            return Web.PostAsync<ShuttleBO>($"bookings/{number}/shuttle", null);
        }

        /// <summary>
        /// Sends a command (an SvgNames.Keys name: Lock, Unlock, FlashLights, ...) to the booking's Tesla.
        /// </summary>
        public Task<TeslaStateBO> SendTeslaCommandAsync(string number, string command)
        {
            return Web.PostAsync<TeslaStateBO>($"bookings/{number}/tesla", new { Command = command });
        }

        private static string WebPage(string page)
        {
            return $"{ServiceSettings.WebUrl.TrimEnd('/')}/web/{page}?token={Application.Current.Properties[WebService.TokenProperty]}";
        }
    }
}
