/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPreAuthorizeCreditCardContentView : ContentView
    {
        public CheckInPreAuthorizeCreditCardContentView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
