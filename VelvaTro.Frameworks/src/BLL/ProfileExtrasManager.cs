using System.Threading.Tasks;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.BLL
{
    /// <summary>
    /// The signed-in user's driver licence and card.
    /// </summary>
    public class ProfileExtrasManager
    {
        private static IWebService Web => Application.Current.GetContainer().Resolve<IWebService>();

        /// <summary>
        /// The web site's page where a card is added for this session.
        /// </summary>
        public string AddCreditCardUrl => $"{ServiceSettings.WebUrl.TrimEnd('/')}/web/add-card?token={Application.Current.Properties[WebService.TokenProperty]}";

        /// <summary>
        /// The stored licence, or null.
        /// </summary>
        public Task<DriverLicenseBO> GetDriverLicenseAsync()
        {
            return Web.GetAsync<DriverLicenseBO>("licence");
        }

        public Task SaveDriverLicenseAsync(DriverLicenseBO licence)
        {
            return Web.PostAsync<DriverLicenseBO>("licence", licence);
        }

        /// <summary>
        /// The stored card, or null.
        /// </summary>
        public Task<CreditCardBO> GetCreditCardAsync()
        {
            return Web.GetAsync<CreditCardBO>("card");
        }
    }
}
