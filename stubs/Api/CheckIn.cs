// Stand-in for the company's server and web site: the app's online check-in of a booking (hirer,
// driver licences, upgrade, fuel, insurance, the card and its pre-authorisation, the rental
// agreement, key terms, signatures, payment) and the check-in's add-a-card and terms pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        /// <summary>
        /// What every check-in offers (seed key "checkIn").
        /// </summary>
        public CheckInOffer CheckIn { get; set; } = new CheckInOffer();

        /// <summary>
        /// Booking number → its check-in so far.
        /// </summary>
        public Dictionary<string, CheckInProgress> CheckIns { get; } = new Dictionary<string, CheckInProgress>();
    }

    public class CheckInOffer
    {
        public List<string> VehicleFeatures { get; set; }
        public UpgradeVehicle Upgrade { get; set; }
        public decimal PumpPrice { get; set; }
        public decimal PrepaidPrice { get; set; }
        public int TankLitres { get; set; }
        public List<InsuranceOption> Insurances { get; set; }
        public decimal StandardExcess { get; set; }
        /// <summary>
        /// Known cards: the first is on file for a new check-in, the second is the add-a-card
        /// page's default; a card of another number has no limit.
        /// </summary>
        public List<CheckInCard> Cards { get; set; }
        public int PreAuthAttempts { get; set; }
        public decimal ProcessingFeeRate { get; set; }
        public List<KeyTermText> KeyTerms { get; set; }
    }

    public class UpgradeVehicle
    {
        public string CarImage { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public string YearDescription { get; set; }
        public List<string> OtherFeatures { get; set; }
        public decimal ExtraPerDay { get; set; }
    }

    /// <summary>
    /// The bond pre-authorised for an option is its excess.
    /// </summary>
    public record InsuranceOption(string InsuranceName, decimal InsuranceCost, decimal Excess);

    /// <summary>
    /// Expiry is MM/yyyy; Limit null for none.
    /// </summary>
    public record CheckInCard(string Number, string Name, string Expiry, decimal? Limit);

    public record KeyTermText(string Title, string SubTitle, List<string> Items);

    public class CheckInProgress
    {
        public int Step { get; set; } = 1;
        public Hirer Hirer { get; set; }
        public List<Licence> Drivers { get; set; }
        public bool UpgradeTaken { get; set; }
        public bool PrepaidFuel { get; set; }
        public int InsuranceIndex { get; set; }
        public CheckInCard Card { get; set; }
        public bool PreAuthorised { get; set; }
        public int Declines { get; set; }
        public string PreAuthMessage { get; set; }
        public bool KeyTermsAccepted { get; set; }
        public Dictionary<string, byte[]> Signatures { get; set; }
    }

    public class Hirer
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneCode { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Country { get; set; }
        public string Street { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
    }

    public class Licence
    {
        public string Name { get; set; }
        public DateTime? Dob { get; set; }
        public string Number { get; set; }
        public DateTime? Expiry { get; set; }
        public string Country { get; set; }
        public byte[] Front { get; set; }
        public byte[] Back { get; set; }
    }

    /// <summary>
    /// The body of a simple step: Yes (take the upgrade, pre-pay the fuel) or Index (insurance).
    /// </summary>
    public record Choice(bool Yes, int Index);

    public record DriverRequest(int Index, Licence Driver);

    public static class CheckIn
    {
        private static readonly string[] Signatures = { "Hirer", "Card", "HirerInitial" };

        public static void MapCheckIn(this WebApplication app, State state)
        {
            app.MapGet("/api/checkin/{number}", (string number, HttpRequest request) => Update(state, request, number, (b, p) => null));

            app.MapPost("/api/checkin/{number}/hirer", (string number, Hirer body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                if (new[] { body.FirstName, body.LastName, body.Mobile, body.Email, body.Street }.Any(string.IsNullOrWhiteSpace))
                {
                    return "Please fill in every field marked *.";
                }

                p.Hirer = body;
                return Reach(p, 2);
            }));

            app.MapPost("/api/checkin/{number}/drivers", (string number, DriverRequest body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                var error = LicenceProblem(body.Driver, b);
                if (error != null)
                {
                    return error;
                }

                p.Drivers[body.Index] = body.Driver;
                return p.Drivers.All(d => LicenceProblem(d, b) == null) ? Reach(p, 3) : null;
            }));

            app.MapPost("/api/checkin/{number}/upgrade", (string number, Choice body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                p.UpgradeTaken = body.Yes;
                return Reach(p, 4);
            }));

            app.MapPost("/api/checkin/{number}/fuel", (string number, Choice body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                p.PrepaidFuel = body.Yes;
                return Reach(p, 5);
            }));

            app.MapPost("/api/checkin/{number}/insurance", (string number, Choice body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                p.InsuranceIndex = body.Index;
                p.PreAuthorised = false;
                return Reach(p, 6);
            }));

            app.MapPost("/api/checkin/{number}/preauth", (string number, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                if (p.PreAuthorised)
                {
                    return null;
                }

                var decline = p.Declines >= state.CheckIn.PreAuthAttempts ? "no tries are left, please see us at the counter" : Decline(p.Card, Bond(state, p));
                p.PreAuthorised = decline == null;
                p.PreAuthMessage = decline == null ? null : "The pre-authorisation was declined: " + decline + ".";
                p.Declines += decline == null ? 0 : 1;
                return p.PreAuthorised ? Reach(p, 7) : null;
            }));

            app.MapPost("/api/checkin/{number}/keyterms", (string number, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                p.KeyTermsAccepted = true;
                return null;
            }));

            app.MapPost("/api/checkin/{number}/signatures", (string number, Dictionary<string, byte[]> body, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                var needed = Bond(state, p) > 0 ? Signatures.Append("InsuranceInitial") : Signatures;
                if (!p.KeyTermsAccepted || needed.Any(s => !body.ContainsKey(s)))
                {
                    return p.KeyTermsAccepted ? "Please add every signature and initial." : "Please accept the key terms first.";
                }

                p.Signatures = body;
                return Balance(state, b, p) == 0 ? Complete(b, p) : Reach(p, 8);
            }));

            app.MapPost("/api/checkin/{number}/pay", (string number, HttpRequest request) => Update(state, request, number, (b, p) =>
            {
                var decline = p.Signatures == null ? "Please sign the rental agreement first." : Decline(p.Card, Balance(state, b, p));
                return decline == null ? Complete(b, p) : "The payment was declined: " + decline + ".";
            }));

            app.MapGet("/web/checkin-card", (string token, string booking, bool preauth, string number, string expiry) =>
            {
                lock (state)
                {
                    var (b, p) = Find(state, token, booking);
                    if (b == null)
                    {
                        return Results.Unauthorized();
                    }

                    var card = state.CheckIn.Cards[1];
                    return Results.Content($@"<!DOCTYPE html>
<html><head><title>Add a card</title></head><body>
<h1>Add a card</h1>
<p>{(preauth ? $"The bond of {Money(Bond(state, p))} will be pre-authorised on this card." : "The balance will be paid with this card.")}</p>
<form method=""post"" action=""/web/checkin-card"">
<input type=""hidden"" name=""token"" value=""{WebUtility.HtmlEncode(token)}"">
<input type=""hidden"" name=""booking"" value=""{WebUtility.HtmlEncode(booking)}"">
<input type=""hidden"" name=""preauth"" value=""{preauth}"">
<p>Name on card <input name=""name"" value=""{WebUtility.HtmlEncode(p.Hirer.FirstName + " " + p.Hirer.LastName)}""></p>
<p>Card number <input name=""number"" value=""{WebUtility.HtmlEncode(number ?? card.Number)}""></p>
<p>Expiry (MM/yyyy) <input name=""expiry"" value=""{WebUtility.HtmlEncode(expiry ?? card.Expiry)}""></p>
<button type=""submit"">Save card</button>
</form>
</body></html>", "text/html");
                }
            });

            app.MapPost("/web/checkin-card", (HttpRequest request) =>
            {
                var form = request.Form;
                var number = form["number"].ToString().Replace(" ", "");
                lock (state)
                {
                    var (b, p) = Find(state, form["token"], form["booking"]);
                    if (b == null)
                    {
                        return Results.Unauthorized();
                    }

                    if (number.Length < 12 || string.IsNullOrWhiteSpace(form["name"]))
                    {
                        return Results.Content("<p>Please fill in the name and number of the card.</p>", "text/html");
                    }

                    p.Card = new CheckInCard(number, form["name"], form["expiry"], state.CheckIn.Cards.FirstOrDefault(c => c.Number == number)?.Limit);
                    p.PreAuthorised &= form["preauth"] != "True";
                    return Users.Callback(request, "OnlineCheckInCreditCardComplete");
                }
            });

            app.MapGet("/web/checkin-terms", () => Results.Content("<!DOCTYPE html>\n<html><head><title>Terms and conditions</title></head><body>\n<h1>Terms and conditions of hire</h1>\n"
                + string.Concat(state.CheckIn.KeyTerms.Select(t => $"<h2>{WebUtility.HtmlEncode(t.Title)}</h2>\n<ul>{string.Concat(t.Items.Select(i => $"<li>{WebUtility.HtmlEncode(i)}</li>"))}</ul>\n"))
                + "</body></html>", "text/html"));
        }

        /// <summary>
        /// Finds the signed-in user's booking and its check-in, applies the change (which answers
        /// an error message or null) and answers the check-in.
        /// </summary>
        private static IResult Update(State state, HttpRequest request, string number, Func<Booking, CheckInProgress, string> change)
        {
            lock (state)
            {
                var booking = Bookings.Find(state, request, number);
                if (booking == null)
                {
                    return Bookings.NotFound();
                }

                var progress = Progress(state, booking);
                var error = change(booking, progress);
                return error == null ? Results.Json(Answer(state, booking, progress)) : Users.Message(StatusCodes.Status400BadRequest, error);
            }
        }

        /// <summary>
        /// The booking of the session's token and its check-in, for the web pages.
        /// </summary>
        private static (Booking, CheckInProgress) Find(State state, string token, string number)
        {
            var user = Users.UserOf(state, token);
            var booking = state.Bookings.FirstOrDefault(b => b.Number == number && user != null && b.UserId == user.Id);
            return booking == null ? (null, null) : (booking, Progress(state, booking));
        }

        /// <summary>
        /// The booking's check-in; a new one starts with the user's profile as hirer and the
        /// seed's first card.
        /// </summary>
        private static CheckInProgress Progress(State state, Booking booking)
        {
            if (!state.CheckIns.TryGetValue(booking.Number, out var progress))
            {
                var user = state.Users.First(u => u.Id == booking.UserId);
                var card = state.CheckIn.Cards[0];
                progress = new CheckInProgress
                {
                    Hirer = new Hirer
                    {
                        FirstName = user.FirstName,
                        LastName = user.LastName,
                        PhoneCode = user.PhoneCode,
                        Mobile = user.PhoneNumber,
                        Email = user.Email,
                        Country = user.Country,
                        Street = user.StreetNumberName,
                        Suburb = user.TownCity,
                        City = user.StateProvince,
                        ZipCode = user.PostCode
                    },
                    Drivers = Enumerable.Range(0, booking.DriverCount).Select(i => new Licence { Name = i == 0 ? user.FirstName + " " + user.LastName : null }).ToList(),
                    Card = card with { Name = user.FirstName + " " + user.LastName }
                };
                state.CheckIns[booking.Number] = progress;
            }

            return progress;
        }

        private static string Reach(CheckInProgress progress, int step)
        {
            progress.Step = Math.Max(progress.Step, step);
            return null;
        }

        private static string Complete(Booking booking, CheckInProgress progress)
        {
            booking.IsCheckedIn = true;
            return Reach(progress, 9);
        }

        private static string LicenceProblem(Licence licence, Booking booking)
        {
            if (string.IsNullOrWhiteSpace(licence.Name) || string.IsNullOrWhiteSpace(licence.Number) || licence.Dob == null || licence.Expiry == null)
            {
                return "Please fill in the name, date of birth, number and expiry of the licence.";
            }

            if (licence.Front == null || licence.Back == null)
            {
                return "Please capture the front and the back of the licence.";
            }

            return licence.Expiry < booking.PickupDate.Date ? "The licence expires before the pick-up date." : null;
        }

        /// <summary>
        /// Why the card declines the amount, or null when it approves it.
        /// </summary>
        private static string Decline(CheckInCard card, decimal amount)
        {
            if (!DateTime.TryParseExact(card.Expiry, "MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var month) || month.AddMonths(1) <= DateTime.Today)
            {
                return "the card has expired";
            }

            return amount > card.Limit ? "the amount is over the card's limit" : null;
        }

        private static decimal Bond(State state, CheckInProgress progress)
        {
            return state.CheckIn.Insurances[progress.InsuranceIndex].Excess;
        }

        private static int Days(Booking booking)
        {
            return Math.Max(1, (booking.DropoffDate.Date - booking.PickupDate.Date).Days);
        }

        /// <summary>
        /// The booking's charges with the check-in's choices; the first is the vehicle rental.
        /// </summary>
        private static List<ChargeLine> Lines(State state, Booking booking, CheckInProgress progress)
        {
            var offer = state.CheckIn;
            var insurance = offer.Insurances[progress.InsuranceIndex];
            var lines = booking.Charges.ToList();
            if (progress.UpgradeTaken)
            {
                lines.Add(new ChargeLine { Description = "Upgrade to " + offer.Upgrade.Name, IsPerDay = true, Quantity = Days(booking), UnitRate = offer.Upgrade.ExtraPerDay, TotalCharge = Days(booking) * offer.Upgrade.ExtraPerDay });
            }

            if (progress.PrepaidFuel)
            {
                lines.Add(new ChargeLine { Description = "Pre-paid fuel", IsPerRental = true, Quantity = 1, UnitRate = offer.PrepaidPrice * offer.TankLitres, TotalCharge = offer.PrepaidPrice * offer.TankLitres });
            }

            if (insurance.InsuranceCost > 0)
            {
                lines.Add(new ChargeLine { Description = insurance.InsuranceName, IsPerRental = true, Quantity = 1, UnitRate = insurance.InsuranceCost, TotalCharge = insurance.InsuranceCost });
            }

            return lines;
        }

        /// <summary>
        /// What is left to pay, with the processing fee.
        /// </summary>
        private static decimal Balance(State state, Booking booking, CheckInProgress progress)
        {
            var left = Math.Max(0, Lines(state, booking, progress).Sum(l => l.TotalCharge) - booking.AmountPaid);
            return left + Math.Round(left * state.CheckIn.ProcessingFeeRate, 2);
        }

        private static string Money(decimal amount)
        {
            return "$" + amount.ToString("N2", CultureInfo.InvariantCulture);
        }

        private static object Answer(State state, Booking booking, CheckInProgress progress)
        {
            var offer = state.CheckIn;
            var lines = Lines(state, booking, progress);
            var insurance = offer.Insurances[progress.InsuranceIndex];
            var total = lines.Sum(l => l.TotalCharge);
            var balance = Balance(state, booking, progress);
            var branch = state.Branches.First(b => b.Id == booking.PickupBranchId);
            return new
            {
                progress.Step,
                progress.Hirer,
                Drivers = progress.Drivers.Select(d => new { d.Name, d.Dob, d.Number, d.Expiry, d.Country, d.Front, d.Back, IsComplete = LicenceProblem(d, booking) == null }),
                Upgrade = new
                {
                    Vehicle = new { booking.CarImage, Name = booking.ClassName, Model = booking.VehicleName, YearDescription = "Or similar", OtherFeatures = offer.VehicleFeatures },
                    VehicleUpgrade = offer.Upgrade,
                    CurrentRateString = $"Your rate: {Money(booking.Charges[0].UnitRate)} per day",
                    ExtraRateString = $"Only {Money(offer.Upgrade.ExtraPerDay)} more per day"
                },
                progress.PrepaidFuel,
                PrepaidPriceString = Money(offer.PrepaidPrice) + "/L",
                PrepaidFullCostString = Money(offer.PrepaidPrice * offer.TankLitres),
                PriceString = Money(offer.PumpPrice) + "/L",
                FullCostString = Money(offer.PumpPrice * offer.TankLitres),
                Insurances = offer.Insurances.Select((o, i) => new { o.InsuranceName, o.InsuranceCost, o.Excess, offer.StandardExcess, IsSelected = i == progress.InsuranceIndex }),
                Card = new { MaskedNumber = "**** **** **** " + progress.Card.Number.Substring(progress.Card.Number.Length - 4), progress.Card.Name, ExpiryDateString = progress.Card.Expiry },
                Bond = Bond(state, progress),
                progress.PreAuthorised,
                progress.PreAuthMessage,
                CanRetry = progress.Declines < offer.PreAuthAttempts,
                offer.KeyTerms,
                Agreement = new
                {
                    Drivers = progress.Drivers.Select(d => new { d.Name, d.Number }),
                    ProductServices = lines,
                    ExtraServices = lines.Skip(1).Where(l => l.Description != insurance.InsuranceName),
                    Insurance = new { insurance.InsuranceName, insurance.InsuranceCost, insurance.Excess, offer.StandardExcess },
                    BookingPayment = new { TotalPrice = total, booking.AmountPaid },
                    VehicleRental = $"{booking.ClassName} ({booking.VehicleName}), {Days(booking)} days",
                    VehicleCost = Money(lines[0].TotalCharge),
                    ProcessingFeeText = $"Card processing fee ({offer.ProcessingFeeRate * 100:0.#}%)",
                    ProcessingFee = balance - Math.Max(0, total - booking.AmountPaid),
                    BalanceDue = balance
                },
                PickupLocation = $"{branch.HeaderName}, {booking.PickupDate.ToString("dddd d MMMM yyyy, h:mm tt", CultureInfo.InvariantCulture)}",
                HasGrayLine = branch.HasShuttle,
                FollowDescription = branch.PickUpDelivery.Description,
                Notes = $"Booking {booking.Number} is checked in. Bring the card ending {progress.Card.Number.Substring(progress.Card.Number.Length - 4)}: the bond stays on it until the car is back."
            };
        }
    }
}
