using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// The completed check-in: where and how to pick up the car; Done shows the Bookings tab.
    /// </summary>
    public class CheckInCompleteViewModel : CheckInStepViewModel
    {
        public CheckInCompleteViewModel()
        {
            SaveCommand = new Command(ShowBookings);
        }

        public string PickupLocation => CheckIn?.PickupLocation;

        public bool HasGrayLine => CheckIn?.HasGrayLine == true;

        public string FollowDescription => CheckIn?.FollowDescription;

        public FormattedString Notes => new FormattedString { Spans = { new Span { Text = CheckIn?.Notes } } };

        public ICommand SaveCommand { get; }
    }
}
