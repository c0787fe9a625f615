namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class OnlineCheckInViewModel : ViewModelBase
    {
    }
}
