namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditProfileViewModel : ViewModelBase
    {
    }
}
