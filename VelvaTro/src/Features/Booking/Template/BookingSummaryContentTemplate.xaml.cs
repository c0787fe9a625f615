/*
 * Sizes the card frame at construction to a base height times the application's scale height.
 */
using VelvaTro.Core.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace VelvaTro.Features.Booking.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingSummaryContentTemplate : StackLayout
    {
        public BookingSummaryContentTemplate()
        {
            // Creates cardFrame, which DoLayout needs.
            InitializeComponent();
            DoLayout();
        }

        private void DoLayout()
        {
            Size scale = Application.Current.Scale();
            // For example, 400 at scale height 1.5 becomes 600.
            CardHeight = CardHeight * scale.Height;
            cardFrame.HeightRequest = CardHeight;

        }

        /// <summary>
        /// 400 on iOS and Android, 0 on Windows Phone; later changes don't resize the frame.
        /// </summary>
        public double CardHeight { get; set; } = Device.OnPlatform<double>(400, 400, 0);
    }
}
