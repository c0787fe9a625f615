namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class PrepaidFuelViewModel : ViewModelBase
    {
    }
}
