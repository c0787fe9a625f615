namespace VelvaTro.Frameworks.ViewModels.SignupExtra
{
    public class CreditCardDetailsViewModel : ViewModelBase
    {
    }
}
