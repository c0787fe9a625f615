using System.Windows.Input;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 7: the rental agreement (RentalAgreement: drivers, products and services, totals);
    /// Continue goes to the key terms.
    /// </summary>
    public class RentalAgreementViewModel : CheckInStepViewModel
    {
        public RentalAgreementViewModel()
        {
            ContinueCommand = RunCommand(() => Navigator.PushAsync<SummaryOfKeyTermsViewModel>(vm =>
            {
                vm.BookingNumber = BookingNumber;
                vm.Terms = CheckIn.KeyTerms;
            }));
        }

        public ICommand ContinueCommand { get; }
    }
}
