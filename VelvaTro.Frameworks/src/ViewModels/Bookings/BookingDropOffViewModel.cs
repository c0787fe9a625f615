/*
 * The booking's drop-off branch, and whether its car is a Tesla.
 */
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingDropOffViewModel : BookingBranchViewModelBase
    {
        public override BranchBO Location => Booking.DropoffBranch;

        public bool IsTesla => Booking.IsTesla;
    }
}
