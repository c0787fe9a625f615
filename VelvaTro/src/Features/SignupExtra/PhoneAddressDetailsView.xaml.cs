/*
 * Page code-behind with no logic of its own; InitializeComponent builds everything from compiled
 * XAML.
 */
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Core;


namespace VelvaTro.Features.SignupExtra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PhoneAddressDetailsView : ContentPage
	{
		public PhoneAddressDetailsView()
		{
			InitializeComponent();
		}
	}
}
