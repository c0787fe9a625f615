/*
 * Shows a booking's number, car, pick-up, drop-off, charge lines and total, and fetches the
 * booking again from the server each time the page shows.
 */
using System.Collections.Generic;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// A booking with its charge lines, as the server has it now.
    /// </summary>
    public class BookingDetailsViewModel : BookingViewModelBase
    {
        public string BookingNumber => Booking.Number;

        public string CarImage => Booking.CarImage;

        public string ClassName => Booking.ClassName;

        public BookingPoint Pickup => Booking.Pickup;

        public BookingPoint Dropoff => Booking.Dropoff;

        public List<CatalogueBO> Charges => Booking.Charges;

        public decimal Total => Booking.TotalPrice;

        public override async void OnAppearing()
        {
            // Assigning Booking refreshes every binding, so all members show the fetched booking.
            await RunAsync(async () => Booking = await Manager.GetBookingAsync(Booking.Number));
        }
    }
}
