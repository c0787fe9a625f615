namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class SignInViewModel : ViewModelBase
    {
    }
}
