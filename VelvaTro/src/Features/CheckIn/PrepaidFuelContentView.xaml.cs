/*
 * Code-behind for a content view whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrepaidFuelContentView : Xamarin.Forms.ContentView
	{
		public PrepaidFuelContentView ()
		{
			// Builds the view from its XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
