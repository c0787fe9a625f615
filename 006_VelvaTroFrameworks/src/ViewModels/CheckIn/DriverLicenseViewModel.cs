namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class DriverLicenseViewModel : ViewModelBase
    {
        private bool _isNotEnglishLicence;

        /// <summary>
        /// Set by the view when the country of issue changes; shows the translation notice.
        /// </summary>
        public bool IsNotEnglishLicence
        {
            get => _isNotEnglishLicence;
            set => SetProperty(ref _isNotEnglishLicence, value);
        }
    }
}
