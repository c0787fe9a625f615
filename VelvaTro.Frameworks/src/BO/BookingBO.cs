using System;
using System.Collections.Generic;
using VelvaTro.Constants.Enums;

namespace VelvaTro.BO
{
    /// <summary>
    /// A booking of the signed-in user as the server answers it, with its branches and charges.
    /// </summary>
    public class BookingBO
    {
        public string Number { get; set; }

        public string ClassName { get; set; }

        public string CarImage { get; set; }

        public DateTime PickupDate { get; set; }

        public DateTime DropoffDate { get; set; }

        public ResponseEnums.BookingStatus Status { get; set; }

        public bool IsTesla { get; set; }

        /// <summary>
        /// Whether the pick-up branch offers the app's own check-in (else the web check-in).
        /// </summary>
        public bool InAppCheckIn { get; set; }

        public bool IsCheckedIn { get; set; }

        public List<CatalogueBO> Charges { get; set; }

        public decimal TotalPrice { get; set; }

        public BranchBO PickupBranch { get; set; }

        public BranchBO DropoffBranch { get; set; }

        public BookingPoint Pickup => new BookingPoint(PickupBranch.HeaderName, PickupDate);

        public BookingPoint Dropoff => new BookingPoint(DropoffBranch.HeaderName, DropoffDate);
    }

    /// <summary>
    /// Where and when a booking starts or ends, as the cards show it.
    /// </summary>
    public class BookingPoint
    {
        public BookingPoint(string location, DateTime date)
        {
            Location = location;
            Date = date.ToCardDate();
            Time = date.ToCardTime();
        }

        public string Location { get; }

        public string Date { get; }

        public string Time { get; }
    }
}
