namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingNewCardViewModel : ViewModelBase
    {
    }
}
