using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.Profile
{
    public class EditPhoneAddressViewModel : ViewModelBase
    {
        public PhoneAddressModel Model { get; } = new PhoneAddressModel();
    }
}
