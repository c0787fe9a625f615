using System.Windows.Input;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 3: the upgrade offered, taken or skipped; both go to step 4.
    /// </summary>
    public class VehicleUpgradeViewModel : CheckInStepViewModel
    {
        public VehicleUpgradeViewModel()
        {
            SaveCommand = SaveCommandFor("upgrade", () => new { Yes = true }, 4);
            SkipCommand = SaveCommandFor("upgrade", () => new { Yes = false }, 4);
        }

        public UpgradeOffer UpgradeCar => CheckIn?.Upgrade;

        public ICommand SaveCommand { get; }

        public ICommand SkipCommand { get; }
    }
}
