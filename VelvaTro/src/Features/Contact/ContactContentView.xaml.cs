/*
 * Fills a vertical stack with branch contact views whenever a ContactViewModel sends branch data
 * through MessagingCenter. The constructor subscribes, and each message rebuilds the stack from
 * the received array.
 */
using VelvaTro.Core.ContentManagers;
using VelvaTro.Core.Controls;
using VelvaTro.Core.DI;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewModels.Contact;
using VelvaTro.MessageTypes;
using Xamarin.Forms;

namespace VelvaTro.Features.Contact
{
    public partial class ContactContentView : ContentView
    {
        public ContactContentView()
        {
            InitializeComponent();

            MessagingCenter.Subscribe<ContactViewModel, LocationContent[]>(this, MessageKeys.BranchContactsUpdate, delegate (ContactViewModel sender, LocationContent[] branches)
            {
                UpdateBranchContactList(branches);
            });
        }

        private void UpdateBranchContactList(LocationContent[] branches)
        {
            // Clearing first makes each message replace the list instead of appending to it.
            StackBranches.Children.Clear();

            IApplicationContainer container = Xamarin.Forms.Application.Current.GetContainer();			
			
			for (int i = 0; i < branches.Length; i++)
            {				
				var contactItem = container.Resolve<ContactBranchItemView>();
				contactItem.BindingContext = branches[i];
				StackBranches.Children.Add(contactItem);

				// Dividers go only between items, so three branches give three items and two
				// dividers, and an empty array leaves the stack empty.
				if (i < branches.Length - 1)
				{
					StackBranches.Children.Add(new DividerLine());
				}
			}
		}
    }
}
