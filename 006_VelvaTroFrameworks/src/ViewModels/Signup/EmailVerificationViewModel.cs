namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailVerificationViewModel : ViewModelBase
    {
    }
}
