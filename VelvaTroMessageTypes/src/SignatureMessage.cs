/*
 * Pairs image bytes with a free-form string Mode; both are settable and start as null.
 */
namespace VelvaTro.MessageTypes
{
    public class SignatureMessage
    {
		public byte[] Image { get; set; }

        public string Mode { get; set; }
    }
}
