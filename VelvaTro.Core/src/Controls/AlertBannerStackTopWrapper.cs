/*
 * Stacks a form-error banner, with no spacing, above whatever children are added after it; the
 * banner's text and visibility both bind to FormError of the BindingContext.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A StackLayout whose first child is a form-error banner, shown while the IAlertBannerSource
    /// in BindingContext has a FormError.
    /// </summary>
    public class AlertBannerStackTopWrapper : StackLayout
    {
        public AlertBannerStackTopWrapper()
        {
            Spacing = 0;
            var banner = new Label
            {
                AutomationId = "FormErrorBanner",
                BackgroundColor = Color.FromHex("#E21266"),
                TextColor = Color.White,
                Padding = new Thickness(20, 10),
                IsVisible = false,
            };
            banner.SetBinding(Label.TextProperty, nameof(IAlertBannerSource.FormError));
            // Visible only for non-empty text; when the path cannot be resolved, for example on a
            // context without FormError, the fallback keeps it hidden.
            banner.SetBinding(IsVisibleProperty, new Binding(nameof(IAlertBannerSource.FormError), converter: new HasText()) { FallbackValue = false });
            Children.Add(banner);
        }

        private sealed class HasText : IValueConverter
        {
            /// <summary>
            /// Any non-string value, including null, counts as no text; ConvertBack throws because
            /// the binding only flows toward the label.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
