/*
 * Builds the rental agreement view from its XAML, then gives both of its lists a transparent
 * background and no row separators.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RentalAgreementContentView : ContentView
    {
        public RentalAgreementContentView()
        {
            // This must run first because it creates the two lists that are set below.
            InitializeComponent();

            ListDrivers.BackgroundColor = Color.Transparent;
            ListDrivers.SeparatorVisibility = SeparatorVisibility.None;

            ListProductServices.BackgroundColor = Color.Transparent;
            ListProductServices.SeparatorVisibility = SeparatorVisibility.None;
        }
    }
}
