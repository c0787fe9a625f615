/*
 * Profile address page: returns to the previous page once the details are saved.
 */
using System.Threading.Tasks;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditPhoneAddressViewModel : PhoneAddressFormViewModel
    {
        protected override Task OnSavedAsync()
        {
            return Navigator.PopAsync();
        }
    }
}
