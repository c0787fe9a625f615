/*
 * Loads a page whenever the string Uri is set and checks every navigation for a callback query. A
 * navigation whose query has a "method" entry naming a WebViewCallbackMethod value, in any letter
 * case, is cancelled, and that value goes to WebCallbackCommand. Any other navigation goes ahead.
 * WebViewBackAction steps back only when there is web history.
 */
using System;
using System.Windows.Input;
using VelvaTro.Constants.Enums;
using Xamarin.Forms;

namespace VelvaTro.Core
{
    /// <summary>
    /// A WebView that shows Uri and turns the site's callbacks (an address whose query has
    /// "method=&lt;WebViewCallbackMethod&gt;") into WebCallbackCommand with that method.
    /// </summary>
    public class EnhancedWebView : WebView
    {
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(EnhancedWebView), null, propertyChanged: OnUriChanged);

        public static readonly BindableProperty WebCallbackCommandProperty =
            BindableProperty.Create(nameof(WebCallbackCommand), typeof(ICommand), typeof(EnhancedWebView), null);

        public EnhancedWebView()
        {
            Navigating += OnNavigating;
        }

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        public ICommand WebCallbackCommand
        {
            get => (ICommand)GetValue(WebCallbackCommandProperty);
            set => SetValue(WebCallbackCommandProperty, value);
        }

        public void WebViewBackAction()
        {
            if (CanGoBack)
            {
                GoBack();
            }
        }

        private static void OnUriChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((EnhancedWebView)bindable).Source = new UrlWebViewSource { Url = (string)newValue };
        }

        private void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // A null address, or one without "?", is an ordinary navigation and is left alone.
            var queryStart = e.Url?.IndexOf('?') ?? -1;
            if (queryStart < 0)
            {
                return;
            }

            // Only the text after the first "?" is parsed into query entries.
            var query = e.Url.Substring(queryStart + 1).ToQueryString();
            if (query.TryGetValue(nameof(WebViewCallbackType.method), out var name)
                && Enum.TryParse(name, true, out WebViewCallbackMethod method))
            {
                // The navigation is cancelled before the command runs, so the callback address is
                // never loaded; with a null command the callback does nothing.
                e.Cancel = true;
                WebCallbackCommand?.Execute(method);
            }
        }
    }
}
