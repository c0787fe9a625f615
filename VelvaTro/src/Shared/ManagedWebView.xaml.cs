/*
 * Builds a view holding a full-size web view whose address and callback command bind to the
 * binding context's Url and WebCallbackCommand, and passes the web view's back action to callers.
 */
using System;
using Xamarin.Forms;

namespace VelvaTro.Shared
{
    public abstract partial class ManagedWebView : ContentView
    {
        /// <summary>
        /// Replacing this after construction cuts it off from the web view.
        /// </summary>
        public Action WebViewBackAction { get; set; }

        public ManagedWebView()
        {
            // This must run first, because the XAML-created Container is used below.
            InitializeComponent();
            var webView = new Core.EnhancedWebView()
                {   Uri = "https://www.company.example/",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
            webView.SetBinding(Core.EnhancedWebView.UriProperty, "Url");
            webView.SetBinding(Core.EnhancedWebView.WebCallbackCommandProperty, "WebCallbackCommand");
            Container.Children.Add(webView);

            // Bind webview action
            WebViewBackAction = () => webView.WebViewBackAction();
        }
    }
}
