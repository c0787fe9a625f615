namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// Where to wait for the shuttle at the booking's pick-up branch.
    /// </summary>
    public class BookingAirportShuttleMapViewModel : BookingViewModelBase
    {
        public string TerminalMap => Booking.PickupBranch.TerminalMap;

        public string TerminalInstruction => Booking.PickupBranch.TerminalInstruction;
    }
}
