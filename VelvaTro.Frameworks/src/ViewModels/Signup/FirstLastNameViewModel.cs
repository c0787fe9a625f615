/*
 * The first sign-up step. It requires both names and pushes the email-and-password step with them
 * trimmed. From here the user can also push the sign-in page.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class FirstLastNameViewModel : ViewModelBase
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Expression-bodied, so each read of the property builds a new Command.
        /// </summary>
        public ICommand NextCommand => new Command(async () =>
        {
            // Setting null when both names are present clears an earlier message.
            FormError = string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(LastName) ? "Please enter your first and last name." : null;
            if (FormError == null)
            {
                await Navigator.PushAsync<EmailPasswordViewModel>(vm =>
                {
                    vm.FirstName = FirstName.Trim();
                    vm.LastName = LastName.Trim();
                });
            }
        });

        /// <summary>
        /// Pushes sign-in onto this stack rather than making it the main page.
        /// </summary>
        public ICommand SignInCommand => new Command(() => Navigator.PushAsync<SignIn.SignInViewModel>());
    }
}
