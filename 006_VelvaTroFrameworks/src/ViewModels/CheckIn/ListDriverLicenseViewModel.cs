namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class ListDriverLicenseViewModel : ViewModelBase
    {
    }
}
