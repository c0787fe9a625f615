/*
 * Fills the phone-code and country pickers from the available country codes, and shows the address
 * lookup section only when the chosen country is New Zealand. That country check runs when a
 * binding context arrives, using the hirer's saved country index, and again whenever the country
 * picker selection changes. The lookup button opens a popup whose callback writes the chosen
 * address into the bound hirer.
 */
using System;
using System.Collections.Generic;
using VelvaTro.BLL;
using VelvaTro.BO;
using VelvaTro.Frameworks.ViewModels.CheckIn;
using VelvaTro.Core.Controls;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HirerDetailsContentView
    {
        #region Properties

        /// <summary>
        /// Display entries for the phone picker, one per available country, in the same order as
        /// Countries.
        /// </summary>
        public List<CountryPhoneCodeBo> PhoneCodes { get; set; }
        public List<CountryPhoneCodeBo> Countries { get; set; }

        #endregion Properties

        public HirerDetailsContentView()
        {
            PhoneCodes = new List<CountryPhoneCodeBo>();
            Countries = new List<CountryPhoneCodeBo>();
            InitializeComponent();
            // Runs after InitializeComponent because it sets ItemsSource on pickers that the XAML
            // load creates.
            BindPhoneAndCountryPickers();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext != null)
            {
                var viewModel = BindingContext as HirerDetailsViewModel;
                // Reads the country name at the hirer's stored index, so the lookup section
                // matches the saved country before the picker is touched.
                string countryName = PickerCountry.Items[viewModel.Hirer.SelectedCountryIndex];
                ShowHideAddressLookup(countryName);
            }
        }

        private void PickerCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            string countryName = PickerCountry.Items[PickerCountry.SelectedIndex];
            ShowHideAddressLookup(countryName);
        }

        private void ShowHideAddressLookup(string countryName)
        {
            if (countryName != "New Zealand")
            {
                FindAddressSection.IsVisible = false;
            }
            else
            {
                FindAddressSection.IsVisible = true;
            }
        }

        private void BindPhoneAndCountryPickers()
        {
            foreach (var item in TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes())
            {
                // Joins the code and name for display, so a code of +64 with the name New Zealand
                // gives "+64 (New Zealand)".
                PhoneCodes.Add(new CountryPhoneCodeBo { PhoneCode = item.PhoneCode + " (" + item.CountryName + ")" });
                Countries.Add(new CountryPhoneCodeBo { CountryName = item.CountryName });
            }

            PickerPhoneCode.ItemsSource = PhoneCodes;
            PickerCountry.ItemsSource = Countries;
        }

        private async void FindAddressClicked(object sender, EventArgs args)
        {
            // The second argument asks the popup service to animate the push.
            await Rg.Plugins.Popup.Services.PopupNavigation.PushAsync(new Shared.AddressLookupModal
            {
                Callback = (selectedItem) =>
                {
                    // A null selection leaves the hirer's address fields as they were.
                    if (selectedItem != null)
                    {
                        var viewModel = BindingContext as HirerDetailsViewModel;
                        viewModel.Hirer.Street = selectedItem.AddressLine1;
                        viewModel.Hirer.Suburb = selectedItem.AddressLine2;
                        viewModel.Hirer.City = selectedItem.CityTown;
                        viewModel.Hirer.ZipCode = selectedItem.Postcode;
                    }
                }
            },
            true);
        }
    }
}
