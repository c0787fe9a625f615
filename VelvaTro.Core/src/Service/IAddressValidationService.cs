using System.Collections.Generic;
using System.Threading.Tasks;
using VelvaTro.Core.Controls;

namespace VelvaTro.Service
{
    /// <summary>
    /// The address search behind AddressLookup; the app registers the implementation in its container.
    /// </summary>
    public interface IAddressValidationService
    {
        Task<IList<AddressDetails>> SearchAsync(string text);
    }
}
