/*
 * End of the extra sign-up steps: it opens the tabbed menu at tab 0 for the booking summary, or at
 * tab 3 for the profile.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.SignupExtra
{
    public class CongratsViewModel : ViewModelBase
    {
        public CongratsViewModel()
        {
            BookingSummaryCommand = new Command(() => Navigator.SetTabbedMenu(0));
            ProfileCommand = new Command(() => Navigator.SetTabbedMenu(3));
        }

        public ICommand BookingSummaryCommand { get; }

        public ICommand ProfileCommand { get; }
    }
}
