// Stand-in for the company's server: the bookings area (the user's bookings, their charges,
// attaching an existing booking, the new-booking and web check-in pages).
using System;
using System.Collections.Generic;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<Booking> Bookings { get; set; } = new List<Booking>();
    }

    public class Booking
    {
        public string Number { get; set; }
        /// <summary>
        /// The user the booking is attached to; null until someone adds it as an existing booking.
        /// </summary>
        public string UserId { get; set; }
        public string LastName { get; set; }
        public string ClassName { get; set; }
        public string VehicleName { get; set; }
        public string CarImage { get; set; }
        public string PickupBranchId { get; set; }
        public string DropoffBranchId { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime DropoffDate { get; set; }
        /// <summary>
        /// ResponseEnums.BookingStatus: 1 Confirmed, 2 PickedUp.
        /// </summary>
        public int Status { get; set; }
        public bool IsTesla { get; set; }
        /// <summary>
        /// Whether the pick-up branch offers the app's own check-in (else the web check-in).
        /// </summary>
        public bool InAppCheckIn { get; set; }
        public bool IsCheckedIn { get; set; }
        public int DriverCount { get; set; }
        public List<ChargeLine> Charges { get; set; } = new List<ChargeLine>();
        public decimal TotalPrice { get; set; }
        public decimal AmountPaid { get; set; }
    }

    public class ChargeLine
    {
        public string Description { get; set; }
        public bool IsPerRental { get; set; }
        public bool IsPerDay { get; set; }
        public int Quantity { get; set; }
        public decimal UnitRate { get; set; }
        public decimal TotalCharge { get; set; }
    }
}
