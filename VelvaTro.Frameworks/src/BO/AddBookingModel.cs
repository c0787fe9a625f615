using System;

namespace VelvaTro.BO
{
    /// <summary>
    /// The form that adds an existing booking: it must match the booking's number, pick-up date
    /// and last name.
    /// </summary>
    public class AddBookingModel : BindableModel
    {
        private string _bookingNumber;
        private DateTime? _pickupDate;
        private string _lastName;

        public string BookingNumber
        {
            get => _bookingNumber;
            set => SetProperty(ref _bookingNumber, value);
        }

        public DateTime? PickupDate
        {
            get => _pickupDate;
            set => SetProperty(ref _pickupDate, value);
        }

        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }
    }
}
