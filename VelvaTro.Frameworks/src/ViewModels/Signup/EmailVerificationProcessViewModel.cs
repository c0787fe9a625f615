using VelvaTro.BLL;
using VelvaTro.Core.Constants;

namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailVerificationProcessViewModel : ViewModelBase
    {
        /// <summary>
        /// From the verification link, set by App before the page is shown.
        /// </summary>
        public string UserId { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Verifies the link, which starts the session: Done, else the verification page with the
        /// server's message.
        /// </summary>
        public override async void OnAppearing()
        {
            await RunAsync(async () =>
            {
                await TelreRexManager.Instance.UserProfileManager.VerifyEmailAsync(UserId, Code);
                Navigator.SetMainPage<DoneViewModel>(this);
            });
            var error = FormError;
            if (error != null)
            {
                Navigator.SetMainPage<EmailVerificationViewModel>(this, PageType.ModalNavigationPage, vm => vm.ShowMessage(error));
            }
        }
    }
}
