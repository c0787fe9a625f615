using System.Windows.Input;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// The last card of the Bookings page: make a booking or add an existing one.
    /// </summary>
    public class BookingNewCardViewModel : ViewModelBase
    {
        public BookingNewCardViewModel()
        {
            NewBookingCommand = new Command(() => Navigator.PushAsync<MakeNewBookingViewModel>());
            AddBookingCommand = new Command(() => Navigator.PushAsync<AddExistingBookingViewModel>());
        }

        public bool IsSummary => false;

        public string BackgroundImageFile => "newbooking_background.png";

        public string Message => "Where to next?";

        public ICommand NewBookingCommand { get; }

        public ICommand AddBookingCommand { get; }
    }
}
