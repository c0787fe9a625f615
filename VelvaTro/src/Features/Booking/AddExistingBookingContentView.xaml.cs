/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddExistingBookingContentView : ContentView
    {
        public AddExistingBookingContentView()
        {
            // Builds the XAML-declared children; without this call the view renders empty.
            InitializeComponent();
        }
    }
}
