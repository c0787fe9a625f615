/*
 * Code-behind for a Xamarin.Forms view whose constructor only builds its XAML layout.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.CheckIn
{
	public partial class BeginOnlineCheckInContentView : ContentView
	{
		public BeginOnlineCheckInContentView()
		{
			// Loads the XAML-declared children; without it the view stays empty.
			InitializeComponent();
		}
	}
}
