using System;
using System.Windows.Input;
using VelvaTro.Frameworks.ViewModels.SignIn;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class EmailVerificationViewModel : ViewModelBase
    {
        public EmailVerificationViewModel()
        {
            SignInCommand = new Command(() => Navigator.SetMainPage<SignInViewModel>(this));
            EmailUsCommand = new Command(() => Device.OpenUri(new Uri("mailto:help@evtaro.example")));
        }

        public ICommand SignInCommand { get; }

        public ICommand EmailUsCommand { get; }

        /// <summary>
        /// Shows a message in the page's banner (e.g. a verification link that failed).
        /// </summary>
        public void ShowMessage(string message)
        {
            FormError = message;
        }
    }
}
