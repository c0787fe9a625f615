/*
 * Tabbed menu page wrapper whose overridden content type is the rental agreement content view.
 */
using VelvaTro.Shared;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    /// <summary>
    /// displays rental agreement page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInRentalAgreementView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType => typeof(RentalAgreementContentView);

        public CheckInRentalAgreementView()
        {
            // Builds the page from its XAML, compiled at build time.
            InitializeComponent();
        }
    }
}
