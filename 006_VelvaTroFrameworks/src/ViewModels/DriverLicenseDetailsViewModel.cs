namespace VelvaTro.Frameworks.ViewModels
{
    public class DriverLicenseDetailsViewModel : ViewModelBase
    {
    }
}
