namespace VelvaTro.BO
{
    /// <summary>
    /// One charge line of a booking: per rental or per day, a quantity at a unit rate.
    /// </summary>
    public class CatalogueBO
    {
        public string Description { get; set; }

        public bool IsPerRental { get; set; }

        public bool IsPerDay { get; set; }

        public int Quantity { get; set; }

        public decimal UnitRate { get; set; }

        public decimal TotalCharge { get; set; }
    }
}
