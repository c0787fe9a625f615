/*
 * Shows up to four drivers of the check-in in fixed slots: the main driver and three more. It
 * opens the licence page for the driver picked. Save moves to step 3 only when every driver's
 * licence is complete; otherwise it sets a form error and stays on the page.
 */
using System.Linq;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 2 for several drivers: each driver's licence, edited one at a time; step 3 once all
    /// are complete.
    /// </summary>
    public class ListDriverLicenseViewModel : CheckInStepViewModel
    {
        public ListDriverLicenseViewModel()
        {
            // The view passes the driver's slot as a string, such as "2", and int.Parse turns it
            // into DriverIndex on the pushed licence page.
            EditDriverCommand = new Command<string>(async index => await PushAsync<DriverLicenseViewModel>(vm => vm.DriverIndex = int.Parse(index)));
            SaveCommand = RunCommand(async () =>
            {
                if (CheckIn.Drivers.All(d => d.IsComplete))
                {
                    await PushStepAsync(3);
                }
                else
                {
                    FormError = "Please complete the licence of every driver.";
                }
            });
        }

        public DriverModel MainDriver => DriverAt(0);

        public DriverModel Driver1 => DriverAt(1);

        public DriverModel Driver2 => DriverAt(2);

        public DriverModel Driver3 => DriverAt(3);

        public bool HasDriver1 => Driver1 != null;

        public bool HasDriver2 => Driver2 != null;

        public bool HasDriver3 => Driver3 != null;

        public ICommand EditDriverCommand { get; }

        public ICommand SaveCommand { get; }

        private DriverModel DriverAt(int index)
        {
            // ElementAtOrDefault gives null past the end of the list. With two drivers, Driver2
            // and Driver3 are null and their Has flags are false; all slots are null while no
            // check-in is loaded.
            return CheckIn?.Drivers.ElementAtOrDefault(index);
        }
    }
}
