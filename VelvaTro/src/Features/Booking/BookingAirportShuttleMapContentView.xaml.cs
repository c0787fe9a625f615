/*
 * A content view whose code does nothing beyond loading its compiled XAML layout.
 */
using VelvaTro.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class BookingAirportShuttleMapContentView : ContentView {

        public BookingAirportShuttleMapContentView ()
        {
            // Builds the XAML-declared elements; named elements are null until this runs.
            InitializeComponent ();
        }
    }
}
