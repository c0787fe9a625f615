/*
 * A Xamarin.Forms view with no logic of its own; its layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingDetailsContentView : ContentView
    {
        public BookingDetailsContentView()
        {
            // Builds the paired XAML's elements; any named element fields stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
