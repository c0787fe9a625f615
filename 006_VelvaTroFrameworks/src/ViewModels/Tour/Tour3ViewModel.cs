namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour3ViewModel : ViewModelBase
    {
    }
}
