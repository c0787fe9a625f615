/*
 * On each appearance, fetches the contact details and shows the master phone title and number. It
 * also broadcasts the branch list under BranchContactsUpdate.
 */
using VelvaTro.BLL;
using VelvaTro.Core.ContentManagers;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Contact
{
    public class ContactViewModel : ViewModelBase
    {
        private string _masterPhoneTitle;
        private string _masterPhoneNumber;

        public string MasterPhoneTitle
        {
            get => _masterPhoneTitle;
            private set => SetProperty(ref _masterPhoneTitle, value);
        }

        public string MasterPhoneNumber
        {
            get => _masterPhoneNumber;
            private set => SetProperty(ref _masterPhoneNumber, value);
        }

        public override async void OnAppearing()
        {
            await RunAsync(async () =>
            {
                var contact = await TelreRexManager.Instance.ContactManager.GetContactAsync();
                MasterPhoneTitle = contact.MasterPhoneTitle;
                MasterPhoneNumber = contact.MasterPhoneNumber;
                // The branches are not kept in this view model, so only a subscriber to this
                // message receives them.
                MessagingCenter.Send<ContactViewModel, LocationContent[]>(this, MessageKeys.BranchContactsUpdate, contact.Branches);
            });
        }
    }
}
