using System.Threading.Tasks;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.BLL
{
    /// <summary>
    /// A booking's online check-in: each save answers the check-in as it now stands.
    /// </summary>
    public class CheckInManager
    {
        private static IWebService Web => Application.Current.GetContainer().Resolve<IWebService>();

        public Task<CheckInBO> GetAsync(string bookingNumber)
        {
            return Web.GetAsync<CheckInBO>("checkin/" + bookingNumber);
        }

        /// <summary>
        /// Saves a part: hirer, drivers, upgrade, fuel, insurance, preauth, keyterms, signatures or
        /// pay.
        /// </summary>
        public Task<CheckInBO> SaveAsync(string bookingNumber, string part, object body)
        {
            return Web.PostAsync<CheckInBO>($"checkin/{bookingNumber}/{part}", body ?? new object());
        }

        /// <summary>
        /// The web site's page where a card is added to the check-in; preAuthorize: the new card's
        /// bond must be pre-authorised anew.
        /// </summary>
        public string AddCreditCardUrl(string bookingNumber, bool preAuthorize)
        {
            return $"{ServiceSettings.WebUrl.TrimEnd('/')}/web/checkin-card?token={Application.Current.Properties[WebService.TokenProperty]}&booking={bookingNumber}&preauth={preAuthorize.ToString().ToLowerInvariant()}";
        }

        public string TermsUrl => ServiceSettings.WebUrl.TrimEnd('/') + "/web/checkin-terms";
    }
}
