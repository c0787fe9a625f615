using System.Collections.Generic;
using System.Threading.Tasks;
using VelvaTro.Core.Controls;

namespace VelvaTro.Service
{
    /// <summary>
    /// The address search behind AddressLookup; AddressValidationService (VelvaTro.Frameworks)
    /// implements it, and AutofacBootstrapper registers it with the other VelvaTro.Service types.
    /// </summary>
    public interface IAddressValidationService
    {
        Task<IList<AddressDetails>> SearchAsync(string text);
    }
}
