/*
 * Sets a new password from a reset link. The two typed passwords go through CheckNewPassword
 * first. The user id and code set by App are then sent with the new password, and success makes
 * sign-in the main page with a note to sign in.
 */
using System.Windows.Input;
using VelvaTro.BLL;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class PasswordResetCViewModel : ViewModelBase
    {
        public PasswordResetCViewModel()
        {
            SavePasswordCommand = new Command(SavePassword);
            ForgotPasswordCommand = new Command(() => Navigator.PushAsync<PasswordResetAViewModel>());
        }

        /// <summary>
        /// From the password-reset link, set by App before the page is shown.
        /// </summary>
        public string UserId { get; set; }

        public string Code { get; set; }

        public string NewPassword { get; set; }

        public string ConfirmNewPassword { get; set; }

        public ICommand SavePasswordCommand { get; }

        public ICommand ForgotPasswordCommand { get; }

        private async void SavePassword()
        {
            // Assigning the result also clears an earlier message when the check passes. For
            // example, "abc" gives the 8-character message, and "abcdefgh" against "abcdefgi"
            // gives the mismatch message.
            FormError = CheckNewPassword(NewPassword, ConfirmNewPassword);
            if (FormError != null)
            {
                return;
            }

            await RunAsync(async () =>
            {
                // UserId and Code are sent as they were set; nothing here checks that they are
                // present.
                await TelreRexManager.Instance.UserProfileManager.ResetPasswordAsync(UserId, Code, NewPassword);
                Navigator.SetMainPage<SignInViewModel>(this, setup: vm => vm.ShowMessage("Your password has been changed. Please sign in."));
            });
        }
    }
}
