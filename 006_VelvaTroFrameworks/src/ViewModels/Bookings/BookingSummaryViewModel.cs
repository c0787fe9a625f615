namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingSummaryViewModel : ViewModelBase
    {
    }
}
