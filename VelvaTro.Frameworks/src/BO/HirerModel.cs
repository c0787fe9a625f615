/*
 * Holds the hirer step's fields for binding; every property except Country and PhoneCode raises
 * PropertyChanged through SetProperty when its value changes. Country and PhoneCode are plain
 * properties, so setting them notifies no view. Nothing here ties them to SelectedCountryIndex or
 * SelectedPhoneCodeIndex, so the caller must keep each string and its index in step.
 */
namespace VelvaTro.BO
{
    /// <summary>
    /// The main hirer's personal details of a check-in: the indexes follow the order of the
    /// available country codes; Country and PhoneCode are what the server keeps.
    /// </summary>
    public class HirerModel : BindableModel
    {
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// 0 means the first phone code of countries.json; both indexes use that list's order.
        /// </summary>
        private int _selectedPhoneCodeIndex;
        private string _mobile;
        private string _email;
        private int _selectedCountryIndex;
        private string _street;
        private string _suburb;
        private string _city;
        /// <summary>
        /// Kept as text, so a post code with leading zeros or letters stays as entered.
        /// </summary>
        private string _zipCode;

        /// <summary>
        /// Not bindable: a view bound here is not told when this value changes.
        /// </summary>
        public string Country { get; set; }

        public string PhoneCode { get; set; }

        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        public int SelectedPhoneCodeIndex
        {
            get => _selectedPhoneCodeIndex;
            set => SetProperty(ref _selectedPhoneCodeIndex, value);
        }

        public string Mobile
        {
            get => _mobile;
            set => SetProperty(ref _mobile, value);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetProperty(ref _selectedCountryIndex, value);
        }

        public string Street
        {
            get => _street;
            set => SetProperty(ref _street, value);
        }

        public string Suburb
        {
            get => _suburb;
            set => SetProperty(ref _suburb, value);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        public string ZipCode
        {
            get => _zipCode;
            set => SetProperty(ref _zipCode, value);
        }
    }
}
