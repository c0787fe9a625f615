/*
 * The second tour page, about online check-in, with white paragraph text. As it is not last, the
 * base class gives it the "Skip" text.
 */
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour2ViewModel : TourViewModelBase
    {
        public Tour2ViewModel()
            : base("tour2.png", "Check in online", "Add your licence, choose your extras and sign the rental agreement before you arrive.", Color.White)
        {
        }
    }
}
