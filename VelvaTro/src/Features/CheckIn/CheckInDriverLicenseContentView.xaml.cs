/*
 * Fills a country picker from the available country codes, then sets the bound licence view
 * model's IsNotEnglishLicence flag from the chosen country's record; both steps share one list
 * loaded per view.
 */
using Autofac;
using VelvaTro.BLL;
using VelvaTro.BO;
using VelvaTro.Core.Controls;
using VelvaTro.Frameworks.ViewModels.CheckIn;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInDriverLicenseContentView : ContentView
    {
        /// <summary>
        /// Loaded when the view is created, before the constructor body runs, so BindCountryPicker
        /// can use it.
        /// </summary>
        private readonly List<CountryPhoneCodeBo> _countries = TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes();

        public CheckInDriverLicenseContentView()
        {
            InitializeComponent();

            BindCountryPicker();

            // OnPlatform takes iOS, Android and Windows Phone values in that order.
            LicenseFrame.StrokeWidth = Device.OnPlatform(3, 10, 0);
            LicenseFrame.HeightRequest = Device.OnPlatform(190, 180, 0);
        }

        private void BindCountryPicker()
        {
            foreach (var country in _countries)
            {
                PickerCountry.Items.Add(country.CountryName);
            }
        }

        private void PickerCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (ResponsivePicker)sender;

            var vm = BindingContext as DriverLicenseViewModel;

            // Does nothing when no item is selected or the binding context is not a
            // DriverLicenseViewModel.
            if (picker != null && picker.SelectedItem != null && vm != null)
            {
                // Matched by display name, since the picker holds only names.
                var country = _countries.FirstOrDefault(c => c.CountryName == picker.SelectedItem.ToString());

                vm.IsNotEnglishLicence = !country.IsEnglishLicence;
            }
        }
    }
}
