namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class TeslaControlViewModel : ViewModelBase
    {
    }
}
