/*
 * Defines two enums in one namespace: the web view callback methods and the callback types.
 */
namespace VelvaTro.Constants.Enums
{
    public enum WebViewCallbackMethod
    {
        None,
        BookingComplete,
        OnlineCheckInComplete,
        CreditCardComplete,
        OnlineCheckInCreditCardComplete,
    }

    public enum WebViewCallbackType
    {
        none,
        method
    }
}
