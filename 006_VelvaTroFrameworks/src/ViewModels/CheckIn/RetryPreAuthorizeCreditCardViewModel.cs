using System.Threading.Tasks;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// After a declined pre-authorisation: try again (declined again: the reason as a form error)
    /// while tries are left, or use another card.
    /// </summary>
    public class RetryPreAuthorizeCreditCardViewModel : CheckInCreditCardViewModel
    {
        public bool IsRetry => CheckIn?.CanRetry != false;

        /// <summary>
        /// Once the tries are used, says why Try Again is gone.
        /// </summary>
        protected override void Show(CheckInBO checkIn)
        {
            base.Show(checkIn);
            FormError = checkIn.CanRetry ? FormError : "No tries are left: please see us at the counter to pre-authorise the bond.";
        }

        protected override Task DeclinedAsync()
        {
            FormError = CheckIn.PreAuthMessage;
            return Task.CompletedTask;
        }
    }
}
