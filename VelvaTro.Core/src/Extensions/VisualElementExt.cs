/*
 * Provides size helpers that fall back to the application's screen size before layout has run.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Extensions
{
    public static class VisualElementExt
    {
        /// <summary>
        /// The element's size once it is laid out, else the screen size.
        /// </summary>
        public static Size LayoutSize(this VisualElement element)
        {
            // Width and Height are -1 until the element is laid out, hence the check for values
            // above zero.
            return element.Width > 0 && element.Height > 0 ? new Size(element.Width, element.Height) : Application.Current.ScreenSize();
        }

        public static void FullScreenBackground(this Image image)
        {
            image.FullScreenContent();
        }

        public static void FullScreenContent(this View view)
        {
            // Sets size requests, not the size itself; the screen size is read once, so later
            // screen size changes are not followed.
            var screen = Application.Current.ScreenSize();
            view.WidthRequest = screen.Width;
            view.HeightRequest = screen.Height;
        }
    }
}
