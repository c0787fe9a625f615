/*
 * Shows the signed-in user's name, email, phone and address, licence and card, and offers edits,
 * sign-out and account deletion. Each edit command pushes its page, and OnAppearing rereads the
 * data every time the page shows. Deletion takes two messages. DeleteAccountCommand records this
 * instance in the static _deleting and sends DeleteAccountConfirm. The one static handler for
 * DeleteAccount then deletes the account inside that instance's RunAsync and makes sign-in the
 * main page.
 */
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using VelvaTro.Frameworks.ViewModels.SignIn;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class ProfileSummaryViewModel : ViewModelBase
    {
        /// <summary>
        /// Static subscriber key, so the DeleteAccount subscription belongs to the class and is
        /// made once, in the static constructor, however many instances exist.
        /// </summary>
        private static readonly object DeleteSubscriber = new object();

        /// <summary>
        /// The view model that last asked to delete the account: the view's "Yes" acts on it.
        /// </summary>
        private static ProfileSummaryViewModel _deleting;

        private UserBO _user;

        private DriverLicenseBO _licence;

        private CreditCardBO _card;

        static ProfileSummaryViewModel()
        {
            MessagingCenter.Subscribe<DeleteAccountStatus>(DeleteSubscriber, MessageKeys.DeleteAccount, async sender =>
            {
                // Read once, so ShowSignIn acts on the same instance whose busy flag and error the
                // request uses, even if _deleting changes meanwhile.
                var viewModel = _deleting;
                await viewModel.RunAsync(async () =>
                {
                    await Users.DeleteAccountAsync();
                    viewModel.ShowSignIn();
                });
            });
        }

        public ProfileSummaryViewModel()
        {
            EditProfileCommand = new Command(async () => await Navigator.PushAsync<EditProfileViewModel>());
            EditPhoneAddressCommand = new Command(async () => await Navigator.PushAsync<EditPhoneAddressViewModel>());
            EditDriverLicenseCommand = new Command(async () => await Navigator.PushAsync<EditDriverLicenseViewModel>());
            EditCreditCardCommand = new Command(async () => await Navigator.PushAsync<EditCreditCardViewModel>());
            DeleteAccountCommand = new Command(() =>
            {
                _deleting = this;
                MessagingCenter.Send(new DeleteAccountStatus(), MessageKeys.DeleteAccountConfirm);
            });
            SignOutCommand = new Command(async () =>
            {
                await Users.SignOut();
                ShowSignIn();
            });
        }

        /// <summary>
        /// With no user this gives a single space, not null.
        /// </summary>
        public string FullName => $"{_user?.FirstName} {_user?.LastName}";

        public string Email => _user?.Email;

        /// <summary>
        /// Null when there is no phone number. Otherwise it gives "+", the code, the number, the
        /// street and the town, so code 64 starts the text with "+64 ".
        /// </summary>
        public string PhoneAddress => _user?.PhoneNumber == null ? null : $"+{_user.PhoneCode} {_user.PhoneNumber}, {_user.StreetNumberName}, {_user.TownCity}";

        public string DriverLicence => _licence?.Number;

        /// <summary>
        /// Null without a card, else the masked number followed by the expiry in brackets.
        /// </summary>
        public string CreditCard => _card == null ? null : $"{_card.MaskedNumber} ({_card.Expiry})";

        public ICommand EditProfileCommand { get; }

        public ICommand EditPhoneAddressCommand { get; }

        public ICommand EditDriverLicenseCommand { get; }

        public ICommand EditCreditCardCommand { get; }

        public ICommand DeleteAccountCommand { get; }

        public ICommand SignOutCommand { get; }

        private static UserProfileManager Users => TelreRexManager.Instance.UserProfileManager;

        /// <summary>
        /// Shows the stored profile, licence and card, so an edit shows on return from its page.
        /// </summary>
        public override async void OnAppearing()
        {
            // The stored user shows at once, before any request. An empty property name tells
            // bindings to reread every property.
            _user = Users.CurrentUser;
            OnPropertyChanged(string.Empty);
            // Without a session, the licence and card are not fetched and keep whatever this
            // instance last loaded.
            if (Users.HasSession)
            {
                await RunAsync(async () =>
                {
                    // The two are fetched one after the other. If the licence request fails, the
                    // card is not fetched and the failure's message becomes FormError.
                    _licence = await TelreRexManager.Instance.ProfileExtrasManager.GetDriverLicenseAsync();
                    _card = await TelreRexManager.Instance.ProfileExtrasManager.GetCreditCardAsync();
                    OnPropertyChanged(string.Empty);
                });
            }
        }

        private void ShowSignIn()
        {
            Navigator.SetMainPage<SignInViewModel>(this);
        }
    }
}
