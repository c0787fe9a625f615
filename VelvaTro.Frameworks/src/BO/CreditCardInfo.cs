namespace VelvaTro.BO
{
    /// <summary>
    /// The card on file for a check-in, as shown.
    /// </summary>
    public class CreditCardInfo
    {
        public string MaskedNumber { get; set; }

        public string Name { get; set; }

        public string ExpiryDateString { get; set; }
    }
}
