namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class CheckInAddCreditCardViewModel : ViewModelBase
    {
    }
}
