/*
 * Code-behind for a compiled XAML page that derives from TabbedMenuPageWrapperView and names
 * RentalAgreementSignatureContentView as its content type.
 */
using VelvaTro.Shared;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RentalAgreementSignatureView : TabbedMenuPageWrapperView
	{
		public override System.Type ContentViewType
		{
			get { return typeof(RentalAgreementSignatureContentView); }
		}
		public RentalAgreementSignatureView()
		{
			// Builds the page's XAML-declared elements, so it must run before anything uses them.
			InitializeComponent ();
		}
	}
}
