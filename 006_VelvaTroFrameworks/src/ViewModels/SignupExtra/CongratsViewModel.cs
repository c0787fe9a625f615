namespace VelvaTro.Frameworks.ViewModels.SignupExtra
{
    public class CongratsViewModel : ViewModelBase
    {
    }
}
