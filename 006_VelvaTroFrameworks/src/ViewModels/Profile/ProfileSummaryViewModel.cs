namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class ProfileSummaryViewModel : ViewModelBase
    {
    }
}
