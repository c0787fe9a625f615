namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingPickUpViewModel : ViewModelBase
    {
    }
}
