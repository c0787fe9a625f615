using System.Threading.Tasks;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// After a declined pre-authorisation: try again while tries are left, or use another card.
    /// </summary>
    public class RetryPreAuthorizeCreditCardViewModel : CheckInCreditCardViewModel
    {
        public bool IsRetry => CheckIn?.CanRetry != false;

        /// <summary>
        /// The reason of the last decline as a form error; once the tries are used, why Try Again
        /// is gone.
        /// </summary>
        protected override void Show(CheckInBO checkIn)
        {
            base.Show(checkIn);
            FormError = checkIn.CanRetry ? checkIn.PreAuthMessage : "No tries are left: please see us at the counter to pre-authorise the bond.";
        }

        protected override Task DeclinedAsync()
        {
            return Task.CompletedTask;
        }
    }
}
