using System.Windows.Input;
using VelvaTro.Frameworks.Commands;
using VelvaTro.Service;

namespace VelvaTro.Frameworks.ViewModels.GoPlay
{
    public class GoPlayViewModel : ViewModelBase
    {
        public GoPlayViewModel()
        {
            // A booking made from the site's GO Play page calls back: its booking shows on the Bookings tab.
            WebCallbackCommand = new WebCallbackRelayCommand(method => Navigator.SetTabbedMenu(0));
        }

        public string Url => ServiceSettings.WebUrl.TrimEnd('/') + "/web/go-play";

        public ICommand WebCallbackCommand { get; }
    }
}
