namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class PasswordResetAViewModel : ViewModelBase
    {
    }
}
