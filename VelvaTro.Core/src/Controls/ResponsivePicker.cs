/*
 * A plain Picker subtype that adds nothing; it behaves as Picker.
 */
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class ResponsivePicker : Picker
    {
    }
}
