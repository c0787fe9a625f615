/*
 * One country of countries.json; the form indexes follow this list's order.
 */
namespace VelvaTro.BO
{
    public class CountryPhoneCodeBo
    {
        public string CountryName { get; set; }

        public string PhoneCode { get; set; }

        public bool IsEnglishLicence { get; set; }
    }
}
