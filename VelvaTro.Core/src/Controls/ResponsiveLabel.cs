/*
 * A Label with an extra bindable double LineSpacing, default 0; this class only stores the value
 * and applies nothing itself.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsiveLabel : Label
    {
        public static readonly BindableProperty LineSpacingProperty =
            BindableProperty.Create(nameof(LineSpacing), typeof(double), typeof(ResponsiveLabel), 0d);

        public double LineSpacing
        {
            get => (double)GetValue(LineSpacingProperty);
            set => SetValue(LineSpacingProperty, value);
        }
    }
}
