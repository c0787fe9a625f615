namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour4ViewModel : ViewModelBase
    {
    }
}
