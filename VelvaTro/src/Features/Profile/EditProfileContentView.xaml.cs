/*
 * Code-behind for a Xamarin.Forms view built from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Core.Controls;

namespace VelvaTro.Features.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditProfileContentView : ContentView
	{
        public EditProfileContentView()
		{
			// Creates the controls declared in the XAML.
			InitializeComponent();
		}
	}
}
