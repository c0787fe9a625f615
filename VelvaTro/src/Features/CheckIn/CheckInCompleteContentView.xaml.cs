/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInCompleteContentView : ContentView
    {
        public CheckInCompleteContentView()
        {
            // Creates the XAML-declared elements, which do not exist before this call.
            InitializeComponent();
        }
    }
}
