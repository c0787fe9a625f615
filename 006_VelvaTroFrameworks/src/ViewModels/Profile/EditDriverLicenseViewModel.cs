namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditDriverLicenseViewModel : ViewModelBase
    {
    }
}
