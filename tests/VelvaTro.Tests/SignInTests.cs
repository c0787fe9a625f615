/*
 * Drives the app's start, tour and sign-in pages through the shared phone fixture and checks the
 * text of each resulting screen, whose lines carry tags such as "[page]", "[banner]" and
 * "[toolbar]". Each test sets a main page through Phone.Act, then types, taps, swipes or opens
 * links and reads Phone.Screen. State such as the stored session and the server's outbox lives in
 * the fixture and carries from one test to the next, so a test that depends on it sets it up
 * itself. Two helpers rebuild the splash or the sign-in page before use.
 */
using System.Linq;
using VelvaTro.BLL;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Device;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.Frameworks.ViewModels.SignIn;
using VelvaTro.Frameworks.ViewModels.Tour;
using Xamarin.Forms;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// The start, the tour, sign in, the password reset and the links.
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class SignInTests
    {
        /// <summary>
        /// Shared account whose password below succeeds; the wrong-password test reuses the same
        /// address.
        /// </summary>
        private const string Alice = "alice@velvatro.example";

        private readonly PhoneFixture _fixture;

        public SignInTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        private Phone Phone => _fixture.Phone;

        [Fact]
        public void StartsWithoutASessionOnTheSplashThenTheTour()
        {
            Assert.StartsWith("[page] SplashScreen", _fixture.StartScreen);
            // Signing out first matters because the fixture keeps sessions between tests, and a
            // stored session sends the splash to the bookings tab instead, as the next test shows.
            Phone.Act(() => TelreRexManager.Instance.UserProfileManager.SignOut());

            var screen = ShowSplash();

            Assert.StartsWith("[page] Tour1View", screen);
            Assert.Contains("[toolbar] Skip", screen);
            Assert.Contains("Welcome to GO", screen);
        }

        [Fact]
        public void StartsWithAStoredSessionOnTheBookingsTab()
        {
            _fixture.SignIn(Alice, "Password1!");

            Assert.StartsWith("[page] BookingSummaryView", ShowSplash());
        }

        [Fact]
        public void TheTourEndsOnTheSignUpStartPageWhichLinksToSignIn()
        {
            Phone.Act(() =>
            {
                var container = Application.Current.GetContainer();
                // Builds a four-page carousel from Tour1 plus three resolved tour view models, so
                // three swipes move from page 1 to Tour4.
                Phone.App.SetMainPage<Tour1ViewModel>(PageType.Carousel, container.Resolve<Tour2ViewModel>(), container.Resolve<Tour3ViewModel>(), container.Resolve<Tour4ViewModel>());
            });
            Phone.Swipe();
            Phone.Swipe();
            Phone.Swipe();

            var lastPage = Phone.Screen();
            Assert.StartsWith("[page] Tour4View", lastPage);
            Assert.DoesNotContain("Skip", lastPage);

            Phone.Tap("Get Started");
            Assert.Contains("Create a GO account", Phone.Screen());

            Phone.Tap("Already Registered? Login here");
            Assert.StartsWith("[page] SignInView", Phone.Screen());
        }

        [Fact]
        public void SignInShowsTheBookingsTab()
        {
            SignInOnThePage(Alice, "Password1!");

            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());
        }

        [Fact]
        public void AWrongPasswordShowsABannerOnTheSignInPage()
        {
            SignInOnThePage(Alice, "Wrong-password");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] SignInView", screen);
            Assert.Contains("[banner] The email address or password is incorrect.", screen);
        }

        [Fact]
        public void AnUnverifiedAccountGoesToTheEmailVerificationPage()
        {
            SignInOnThePage("cara@velvatro.example", "Password3!");

            Assert.StartsWith("[page] EmailVerificationView", Phone.Screen());
        }

        [Fact]
        public void TheMailedResetLinkSetsANewPasswordThatSignsIn()
        {
            const string ben = "ben@velvatro.example";
            Phone.Act(() => Phone.App.SetMainPage<SignInViewModel>());
            Phone.Tap("Can't remember your password?");
            Phone.Type("Email Address", ben);
            Phone.Tap("Next");
            Assert.Contains("[banner] We have sent you an email", Phone.Screen());

            // Last picks the newest mail to ben, so older mails to the same address in the shared
            // outbox are passed over.
            Phone.Open(_fixture.Server.Outbox.Last(m => m.To == ben).Link);
            Assert.StartsWith("[page] PasswordResetCView", Phone.Screen());
            Phone.Type("New Password", "Password2!new");
            // A different retype comes first, so the mismatch banner is checked before the
            // matching retype saves.
            Phone.Type("Re-type new password", "Password2!old");
            Phone.Tap("Save Password");
            Assert.Contains("[banner] The passwords do not match.", Phone.Screen());
            Phone.Type("Re-type new password", "Password2!new");
            Phone.Tap("Save Password");
            Assert.Contains("[banner] Your password has been changed.", Phone.Screen());

            SignInOnThePage(ben, "Password2!new");
            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());
        }

        [Fact]
        public void ALinkIsIgnoredWhileTheResetPageIsOnTop()
        {
            Phone.Act(() => Phone.App.SetMainPage<SignInViewModel>());
            // Opens a reset link and types into its page, then opens a verification link while
            // that page is on top; the screen must stay on the reset page with the typed value
            // kept.
            Phone.Open(_fixture.Server.Address + "/app/GET_Reset_Pass_Srp?userId=u2&code=first");
            Phone.Type("New Password", "Password9!");

            Phone.Open(_fixture.Server.Address + "/app/GET_EmailVerification_Pc?userId=u3&code=second");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] PasswordResetCView", screen);
            // The field is masked with one asterisk per character: "Password9!" has 10 characters,
            // hence ten asterisks.
            Assert.Contains("New Password: **********", screen);
        }

        /// <summary>
        /// Shows the splash as the App does at its start, and the page it leads to.
        /// </summary>
        private string ShowSplash()
        {
            // Uses a NavigationPage, and the screen read afterward is the page the splash moved on
            // to, not the splash itself.
            Phone.Act(() => Phone.App.SetMainPage<SplashScreenViewModel>(PageType.NavigationPage));
            return Phone.Screen();
        }

        /// <summary>
        /// Starts from a fresh sign-in page so callers need not know the current screen; it asserts
        /// nothing and leaves the result for the caller to read.
        /// </summary>
        private void SignInOnThePage(string email, string password)
        {
            Phone.Act(() => Phone.App.SetMainPage<SignInViewModel>());
            Phone.Type("Email Address", email);
            Phone.Type("Password", password);
            Phone.Tap("Sign In");
        }
    }
}
