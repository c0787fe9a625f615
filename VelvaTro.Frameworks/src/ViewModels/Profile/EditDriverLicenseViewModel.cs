/*
 * Profile licence page: returns to the previous page once the licence is saved.
 */
using System.Threading.Tasks;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditDriverLicenseViewModel : DriverLicenseFormViewModel
    {
        protected override Task OnSavedAsync()
        {
            return Navigator.PopAsync();
        }
    }
}
