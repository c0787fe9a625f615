/*
 * Lists the user's bookings as cards on the Bookings page, reading them again from the server each
 * time the page shows, and ends the list with a card to make or add a booking.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using VelvaTro.BLL;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    public class BookingSummaryViewModel : ViewModelBase
    {
        private List<IViewModel> _cardList;

        public BookingSummaryViewModel()
        {
            NewBookingCommand = new Command(() => Navigator.PushAsync<MakeNewBookingViewModel>());
        }

        public ICommand NewBookingCommand { get; }

        /// <summary>
        /// One card per booking of the user, then the new-booking card.
        /// </summary>
        public List<IViewModel> CardList
        {
            get => _cardList;
            private set => SetProperty(ref _cardList, value);
        }

        public override async void OnAppearing()
        {
            await RunAsync(async () =>
            {
                var bookings = await TelreRexManager.Instance.BookingManager.GetBookingsAsync();
                // The new-booking card is appended after the bookings, so an empty answer still
                // yields a list holding that one card.
                CardList = bookings.Select(b => (IViewModel)new BookingSummaryCardViewModel(b)).Append(new BookingNewCardViewModel()).ToList();
            });
        }
    }
}
