/*
 * Checks the new password and its confirmation locally. Only when that check passes does it send
 * the old and new passwords to the profile manager and close the page.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class ChangePasswordViewModel : ViewModelBase
    {
        public ChangePasswordViewModel()
        {
            SavePasswordCommand = new Command(async () => await SaveAsync());
        }

        public string OldPassword { get; set; }

        public string NewPassword { get; set; }

        public string NewPasswordConfirm { get; set; }

        public ICommand SavePasswordCommand { get; }

        private async Task SaveAsync()
        {
            // A non-null result is the message to show, and it stops the save before any server
            // call.
            FormError = CheckNewPassword(NewPassword, NewPasswordConfirm);
            if (FormError != null)
            {
                return;
            }

            await RunAsync(async () =>
            {
                await TelreRexManager.Instance.UserProfileManager.ChangePasswordAsync(OldPassword, NewPassword);
                await Navigator.PopAsync();
            });
        }
    }
}
