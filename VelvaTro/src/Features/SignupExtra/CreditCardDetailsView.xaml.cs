/*
 * Xamarin.Forms page code-behind; the constructor's InitializeComponent call builds the whole
 * layout from XAML compiled at build time.
 */
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Constants.Enums;
using VelvaTro.Core;


namespace VelvaTro.Features.SignupExtra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreditCardDetailsView : ContentPage
	{
		public CreditCardDetailsView()
		{
			InitializeComponent();
		}
	}
}
