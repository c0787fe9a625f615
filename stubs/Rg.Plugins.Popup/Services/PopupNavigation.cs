// Stand-in for the Rg.Plugins.Popup package (not served on this NuGet feed): a real popup stack
// that draws nothing; the host shows PopupStack's top page over the main page.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        private static readonly List<PopupPage> _popupStack = new List<PopupPage>();

        public static IReadOnlyList<PopupPage> PopupStack => _popupStack;

        public static Task PushAsync(PopupPage page, bool animate = true)
        {
            // The application parent gives the popup the app's resources and styles.
            page.Parent = Application.Current;
            _popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public static Task PopAsync(bool animate = true)
        {
            if (_popupStack.Count == 0)
            {
                return Task.CompletedTask;
            }

            var page = _popupStack[_popupStack.Count - 1];
            _popupStack.RemoveAt(_popupStack.Count - 1);
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
