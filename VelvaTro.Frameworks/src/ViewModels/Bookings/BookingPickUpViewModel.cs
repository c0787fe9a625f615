/*
 * Shows the booking's pick-up branch with its shuttle flags, and opens the waiting map or the
 * shuttle request for the same booking.
 */
using System.Windows.Input;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingPickUpViewModel : BookingBranchViewModelBase
    {
        public BookingPickUpViewModel()
        {
            WhereToWaitCommand = PushCommand<BookingAirportShuttleMapViewModel>();
            RequestShuttleCommand = PushCommand<BookingAirportShuttleViewModel>();
        }

        public override BranchBO Location => Booking.PickupBranch;

        /// <summary>
        /// Location is the pick-up branch, so these flags describe that branch.
        /// </summary>
        public bool IsAllowedShuttle => Location.IsAirport;

        public bool ShuttleAvailable => Location.HasShuttle;

        public bool Afterhours => Location.AfterHours;

        public ICommand WhereToWaitCommand { get; }

        public ICommand RequestShuttleCommand { get; }
    }
}
