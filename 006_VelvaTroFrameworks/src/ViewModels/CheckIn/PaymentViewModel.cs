namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class PaymentViewModel : ViewModelBase
    {
    }
}
