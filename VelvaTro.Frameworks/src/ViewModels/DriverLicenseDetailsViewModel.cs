/*
 * Sign-up step: after the licence is saved, moves on to the credit card details page.
 */
using System.Threading.Tasks;
using VelvaTro.Frameworks.ViewModels.SignupExtra;

namespace VelvaTro.Frameworks.ViewModels
{
    public class DriverLicenseDetailsViewModel : DriverLicenseFormViewModel
    {
        protected override Task OnSavedAsync()
        {
            return Navigator.PushAsync<CreditCardDetailsViewModel>();
        }
    }
}
