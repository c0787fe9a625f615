using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.Constants.Enums;
using VelvaTro.Frameworks.Commands;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The web site's add-a-card page of sign-up and of the profile: when the site calls back, the
    /// card is read back from the server and OnSavedAsync goes on from there.
    /// </summary>
    public abstract class CreditCardFormViewModel : ViewModelBase
    {
        protected CreditCardFormViewModel()
        {
            WebCallbackCommand = new WebCallbackRelayCommand(async method =>
            {
                if (method == WebViewCallbackMethod.CreditCardComplete)
                {
                    await RunAsync(async () =>
                    {
                        if (await TelreRexManager.Instance.ProfileExtrasManager.GetCreditCardAsync() == null)
                        {
                            throw new InvalidOperationException("Your card was not saved. Please try again.");
                        }

                        await OnSavedAsync();
                    });
                }
            });
        }

        public string Url => TelreRexManager.Instance.ProfileExtrasManager.AddCreditCardUrl;

        public ICommand WebCallbackCommand { get; }

        protected abstract Task OnSavedAsync();
    }
}
