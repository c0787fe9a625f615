namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class AddExistingBookingViewModel : ViewModelBase
    {
    }
}
