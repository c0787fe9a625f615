using VelvaTro.Core.Converters;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A one-cell Grid that holds its content and, over its top edge, an offline banner shown
    /// while the IAlertBannerSource in BindingContext is not online.
    /// </summary>
    public class AlertBannerOverlayWrapper : Grid
    {
        private readonly Label _banner = new Label
        {
            AutomationId = "OfflineBanner",
            Text = "You are offline",
            BackgroundColor = Color.FromHex("#333333"),
            TextColor = Color.White,
            Padding = new Thickness(20, 10),
            VerticalOptions = LayoutOptions.Start,
            IsVisible = false,
        };

        public AlertBannerOverlayWrapper()
        {
            RowSpacing = 0;
            ColumnSpacing = 0;
            _banner.SetBinding(IsVisibleProperty, new Binding(nameof(IAlertBannerSource.IsOnline), converter: new BoolInverter()) { FallbackValue = false });
            _banner.PropertyChanged += (sender, e) =>
            {
                // Last child when shown, so it is drawn over the content added after it.
                if (e.PropertyName == nameof(IsVisible) && _banner.IsVisible)
                {
                    RaiseChild(_banner);
                }
            };
            Children.Add(_banner);
        }
    }
}
