/*
 * Check-in page, compiled from XAML, that supplies the vehicle-upgrade content view type through
 * the overridden property of its wrapper base class.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInVehicleUpgradeView : VelvaTro.Shared.TabbedMenuPageWrapperView
	{
        public override Type ContentViewType => typeof(VehicleUpgradeContentView);

        public CheckInVehicleUpgradeView()
		{
			// Loads this page's compiled XAML markup.
			InitializeComponent();
		}
	}
}
