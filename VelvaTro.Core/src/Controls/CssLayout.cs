/*
 * Reads a small CSS-like string into the layout's Padding and Margin each time Css changes. The
 * text is split into declarations at semicolons, and ParseThickness turns each value into a
 * Thickness in CSS order. A declaration that fails to parse is skipped without touching values set
 * before it. A later declaration overwrites an earlier one of the same name.
 */
using System.Globalization;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A StackLayout whose Css text sets its Padding ("padding: 10px 20px", one to four values
    /// as in CSS) and Margin ("margin: ..."); bare values are read as padding.
    /// </summary>
    public class CssLayout : StackLayout
    {
        public static readonly BindableProperty CssProperty =
            BindableProperty.Create(nameof(Css), typeof(string), typeof(CssLayout), null, propertyChanged: OnCssChanged);

        public string Css
        {
            get => (string)GetValue(CssProperty);
            set => SetValue(CssProperty, value);
        }

        private static void OnCssChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = (CssLayout)bindable;
            // A null Css becomes one empty declaration, which fails to parse, so clearing Css
            // leaves Padding and Margin as they were.
            foreach (var declaration in ((string)newValue ?? string.Empty).Split(';'))
            {
                var parts = declaration.Split(':');
                // Without a colon the whole declaration is its value and counts as padding;
                // unknown names still parse but set nothing.
                var name = parts.Length > 1 ? parts[0].Trim().ToLowerInvariant() : "padding";
                // Takes the last colon-separated part, so "a:b:c" is read as name "a" with value
                // "c".
                var thickness = ParseThickness(parts[parts.Length - 1]);
                if (thickness == null)
                {
                    continue;
                }

                if (name == "padding")
                {
                    layout.Padding = thickness.Value;
                }
                else if (name == "margin")
                {
                    layout.Margin = thickness.Value;
                }
            }
        }

        /// <summary>
        /// CSS order: top, right, bottom, left; missing values repeat as in CSS.
        /// </summary>
        private static Thickness? ParseThickness(string text)
        {
            var values = text.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (values.Length == 0 || values.Length > 4)
            {
                return null;
            }

            var numbers = new double[values.Length];
            for (var i = 0; i < values.Length; i++)
            {
                if (!double.TryParse(values[i].Replace("px", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    return null;
                }
            }

            var top = numbers[0];
            var right = numbers.Length > 1 ? numbers[1] : top;
            var bottom = numbers.Length > 2 ? numbers[2] : top;
            // Left falls back to right, as in CSS: "10 20 30" gives top 10, right 20, bottom 30,
            // left 20.
            var left = numbers.Length > 3 ? numbers[3] : right;
            return new Thickness(left, top, right, bottom);
        }
    }
}
