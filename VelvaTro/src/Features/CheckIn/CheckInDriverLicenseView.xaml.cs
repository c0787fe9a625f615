/*
 * A TabbedMenuPageWrapperView whose ContentViewType override returns
 * CheckInDriverLicenseContentView.
 */
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInDriverLicenseView : TabbedMenuPageWrapperView
    {

        public override System.Type ContentViewType => typeof(CheckInDriverLicenseContentView);
        public CheckInDriverLicenseView()
        {
            // Loads the paired XAML markup, which the XamlCompilation attribute's Compile option
            // compiles at build time.
            InitializeComponent();
        }
    }
}
