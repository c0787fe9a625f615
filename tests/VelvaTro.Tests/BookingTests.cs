/*
 * Drives the Bookings tab as a seeded user and covers five areas: the swipeable booking cards, a
 * booking's charge details, attaching an existing booking, a new booking made in a web view, and
 * both check-in routes. The constructor signs in again before each test, so each test begins on
 * the first card. Each check reads the phone's screen as text and matches page names, labels and
 * tap targets by prefix or substring. SwipeTo moves through the cards until a given text shows.
 */
using VelvaTro.Device;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// The Bookings tab (Alice's bookings VT1001 to VT1003, VT3001 to attach).
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class BookingTests
    {
        /// <summary>
        /// The collection's shared fixture, so the phone and the in-process server outlive each
        /// test.
        /// </summary>
        private readonly PhoneFixture _fixture;

        public BookingTests(PhoneFixture fixture)
        {
            _fixture = fixture;
            // xUnit creates a new instance for each test, so this sign-in runs before every test.
            // SignIn passes through the sign-in page, so the Bookings tab is rebuilt at its first
            // card.
            _fixture.SignIn("alice@velvatro.example", "Password1!");
        }

        private Phone Phone => _fixture.Phone;

        /// <summary>
        /// Swipes the Bookings page's cards until one shows the text.
        /// </summary>
        private static void SwipeTo(Phone phone, string text)
        {
            // The screen is checked before the first swipe, so a text already shown costs no
            // swipe. The limit of ten swipes ends the loop when the text never appears.
            for (var i = 0; i < 10 && !phone.Screen().Contains(text); i++)
            {
                phone.Swipe();
            }

            // Fails with the last screen when ten swipes never brought the text into view.
            Assert.Contains(text, phone.Screen());
        }

        [Fact]
        public void TheCardsShowTheUsersBookingsThenTheNewBookingCard()
        {
            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingSummaryView", screen);
            Assert.Contains("[tap] ECONOMY", screen);
            Assert.Contains("Auckland Airport\n10 Mar 2027\n9:00am", screen);
            Assert.Contains("Auckland Airport\n15 Mar 2027\n5:00pm", screen);
            // The Tesla tap target belongs to the second card, so it must be absent from the
            // first.
            Assert.DoesNotContain("[tap] Tesla", screen);

            Phone.Swipe();
            screen = Phone.Screen();
            Assert.Contains("[tap] ELECTRIC", screen);
            Assert.Contains("Wellington City\n09 Apr 2027\n12:00pm", screen);
            Assert.Contains("[tap] Tesla", screen);

            Phone.Swipe();
            Assert.Contains("[tap] SUV", Phone.Screen());

            // Skips any further cards to the last one, which offers both adding an existing
            // booking and Get Started.
            SwipeTo(Phone, "[button] Add existing booking");
            Assert.Contains("[button] Get Started", Phone.Screen());
            Phone.Swipe();
            // A swipe past the last card does not wrap around to the first; the phone reports it
            // instead.
            Assert.Equal("already at the last item", Phone.LastMessage);
        }

        [Fact]
        public void DetailsShowTheBookingsChargeLinesAndTotal()
        {
            // Opens the first card's booking. Five days at $59.00 gives $295.00, and one baby seat
            // adds $25.00, for a total of $320.00.
            Phone.Tap("Details");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingDetailsView", screen);
            Assert.Contains("[label] VT1001", screen);
            Assert.Contains("[item] Description of Service | Vehicle rental | Days | 5 | Unit Rate | $59.00 | Subtotal | $295.00", screen);
            Assert.Contains("[item] Description of Service | Baby seat | Qty | 1 | Unit Rate | $25.00 | Subtotal | $25.00", screen);
            Assert.Contains("[label] $320.00", screen);
        }

        [Fact]
        public void AnExistingBookingIsAddedWhenNumberDateAndLastNameMatch()
        {
            SwipeTo(Phone, "Add existing booking");
            Phone.Tap("Add existing booking");
            Phone.Type("Booking number", "VT3001");
            Phone.Date("Pick up date", "01/06/2027");
            // Add Booking stays hidden until the number, the pick-up date and the last name are
            // all filled.
            Assert.DoesNotContain("Add Booking", Phone.Screen());

            Phone.Type("Last name", "Smith");
            Phone.Tap("Add Booking");
            Assert.StartsWith("[page] AddExistingBookingView", Phone.Screen());
            // A last name that does not match keeps the page open with a banner and attaches
            // nothing.
            Assert.Contains("[banner] No booking matches this number, pick-up date and last name.", Phone.Screen());

            Phone.Type("Last name", "Walker");
            Phone.Tap("Add Booking");
            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());
            // Leaving the tab and coming back rebuilds the Bookings page, which must then list the
            // attached booking's card.
            Phone.Tap("Contact");
            Phone.Tap("Bookings");
            SwipeTo(Phone, "Christchurch Airport\n01 Jun 2027\n9:00am");
        }

        [Fact]
        public void ANewBookingMadeOnTheSiteShowsAsACard()
        {
            Phone.Tap("New");
            Assert.StartsWith("[page] MakeNewBookingView", Phone.Screen());
            var page = _fixture.WebAddress();
            // The new-booking page is a web view whose address carries a token.
            Assert.Contains("/web/new-booking?token=", page);

            // Once that page's flow completes, the app is back on Bookings with the new card among
            // the others.
            Phone.Web(page);

            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());
            SwipeTo(Phone, "Auckland Airport\n01 Sep 2027\n9:00am");
        }

        [Fact]
        public void CheckInOpensTheAppsCheckInOrTheWebCheckInWhichMarksTheCardCheckedIn()
        {
            // The first card's booking starts the app's own check-in.
            Phone.Tap("Check in");
            Assert.StartsWith("[page] BeginOnlineCheckInView", Phone.Screen());
            Phone.Back();

            SwipeTo(Phone, "[tap] SUV");
            // The SUV card opens web check-in instead, for its own booking.
            Phone.Tap("Check in");
            Assert.StartsWith("[page] OnlineCheckInView", Phone.Screen());
            var page = _fixture.WebAddress();
            Assert.Contains("booking=VT1003", page);
            // Going to the terms page inside the web view and then back must restore the exact
            // check-in address.
            Phone.Web(_fixture.Server.Address + "/web/checkin-terms");
            Phone.Back();
            Assert.Equal(page, _fixture.WebAddress());

            // Completing web check-in replaces the SUV card's Check in button with Checked in.
            Phone.Web(page);

            SwipeTo(Phone, "[tap] SUV");
            Assert.Contains("[button] Checked in", Phone.Screen());
            Assert.DoesNotContain("[button] Check in", Phone.Screen());
        }
    }
}
