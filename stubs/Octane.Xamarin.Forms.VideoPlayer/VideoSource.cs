// Stand-in for the Octane.Xamarin.Forms.VideoPlayer package (not served on this NuGet feed).
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Octane.Xamarin.Forms.VideoPlayer
{
    public abstract class VideoSource : Element
    {
        /// <summary>
        /// Without an assembly the resource is looked up in the caller's assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VideoSource FromResource(string resource, Assembly assembly = null)
        {
            return new ResourceVideoSource
            {
                Resource = resource,
                Assembly = assembly ?? Assembly.GetCallingAssembly(),
            };
        }
    }

    public class ResourceVideoSource : VideoSource
    {
        public string Resource { get; set; }

        public Assembly Assembly { get; set; }
    }
}
