/*
 * Code-behind for a compiled XAML view built on ManagedWebView; its constructor loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Shared.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardContentView : ManagedWebView
	{
		public CreditCardContentView ()
		{
			InitializeComponent ();
		}
	}
}
