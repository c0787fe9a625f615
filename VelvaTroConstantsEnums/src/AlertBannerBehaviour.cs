/*
 * Lists two alert banner behaviours, StackTop and Overlay, as enum values.
 */
namespace VelvaTro.Constants.Enums
{
    public enum AlertBannerBehaviour
    {
        StackTop,
        Overlay
    }
}
