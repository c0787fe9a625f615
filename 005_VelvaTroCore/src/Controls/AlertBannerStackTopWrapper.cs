using System.ComponentModel;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A StackLayout whose first child is a form-error banner, shown while the IAlertBannerSource
    /// in BindingContext has a FormError.
    /// </summary>
    public class AlertBannerStackTopWrapper : StackLayout
    {
        private readonly Label _banner = new Label
        {
            AutomationId = "FormErrorBanner",
            BackgroundColor = Color.FromHex("#E21266"),
            TextColor = Color.White,
            Padding = new Thickness(20, 10),
            IsVisible = false,
        };

        private IAlertBannerSource _source;

        public AlertBannerStackTopWrapper()
        {
            Spacing = 0;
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
            if (e.PropertyName == nameof(IAlertBannerSource.FormError) || string.IsNullOrEmpty(e.PropertyName))
            {
                UpdateBanner();
            }
        }

        private void UpdateBanner()
        {
            _banner.Text = _source?.FormError;
            _banner.IsVisible = !string.IsNullOrEmpty(_banner.Text);
        }
    }
}
