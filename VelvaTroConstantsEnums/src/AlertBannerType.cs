/*
 * Lists two alert banner kinds, Offline and FormError, as enum values.
 */
namespace VelvaTro.Constants.Enums
{
    public enum AlertBannerType
    {
        Offline,
        FormError
    }
}
