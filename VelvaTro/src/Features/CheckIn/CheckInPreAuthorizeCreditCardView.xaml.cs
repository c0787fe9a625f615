/*
 * Tabbed menu page wrapper that names its content view type for the base page and loads its XAML.
 */
using VelvaTro.Shared;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    /// <summary>
    /// displays pre authorize credit card page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPreAuthorizeCreditCardView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType => typeof(CheckInPreAuthorizeCreditCardContentView);

        public CheckInPreAuthorizeCreditCardView()
        {
            // Builds the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
