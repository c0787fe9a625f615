/*
 * Content view whose controls come from its XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingAirportShuttleUnavailableContentView : ContentView
	{
		public BookingAirportShuttleUnavailableContentView ()
		{
			// Creates the XAML-declared controls; skipping this call leaves the view empty.
			InitializeComponent ();
		}
	}
}
