/*
 * The third tour page, about finding the car. Unlike the others, its paragraph text is black, and
 * as it is not last it shows "Skip".
 */
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour3ViewModel : TourViewModelBase
    {
        public Tour3ViewModel()
            : base("tour3.png", "Find your car", "Directions to the branch, the airport shuttle and after-hours pick-up in one place.", Color.Black)
        {
        }
    }
}
