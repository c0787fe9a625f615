namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class DoneViewModel : ViewModelBase
    {
    }
}
