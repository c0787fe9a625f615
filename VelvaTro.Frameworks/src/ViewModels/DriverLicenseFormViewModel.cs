/*
 * Edits the stored driver licence and its front and back photos, then saves them and hands over to
 * the subclass's OnSavedAsync. The fields load from the server once, on the first appearance. Each
 * photo is kept twice, as raw bytes for saving and as an image source for the view, and SetImage
 * keeps the two in step. SaveAsync checks the fields and the expiry, throwing ArgumentException
 * with a message when they fail, and only then saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The driver licence form of sign-up and of the profile, with the photos of both sides: it
    /// starts from the stored licence and saves to it; OnSavedAsync goes on from there.
    /// </summary>
    public abstract class DriverLicenseFormViewModel : ViewModelBase
    {
        /// <summary>
        /// Read once for all instances; the country picker's index points into this list.
        /// </summary>
        private static readonly List<CountryPhoneCodeBo> Countries = TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes();

        private bool _loaded;
        private byte[] _front;
        private byte[] _back;

        protected DriverLicenseFormViewModel()
        {
            // The view passes "True" or "False" as a string, and bool.Parse decides which side
            // gets the photo.
            CaptureLicenseCommand = new Command<string>(async isFront => await CapturePictureAsync(image => SetImage(bool.Parse(isFront), image)));
            RemoveImageCommand = new Command<string>(isFront => SetImage(bool.Parse(isFront), null));
            SaveCommand = new Command(async () => await RunAsync(SaveAsync));
        }

        public DriverLicenseModel Model { get; } = new DriverLicenseModel();

        public bool HasFrontLicenseImage => _front != null;

        public bool HasBackLicenseImage => _back != null;

        public bool HasLicenseImages => HasFrontLicenseImage || HasBackLicenseImage;

        public ICommand CaptureLicenseCommand { get; }

        public ICommand RemoveImageCommand { get; }

        public ICommand SaveCommand { get; }

        private static ProfileExtrasManager Manager => TelreRexManager.Instance.ProfileExtrasManager;

        /// <summary>
        /// Loads the stored licence the first time only: the page shows again when the camera closes.
        /// </summary>
        public override async void OnAppearing()
        {
            if (_loaded)
            {
                return;
            }

            // The flag is set before the await, so an appearance during the load also returns
            // early.
            _loaded = true;
            await RunAsync(async () =>
            {
                var licence = await Manager.GetDriverLicenseAsync();
                if (licence != null)
                {
                    Model.Licensee = licence.Name;
                    Model.Number = licence.Number;
                    Model.Dob = licence.Dob;
                    Model.Expiry = licence.Expiry;
                    // A country not in the list gives -1, which Math.Max turns into 0, the first
                    // country.
                    Model.SelectedCountryIndex = Math.Max(0, Countries.FindIndex(c => c.CountryName == licence.Country));
                    SetImage(true, licence.Front);
                    SetImage(false, licence.Back);
                }
            });
        }

        protected abstract Task OnSavedAsync();

        private void SetImage(bool front, byte[] image)
        {
            // Each read of the source opens a new stream over the same bytes. A null image clears
            // both the bytes and the source.
            var source = image == null ? null : ImageSource.FromStream(() => new MemoryStream(image));
            if (front)
            {
                _front = image;
                Model.FrontImage = source;
            }
            else
            {
                _back = image;
                Model.BackImage = source;
            }

            // Raised by hand because the Has properties are computed from the byte fields.
            OnPropertyChanged(nameof(HasFrontLicenseImage));
            OnPropertyChanged(nameof(HasBackLicenseImage));
            OnPropertyChanged(nameof(HasLicenseImages));
        }

        private async Task SaveAsync()
        {
            if (string.IsNullOrWhiteSpace(Model.Licensee) || string.IsNullOrWhiteSpace(Model.Number) || Model.Dob == null || Model.Expiry == null)
            {
                throw new ArgumentException("Please fill in the name, number, date of birth and expiry of your licence.");
            }

            // An expiry of today still passes; only dates before today fail.
            if (Model.Expiry < DateTime.Today)
            {
                throw new ArgumentException("Your driver licence has expired.");
            }

            await Manager.SaveDriverLicenseAsync(new DriverLicenseBO
            {
                Name = Model.Licensee,
                Number = Model.Number,
                Dob = Model.Dob,
                Expiry = Model.Expiry,
                Country = Countries[Model.SelectedCountryIndex].CountryName,
                Front = _front,
                Back = _back,
            });
            // Runs only after the save completes, so a failed save never moves on.
            await OnSavedAsync();
        }
    }
}
