/*
 * Asks for the email of an account whose password is forgotten and has the server send a reset
 * link. On success it makes sign-in the main page, with a note that the email was sent.
 */
using System.Windows.Input;
using VelvaTro.BLL;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class PasswordResetAViewModel : ViewModelBase
    {
        public PasswordResetAViewModel()
        {
            NextCommand = new Command(Next);
        }

        public string Email { get; set; }

        public ICommand NextCommand { get; }

        private async void Next()
        {
            // Only blank input or a missing "@" is refused, so "a@" passes.
            if (string.IsNullOrWhiteSpace(Email) || !Email.Contains("@"))
            {
                FormError = "Please enter a valid email address.";
                return;
            }

            await RunAsync(async () =>
            {
                await TelreRexManager.Instance.UserProfileManager.ForgotPasswordAsync(Email);
                // Reached only if the request did not throw; otherwise RunAsync leaves the
                // failure's message in FormError.
                Navigator.SetMainPage<SignInViewModel>(this, setup: vm => vm.ShowMessage("We have sent you an email with a link to reset your password."));
            });
        }
    }
}
