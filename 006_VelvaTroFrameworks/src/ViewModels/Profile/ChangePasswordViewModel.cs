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
            FormError = (NewPassword?.Length ?? 0) < 8 ? "The new password needs at least 8 characters."
                : NewPassword != NewPasswordConfirm ? "The new passwords do not match."
                : null;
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
