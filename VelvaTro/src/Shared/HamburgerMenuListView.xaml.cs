/*
 * Code-behind for a ListView subclass whose constructor just loads its paired XAML.
 */
using Xamarin.Forms;

namespace VelvaTro.Shared
{
	public partial class HamburgerMenuListView : ListView
	{
		public HamburgerMenuListView()
		{
			InitializeComponent();
		}
	}
}
