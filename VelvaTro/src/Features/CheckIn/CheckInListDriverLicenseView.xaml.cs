/*
 * Page whose constructor loads its compiled XAML and whose overridden ContentViewType returns
 * CheckInListDriverLicenseContentView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInListDriverLicenseView : TabbedMenuPageWrapperView
    {
        public CheckInListDriverLicenseView()
        {
            // Builds the elements declared in XAML, so code that uses them must come after this
            // call.
            InitializeComponent();
        }

        public override System.Type ContentViewType => typeof(CheckInListDriverLicenseContentView);
    }
}
