namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditCreditCardViewModel : ViewModelBase
    {
    }
}
