namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class RetryPreAuthorizeCreditCardViewModel : ViewModelBase
    {
    }
}
