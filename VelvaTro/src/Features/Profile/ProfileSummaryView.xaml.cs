/*
 * Hosts the profile summary content inside the tabbed menu wrapper and puts a Yes/No alert, driven
 * by MessagingCenter messages, in front of account deletion.
 */
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.MessageTypes;
using VelvaTro.Shared;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileSummaryView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(ProfileSummaryContentView);

        public ProfileSummaryView ()
		{
			InitializeComponent ();

            // Deletion is two-step: a DeleteAccountConfirm message opens this prompt, and only a
            // Yes answer sends DeleteAccount; answering No sends nothing.
            MessagingCenter.Subscribe<DeleteAccountStatus>(this, MessageKeys.DeleteAccountConfirm, async sender =>
            {
                // DisplayAlert resolves to true for the accept button, Yes, and false for No.
                var confirmed = await DisplayAlert("Confirm?", "Are you sure you want to permanently delete your account?", "Yes", "No");
                if (confirmed)
                {
                    // A new DeleteAccountStatus is sent as the sender; the incoming sender
                    // argument goes unused.
                    MessagingCenter.Send(new DeleteAccountStatus(), MessageKeys.DeleteAccount);
                }
            });
        }
    }
}
