using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 2: one driver's licence (DriverIndex, 0 the main driver) with photos of both sides.
    /// Saved: back to the list when the booking has several drivers, else step 3.
    /// </summary>
    public class DriverLicenseViewModel : CheckInStepViewModel
    {
        private bool _isNotEnglishLicence;

        public DriverLicenseViewModel()
        {
            CaptureLicenseCommand = new Command<string>(async front => await CapturePictureAsync(image => SetImage(front == "true", image)));
            RemoveImageCommand = new Command<string>(front => SetImage(front == "true", null));
            SaveCommand = RunCommand(async () =>
            {
                Driver.Country = Countries[Driver.SelectedCountryIndex].CountryName;
                await SaveAsync("drivers", new { Index = DriverIndex, Driver });
                await (CheckIn.Drivers.Count > 1 ? Navigator.PopAsync() : PushStepAsync(3));
            });
        }

        public int DriverIndex { get; set; }

        public string SubTitle => DriverIndex == 0 ? "Main driver" : "Additional driver " + DriverIndex;

        public DriverModel Driver { get; private set; }

        public bool HasFrontLicenseImage => Driver?.Front != null;

        public bool HasBackLicenseImage => Driver?.Back != null;

        public bool HasLicenseImages => HasFrontLicenseImage || HasBackLicenseImage;

        public ImageSource FrontImage => ImageOf(Driver?.Front);

        public ImageSource BackImage => ImageOf(Driver?.Back);

        /// <summary>
        /// Set by the view when the country of issue changes; shows the translation notice.
        /// </summary>
        public bool IsNotEnglishLicence
        {
            get => _isNotEnglishLicence;
            set => SetProperty(ref _isNotEnglishLicence, value);
        }

        public ICommand CaptureLicenseCommand { get; }

        public ICommand RemoveImageCommand { get; }

        public ICommand SaveCommand { get; }

        /// <summary>
        /// Loads the first time only: the page shows again when the camera closes.
        /// </summary>
        public override void OnAppearing()
        {
            if (Driver == null)
            {
                base.OnAppearing();
            }
        }

        protected override void Show(CheckInBO checkIn)
        {
            Driver = checkIn.Drivers[DriverIndex];
            Driver.SelectedCountryIndex = CountryIndex(c => c.CountryName == Driver.Country);
            base.Show(checkIn);
        }

        private void SetImage(bool front, byte[] image)
        {
            if (front)
            {
                Driver.Front = image;
            }
            else
            {
                Driver.Back = image;
            }

            OnPropertyChanged(string.Empty);
        }
    }
}
