namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class MakeNewBookingViewModel : ViewModelBase
    {
    }
}
