/*
 * A plain Entry subtype that adds nothing; it behaves as Entry.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsiveEntry : Entry
    {
    }
}
