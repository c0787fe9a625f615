using System.Threading.Tasks;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    /// <summary>
    /// After a declined pre-authorisation: try again (declined again: the reason as a form error)
    /// while tries are left, or use another card.
    /// </summary>
    public class RetryPreAuthorizeCreditCardViewModel : CheckInCreditCardViewModel
    {
        public bool IsRetry => CheckIn?.CanRetry != false;

        protected override Task DeclinedAsync()
        {
            FormError = CheckIn.PreAuthMessage;
            return Task.CompletedTask;
        }
    }
}
