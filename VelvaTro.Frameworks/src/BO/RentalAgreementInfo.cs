using System.Collections.Generic;

namespace VelvaTro.BO
{
    /// <summary>
    /// The rental agreement of a check-in: its drivers, its charge lines (the first is the vehicle
    /// rental; ExtraServices are those after it but the insurance) and what is left to pay.
    /// </summary>
    public class RentalAgreementInfo
    {
        public List<DriverModel> Drivers { get; set; }

        public List<CatalogueBO> ProductServices { get; set; }

        public List<CatalogueBO> ExtraServices { get; set; }

        public InsuranceInfo Insurance { get; set; }

        public BookingPaymentInfo BookingPayment { get; set; }

        public string VehicleRental { get; set; }

        public string VehicleCost { get; set; }

        public string ProcessingFeeText { get; set; }

        public decimal ProcessingFee { get; set; }

        /// <summary>
        /// The balance with the processing fee.
        /// </summary>
        public decimal BalanceDue { get; set; }
    }
}
