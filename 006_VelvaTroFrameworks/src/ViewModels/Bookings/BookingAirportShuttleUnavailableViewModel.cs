namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingAirportShuttleUnavailableViewModel : ViewModelBase
    {
    }
}
