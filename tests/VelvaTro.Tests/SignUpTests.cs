/*
 * Walks the sign-up pages, email verification, the address, licence and card extras, and the
 * profile's edit pages, checking both the screen text and what the business layer returns
 * afterward. Most accounts come from the SignUp helper, which creates them straight through the
 * business layer; a test then opens the mailed link to verify and reach later pages, and some push
 * a page through the navigator to start midway. Each test uses its own address so the shared
 * server outbox yields that test's mail. The profile edit tests start from a signed-in account
 * that already holds an address.
 */
using System.IO;
using System.Linq;
using VelvaTro.BLL;
using VelvaTro.Core.Extensions;
using VelvaTro.Device;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.Frameworks.ViewModels.Profile;
using VelvaTro.Frameworks.ViewModels.Signup;
using VelvaTro.Frameworks.ViewModels.SignupExtra;
using VelvaTro.Frameworks.ViewServices;
using Xamarin.Forms;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// Sign up, email verification and the sign-up extras; the profile's edit pages that
    /// share their forms.
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class SignUpTests
    {
        private readonly PhoneFixture _fixture;

        public SignUpTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        private Phone Phone => _fixture.Phone;

        /// <summary>
        /// Resolved from the application's container on every use.
        /// </summary>
        private static IViewModelNavigator Navigator => Application.Current.GetContainer().Resolve<IViewModelNavigator>();

        [Fact]
        public void SignUpMailsTheLinkAndShowsTheVerificationPage()
        {
            Phone.Act(() => Phone.App.SetMainPage<FirstLastNameViewModel>());
            Phone.Type("First name", "Nia");
            Phone.Tap("Next");
            // Only the first name is typed, so Next is refused with a banner; the last name is
            // added before trying again.
            Assert.Contains("[banner] Please enter your first and last name.", Phone.Screen());

            Phone.Type("Last name", "Tane");
            Phone.Tap("Next");
            Phone.Type("Email address", "new1@velvatro.example");
            Phone.Type("Create a password", "Password9!");
            // The retype ends in "?" instead of "!", so the first Create Account must fail with
            // the mismatch banner.
            Phone.Type("Re-type password", "Password9?");
            Phone.Tap("Create Account");
            Assert.Contains("[banner] The passwords do not match.", Phone.Screen());

            Phone.Type("Re-type password", "Password9!");
            Phone.Tap("Create Account");

            Assert.StartsWith("[page] EmailVerificationView", Phone.Screen());
            // Checks only the path and the start of the query of the mailed link, since the userId
            // value isn't known here.
            Assert.Contains("/app/GET_EmailVerification_Pc?userId=", _fixture.Server.Outbox.Last(m => m.To == "new1@velvatro.example").Link);
        }

        [Fact]
        public void TheVerificationLinkShowsDoneAndAWrongCodeIsRefused()
        {
            var link = SignUp("new2@velvatro.example");

            // Appending "x" alters the end of the link, which is refused while the page stays on
            // email verification.
            Phone.Open(link + "x");
            var refused = Phone.Screen();
            Assert.StartsWith("[page] EmailVerificationView", refused);
            Assert.Contains("[banner] This verification link is not valid", refused);

            Phone.Open(link);
            Assert.StartsWith("[page] DoneView", Phone.Screen());
            // After the valid link, the business layer's current user is the new account.
            Assert.Equal("new2@velvatro.example", TelreRexManager.Instance.UserProfileManager.CurrentUser.Email);
        }

        [Fact]
        public void PhoneAndAddressFoundByTheLookupAreSaved()
        {
            Phone.Open(SignUp("new3@velvatro.example"));
            Phone.Tap("Get Started");
            Phone.Tap("Find Address");
            Phone.Type("Start typing an address", "Lambton");
            Phone.Tap("45 Lambton Quay");
            // Only "Lambton" was typed, so the town shown here comes from the chosen lookup
            // suggestion.
            Assert.Contains("Town / suburb / city: Wellington", Phone.Screen());
            Phone.Tap("Save address & phone");
            // Without a mobile phone the save is refused with the banner.
            Assert.Contains("[banner] Please fill in your street, town, post code and mobile phone.", Phone.Screen());

            Phone.Type("Mobile phone", "212345678");
            Phone.Tap("Save address & phone");

            Assert.StartsWith("[page] DriverLicenseDetailsView", Phone.Screen());
            var user = TelreRexManager.Instance.UserProfileManager.CurrentUser;
            // Post code and country were never typed, so their values come from the lookup; the
            // phone is stored as typed, without a country code.
            Assert.Equal(("45 Lambton Quay", "6011", "New Zealand", "212345678"), (user.StreetNumberName, user.PostCode, user.Country, user.PhoneNumber));
        }

        [Fact]
        public void ALicenceWithBothPhotosIsSaved()
        {
            Phone.Open(SignUp("new4@velvatro.example"));
            // Pushes the licence page directly, skipping the address step.
            Phone.Act(() => Navigator.PushAsync<DriverLicenseDetailsViewModel>());
            Phone.Type("Name on licence", "Nia Tane");
            Phone.Type("Driver licence number", "DL123456");
            Phone.Date("Date of birth", "01/02/1990");
            Phone.Date("Licence expiry date", "01/02/2020");
            Phone.Tap("Save driver licence");
            // An expiry already past gets the expired banner; a later expiry is then entered.
            Assert.Contains("[banner] Your driver licence has expired.", Phone.Screen());

            Phone.Date("Licence expiry date", "01/02/2035");
            var photo = Path.Combine(_fixture.DataFolder, "licence.jpg");
            // The photo file holds three bytes, so both saved sides are checked for a length of 3
            // below.
            File.WriteAllBytes(photo, new byte[] { 1, 2, 3 });
            Phone.Tap("Capture front");
            Assert.StartsWith("[page] Camera", Phone.Screen());
            // Cancelling the camera returns to the licence page with no image attached.
            Phone.Tap("Cancel");
            Assert.StartsWith("[page] DriverLicenseDetailsView", Phone.Screen());
            Assert.DoesNotContain("[image] (StreamImageSource)", Phone.Screen());
            Phone.Tap("Capture front");
            Phone.Photo(photo);
            Phone.Tap("Capture back");
            Phone.Photo(photo);
            // Counts screen lines showing a stream image: one for the front and one for the back,
            // 2 in all.
            Assert.Equal(2, Phone.Screen().Split('\n').Count(l => l.Contains("[image] (StreamImageSource)")));
            Phone.Tap("Save driver licence");

            Assert.StartsWith("[page] CreditCardDetailsView", Phone.Screen());
            BO.DriverLicenseBO licence = null;
            // The lambda sets licence, which the assertion below then reads.
            Phone.Act(async () => licence = await TelreRexManager.Instance.ProfileExtrasManager.GetDriverLicenseAsync());
            Assert.Equal(("DL123456", 3, 3), (licence.Number, licence.Front.Length, licence.Back.Length));
        }

        [Fact]
        public void TheCardPagesCallbackShowsCongrats()
        {
            Phone.Open(SignUp("new5@velvatro.example"));
            Phone.Act(() => Navigator.PushAsync<CreditCardDetailsViewModel>());
            // Feeds the card page a web address with number and expiry appended; the stored card
            // keeps only the last four digits, so 5555444433331111 becomes "**** 1111".
            Phone.Web(_fixture.WebAddress() + "&number=5555444433331111&expiry=08/29");

            Assert.StartsWith("[page] CongratsView", Phone.Screen());
            BO.CreditCardBO card = null;
            Phone.Act(async () => card = await TelreRexManager.Instance.ProfileExtrasManager.GetCreditCardAsync());
            Assert.Equal(("**** 1111", "08/29"), (card.MaskedNumber, card.Expiry));
        }

        [Fact]
        public void CongratsShowsTheBookingsTab()
        {
            Phone.Open(SignUp("new6@velvatro.example"));
            // Sets the congrats page directly instead of going through the card step.
            Phone.Act(() => Phone.App.SetMainPage<CongratsViewModel>());

            Phone.Tap("See my bookings");

            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());
        }

        [Fact]
        public void TheEditPhoneAndAddressPageStartsFromTheProfileAndSavesToIt()
        {
            // dave's account already holds an address and phone, which the edit page loads.
            _fixture.SignIn("dave@velvatro.example", "Password4!", 3);
            Phone.Act(() => Navigator.PushAsync<EditPhoneAddressViewModel>());
            var screen = Phone.Screen();
            Assert.StartsWith("[page] EditPhoneAddressView", screen);
            Assert.Contains("Street number & name: 45 Lambton Quay", screen);
            // The phone field shows the country code 64 with its country name.
            Assert.Contains("Mobile phone: 64 (New Zealand)", screen);

            Phone.Type("Street number & name", "47 Lambton Quay");
            Phone.Tap("Save address & phone");

            Assert.StartsWith("[page] ProfileSummaryView", Phone.Screen());
            // The summary label joins the country code, the number, the edited street and the
            // town.
            Assert.Contains("[label] +64 221234567, 47 Lambton Quay, Wellington", Phone.Screen());
        }

        [Fact]
        public void TheEditLicencePageSavesAndTheProfileShowsIt()
        {
            _fixture.SignIn("dave@velvatro.example", "Password4!", 3);
            // The tap is made on the screen the sign-in leaves; the edited licence number then
            // shows on the profile summary.
            Phone.Tap("Driver licence");
            Phone.Type("Name on licence", "Dave Olsen");
            Phone.Type("Driver licence number", "DL777");
            Phone.Date("Date of birth", "01/01/1980");
            Phone.Date("Licence expiry date", "01/01/2030");

            Phone.Tap("Save driver licence");

            Assert.StartsWith("[page] ProfileSummaryView", Phone.Screen());
            Assert.Contains("[label] DL777", Phone.Screen());
        }

        [Fact]
        public void TheEditCardPageSavesAndTheProfileShowsIt()
        {
            _fixture.SignIn("dave@velvatro.example", "Password4!", 3);
            Phone.Tap("Payment card");

            // 4000056655665556 with expiry 03/31 shows on the summary as "**** 5556 (03/31)".
            Phone.Web(_fixture.WebAddress() + "&number=4000056655665556&expiry=03/31");

            Assert.StartsWith("[page] ProfileSummaryView", Phone.Screen());
            Assert.Contains("**** 5556 (03/31)", Phone.Screen());
        }

        /// <summary>
        /// Creates an unverified account through the business layer; returns its mailed link.
        /// </summary>
        private string SignUp(string email)
        {
            // Goes straight through the business layer instead of the pages, with a fixed name and
            // password; Last then returns the newest mail to that address.
            Phone.Act(() => TelreRexManager.Instance.UserProfileManager.SignUpAsync("Nia", "Tane", email, "Password9!"));
            return _fixture.Server.Outbox.Last(m => m.To == email).Link;
        }
    }
}
