/*
 * Wraps one Image as its content and passes each new ImageSource value to that image's Source.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ZoomImage : ContentView
    {
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(ZoomImage), null, propertyChanged: OnImageSourceChanged);

        /// <summary>
        /// The inner image is created once and kept, so only its Source ever changes.
        /// </summary>
        private readonly Image _image = new Image();

        public ZoomImage()
        {
            Content = _image;
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// Runs on every change, so setting ImageSource to null also clears the shown image.
        /// </summary>
        private static void OnImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ZoomImage)bindable)._image.Source = (ImageSource)newValue;
        }
    }
}
