namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class BeginOnlineCheckInViewModel : ViewModelBase
    {
    }
}
