/*
 * Code-behind for a XAML view whose two tap handlers open a popup listing the extra features of
 * either the current vehicle or its upgrade, both read from the bound view model.
 */
using System;
using Rg.Plugins.Popup.Services;
using VelvaTro.Frameworks.ViewModels.CheckIn;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleUpgradeContentView
    {
        public VehicleUpgradeContentView()
        {
            InitializeComponent();
        }

        async void VehicleDetailsClicked(object sender, EventArgs args)
        {
            // BindingContext must already be a VehicleUpgradeViewModel with UpgradeCar set, or
            // this member chain throws.
            await PopupNavigation.PushAsync(new CheckInVehicleFeatures((BindingContext as VehicleUpgradeViewModel).UpgradeCar.Vehicle.OtherFeatures));
        }

        async void VehicleUpgradeDetailsClicked(object sender, EventArgs args)
        {
            // Same popup, fed with the upgrade's feature list instead.
            await PopupNavigation.PushAsync(new CheckInVehicleFeatures((BindingContext as VehicleUpgradeViewModel).UpgradeCar.VehicleUpgrade.OtherFeatures));
        }
    }
}
