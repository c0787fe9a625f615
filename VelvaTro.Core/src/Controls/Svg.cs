using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// Shows the SVG that SvgSource names (a VelvaTro.Graphics name); the platform draws it.
    /// </summary>
    public class Svg : View
    {
        public static readonly BindableProperty SvgSourceProperty =
            BindableProperty.Create(nameof(SvgSource), typeof(string), typeof(Svg), null);

        public string SvgSource
        {
            get => (string)GetValue(SvgSourceProperty);
            set => SetValue(SvgSourceProperty, value);
        }
    }
}
