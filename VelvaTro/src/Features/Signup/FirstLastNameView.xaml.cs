/*
 * Code-behind page whose controls are built from the paired XAML markup.
 */
using VelvaTro.Core.Controls;
using Xamarin.Forms;

namespace VelvaTro.Features.Signup
{
	public partial class FirstLastNameView : ContentPage
	{
		public FirstLastNameView()
		{
			// Must run first; named XAML elements are null until then.
			InitializeComponent();
		}
	}
}
