/*
 * Walks a seeded user through online check-in of a one-driver booking and a three-driver booking.
 * The steps are hirer details, licences, upgrade, fuel, insurance, card pre-authorisation, key
 * terms, signatures and payment. Each test signs in, swipes to the booking's card and taps Begin,
 * and the app resumes where the earlier tests stopped, so the steps depend on each other.
 * ByNameOrderer therefore runs the tests by name, and the StepNN prefixes set that order.
 * FillLicence and AddCard fill the licence and card pages the same way wherever a step needs them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelvaTro.Device;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace VelvaTro.Tests
{
    /// <summary>
    /// Erin checks in her bookings VT5001 (one driver) and VT5002 (three drivers)
    /// online. Like her, each test starts from the booking's card and Begin, which resumes at the
    /// step the tests before reached: the tests run in the order of their names.
    /// </summary>
    [Collection(PhoneCollection.Name)]
    [TestCaseOrderer("VelvaTro.Tests.ByNameOrderer", "VelvaTro.Tests")]
    public sealed class CheckInTests
    {
        private readonly PhoneFixture _fixture;

        public CheckInTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        private Phone Phone => _fixture.Phone;

        [Fact]
        public void Step01BeginShowsTheHirerDetailsAndRefusesAMissingField()
        {
            // Swipe count 0 selects the one-driver booking; Begin returns the first page's screen
            // text.
            var hirer = Begin(0);
            Assert.StartsWith("[page] CheckInHirerDetailsView", hirer);
            Assert.Contains("[entry] First name *: Erin", hirer);

            // Emptying a field marked * blocks saving with a banner until the field is filled
            // again.
            Phone.Type("First name", "");
            Phone.Tap("Save & Continue");
            Assert.Contains("[banner] Please fill in every field marked *.", Phone.Screen());

            Phone.Type("First name", "Erin");
            Phone.Tap("Save & Continue");
            Assert.StartsWith("[page] CheckInDriverLicenseView", Phone.Screen());
        }

        [Fact]
        public void Step02OneDriversLicenceWithPhotosGoesToTheUpgrade()
        {
            // The one-driver booking resumes on the licence page that step 1 reached, showing only
            // the main driver.
            Assert.Contains("[label] Main driver", Begin(0));

            // Passing null keeps the name the page already shows; without both photos the licence
            // is refused even when every other field is filled.
            FillLicence(null, false);
            Phone.Tap("Save & Continue");
            Assert.Contains("[banner] Please capture the front and the back of the licence.", Phone.Screen());

            FillLicence(null, true);
            Phone.Tap("Save & Continue");
            Assert.StartsWith("[page] CheckInVehicleUpgradeView", Phone.Screen());
        }

        [Fact]
        public void Step03SeveralDriversGoThroughTheList()
        {
            // Swipe count 1 selects the three-driver booking; saving its hirer page unchanged
            // leads to the driver list rather than a single licence page.
            Begin(1);
            Phone.Tap("Save & Continue");
            var list = Phone.Screen();
            Assert.StartsWith("[page] CheckInListDriverLicenseView", list);
            Assert.Contains("[label] Additional driver 2", list);
            // Three drivers means the main driver plus additional drivers 1 and 2, so no driver 3
            // appears.
            Assert.DoesNotContain("Additional driver 3", list);

            // No licence is filled yet, so the list cannot be saved.
            Phone.Tap("Save & Continue");
            Assert.Contains("[banner] Please complete the licence of every driver.", Phone.Screen());

            // The main driver keeps the name shown (null), the first additional driver gets a
            // typed name, and each save returns to the list.
            foreach (var (edit, name) in new[] { ("Edit main driver", null), ("Edit driver 1", "Sam Brooks") })
            {
                Phone.Tap(edit);
                FillLicence(name, true);
                Phone.Tap("Save & Continue");
            }

            Phone.Tap("Edit driver 2");
            FillLicence("Dan Brooks", true);
            // This expiry falls before the booking's pick-up date, so the licence is refused; 2031
            // is then accepted.
            Phone.Date("Licence expiry date", "01/01/2027");
            Phone.Tap("Save & Continue");
            Assert.Contains("[banner] The licence expires before the pick-up date.", Phone.Screen());

            Phone.Date("Licence expiry date", "01/01/2031");
            Phone.Tap("Save & Continue");
            Assert.Contains("[label] Dan Brooks", Phone.Screen());

            Phone.Tap("Save & Continue");
            Assert.StartsWith("[page] CheckInVehicleUpgradeView", Phone.Screen());
        }

        [Fact]
        public void Step04TheUpgradeIsTakenOrSkipped()
        {
            // The upgrade page quotes the extra cost per day.
            Assert.Contains("[label] Only $25.00 more per day", Begin(0));

            Phone.Tap("Skip");
            Assert.StartsWith("[page] CheckInPrepaidFuelView", Phone.Screen());

            Phone.Back();
            // Skip and Upgrade now both lead to fuel. Back returns to the upgrade page, and the
            // upgrade taken here is what step 8 finds on the agreement.
            Phone.Tap("Upgrade now");
            Assert.StartsWith("[page] CheckInPrepaidFuelView", Phone.Screen());
        }

        [Fact]
        public void Step05FuelChosenAndFinishedLaterResumesAtInsurance()
        {
            Assert.Contains("[label] Return full", Begin(0));

            // Pre-paying changes the return condition from full to empty; step 8 lists this choice
            // on the agreement.
            Phone.Tap("Pre-pay");
            Assert.Contains("[label] Return empty", Phone.Screen());

            // Finishing later saves the progress and returns to Bookings. Beginning again lands on
            // insurance, the step after fuel, which shows that the fuel choice was kept.
            Phone.Tap("Save & finish later");
            Assert.StartsWith("[page] BookingSummaryView", Phone.Screen());

            Phone.Tap("Check in");
            Phone.Tap("Begin Check in");
            Assert.StartsWith("[page] CheckInInsuranceView", Phone.Screen());
        }

        [Fact]
        public void Step06InsuranceChosenGoesToThePreAuthorisation()
        {
            // Basic cover is chosen by default, costing $0.00 with a $3,000.00 excess.
            Assert.Contains("[tap] Basic cover | $0.00 | Excess | $3,000.00 | Chosen", Begin(0));

            // Choosing full cover moves the Chosen mark, so basic cover no longer carries it.
            Phone.Tap("Full cover");
            var chosen = Phone.Screen();
            Assert.Contains("[tap] Full cover | $175.00 | Excess | $0.00 | Chosen", chosen);
            Assert.DoesNotContain("$3,000.00 | Chosen", chosen);

            // With basic cover chosen again, its $3,000.00 excess becomes the bond that the card
            // page pre-authorises.
            Phone.Tap("Basic cover");
            Phone.Tap("Save & Continue");
            var card = Phone.Screen();
            Assert.StartsWith("[page] CheckInPreAuthorizeCreditCardView", card);
            Assert.Contains("the bond of $3,000.00", card);
        }

        [Fact]
        public void Step07APreAuthorisationDeclinedIsRetriedWithAnotherCard()
        {
            // The card on file is shown masked to its last four digits.
            Assert.Contains("[entry] Credit card number: **** **** **** 1111", Begin(0));

            // The query sets the card number on the add-a-card page; the server declines this card
            // as over its limit.
            AddCard("&number=4000000000000002");
            Assert.Contains("[entry] Credit card number: **** **** **** 0002", Phone.Screen());

            Phone.Tap("Save & Continue");
            Assert.StartsWith("[page] RetryPreAuthorizeCreditCardView", Phone.Screen());
            Assert.Contains("[banner] The pre-authorisation was declined: the amount is over the card's limit.", Phone.Screen());

            // Retrying the same card is declined again, the second decline for this booking.
            Phone.Tap("Try Again");
            Assert.Contains("[banner] The pre-authorisation was declined: the amount is over the card's limit.", Phone.Screen());

            // With no query, the page's own fields give a card ending 4444, which the third try
            // accepts.
            AddCard("");
            Assert.Contains("[entry] Credit card number: **** **** **** 4444", Phone.Screen());

            Phone.Tap("Try Again");
            Assert.StartsWith("[page] CheckInRentalAgreementView", Phone.Screen());
        }

        [Fact]
        public void Step07BTheLastDeclineLeavesNoTries()
        {
            // The three-driver booking resumes at the upgrade, where step 3 stopped. The taps skip
            // the upgrade, save fuel and insurance as they stand, and then add the declined card.
            Begin(1);
            Phone.Tap("Skip");
            Phone.Tap("Save & Continue");
            Phone.Tap("Save & Continue");
            AddCard("&number=4000000000000002");
            Phone.Tap("Save & Continue");
            Phone.Tap("Try Again");
            // After two declines, from the first save and one retry, a try is still offered.
            Assert.Contains("[button] Try Again", Phone.Screen());

            Phone.Tap("Try Again");
            // The third decline leaves no tries and removes the Try Again button.
            Assert.Contains("[banner] No tries are left: please see us at the counter to pre-authorise the bond.", Phone.Screen());
            Assert.DoesNotContain("Try Again", Phone.Screen());
        }

        [Fact]
        public void Step08TheKeyTermsAreAcceptedOnlyAfterTheScroll()
        {
            // The agreement lists the extras chosen for this booking in steps 4 and 5.
            var agreement = Begin(0);
            Assert.Contains("Upgrade to Premium", agreement);
            Assert.Contains("Pre-paid fuel", agreement);

            // Continue shows the key terms; Accept and Continue appears only after scrolling
            // through them.
            Phone.Tap("Continue");
            Assert.Contains("[label] Fines and tolls", Phone.Screen());
            Assert.DoesNotContain("Accept and Continue", Phone.Screen());

            Phone.Scroll();
            Phone.Tap("Accept and Continue");
            Assert.StartsWith("[page] CheckInSignRentalAgreementView", Phone.Screen());
        }

        [Fact]
        public void Step09SigningForBothNeedsEverySignature()
        {
            // Begin resumes at the agreement and not at signing, so the terms are accepted again
            // first.
            Begin(0);
            Phone.Tap("Continue");
            Phone.Scroll();
            Phone.Tap("Accept and Continue");

            Phone.Tap("Tap to sign");
            // A single signature covers both the hirer and the card holder.
            Assert.Contains("[button] Save for hirer & card holder", Phone.Screen());
            Phone.Sign();
            Phone.Tap("Save for hirer & card holder");
            var signed = Phone.Screen();
            Assert.DoesNotContain("Tap to sign", signed);

            // Only one of the two initials is added here, so saving the page is refused until the
            // second one is added.
            Phone.Tap("Tap to initial");
            Phone.Sign();
            Phone.Tap("Save");
            Phone.Tap("Save & Continue");
            Assert.Contains("[banner] Please add every signature and initial.", Phone.Screen());

            Phone.Tap("Tap to initial");
            Phone.Sign();
            Phone.Tap("Save");
            Phone.Tap("Save & Continue");
            Assert.StartsWith("[page] CheckInPaymentView", Phone.Screen());
        }

        [Fact]
        public void Step10PaymentCompletesTheCheckIn()
        {
            var payment = Begin(0);
            // The total of $534.99 includes a 2% card processing fee.
            Assert.Contains("[label] Card processing fee (2%)", payment);
            Assert.Contains("[label] $534.99", payment);

            Phone.Tap("Pay & Complete");
            Assert.Contains("[label] App check-in complete", Phone.Screen());

            // Done returns to Bookings, where the card now shows Checked in.
            Phone.Tap("Done");
            var bookings = Phone.Screen();
            Assert.StartsWith("[page] BookingSummaryView", bookings);
            Assert.Contains("Checked in", bookings);
        }

        /// <summary>
        /// Signs Erin in, goes to her booking's card (swipes: 0 VT5001, 1 VT5002), Check in and
        /// Begin.
        /// </summary>
        private string Begin(int swipes)
        {
            // Signing in rebuilds Bookings at its first card, so the swipe count alone selects the
            // booking.
            _fixture.SignIn("erin@velvatro.example", "Password5!");
            for (var i = 0; i < swipes; i++)
            {
                Phone.Swipe();
            }

            Phone.Tap("Check in");
            Phone.Tap("Begin Check in");
            return Phone.Screen();
        }

        /// <summary>
        /// Fills the licence page (a name unless null), with both photos if asked.
        /// </summary>
        private void FillLicence(string name, bool photos)
        {
            if (name != null)
            {
                Phone.Type("Name on licence", name);
            }

            Phone.Date("Date of birth", "14/03/1990");
            // A random six-character suffix makes each licence number different.
            Phone.Type("Licence number", "DL" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Phone.Date("Licence expiry date", "01/01/2031");
            if (photos)
            {
                var photo = Path.Combine(_fixture.DataFolder, "licence.jpg");
                // The file holds only the JPEG start-of-image and end-of-image markers and is
                // rewritten on each call.
                File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
                foreach (var side in new[] { "Capture front", "Capture back" })
                {
                    Phone.Tap(side);
                    Phone.Photo(photo);
                }
            }
        }

        /// <summary>
        /// Use different card, then the add-a-card page completed (query: the card's fields).
        /// </summary>
        private void AddCard(string query)
        {
            Phone.Tap("Use different card");
            // Reads the web view's current address and appends the card's fields as a query.
            Phone.Web(_fixture.WebAddress() + query);
        }
    }

    /// <summary>
    /// Runs a class's tests in the order of their names.
    /// </summary>
    public sealed class ByNameOrderer : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases)
            where TTestCase : ITestCase
        {
            // Ordinal order puts Step07A before Step07B and Step09 before Step10. The two-digit
            // numbers matter, since an unpadded Step2 would sort after Step10.
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
