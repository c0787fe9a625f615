namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class ChangePasswordViewModel : ViewModelBase
    {
    }
}
