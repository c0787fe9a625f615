/*
 * Holds the licence form's fields for binding. Every setter goes through SetProperty, so views get
 * PropertyChanged only when a value really changes, and setting the same value again raises
 * nothing. Dob and Expiry are nullable so an unfilled date stays null. The photos are ImageSource
 * values for display, unlike the byte arrays of DriverLicenseBO.
 */
using System;
using Xamarin.Forms;

namespace VelvaTro.BO
{
    /// <summary>
    /// The driver licence form: the country index follows the order of the available country codes.
    /// </summary>
    public class DriverLicenseModel : BindableModel
    {
        private string _licensee;
        private string _number;
        private DateTime? _dob;
        private DateTime? _expiry;
        /// <summary>
        /// Starts at 0, the first country of countries.json, until a value is set.
        /// </summary>
        private int _selectedCountryIndex;
        private ImageSource _frontImage;
        private ImageSource _backImage;

        public string Licensee
        {
            get => _licensee;
            set => SetProperty(ref _licensee, value);
        }

        public string Number
        {
            get => _number;
            set => SetProperty(ref _number, value);
        }

        public DateTime? Dob
        {
            get => _dob;
            set => SetProperty(ref _dob, value);
        }

        public DateTime? Expiry
        {
            get => _expiry;
            set => SetProperty(ref _expiry, value);
        }

        public int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetProperty(ref _selectedCountryIndex, value);
        }

        public ImageSource FrontImage
        {
            get => _frontImage;
            set => SetProperty(ref _frontImage, value);
        }

        public ImageSource BackImage
        {
            get => _backImage;
            set => SetProperty(ref _backImage, value);
        }
    }
}
