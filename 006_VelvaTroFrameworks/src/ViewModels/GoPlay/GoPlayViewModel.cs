namespace VelvaTro.Frameworks.ViewModels.GoPlay
{
    public class GoPlayViewModel : ViewModelBase
    {
    }
}
