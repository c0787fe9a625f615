namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class RentalAgreementSignatureViewModel : ViewModelBase
    {
    }
}
