/*
 * Holds one address as two address lines, a city or town and a postcode, all plain strings.
 */
namespace VelvaTro.Core.Controls
{
    public class AddressDetails
    {
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string CityTown { get; set; }

        public string Postcode { get; set; }
    }
}
