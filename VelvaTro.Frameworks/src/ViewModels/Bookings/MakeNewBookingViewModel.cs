/*
 * Opens the booking site's new-booking page; its booking-complete callback closes the page.
 */
using VelvaTro.Constants.Enums;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class MakeNewBookingViewModel : BookingWebViewModelBase
    {
        public MakeNewBookingViewModel()
            : base(WebViewCallbackMethod.BookingComplete)
        {
        }

        public override string Url => Manager.NewBookingUrl;
    }
}
