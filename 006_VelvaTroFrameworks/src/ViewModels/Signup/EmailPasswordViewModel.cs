namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailPasswordViewModel : ViewModelBase
    {
    }
}
