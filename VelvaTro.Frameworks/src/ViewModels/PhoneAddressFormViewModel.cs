/*
 * Fills the form from the current user when built, or from an empty user when there is none. Save
 * checks the required fields, copies the form back onto the current user, updates the profile and
 * then calls the subclass's OnSavedAsync. Country and phone code are each chosen by an index into
 * one shared country list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The phone and address form of sign-up and of the profile: it starts from the stored profile
    /// and saves to it; OnSavedAsync goes on from there.
    /// </summary>
    public abstract class PhoneAddressFormViewModel : ViewModelBase
    {
        private static readonly List<CountryPhoneCodeBo> Countries = Users.GetAvailableCountryCodes();

        protected PhoneAddressFormViewModel()
        {
            SaveCommand = new Command(async () => await RunAsync(SaveAsync));
            var user = Users.CurrentUser ?? new UserBO();
            // An unknown country or phone code, or an empty user, gives -1, and Math.Max turns
            // that into the first entry.
            Model.SelectedCountryIndex = Math.Max(0, Countries.FindIndex(c => c.CountryName == user.Country));
            Model.SelectedPhoneCodeIndex = Math.Max(0, Countries.FindIndex(c => c.PhoneCode == user.PhoneCode));
            Model.StreetNumberName = user.StreetNumberName;
            Model.TownCity = user.TownCity;
            Model.StateProvince = user.StateProvince;
            Model.PostCode = user.PostCode;
            Model.PhoneNumber = user.PhoneNumber;
        }

        public PhoneAddressModel Model { get; } = new PhoneAddressModel();

        public ICommand SaveCommand { get; }

        private static UserProfileManager Users => TelreRexManager.Instance.UserProfileManager;

        protected abstract Task OnSavedAsync();

        private async Task SaveAsync()
        {
            // State or province is not among the required fields, so a blank one is saved as it
            // is.
            if (new[] { Model.StreetNumberName, Model.TownCity, Model.PostCode, Model.PhoneNumber }.Any(string.IsNullOrWhiteSpace))
            {
                throw new ArgumentException("Please fill in your street, town, post code and mobile phone.");
            }

            var user = Users.CurrentUser;
            // Country and phone code come from separate indexes, so they can name different
            // countries.
            user.Country = Countries[Model.SelectedCountryIndex].CountryName;
            user.StreetNumberName = Model.StreetNumberName;
            user.TownCity = Model.TownCity;
            user.StateProvince = Model.StateProvince;
            user.PostCode = Model.PostCode;
            user.PhoneCode = Countries[Model.SelectedPhoneCodeIndex].PhoneCode;
            user.PhoneNumber = Model.PhoneNumber;
            await Users.UpdateProfileAsync(user);
            await OnSavedAsync();
        }
    }
}
