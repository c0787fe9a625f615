using VelvaTro.Core.ContentManagers;

namespace VelvaTro.BO
{
    /// <summary>
    /// The contact page as the server answers it: the master phone and the branches' contacts.
    /// </summary>
    public class ContactBO
    {
        public string MasterPhoneTitle { get; set; }

        public string MasterPhoneNumber { get; set; }

        public LocationContent[] Branches { get; set; }
    }
}
