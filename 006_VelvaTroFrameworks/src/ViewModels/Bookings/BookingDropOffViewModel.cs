namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingDropOffViewModel : ViewModelBase
    {
    }
}
