/*
 * Code-behind for a Xamarin.Forms content view whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingAirportShuttleContentView : ContentView
    {
        public BookingAirportShuttleContentView()
        {
            // Builds the XAML-defined children, so named elements are only usable after this call.
            InitializeComponent();
        }
    }
}
