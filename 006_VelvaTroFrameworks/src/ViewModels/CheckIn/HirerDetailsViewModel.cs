using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class HirerDetailsViewModel : ViewModelBase
    {
        public HirerModel Hirer { get; } = new HirerModel();
    }
}
