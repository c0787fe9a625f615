/*
 * The first tour page: its image, welcome heading and text, with white paragraph text. As it is
 * not last, the base class gives it the "Skip" text.
 */
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour1ViewModel : TourViewModelBase
    {
        public Tour1ViewModel()
            : base("tour1.png", "Welcome to GO", "Book, check in and pick up your rental car, all from your phone.", Color.White)
        {
        }
    }
}
