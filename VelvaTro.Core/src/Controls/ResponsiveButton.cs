/*
 * A plain Button subtype that adds nothing; it behaves as Button.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsiveButton : Button
    {
    }
}
