/*
 * Signs a user in with email and password. A verified session opens the tabbed menu; an unverified
 * one makes the email verification page the main page. From here the user can also push the
 * forgotten-password page or start sign-up.
 */
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.Frameworks.ViewModels.Signup;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.SignIn
{
    public class SignInViewModel : ViewModelBase
    {
        public SignInViewModel()
        {
            SignInCommand = new Command(SignIn);
            ForgotPasswordCommand = new Command(() => Navigator.PushAsync<PasswordResetAViewModel>());
            // Sign-up replaces the main page with its first step rather than pushing onto this
            // stack.
            SignupCommand = new Command(() => Navigator.SetMainPage<FirstLastNameViewModel>(this));
        }

        public string Email { get; set; }

        public string Password { get; set; }

        public ICommand SignInCommand { get; }

        public ICommand ForgotPasswordCommand { get; }

        public ICommand SignupCommand { get; }

        /// <summary>
        /// Shows a message in the page's banner (e.g. after a password reset).
        /// </summary>
        public void ShowMessage(string message)
        {
            // Uses the form-error banner, so the next sign-in attempt clears the message when
            // RunAsync resets FormError.
            FormError = message;
        }

        private async void SignIn()
        {
            // A whitespace-only email is refused, but a password is refused only when empty, so a
            // password of spaces passes.
            if (string.IsNullOrWhiteSpace(Email) || string.IsNullOrEmpty(Password))
            {
                FormError = "Please enter your email address and password.";
                return;
            }

            await RunAsync(async () =>
            {
                // The email goes as typed, untrimmed, unlike sign-up, which trims it.
                var session = await TelreRexManager.Instance.UserProfileManager.SignInAsync(Email, Password);
                if (session.IsVerified)
                {
                    // Tab 0 is the same tab the splash screen opens for a stored session.
                    Navigator.SetTabbedMenu(0);
                }
                else
                {
                    Navigator.SetMainPage<EmailVerificationViewModel>(this);
                }
            });
        }
    }
}
