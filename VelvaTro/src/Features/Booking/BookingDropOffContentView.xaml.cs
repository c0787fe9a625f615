/*
 * Code-behind for a Xamarin.Forms content view that only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingDropOffContentView : ContentView
    {
        public BookingDropOffContentView()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
