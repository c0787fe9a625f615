namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour2ViewModel : ViewModelBase
    {
    }
}
