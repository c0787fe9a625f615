/*
 * Plain data with no behaviour: every member is a public settable property, and the phone's code
 * and number are kept as two separate strings.
 */
namespace VelvaTro.BO
{
    /// <summary>
    /// The signed-in user's account and profile as the server answers it.
    /// </summary>
    public class UserBO
    {
        public string Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Carried alongside SessionBO.IsVerified, whose Token stays null while the account is
        /// unverified.
        /// </summary>
        public bool IsVerified { get; set; }

        public string Country { get; set; }

        public string StreetNumberName { get; set; }

        public string TownCity { get; set; }

        public string StateProvince { get; set; }

        public string PostCode { get; set; }

        public string PhoneCode { get; set; }

        public string PhoneNumber { get; set; }
    }
}
