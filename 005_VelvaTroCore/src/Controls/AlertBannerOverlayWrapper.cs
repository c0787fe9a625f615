using System.ComponentModel;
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

        private IAlertBannerSource _source;

        public AlertBannerOverlayWrapper()
        {
            RowSpacing = 0;
            ColumnSpacing = 0;
            Children.Add(_banner);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (_source is INotifyPropertyChanged oldSource)
            {
                oldSource.PropertyChanged -= OnSourcePropertyChanged;
            }

            _source = BindingContext as IAlertBannerSource;
            if (_source is INotifyPropertyChanged newSource)
            {
                newSource.PropertyChanged += OnSourcePropertyChanged;
            }

            UpdateBanner();
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAlertBannerSource.IsOnline) || string.IsNullOrEmpty(e.PropertyName))
            {
                UpdateBanner();
            }
        }

        private void UpdateBanner()
        {
            _banner.IsVisible = _source != null && !_source.IsOnline;
            if (_banner.IsVisible)
            {
                // Last child, so it is drawn over the content added after it.
                RaiseChild(_banner);
            }
        }
    }
}
