namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class CheckInCreditCardViewModel : ViewModelBase
    {
    }
}
