/*
 * A TabbedMenuPageWrapperView whose ContentViewType override returns InsuranceContentView.
 */
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInInsuranceView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType => typeof(InsuranceContentView);
        public CheckInInsuranceView()
        {
            // Loads the paired XAML markup, which the XamlCompilation attribute's Compile option
            // compiles at build time.
            InitializeComponent();
        }
    }
}
