using System.Collections.Generic;

namespace VelvaTro.BO
{
    /// <summary>
    /// A booking's online check-in as the server answers it. Step is the step reached: 1 hirer,
    /// 2 licences, 3 upgrade, 4 fuel, 5 insurance, 6 card, 7 agreement, 8 payment, 9 complete.
    /// </summary>
    public class CheckInBO
    {
        public int Step { get; set; }

        public HirerModel Hirer { get; set; }

        public List<DriverModel> Drivers { get; set; }

        public UpgradeOffer Upgrade { get; set; }

        public bool PrepaidFuel { get; set; }

        public string PrepaidPriceString { get; set; }

        public string PrepaidFullCostString { get; set; }

        public string PriceString { get; set; }

        public string FullCostString { get; set; }

        public List<InsuranceInfo> Insurances { get; set; }

        public CreditCardInfo Card { get; set; }

        /// <summary>
        /// The bond to pre-authorise on the card; 0 for none.
        /// </summary>
        public decimal Bond { get; set; }

        public bool PreAuthorised { get; set; }

        public string PreAuthMessage { get; set; }

        public bool CanRetry { get; set; }

        public List<KeyTerm> KeyTerms { get; set; }

        public RentalAgreementInfo Agreement { get; set; }

        public string PickupLocation { get; set; }

        public bool HasGrayLine { get; set; }

        public string FollowDescription { get; set; }

        public string Notes { get; set; }
    }
}
