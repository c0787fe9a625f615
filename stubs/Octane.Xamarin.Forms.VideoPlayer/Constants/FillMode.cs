// Stand-in for the Octane.Xamarin.Forms.VideoPlayer package (not served on this NuGet feed).
namespace Octane.Xamarin.Forms.VideoPlayer.Constants
{
    public enum FillMode
    {
        Resize,
        ResizeAspect,
        ResizeAspectFill,
    }
}
