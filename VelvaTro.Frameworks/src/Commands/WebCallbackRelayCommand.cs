using System;
using System.Windows.Input;
using VelvaTro.Constants.Enums;

namespace VelvaTro.Frameworks.Commands
{
    /// <summary>
    /// The command a web view runs when the site calls back to the app; the parameter is a
    /// WebViewCallbackMethod or its name.
    /// </summary>
    public class WebCallbackRelayCommand : ICommand
    {
        private readonly Action<WebViewCallbackMethod> _callback;

        public WebCallbackRelayCommand(Action<WebViewCallbackMethod> callback)
        {
            _callback = callback;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            var method = parameter is WebViewCallbackMethod value
                ? value
                : (WebViewCallbackMethod)Enum.Parse(typeof(WebViewCallbackMethod), parameter.ToString(), true);

            _callback(method);
        }
    }
}
