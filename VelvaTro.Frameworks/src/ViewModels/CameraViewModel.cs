using System.Windows.Input;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The camera page: the platform sends the picture; Cancel stops the camera as the platform would.
    /// </summary>
    public class CameraViewModel : ViewModelBase
    {
        public ICommand CancelCommand { get; } = new Command(() => MessagingCenter.Send(new CameraCaptureStatus(), MessageKeys.CameraCapture, new CameraCaptureMessage { IsStopped = true }));
    }
}
