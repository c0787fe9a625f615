/*
 * Code-behind for a XAML-compiled ManagedWebView subclass; the constructor only builds the
 * controls declared in its markup.
 */
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.GoPlay
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoPlayContentView : ManagedWebView
	{
		public GoPlayContentView ()
		{
			InitializeComponent ();
		}
	}
}
