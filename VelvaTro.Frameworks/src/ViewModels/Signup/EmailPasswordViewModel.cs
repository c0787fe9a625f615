/*
 * The second sign-up step: email and password, with the names passed in from the first step.
 * CreateAccountAsync runs inside RunAsync, so its input checks throw ArgumentException and their
 * messages reach FormError just as server failures do. Success makes the email verification page
 * the main page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailPasswordViewModel : ViewModelBase
    {
        /// <summary>
        /// Global.termOfUseUrl and Global.privacyPolicyUrl of the app's settings.
        /// </summary>
        private const string TermsOfUseUrl = "http://www.evtaro.example/travel-help/terms/";
        private const string PrivacyPolicyUrl = "http://www.evtaro.example/about-us/privacy-policy/";

        public EmailPasswordViewModel()
        {
            // Both links open outside the app through Device.OpenUri.
            TermsOfUseCommand = new Command(() => Device.OpenUri(new Uri(TermsOfUseUrl)));
            PrivacyPolicyCommand = new Command(() => Device.OpenUri(new Uri(PrivacyPolicyUrl)));
            CreateAccountCommand = new Command(async () => await RunAsync(CreateAccountAsync));
        }

        /// <summary>
        /// From the first step.
        /// </summary>
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string PasswordConfirm { get; set; }

        public ICommand TermsOfUseCommand { get; }

        public ICommand PrivacyPolicyCommand { get; }

        public ICommand CreateAccountCommand { get; }

        private async Task CreateAccountAsync()
        {
            if (string.IsNullOrWhiteSpace(Email) || !Email.Contains("@"))
            {
                // Throwing here is how a check reports. RunAsync's catch turns the message into
                // FormError and restores DataLoaded.
                throw new ArgumentException("Please enter your email address.");
            }

            var passwordError = CheckNewPassword(Password, PasswordConfirm);
            if (passwordError != null)
            {
                throw new ArgumentException(passwordError);
            }

            // Only the email is trimmed here: the names arrive trimmed from the first step, and
            // the password is sent as typed.
            await TelreRexManager.Instance.UserProfileManager.SignUpAsync(FirstName, LastName, Email.Trim(), Password);
            Navigator.SetMainPage<EmailVerificationViewModel>(this);
        }
    }
}
