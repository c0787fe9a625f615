using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// A view model about one booking; the pages it opens are about the same booking.
    /// </summary>
    public abstract class BookingViewModelBase : ViewModelBase
    {
        private BookingBO _booking;

        /// <summary>
        /// Setting it refreshes every binding, since the members read from it.
        /// </summary>
        public BookingBO Booking
        {
            get => _booking;
            set => SetProperty(ref _booking, value, string.Empty);
        }

        protected static BookingManager Manager => TelreRexManager.Instance.BookingManager;

        /// <summary>
        /// Opens the page of TViewModel for this booking.
        /// </summary>
        protected ICommand PushCommand<TViewModel>()
            where TViewModel : BookingViewModelBase
        {
            return new Command(() => Navigator.PushAsync<TViewModel>(vm => vm.Booking = Booking));
        }
    }
}
