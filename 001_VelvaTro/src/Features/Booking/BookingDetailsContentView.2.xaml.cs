using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingDetailsContentView : ContentView
    {
    }
}
