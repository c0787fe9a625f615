/*
 * Code-behind for the splash page, whose constructor only builds the page from its XAML, compiled
 * at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Octane.Xamarin.Forms.VideoPlayer;
using VelvaTro.Videos;


namespace VelvaTro
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SplashScreen : ContentPage
	{
		public SplashScreen()
		{
			InitializeComponent();
		}
	}
}
