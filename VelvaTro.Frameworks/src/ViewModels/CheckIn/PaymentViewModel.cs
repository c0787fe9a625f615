/*
 * Exposes the rental agreement's charges, processing fee and balance, and the check-in's card, for
 * display only. A separate page adds another card. Save sends "pay" with a null payload and passes
 * 9 as the next step.
 */
using System.Collections.Generic;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 8: the balance with its processing fee, paid with the card on file (or another one);
    /// paid, the check-in is complete.
    /// </summary>
    public class PaymentViewModel : CheckInStepViewModel
    {
        public PaymentViewModel()
        {
            AddNewCreditCardCommand = new Command(async () => await PushAsync<CheckInAddCreditCardViewModel>());
            // The payload factory returns null because paying needs no data from this page.
            SaveCommand = SaveCommandFor("pay", () => null, 9);
        }

        public string VehicleRental => RentalAgreement?.VehicleRental;

        public string VehicleCost => RentalAgreement?.VehicleCost;

        public InsuranceInfo Insurance => RentalAgreement?.Insurance;

        public List<CatalogueBO> ExtraServices => RentalAgreement?.ExtraServices;

        public string ProcessingFeeText => RentalAgreement?.ProcessingFeeText;

        public decimal? ProcessingFee => RentalAgreement?.ProcessingFee;

        public decimal? BalanceDueToBePaid => RentalAgreement?.BalanceDue;

        /// <summary>
        /// Null while no check-in is loaded, like every other value here that is read through the
        /// null-conditional operator.
        /// </summary>
        public CreditCardInfo CreditCard => CheckIn?.Card;

        public ICommand AddNewCreditCardCommand { get; }

        public ICommand SaveCommand { get; }
    }
}
