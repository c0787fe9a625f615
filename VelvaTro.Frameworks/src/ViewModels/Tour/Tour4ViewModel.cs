/*
 * The last tour page. Passing true makes SkipText null and ShowSkipCommand true, unlike every
 * other tour page.
 */
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Tour
{
    public class Tour4ViewModel : TourViewModelBase
    {
        public Tour4ViewModel()
            : base("tour4.png", "Ready to go?", "Create your account or sign in to see your bookings.", Color.White, true)
        {
        }
    }
}
