using VelvaTro.Core.Extensions;
using Xamarin.Forms;

namespace VelvaTro.Features.Booking
{
    public partial class BookingSummaryContentView : ContentView
    {
        /// <summary>
        /// Unscaled base height, 400 on iOS and 433 on Android, and 0 on other platforms.
        /// </summary>
        public double CardHeight { get; set; } = Device.OnPlatform<double>(400, 433, 0);

        public BookingSummaryContentView()
        {
            InitializeComponent();

            DoLayout();
        }

        private void DoLayout()
        {
            // CARD SIZE

            // Screen Scale Ratio
            var scale = Application.Current.Scale();

            // Apply Property Screen Scale Ratio
            CardHeight *= scale.Height;

            // Scaling happens once from the constructor, so setting CardHeight afterwards never
            // reaches the carousel, and calling DoLayout again would multiply the height twice.
            carouselView.HeightRequest = CardHeight;
        }

        bool _loaded { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The view is kept for the app's life: a new Bookings page (a new session) starts at the first card.
            carouselView.Position = 0;

            if (BindingContext != null && !_loaded)
            {
                _loaded = true;
            }
        }
    }
}
