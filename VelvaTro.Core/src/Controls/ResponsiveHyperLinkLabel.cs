/*
 * A plain Label subtype that adds nothing; it behaves as Label.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsiveHyperLinkLabel : Label
    {
    }
}
