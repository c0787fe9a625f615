/*
 * Explains why the booking's pick-up branch offers no shuttle, telling an airport branch without
 * one from a non-airport branch, and links to that booking's pick-up page.
 */
using System.Windows.Input;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingAirportShuttleUnavailableViewModel : BookingViewModelBase
    {
        public BookingAirportShuttleUnavailableViewModel()
        {
            PickupCommand = PushCommand<BookingPickUpViewModel>();
        }

        public string Message => Booking.PickupBranch.IsAirport
            ? $"{Booking.PickupBranch.HeaderName} has no shuttle: please follow the pick-up instructions."
            : $"{Booking.PickupBranch.HeaderName} is not an airport branch.";

        public bool IsAfterHour => Booking.PickupBranch.AfterHours;

        public ICommand PickupCommand { get; }
    }
}
