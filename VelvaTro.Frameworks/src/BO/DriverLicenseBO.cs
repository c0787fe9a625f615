using System;

namespace VelvaTro.BO
{
    /// <summary>
    /// The user's driver licence as the server keeps it, with the photos of both sides.
    /// </summary>
    public class DriverLicenseBO
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public DateTime? Dob { get; set; }

        public DateTime? Expiry { get; set; }

        public string Country { get; set; }

        public byte[] Front { get; set; }

        public byte[] Back { get; set; }
    }
}
