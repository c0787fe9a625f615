/*
 * Contract for getting SvgMeta descriptors by name or for the bookings icon.
 */
namespace VelvaTro.Graphics
{
    public interface IGraphicsManager
    {
        SvgMeta GetSvg(string name, string subFolder = "");
        SvgMeta GetBookingIcon();
    }
}
