using System.Threading.Tasks;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// Step 6: the card on file and the pre-authorisation of the bond (approved: step 7;
    /// declined: the retry page). The card is read again each time the page shows, so a card
    /// added meanwhile shows.
    /// </summary>
    public class CheckInCreditCardViewModel : CheckInStepViewModel
    {
        public CheckInCreditCardViewModel()
        {
            AddCreditCardCommand = new Command<string>(async preAuthorize => await PushAsync<CheckInAddCreditCardViewModel>(vm => vm.PreAuthorize = preAuthorize != "false"));
            SaveCommand = RunCommand(async () =>
            {
                await SaveAsync("preauth");
                await (CheckIn.PreAuthorised ? PushStepAsync(7) : DeclinedAsync());
            });
        }

        public string SubTitle => "Credit card pre-authorisation";

        public string Description => CheckIn == null ? null : IsAuthorizedRequired
            ? $"To skip the queue at pick-up, we pre-authorise the bond of {Money(CheckIn.Bond)} on your card now. It is released when the car is returned."
            : "Your cover needs no bond. This card pays the balance of your booking.";

        public CreditCardInfo CreditCard => CheckIn?.Card;

        public bool IsAuthorizedRequired => CheckIn?.Bond > 0;

        public ICommand AddCreditCardCommand { get; }

        public ICommand SaveCommand { get; }

        protected virtual Task DeclinedAsync()
        {
            return PushAsync<RetryPreAuthorizeCreditCardViewModel>();
        }
    }
}
