using VelvaTro.Constants.Enums;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// The booking site's check-in for a booking whose branch has no check-in in the app.
    /// </summary>
    public class OnlineCheckInViewModel : BookingWebViewModelBase
    {
        public OnlineCheckInViewModel()
            : base(WebViewCallbackMethod.OnlineCheckInComplete)
        {
        }

        public override string Url => Manager.CheckInUrl(Booking.Number);
    }
}
