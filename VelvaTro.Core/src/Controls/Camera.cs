using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// The view of CameraViewModel; the platform shows the camera and sends the picture.
    /// </summary>
    public class Camera : ContentPage
    {
        public Camera()
        {
            var cancel = new Button { Text = "Cancel" };
            cancel.SetBinding(Button.CommandProperty, "CancelCommand");

            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = "Camera" },
                    cancel
                }
            };
        }
    }
}
