/*
 * Shows phone-code and country pickers and, only when the chosen country is New Zealand, an
 * address lookup section. The constructor fills both pickers once from TelreRexManager's country
 * list. The country picker's index, on first binding or on each change, decides whether the lookup
 * section is visible. The lookup popup writes the chosen address back into whichever view model is
 * bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using VelvaTro.Core.Controls;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.Frameworks.ViewModels.Profile;
using VelvaTro.BO;
using VelvaTro.BLL;

namespace VelvaTro.Shared.Forms
{
    public partial class PhoneAddressContentView : ContentView
    {
        /// <summary>
        /// Display entries that pair each phone code with its country name, filled once by
        /// BindPhoneAndCountryPickers.
        /// </summary>
        public List<CountryPhoneCodeBo> PhoneCodes { get; set; }

        public List<CountryPhoneCodeBo> Countries { get; set; }

        public PhoneAddressContentView()
        {
            // Both lists are created before BindPhoneAndCountryPickers adds to them; otherwise the
            // adds would hit null lists.
            PhoneCodes = new List<CountryPhoneCodeBo> { };
            Countries = new List<CountryPhoneCodeBo>() { };
            InitializeComponent();
            // This must run after InitializeComponent, which creates the pickers whose ItemsSource
            // is set here.
            BindPhoneAndCountryPickers();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext != null)
            {
                EditPhoneAddressViewModel bindContext = BindingContext as EditPhoneAddressViewModel;
                if(bindContext != null) {
                    // Reads Items directly rather than the picker's SelectedIndex, since the
                    // binding may not have pushed the index yet; an index outside 0..Items.Count-1
                    // gives no country, which hides the lookup.
                    var selectedCountry = PickerCountry.Items.ElementAtOrDefault(bindContext.Model.SelectedCountryIndex);
                    ShowHideAddressLookup(selectedCountry);
                }
            }
        }

        //NEEDED TO INITIALSE THE ADDRESS LOOKUP CODE - BINDABLE PROPERTY DOESN'T WORK
        private void PickerCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; returning here leaves the section's
            // visibility as it was.
            if (PickerCountry.SelectedIndex < 0 || PickerCountry.SelectedIndex >= PickerCountry.Items.Count)
            {
                return;
            }
            var selectedCountry = PickerCountry.Items[PickerCountry.SelectedIndex];
            ShowHideAddressLookup(selectedCountry);
        }

        private void ShowHideAddressLookup(string countryName)
        {
            // This is an exact string match, so any other name, a different spelling or null hides
            // the section.
            if (countryName == "New Zealand")
            {
                FindAddressSection.IsVisible = true;
            }
            else
            {
                FindAddressSection.IsVisible = false;
            }
        }

        private void BindPhoneAndCountryPickers()
        {
            var countryCodes = TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes();
            foreach (CountryPhoneCodeBo country in countryCodes)
            {
                // A PhoneCode "X" with CountryName "Y" is shown as "X (Y)"; the country list keeps
                // only the name.
                PhoneCodes.Add(new CountryPhoneCodeBo { PhoneCode = country.PhoneCode + " (" + country.CountryName + ")" });
                Countries.Add(new CountryPhoneCodeBo { CountryName = country.CountryName });
            }
            // Both lists follow the manager's order, so the same index refers to the same country
            // in either picker.
            PickerPhoneCode.ItemsSource = PhoneCodes;
            PickerCountry.ItemsSource = Countries;
        }

        async void FindAddressClicked(object sender, EventArgs args)
        {
            // Results arrive through Callback; a null selection leaves the model untouched.
            await PopupNavigation.PushAsync(new AddressLookupModal()
            {
                Callback = selectedItem =>
                {
                    if (selectedItem != null)
                    {
                        var bindContext = BindingContext as EditPhoneAddressViewModel;
                        if (bindContext != null)
                        {
                            // AddressLine2 is stored as StateProvince; the edit view model is
                            // tried first and the details view model is used otherwise.
                            bindContext.Model.StreetNumberName = selectedItem.AddressLine1;
                            bindContext.Model.StateProvince = selectedItem.AddressLine2;
                            bindContext.Model.TownCity = selectedItem.CityTown;
                            bindContext.Model.PostCode = selectedItem.Postcode;
                        } else {
                            var phoneBindcontext = BindingContext as PhoneAddressDetailsViewModel;
                            phoneBindcontext.Model.StreetNumberName = selectedItem.AddressLine1;
                            phoneBindcontext.Model.StateProvince = selectedItem.AddressLine2;
                            phoneBindcontext.Model.TownCity = selectedItem.CityTown;
                            phoneBindcontext.Model.PostCode = selectedItem.Postcode;
                        }
                    }
                }
            });
        }
    }
}
