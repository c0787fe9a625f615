/*
 * Xamarin.Forms page whose constructor only loads the controls declared in its compiled XAML.
 */
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Core;


namespace VelvaTro.Features.SignupExtra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DriverLicenseDetailsView : ContentPage
	{
		public DriverLicenseDetailsView()
		{
			InitializeComponent();
		}
	}
}
