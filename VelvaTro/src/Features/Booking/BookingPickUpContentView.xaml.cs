/*
 * Code-behind for a Xamarin.Forms view whose layout lives in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace VelvaTro.Features.Booking
{
    public partial class BookingPickUpContentView : ContentView
    {
        public BookingPickUpContentView()
        {
            // Loads the paired XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
