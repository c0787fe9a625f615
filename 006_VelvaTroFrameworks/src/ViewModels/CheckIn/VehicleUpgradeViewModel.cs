using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class VehicleUpgradeViewModel : ViewModelBase
    {
        private UpgradeOffer _upgradeCar;

        public UpgradeOffer UpgradeCar
        {
            get => _upgradeCar;
            set => SetProperty(ref _upgradeCar, value);
        }
    }
}
