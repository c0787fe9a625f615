using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BLL;
using VelvaTro.BO;
using VelvaTro.Core.Constants;
using VelvaTro.Frameworks.ViewModels.Bookings;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// The base of the check-in pages: the booking, its check-in as the server last answered it
    /// (loaded each time the page shows; every binding is refreshed then) and the moves between
    /// the steps.
    /// </summary>
    public abstract class CheckInStepViewModel : ViewModelBase
    {
        public string BookingNumber { get; set; }

        public CheckInBO CheckIn { get; private set; }

        public RentalAgreementInfo RentalAgreement => CheckIn?.Agreement;

        protected static CheckInManager Manager => TelreRexManager.Instance.CheckInManager;

        protected static List<CountryPhoneCodeBo> Countries => TelreRexManager.Instance.UserProfileManager.GetAvailableCountryCodes();

        public override void OnAppearing()
        {
            _ = RunAsync(LoadAsync);
        }

        protected async Task LoadAsync()
        {
            Show(await Manager.GetAsync(BookingNumber));
        }

        protected virtual void Show(CheckInBO checkIn)
        {
            CheckIn = checkIn;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Saves a part of the check-in (see CheckInManager.SaveAsync); a refusal throws with the
        /// server's message.
        /// </summary>
        protected async Task SaveAsync(string part, object body = null)
        {
            Show(await Manager.SaveAsync(BookingNumber, part, body));
        }

        /// <summary>
        /// A command that runs work as one request (see RunAsync).
        /// </summary>
        protected ICommand RunCommand(Func<Task> work)
        {
            return new Command(async () => await RunAsync(work));
        }

        /// <summary>
        /// A command that saves a part, then shows the page of a step.
        /// </summary>
        protected ICommand SaveCommandFor(string part, Func<object> body, int step)
        {
            return RunCommand(async () =>
            {
                await SaveAsync(part, body());
                await PushStepAsync(step);
            });
        }

        /// <summary>
        /// "Save &amp; finish later": saves a part, then leaves for the Bookings tab.
        /// </summary>
        protected ICommand SaveLaterCommandFor(string part, Func<object> body)
        {
            return RunCommand(async () =>
            {
                await SaveAsync(part, body());
                ShowBookings();
            });
        }

        protected Task PushAsync<TViewModel>(Action<TViewModel> setup = null)
            where TViewModel : CheckInStepViewModel
        {
            return Navigator.PushAsync<TViewModel>(vm =>
            {
                vm.BookingNumber = BookingNumber;
                setup?.Invoke(vm);
            });
        }

        /// <summary>
        /// Shows the page of a step (see CheckInBO.Step); step 2 is the list for several drivers.
        /// </summary>
        protected Task PushStepAsync(int step)
        {
            switch (step)
            {
                case 1: return PushAsync<HirerDetailsViewModel>();
                case 2: return CheckIn.Drivers.Count > 1 ? PushAsync<ListDriverLicenseViewModel>() : PushAsync<DriverLicenseViewModel>();
                case 3: return PushAsync<VehicleUpgradeViewModel>();
                case 4: return PushAsync<PrepaidFuelViewModel>();
                case 5: return PushAsync<InsuranceViewModel>();
                case 6: return PushAsync<CheckInCreditCardViewModel>();
                case 7: return PushAsync<RentalAgreementViewModel>();
                case 8: return PushAsync<PaymentViewModel>();
                default: return PushAsync<CheckInCompleteViewModel>();
            }
        }

        /// <summary>
        /// The Bookings tab page as the new root.
        /// </summary>
        protected void ShowBookings()
        {
            Navigator.SetMainPage<BookingSummaryViewModel>(this, PageType.Tabbed);
        }

        protected static int CountryIndex(Predicate<CountryPhoneCodeBo> match)
        {
            return Math.Max(0, Countries.FindIndex(match));
        }

        protected static ImageSource ImageOf(byte[] image)
        {
            return image == null ? null : ImageSource.FromStream(() => new MemoryStream(image));
        }

        protected static string Money(decimal amount)
        {
            return "$" + amount.ToString("N2", CultureInfo.InvariantCulture);
        }
    }
}
