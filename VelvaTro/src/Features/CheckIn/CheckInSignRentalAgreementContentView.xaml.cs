/*
 * Code-behind for a Xamarin.Forms content view whose layout is compiled from its XAML at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInSignRentalAgreementContentView : ContentView
    {
        public CheckInSignRentalAgreementContentView()
        {
            // Builds the XAML-declared layout; any named child elements stay unset until this call
            // returns.
            InitializeComponent();
        }
    }
}
