/*
 * The page shown once the email link is verified. Its button pushes the phone-and-address step to
 * go on with the profile details.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Signup
{
    public class DoneViewModel : ViewModelBase
    {
        public DoneViewModel()
        {
            ButtonNowCommand = new Command(async () => await Navigator.PushAsync<PhoneAddressDetailsViewModel>());
        }

        public ICommand ButtonNowCommand { get; }
    }
}
