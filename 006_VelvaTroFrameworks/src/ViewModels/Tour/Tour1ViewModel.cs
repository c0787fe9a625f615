namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour1ViewModel : ViewModelBase
    {
    }
}
