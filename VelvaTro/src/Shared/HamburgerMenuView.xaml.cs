/*
 * Code-behind for a ContentPage whose constructor just loads its paired XAML markup.
 */
using Xamarin.Forms;

namespace VelvaTro.Shared
{
	public partial class HamburgerMenuView : ContentPage
	{
		public HamburgerMenuView()
		{
			InitializeComponent();
		}
	}
}
