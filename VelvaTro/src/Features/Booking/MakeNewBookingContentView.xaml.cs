/*
 * Code-behind for the booking web content view, a ManagedWebView subclass that only loads its
 * compiled XAML; MakeNewBookingView invokes its WebViewBackAction.
 */
using Autofac;
using VelvaTro.Constants;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MakeNewBookingContentView : ManagedWebView
    {
        public MakeNewBookingContentView()
        {
            InitializeComponent();
        }
    }
}
