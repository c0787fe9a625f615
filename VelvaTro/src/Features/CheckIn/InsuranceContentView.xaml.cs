/*
 * Reusable content view whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InsuranceContentView : ContentView {
		public InsuranceContentView() {
			// Builds the elements declared in XAML; its named elements are null until this runs.
			InitializeComponent();
		}
	}
}
