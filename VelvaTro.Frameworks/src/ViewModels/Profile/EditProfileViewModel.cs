/*
 * Edits the current user's first and last name, shows the email, and opens the password page. Save
 * needs both names; it trims them onto the current user, updates the profile and closes the page.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditProfileViewModel : ViewModelBase
    {
        public EditProfileViewModel()
        {
            var user = Users.CurrentUser;
            // With no current user, the form starts with nulls instead of failing.
            UserProfile = new UserProfileModel { FirstName = user?.FirstName, LastName = user?.LastName, UserEmailAddress = user?.Email };
            SaveCommand = new Command(async () => await SaveAsync());
            ChangePasswordCommand = new Command(async () => await Navigator.PushAsync<ChangePasswordViewModel>());
        }

        public UserProfileModel UserProfile { get; }

        public ICommand SaveCommand { get; }

        public ICommand ChangePasswordCommand { get; }

        private static UserProfileManager Users => TelreRexManager.Instance.UserProfileManager;

        private async Task SaveAsync()
        {
            // A blank name sets the form error and returns before any server call; the email is
            // never saved here.
            if (string.IsNullOrWhiteSpace(UserProfile.FirstName) || string.IsNullOrWhiteSpace(UserProfile.LastName))
            {
                FormError = "Please enter your first and last name.";
                return;
            }

            await RunAsync(async () =>
            {
                var user = Users.CurrentUser;
                user.FirstName = UserProfile.FirstName.Trim();
                user.LastName = UserProfile.LastName.Trim();
                await Users.UpdateProfileAsync(user);
                await Navigator.PopAsync();
            });
        }
    }
}
