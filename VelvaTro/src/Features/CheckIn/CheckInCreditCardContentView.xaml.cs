/*
 * Code-behind for a XAML ContentView that only loads its compiled markup; CheckInCreditCardView
 * names this type as its content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInCreditCardContentView : ContentView
    {
        public CheckInCreditCardContentView()
        {
            InitializeComponent();
        }
    }
}
