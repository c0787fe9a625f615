/*
 * Defines a compiled-XAML page that derives from TabbedMenuPageWrapperView and supplies
 * CheckInPaymentContentView as its content type through the ContentViewType override.
 */
using VelvaTro.Constants;
using VelvaTro.Features.CheckIn;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPaymentView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType
        {
            get
            {
                return typeof(CheckInPaymentContentView);
            }
        }

        public CheckInPaymentView()
        {
            // Loads the page's XAML-declared elements, which must happen before they are used.
            InitializeComponent();
        }
    }
}
