/*
 * Holds the phone-and-address form's fields for binding; each setter goes through SetProperty, so
 * PropertyChanged fires only when the new value differs from the old. The country and phone code
 * are kept as indexes into the country list, not as names or codes. They only make sense against
 * that list's current order, and both start at 0, its first entry.
 */
namespace VelvaTro.BO
{
    /// <summary>
    /// The phone and address form: the indexes follow the order of the available country codes.
    /// </summary>
    public class PhoneAddressModel : BindableModel
    {
        private int _selectedCountryIndex;
        private int _selectedPhoneCodeIndex;
        /// <summary>
        /// Kept as text, so a leading zero or a plus sign is not lost.
        /// </summary>
        private string _phoneNumber;
        private string _streetNumberName;
        private string _townCity;
        private string _stateProvince;
        private string _postCode;

        public int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetProperty(ref _selectedCountryIndex, value);
        }

        public int SelectedPhoneCodeIndex
        {
            get => _selectedPhoneCodeIndex;
            set => SetProperty(ref _selectedPhoneCodeIndex, value);
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public string StreetNumberName
        {
            get => _streetNumberName;
            set => SetProperty(ref _streetNumberName, value);
        }

        public string TownCity
        {
            get => _townCity;
            set => SetProperty(ref _townCity, value);
        }

        public string StateProvince
        {
            get => _stateProvince;
            set => SetProperty(ref _stateProvince, value);
        }

        public string PostCode
        {
            get => _postCode;
            set => SetProperty(ref _postCode, value);
        }
    }
}
