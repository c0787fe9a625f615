using System.Threading.Tasks;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.BLL
{
    /// <summary>
    /// The contact page's phone numbers and the branches' contacts.
    /// </summary>
    public class ContactManager
    {
        public Task<ContactBO> GetContactAsync()
        {
            return Application.Current.GetContainer().Resolve<IWebService>().GetAsync<ContactBO>("contact");
        }
    }
}
