/*
 * Holds a booking payment's total price and the amount paid.
 */
namespace VelvaTro.BO
{
    public class BookingPaymentInfo
    {
        public decimal TotalPrice { get; set; }

        public decimal AmountPaid { get; set; }
    }
}
