using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvaTro.Core.Controls;

namespace VelvaTro.Service
{
    /// <summary>
    /// Address search: asks the server for the addresses matching the text.
    /// </summary>
    public class AddressValidationService : IAddressValidationService
    {
        private readonly IWebService _webService;

        public AddressValidationService(IWebService webService)
        {
            _webService = webService;
        }

        public Task<IList<AddressDetails>> SearchAsync(string text)
        {
            return _webService.GetAsync<IList<AddressDetails>>("addresses?q=" + Uri.EscapeDataString(text ?? ""));
        }
    }
}
