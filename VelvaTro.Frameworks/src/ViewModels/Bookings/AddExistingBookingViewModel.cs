/*
 * Adds a booking made elsewhere to the account, keeping the Save button's enabled state in step
 * with every change to the form or to the view model itself.
 */
using System.ComponentModel;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// Adds a booking made elsewhere to the account by its number, pick-up date and last name.
    /// </summary>
    public class AddExistingBookingViewModel : ViewModelBase
    {
        public AddExistingBookingViewModel()
        {
            // Both the model's changes and the view model's own changes re-evaluate
            // IsEnableButton, which reads the model's fields and DataLoaded.
            Model.PropertyChanged += RefreshButton;
            PropertyChanged += RefreshButton;
            SaveCommand = new Command(async () => await RunAsync(async () =>
            {
                await TelreRexManager.Instance.BookingManager.AddExistingBookingAsync(Model);
                // The page goes back only after the save returns; an exception from the save skips
                // the pop.
                await Navigator.PopAsync();
            }));
        }

        public AddBookingModel Model { get; } = new AddBookingModel();

        public bool IsEnableButton => DataLoaded && !string.IsNullOrWhiteSpace(Model.BookingNumber) && Model.PickupDate != null && !string.IsNullOrWhiteSpace(Model.LastName);

        public ICommand SaveCommand { get; }

        private void RefreshButton(object sender, PropertyChangedEventArgs e)
        {
            // Skipping IsEnableButton's own notice stops the handler on PropertyChanged from
            // raising itself without end.
            if (e.PropertyName != nameof(IsEnableButton))
            {
                OnPropertyChanged(nameof(IsEnableButton));
            }
        }
    }
}
