/*
 * Hosts online check-in content in a tabbed menu page and sends back presses to that content's web
 * view back handling through a resolved instance.
 */
using System;
using Autofac;
using Xamarin.Forms.Xaml;
using VelvaTro.Core.Extensions;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineCheckInView : Shared.TabbedMenuPageWrapperView, Shared.IWebViewPage
    {
        /// <summary>
        /// The back action resolves this same type, and the resolved object must be an
        /// OnlineCheckInContentView, otherwise the cast yields null.
        /// </summary>
        public override Type ContentViewType => typeof(OnlineCheckInContentView);

        public Action CustomBackAction { get; set; }

        public OnlineCheckInView()
        {
            InitializeComponent();

            // Resolves the content view from the container on each press.
            CustomBackAction = () =>
            {
                (Xamarin.Forms.Application.Current.GetContainer().Resolve(ContentViewType) as OnlineCheckInContentView).WebViewBackAction();
            };
        }
    }
}
