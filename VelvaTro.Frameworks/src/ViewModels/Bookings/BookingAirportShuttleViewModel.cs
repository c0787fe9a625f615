/*
 * Shows and requests a booking's airport shuttle. Loading when the page shows and pressing the
 * request button both go through LoadAsync. LoadAsync stores the manager's answer in _shuttle and
 * refreshes every binding, so the headings and minutes follow the latest answer.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// Requests the airport shuttle for the booking; once requested, the minutes until it picks up.
    /// </summary>
    public class BookingAirportShuttleViewModel : BookingViewModelBase
    {
        /// <summary>
        /// Null until the first answer arrives; the minutes then interpolate as empty, giving "pick
        /// you up in  minutes."
        /// </summary>
        private ShuttleBO _shuttle;

        public BookingAirportShuttleViewModel()
        {
            RequestShuttleCommand = new Command(async () => await LoadAsync(Manager.RequestShuttleAsync));
            WhereToWaitCommand = PushCommand<BookingAirportShuttleMapViewModel>();
        }

        public double LayoutHeight => Application.Current.ScreenSize().Height;

        public string ShuttleImageFile => "shuttlerequest_shuttle.png";

        public string RequestPhone => Booking.PickupBranch.RequestPhone;

        /// <summary>
        /// A null shuttle reads as not requested.
        /// </summary>
        public bool HasRequested => _shuttle?.Requested == true;

        public string Heading1 => "Shuttle requested";

        public string Heading2 => $"Your shuttle will pick you up in {_shuttle?.Minutes} minutes.";

        public string ProcessImage => "shuttlerequest_timer.png";

        public bool ProcessImageRotate => false;

        public string ProcessTimeLabel => $"{_shuttle?.Minutes} min";

        public ICommand RequestShuttleCommand { get; }

        public ICommand WhereToWaitCommand { get; }

        public override async void OnAppearing()
        {
            await LoadAsync(Manager.GetShuttleAsync);
        }

        private Task LoadAsync(Func<string, Task<ShuttleBO>> call)
        {
            return RunAsync(async () =>
            {
                _shuttle = await call(Booking.Number);
                // An empty name announces that every property changed, since most members read
                // _shuttle.
                OnPropertyChanged(string.Empty);
            });
        }
    }
}
