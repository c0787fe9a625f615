namespace VelvaTro.BO
{
    /// <summary>
    /// The vehicle upgrade offered at check-in: the booked vehicle, the offered one and their
    /// rates.
    /// </summary>
    public class UpgradeOffer
    {
        public VehicleInfo Vehicle { get; set; }

        public VehicleInfo VehicleUpgrade { get; set; }

        public string CurrentRateString { get; set; }

        public string ExtraRateString { get; set; }
    }
}
