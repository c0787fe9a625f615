namespace VelvaTro.Frameworks.ViewModels
{
    public class SplashScreenViewModel : ViewModelBase
    {
    }
}
