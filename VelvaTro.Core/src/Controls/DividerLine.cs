using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    public class DividerLine : BoxView
    {
        public DividerLine()
        {
            // A BoxView is 40 high unless told otherwise.
            HeightRequest = 1;
        }
    }
}
