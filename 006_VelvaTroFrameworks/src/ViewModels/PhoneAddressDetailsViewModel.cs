using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels
{
    public class PhoneAddressDetailsViewModel : ViewModelBase
    {
        public PhoneAddressModel Model { get; } = new PhoneAddressModel();
    }
}
