/*
 * Check-in page, compiled from XAML, that supplies the rental-agreement signing content view type
 * through the overridden property of its wrapper base class.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInSignRentalAgreementView : VelvaTro.Shared.TabbedMenuPageWrapperView
	{
        public override Type ContentViewType => typeof(CheckInSignRentalAgreementContentView);

        public CheckInSignRentalAgreementView()
		{
			// Loads this page's compiled XAML markup.
			InitializeComponent();
		}
	}
}
