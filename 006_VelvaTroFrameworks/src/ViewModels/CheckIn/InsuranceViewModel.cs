namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class InsuranceViewModel : ViewModelBase
    {
    }
}
