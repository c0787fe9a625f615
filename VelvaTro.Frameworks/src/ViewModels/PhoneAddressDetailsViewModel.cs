/*
 * Sign-up step: after the phone and address are saved, opens the driver licence page.
 */
using System.Threading.Tasks;

namespace VelvaTro.Frameworks.ViewModels
{
    public class PhoneAddressDetailsViewModel : PhoneAddressFormViewModel
    {
        protected override Task OnSavedAsync()
        {
            return Navigator.PushAsync<DriverLicenseDetailsViewModel>();
        }
    }
}
