/*
 * Wraps the booking web content in a tabbed menu page and, as an IWebViewPage, exposes a back
 * action that forwards to the content view's web back navigation.
 */
using Autofac;
using VelvaTro.Core.Extensions;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MakeNewBookingView : TabbedMenuPageWrapperView, IWebViewPage
    {
        public override System.Type ContentViewType => typeof(MakeNewBookingContentView);

        public System.Action CustomBackAction { get; set; }

        public MakeNewBookingView()
        {
            InitializeComponent();

            // The lookup happens inside the lambda, so each time the back action runs it resolves
            // the content view from the application's Autofac container, using the same
            // ContentViewType this wrapper reports.
            CustomBackAction = () =>
               (Application.Current.GetContainer().Resolve(ContentViewType) as MakeNewBookingContentView).WebViewBackAction();
        }
    }
}
