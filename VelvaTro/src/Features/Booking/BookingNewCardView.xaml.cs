/*
 * Booking summary card frame whose code-behind only loads its XAML markup in the constructor.
 */
using VelvaTro.Core.Controls;
using Xamarin.Forms;

namespace VelvaTro.Features.Booking
{
    public partial class BookingNewCardView : BookingSummaryCardFrame
    {
        public BookingNewCardView()
        {
            InitializeComponent();
        }
    }
}
