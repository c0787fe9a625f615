namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingAirportShuttleViewModel : ViewModelBase
    {
    }
}
