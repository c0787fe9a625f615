namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingAirportShuttleMapViewModel : ViewModelBase
    {
    }
}
