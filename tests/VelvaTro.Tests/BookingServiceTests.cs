/*
 * Drives the Phone through the booking pages behind a card's menu. Each test signs in through the
 * fixture, moves between cards with Swipe, taps elements by the names the screen lists, and checks
 * lines of Phone.Screen() in the reader's "[kind] text" form. Without a swipe the pick-up page
 * shows Auckland Airport, so sign-in leaves VT1001 in front, and each swipe moves one booking
 * along. Tests that take the phone offline set it back online before they end, so the phone is
 * left online for whatever runs next.
 */
using System;
using VelvaTro.Device;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// The booking services behind a card's menu (Alice's VT1001 from AKL, VT1002 a Tesla
    /// to WLG, VT1003 from WLG, which has no shuttle).
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class BookingServiceTests
    {
        private readonly PhoneFixture _fixture;

        public BookingServiceTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        private Phone Phone => _fixture.Phone;

        [Fact]
        public void PickUpShowsTheBranchsInstructionsAndGetDirectionsOpensMapsWhileOnline()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            Phone.Tap("Pick up");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingPickUpView", screen);
            Assert.Contains("[label] Auckland Airport", screen);
            Assert.Contains("[label] 3. Wait at the shuttle stop outside door 8", screen);
            Assert.Contains("[label] Shuttle pick-up", screen);
            Assert.Contains("[button] Request Shuttle", screen);
            // An airport pick-up offers the shuttle instead of the Contact Us button that the
            // non-airport pick-up in a later test shows.
            Assert.DoesNotContain("Contact Us", screen);

            Phone.Tap("Get Directions");
            // The address is escaped with Uri.EscapeDataString, so the expected link matches the
            // encoded daddr value. "opened: " is the prefix OpenUriAction reports links with.
            Assert.Equal("opened: https://maps.google.com/maps?daddr=" + Uri.EscapeDataString("2 Ron Guthrey Road, Mangere, Auckland 2022"), Phone.LastMessage);

            // Directions need the network, so offline the button is no longer listed.
            Phone.SetOnline(false);
            Assert.DoesNotContain("Get Directions", Phone.Screen());
            Phone.SetOnline(true);
        }

        [Fact]
        public void DropOffShowsTheDropOffBranchAndContactUsSwitchesToTheContactTab()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            // One swipe brings VT1002, the Tesla to Wellington, to the front, so its drop-off
            // branch is Wellington City.
            Phone.Swipe();
            Phone.Tap("Drop off");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingDropOffView", screen);
            Assert.Contains("[label] Wellington City", screen);
            Assert.Contains("[label] 2. Drop the key in the return box after hours", screen);
            Assert.Contains("[label] 45 Lambton Quay, Wellington 6011", screen);
            // The Tesla's drop-off page leaves out the refuel reminder.
            Assert.DoesNotContain("refuel your car", screen);

            Phone.Tap("Contact Us");
            Assert.StartsWith("[page] ContactView", Phone.Screen());
        }

        [Fact]
        public void RequestingTheShuttleShowsTheMinutesTheServerGives()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            Phone.Tap("Shuttle");
            Assert.StartsWith("[page] BookingAirportShuttleView", Phone.Screen());

            // Offline the shuttle cannot be requested in the app, so the page offers the phone
            // number as a button instead.
            Phone.SetOnline(false);
            Assert.Contains("[label] Call to request a shuttle", Phone.Screen());
            Assert.Contains("[button] 0800 835 872", Phone.Screen());
            Assert.DoesNotContain("Request Shuttle", Phone.Screen());
            Phone.SetOnline(true);

            Phone.Tap("Request Shuttle");
            var screen = Phone.Screen();
            Assert.Contains("[label] Shuttle requested", screen);
            Assert.Contains("[label] 10 min", screen);

            // Leaving and reopening the shuttle page still shows the request, so the request
            // outlasts the page.
            Phone.Back();
            Phone.Tap("Shuttle");
            Assert.Contains("[label] Shuttle requested", Phone.Screen());
        }

        [Fact]
        public void WithoutAShuttleTheUnavailablePageLeadsToPickUp()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            // Two swipes reach VT1003 from Wellington City, which has no shuttle.
            Phone.Swipe();
            Phone.Swipe();
            Phone.Tap("Shuttle");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingAirportShuttleUnavailableView", screen);
            Assert.Contains("[label] Wellington City is not an airport branch.", screen);

            Phone.Tap("Pick up");
            screen = Phone.Screen();
            Assert.StartsWith("[page] BookingPickUpView", screen);
            Assert.Contains("[label] 2. Show your booking number at the counter", screen);
            // The non-airport pick-up has no waiting map and no shuttle, and it offers Contact Us.
            Assert.DoesNotContain("Where to wait?", screen);
            Assert.DoesNotContain("Request Shuttle", screen);
            Assert.Contains("[button] Contact Us", screen);
        }

        [Fact]
        public void WhereToWaitShowsTheTerminalMapAndInstruction()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            Phone.Tap("Pick up");
            Phone.Tap("Where to wait?");

            var screen = Phone.Screen();
            Assert.StartsWith("[page] BookingAirportShuttleMapView", screen);
            // The image line names only the file, because the screen reader lists a file image by
            // its file name.
            Assert.Contains("[image] terminal_akl.png", screen);
            Assert.Contains("[label] Wait at the shuttle stop outside door 8 of the international terminal.", screen);
        }

        [Fact]
        public void TeslaCommandsShowTheCarsStateAndALockedCarRefusesToOpen()
        {
            _fixture.SignIn("alice@velvatro.example", "Password1!");
            Phone.Swipe();
            Phone.Tap("Tesla");
            Assert.StartsWith("[page] TeslaControlView", Phone.Screen());

            // Opening the trunk of a locked car fails, and the error shows as a banner line.
            Phone.Tap("Open trunk");
            Assert.Contains("[banner] The car is locked: unlock it first.", Phone.Screen());

            Phone.Tap("Unlock");
            Assert.Contains("[label] Unlocked, trunk closed, frunk closed", Phone.Screen());
            // A successful command clears the banner.
            Assert.DoesNotContain("[banner]", Phone.Screen());

            Phone.Tap("Open trunk");
            Assert.Contains("[label] Unlocked, trunk open, frunk closed", Phone.Screen());
        }
    }
}
