using System.Windows.Input;
using VelvaTro.Constants.Enums;
using VelvaTro.Frameworks.Commands;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// A page of the booking site in a web view: Close or the site's callback that completes it
    /// goes back to the Bookings page, which then loads the bookings again.
    /// </summary>
    public abstract class BookingWebViewModelBase : BookingViewModelBase
    {
        protected BookingWebViewModelBase(WebViewCallbackMethod completed)
        {
            WebCallbackCommand = new WebCallbackRelayCommand(method =>
            {
                if (method == completed)
                {
                    Navigator.PopAsync();
                }
            });
            CloseWebViewCommand = new Command(() => Navigator.PopAsync());
        }

        public abstract string Url { get; }

        public ICommand WebCallbackCommand { get; }

        public ICommand CloseWebViewCommand { get; }
    }
}
