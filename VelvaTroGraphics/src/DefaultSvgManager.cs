/*
 * Produces SvgMeta descriptors that pair an embedded SVG resource path with the assembly holding
 * it.
 */
using System.Reflection;

namespace VelvaTro.Graphics
{
    public class DefaultSvgManager : IGraphicsManager
    {
        /// <summary>
        /// Resolved once, so every SvgMeta returned here points at this assembly.
        /// </summary>
        private static readonly Assembly GraphicsAssembly = typeof(IGraphicsManager).GetTypeInfo().Assembly;

        public SvgMeta GetSvg(string name, string subFolder = "")
        {
            return new SvgMeta(name, GraphicsAssembly, subFolder);
        }

        public SvgMeta GetBookingIcon()
        {
            return GetSvg("Bookings");
        }
    }
}
