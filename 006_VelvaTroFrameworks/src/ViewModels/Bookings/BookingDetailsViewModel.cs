namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingDetailsViewModel : ViewModelBase
    {
    }
}
