namespace VelvaTro.BO
{
    /// <summary>
    /// The user's stored card, as the server shows it.
    /// </summary>
    public class CreditCardBO
    {
        public string Name { get; set; }

        public string MaskedNumber { get; set; }

        public string Expiry { get; set; }
    }
}
