/*
 * Declares a tabbed menu wrapper page that reports TeslaControlContentView as its content type and
 * builds its XAML-compiled layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using VelvaTro.Shared;

namespace VelvaTro.Features.Booking 
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TeslaControlView : TabbedMenuPageWrapperView 
	{
		public override Type ContentViewType => typeof(TeslaControlContentView);

		public TeslaControlView ()
		{
			InitializeComponent ();
		}
	}
}
