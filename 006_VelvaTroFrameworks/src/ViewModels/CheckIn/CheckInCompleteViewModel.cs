namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class CheckInCompleteViewModel : ViewModelBase
    {
    }
}
