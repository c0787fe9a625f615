/*
 * Builds a view whose country picker lists the names of available country codes from the user
 * profile manager, then sets the license frame's stroke width per platform.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.BLL;
using VelvaTro.BO;

namespace VelvaTro.Shared.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverLicenseContentView : ContentView
    {
		public DriverLicenseContentView()
		{
            InitializeComponent();
            // Must follow InitializeComponent, which creates PickerCountry from the XAML.
            BindCountryPicker();
            // Arguments go in iOS, Android, Windows Phone order, so Android gets 10.
            LicenseFrame.StrokeWidth = Device.OnPlatform<int>(3, 10, 0);
        }

        void BindCountryPicker()
        {
            foreach (CountryPhoneCodeBo country in TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes())
            {
                PickerCountry.Items.Add(country.CountryName);
            }
        }
	}
}
