/*
 * Declares a stateless class with nothing but an empty public constructor.
 */
namespace VelvaTro.MessageTypes
{
    public class BannerActionMessage
    {
        public BannerActionMessage()
        {
        }
    }
}
