/*
 * Managed web view for adding a credit card during check-in, with its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAddCreditCardContentWebView : ManagedWebView
    {
        public CheckInAddCreditCardContentWebView()
        {
            InitializeComponent();
        }
    }
}
