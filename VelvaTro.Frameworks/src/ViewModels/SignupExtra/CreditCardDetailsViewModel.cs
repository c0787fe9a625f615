/*
 * The credit-card step of the extra sign-up details, built on CreditCardFormViewModel. Skip runs
 * the same OnSavedAsync override, which makes the congratulations page the main page.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.SignupExtra
{
    public class CreditCardDetailsViewModel : CreditCardFormViewModel
    {
        public CreditCardDetailsViewModel()
        {
            SkipCommand = new Command(async () => await OnSavedAsync());
        }

        public ICommand SkipCommand { get; }

        protected override Task OnSavedAsync()
        {
            Navigator.SetMainPage<CongratsViewModel>(this);
            return Task.CompletedTask;
        }
    }
}
