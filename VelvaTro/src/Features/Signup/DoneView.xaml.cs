/*
 * Xamarin.Forms page whose only logic is loading its XAML layout.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.Signup
{
	public partial class DoneView : ContentPage
	{
		public DoneView()
		{
			// Builds the controls declared in the paired XAML markup.
			InitializeComponent();
		}
	}
}
