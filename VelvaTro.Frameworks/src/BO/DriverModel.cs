namespace VelvaTro.BO
{
    /// <summary>
    /// A driver's licence in a check-in: the country index follows the order of the available
    /// country codes; IsComplete is the server's answer.
    /// </summary>
    public class DriverModel : DriverLicenseBO
    {
        public int SelectedCountryIndex { get; set; }

        public bool IsComplete { get; set; }

        public string ExpiryText => Expiry == null ? null : "Expires " + Expiry.Value.ToString("dd/MM/yyyy");
    }
}
