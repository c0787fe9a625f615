/*
 * A plain Image subtype that adds nothing; it behaves as Image.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsiveImage : Image
    {
    }
}
