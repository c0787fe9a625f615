namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class SignRentalAgreementViewModel : ViewModelBase
    {
    }
}
