namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class FirstLastNameViewModel : ViewModelBase
    {
    }
}
