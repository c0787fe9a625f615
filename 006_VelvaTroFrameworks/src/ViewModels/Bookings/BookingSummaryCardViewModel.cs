namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingSummaryCardViewModel : ViewModelBase
    {
    }
}
