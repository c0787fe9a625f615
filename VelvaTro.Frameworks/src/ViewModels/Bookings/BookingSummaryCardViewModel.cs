/*
 * Builds one booking's card on the Bookings page. The constructor sets Booking and fixes every
 * command up front. Check-in and the Shuttle menu each pick their target page from the booking as
 * it was passed in. The menu list gains a Tesla entry only for Tesla bookings. Each page opened
 * from the card is about this same booking.
 */
using System.Collections.Generic;
using System.Windows.Input;
using VelvaTro.BO;
using VelvaTro.Constants.Enums;
using VelvaTro.Frameworks.ViewModels.CheckIn;
using VelvaTro.Graphics;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// A booking's card: the car, pick-up and drop-off, check-in and the booking's services.
    /// </summary>
    public class BookingSummaryCardViewModel : BookingViewModelBase
    {
        public BookingSummaryCardViewModel(BookingBO booking)
        {
            Booking = booking;
            DetailsCommand = PushCommand<BookingDetailsViewModel>();
            // Branches with check-in in the app start its steps with just the booking number;
            // other bookings open the booking site's check-in page.
            CheckInCommand = booking.InAppCheckIn
                ? new Command(() => Navigator.PushAsync<BeginOnlineCheckInViewModel>(vm => vm.BookingNumber = booking.Number))
                : PushCommand<OnlineCheckInViewModel>();
            // Four entries always, plus a fifth for a Tesla; Shuttle opens the request page only
            // when the pick-up branch has a shuttle, else the page explaining why not.
            Menus = new List<SvgButtonViewModel>
            {
                Menu(SvgNames.Keys.Details, "Details", DetailsCommand),
                Menu(SvgNames.Keys.LocationPin, "Pick up", PushCommand<BookingPickUpViewModel>()),
                Menu(SvgNames.Keys.KeysRing, "Drop off", PushCommand<BookingDropOffViewModel>()),
                Menu(SvgNames.Keys.Shuttle, "Shuttle", booking.PickupBranch.HasShuttle ? PushCommand<BookingAirportShuttleViewModel>() : PushCommand<BookingAirportShuttleUnavailableViewModel>()),
            };
            if (booking.IsTesla)
            {
                Menus.Add(Menu(SvgNames.Keys.TeslaControl, "Tesla", PushCommand<TeslaControlViewModel>()));
            }
        }

        public bool IsSummary => true;

        public string CarImage => Booking.CarImage;

        public string ClassName => Booking.ClassName;

        public BookingPoint Pickup => Booking.Pickup;

        public BookingPoint Dropoff => Booking.Dropoff;

        public bool IsCheckedIn => Booking.IsCheckedIn;

        /// <summary>
        /// Only a confirmed booking that is not yet checked in can start check-in.
        /// </summary>
        public bool CheckInEnabled => Booking.Status == ResponseEnums.BookingStatus.Confirmed && !Booking.IsCheckedIn;

        public ICommand CheckInCommand { get; }

        public ICommand DetailsCommand { get; }

        public List<SvgButtonViewModel> Menus { get; }

        private static SvgButtonViewModel Menu(string key, string title, ICommand command)
        {
            return new SvgButtonViewModel { IconSource = SvgNames.Blue(key), Title = title, Command = command };
        }
    }
}
