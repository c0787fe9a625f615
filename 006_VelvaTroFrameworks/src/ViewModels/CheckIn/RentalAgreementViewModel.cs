namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class RentalAgreementViewModel : ViewModelBase
    {
    }
}
