/*
 * Code-behind for a XAML-defined card view built on BookingSummaryCardFrame.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Features;
using VelvaTro.Core.Controls;

namespace VelvaTro.Features.Booking
{
    public partial class BookingSummaryCardView : BookingSummaryCardFrame
    {
        public BookingSummaryCardView()
        {
            // Loads the XAML content; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
