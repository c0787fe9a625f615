/*
 * Covers the Contact and GO Play tabs and the profile pages, including sign-out, account deletion,
 * profile edits and password changes. Each test signs in through the fixture and opens a tab by
 * index: 1 for GO Play, 2 for Contact, 3 for Profile. The delete test uses a second seeded user,
 * which leaves the main test user available to the other tests. The password-change test restores
 * the seeded password in a finally block, because every other test here signs in with it.
 */
using System.Linq;
using VelvaTro.BLL;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// The Contact and GO Play tabs, and the profile: sign out, delete account, edit
    /// profile and change password (as Fay, u6; Gus, u7, for delete account).
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class ProfileTests
    {
        /// <summary>
        /// The seeded user that every test here signs in, except the delete test.
        /// </summary>
        private const string Fay = "fay@velvatro.example";

        private readonly PhoneFixture _fixture;

        public ProfileTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        private Device.Phone Phone => _fixture.Phone;

        [Fact]
        public void ContactListsTheBranchesAndATapCallsOne()
        {
            // Tab index 2 opens Contact.
            _fixture.SignIn(Fay, "Password6!", 2);

            var screen = Phone.Screen();
            Assert.StartsWith("[page] ContactView", screen);
            Assert.Contains("0800 835 876", screen);
            foreach (var text in new[] { "Auckland Airport", "09 255 0100", "Wellington City", "wlg@velvatro.example", "Christchurch Airport" })
            {
                Assert.Contains(text, screen);
            }

            Phone.Tap("04 499 0200");
            // Tapping a branch number asks the phone to dial it, with the spaces dropped from the
            // tel: address.
            Assert.Equal("opened: tel:044990200", Phone.LastMessage);
        }

        [Fact]
        public void GoPlayShowsTheSitesGoPlayPage()
        {
            _fixture.SignIn(Fay, "Password6!", 1);

            // GO Play is a web view of the server's own page, so the address follows the fixture's
            // port.
            Assert.Contains("[web] " + _fixture.Server.Address + "/web/go-play", Phone.Screen());
        }

        [Fact]
        public void SignOutEndsTheSessionAndShowsSignIn()
        {
            _fixture.SignIn(Fay, "Password6!", 3);

            Phone.Tap("Sign Out");

            Assert.StartsWith("[page] SignInView", Phone.Screen());
            // The session is ended in the business layer as well as on screen.
            Assert.False(TelreRexManager.Instance.UserProfileManager.HasSession);
        }

        [Fact]
        public void DeleteAccountAnsweredNoKeepsItAndYesRemovesIt()
        {
            _fixture.SignIn("gus@velvatro.example", "Password7!", 3);
            // A reset email is requested before the deletion, so its link can be tried once the
            // account is gone.
            Phone.Act(() => TelreRexManager.Instance.UserProfileManager.ForgotPasswordAsync("gus@velvatro.example"));

            Phone.Tap("Delete account");
            Assert.Contains("[alert] Confirm?: Are you sure you want to permanently delete your account?", Phone.Screen());
            // Answering No closes the alert and stays on the profile page.
            Phone.Answer("No");
            Assert.StartsWith("[page] ProfileSummaryView", Phone.Screen());

            Phone.Tap("Delete account");
            Phone.Answer("Yes");
            Assert.StartsWith("[page] SignInView", Phone.Screen());
            Assert.False(TelreRexManager.Instance.UserProfileManager.HasSession);

            _fixture.SignIn("gus@velvatro.example", "Password7!", 3);
            // Signing in to the deleted account fails, and the phone reports the error message.
            Assert.Contains("The email address or password is incorrect.", Phone.LastMessage);

            // The most recent email to this user holds the reset link requested above; after
            // deletion the link is refused.
            Phone.Open(_fixture.Server.Outbox.Last(m => m.To == "gus@velvatro.example").Link);
            Phone.Type("New Password", "Password7!new");
            Phone.Type("Re-type new password", "Password7!new");
            Phone.Tap("Save Password");
            Assert.Contains("[banner] This reset link is not valid or has been used already.", Phone.Screen());
        }

        [Fact]
        public void EditProfileNeedsBothNamesAndSavesThem()
        {
            _fixture.SignIn(Fay, "Password6!", 3);
            Phone.Tap("Edit profile");
            Assert.Contains("Email address: " + Fay, Phone.Screen());
            // The email is shown as text rather than a field, so there is nothing to type into.
            Phone.Type("Email address", "faye@velvatro.example");
            Assert.Equal("no field matches \"Email address\"", Phone.LastMessage);

            // Saving is refused while either name is empty.
            Phone.Type("Last name", "");
            Phone.Tap("Save account");
            Assert.Contains("Please enter your first and last name.", Phone.Screen());

            Phone.Type("First name", "Faye");
            Phone.Type("Last name", "Morgan-Lee");
            Phone.Tap("Save account");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] ProfileSummaryView", screen);
            Assert.Contains("Faye Morgan-Lee", screen);
        }

        [Fact]
        public void ChangePasswordNeedsEightCharactersTwiceAndTheRightOldPassword()
        {
            _fixture.SignIn(Fay, "Password6!", 3);
            Phone.Tap("Edit profile");
            Phone.Tap("Change password");

            // The old password is wrong and the new one is seven characters, yet only the length
            // is reported, so length is checked first.
            Phone.Type("Existing password", "Password6?");
            Phone.Type("New password", "Short1!");
            Phone.Type("Re-type new password", "Short1!");
            Phone.Tap("Save password");
            Assert.Contains("Your password needs at least 8 characters.", Phone.Screen());

            Phone.Type("New password", "NewPassword6!");
            // Once the length passes, the retype still holds the short value, so the mismatch is
            // reported before the old password.
            Phone.Tap("Save password");
            Assert.Contains("The passwords do not match.", Phone.Screen());

            Phone.Type("Re-type new password", "NewPassword6!");
            Phone.Tap("Save password");
            // With length and match passing, the wrong existing password keeps the change-password
            // page open.
            var screen = Phone.Screen();
            Assert.StartsWith("[page] ChangePasswordView", screen);
            Assert.Contains("The existing password is incorrect.", screen);
        }

        [Fact]
        public void ChangedPasswordSignsIn()
        {
            _fixture.SignIn(Fay, "Password6!", 3);
            Phone.Tap("Edit profile");
            Phone.Tap("Change password");
            Phone.Type("Existing password", "Password6!");
            Phone.Type("New password", "NewPassword6!");
            Phone.Type("Re-type new password", "NewPassword6!");
            Phone.Tap("Save password");
            // A successful change returns to the edit profile page.
            Assert.StartsWith("[page] EditProfileView", Phone.Screen());

            try
            {
                // The old password now fails, and the sign-in page stays shown.
                _fixture.SignIn(Fay, "Password6!", 3);
                Assert.StartsWith("[page] SignInView", Phone.Screen());
                _fixture.SignIn(Fay, "NewPassword6!", 3);
                Assert.StartsWith("[page] ProfileSummaryView", Phone.Screen());
            }
            finally
            {
                // The other tests sign Fay in with her seeded password.
                Phone.Act(async () => await TelreRexManager.Instance.UserProfileManager.ChangePasswordAsync("NewPassword6!", "Password6!"));
            }
        }
    }
}
