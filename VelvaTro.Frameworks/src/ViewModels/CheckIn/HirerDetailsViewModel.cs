using System.Windows.Input;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 1: the main hirer's details, at first those of the profile.
    /// </summary>
    public class HirerDetailsViewModel : CheckInStepViewModel
    {
        public HirerDetailsViewModel()
        {
            SaveCommand = RunCommand(async () =>
            {
                Hirer.Country = Countries[Hirer.SelectedCountryIndex].CountryName;
                Hirer.PhoneCode = Countries[Hirer.SelectedPhoneCodeIndex].PhoneCode;
                await SaveAsync("hirer", Hirer);
                await PushStepAsync(2);
            });
        }

        /// <summary>
        /// Never null, with valid indexes: the view reads the country when it is bound.
        /// </summary>
        public HirerModel Hirer { get; private set; } = new HirerModel();

        public ICommand SaveCommand { get; }

        protected override void Show(CheckInBO checkIn)
        {
            var hirer = checkIn.Hirer;
            hirer.SelectedCountryIndex = CountryIndex(c => c.CountryName == hirer.Country);
            hirer.SelectedPhoneCodeIndex = CountryIndex(c => c.PhoneCode == hirer.PhoneCode);
            Hirer = hirer;
            base.Show(checkIn);
        }
    }
}
