/*
 * Holds a location's contact name, phone number and email as plain settable text.
 */
namespace VelvaTro.Core.ContentManagers
{
    public class LocationContent
    {
        public string ContactName { get; set; }

        public string ContactPhone { get; set; }

        public string ContactEmail { get; set; }
    }
}
