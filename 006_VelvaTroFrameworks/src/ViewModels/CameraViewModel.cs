namespace VelvaTro.Frameworks.ViewModels
{
    public class CameraViewModel : ViewModelBase
    {
    }
}
