/*
 * A Frame whose layout is defined in its compiled XAML, which the constructor builds through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingSummaryCardFrame : Frame
    {
        public BookingSummaryCardFrame()
        {
            InitializeComponent();
        }
    }
}
