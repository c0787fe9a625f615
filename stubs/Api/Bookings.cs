// Stand-in for the company's server: the bookings area (the user's bookings, their charges,
// attaching an existing booking, the new-booking and web check-in pages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<Booking> Bookings { get; set; } = new List<Booking>();
    }

    public class Booking
    {
        public string Number { get; set; }
        /// <summary>
        /// The user the booking is attached to; null until someone adds it as an existing booking.
        /// </summary>
        public string UserId { get; set; }
        public string LastName { get; set; }
        public string ClassName { get; set; }
        public string VehicleName { get; set; }
        public string CarImage { get; set; }
        public string PickupBranchId { get; set; }
        public string DropoffBranchId { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime DropoffDate { get; set; }
        /// <summary>
        /// ResponseEnums.BookingStatus: 1 Confirmed, 2 PickedUp.
        /// </summary>
        public int Status { get; set; }
        public bool IsTesla { get; set; }
        /// <summary>
        /// Whether the pick-up branch offers the app's own check-in (else the web check-in).
        /// </summary>
        public bool InAppCheckIn { get; set; }
        public bool IsCheckedIn { get; set; }
        public int DriverCount { get; set; }
        public List<ChargeLine> Charges { get; set; } = new List<ChargeLine>();
        public decimal TotalPrice { get; set; }
        public decimal AmountPaid { get; set; }
    }

    public class ChargeLine
    {
        public string Description { get; set; }
        public bool IsPerRental { get; set; }
        public bool IsPerDay { get; set; }
        public int Quantity { get; set; }
        public decimal UnitRate { get; set; }
        public decimal TotalCharge { get; set; }
    }

    public record AttachRequest(string BookingNumber, DateTime? PickupDate, string LastName);

    public static class Bookings
    {
        public static void MapBookings(this WebApplication app, State state)
        {
            app.MapGet("/api/bookings", (HttpRequest request) =>
            {
                lock (state)
                {
                    var userId = state.SignedInUserId(request);
                    return userId == null
                        ? Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.")
                        : Results.Json(state.Bookings.Where(b => b.UserId == userId).OrderBy(b => b.PickupDate).Select(b => Answer(state, b)).ToList());
                }
            });

            app.MapGet("/api/bookings/{number}", (string number, HttpRequest request) =>
            {
                lock (state)
                {
                    var booking = Find(state, request, number);
                    return booking == null ? NotFound() : Results.Json(Answer(state, booking));
                }
            });

            app.MapPost("/api/bookings/attach", (AttachRequest body, HttpRequest request) =>
            {
                lock (state)
                {
                    var userId = state.SignedInUserId(request);
                    if (userId == null)
                    {
                        return Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.");
                    }

                    var booking = state.Bookings.FirstOrDefault(b => string.Equals(b.Number, body.BookingNumber?.Trim(), StringComparison.OrdinalIgnoreCase)
                        && string.Equals(b.LastName, body.LastName?.Trim(), StringComparison.OrdinalIgnoreCase)
                        && b.PickupDate.Date == body.PickupDate?.Date
                        && (b.UserId == null || b.UserId == userId));
                    if (booking == null)
                    {
                        return Users.Message(StatusCodes.Status404NotFound, "No booking matches this number, pick-up date and last name.");
                    }

                    booking.UserId = userId;
                    return Results.Json(Answer(state, booking));
                }
            });

            app.MapGet("/web/new-booking", (string token) => Page("Make a booking", "new-booking", token, @"<p>Vehicle <select name=""className""><option value=""Economy"">Economy</option><option value=""SUV"">SUV</option><option value=""Electric"">Electric</option></select></p>
<p>Pick up at <select name=""branchId""><option value=""AKL"">Auckland Airport</option><option value=""WLG"">Wellington City</option><option value=""CHC"">Christchurch Airport</option></select> on <input type=""date"" name=""pickupDate"" value=""2027-09-01""> for <input name=""days"" value=""3""> days</p>"));

            app.MapPost("/web/new-booking", (HttpRequest request) =>
            {
                var form = request.Form;
                lock (state)
                {
                    var user = Users.UserOf(state, form["token"]);
                    if (user == null)
                    {
                        return Results.Unauthorized();
                    }

                    var className = form["className"].ToString();
                    var pickup = DateTime.Parse(form["pickupDate"]).AddHours(9);
                    var days = int.Parse(form["days"]);
                    var rate = className == "Electric" ? 129 : className == "SUV" ? 89 : 59;
                    state.Bookings.Add(new Booking
                    {
                        Number = "VT" + (4000 + state.Bookings.Count),
                        UserId = user.Id,
                        LastName = user.LastName,
                        ClassName = className,
                        CarImage = className.ToLowerInvariant() + ".png",
                        PickupBranchId = form["branchId"],
                        DropoffBranchId = form["branchId"],
                        PickupDate = pickup,
                        DropoffDate = pickup.AddDays(days),
                        Status = 1,
                        IsTesla = className == "Electric",
                        InAppCheckIn = true,
                        DriverCount = 1,
                        Charges = { new ChargeLine { Description = "Vehicle rental", IsPerDay = true, Quantity = days, UnitRate = rate, TotalCharge = days * rate } },
                        TotalPrice = days * rate
                    });
                    return Users.Callback(request, "BookingComplete");
                }
            });

            app.MapGet("/web/check-in", (string token, string booking) => Page("Check in " + WebUtility.HtmlEncode(booking), "check-in", token, $@"<input type=""hidden"" name=""booking"" value=""{WebUtility.HtmlEncode(booking)}"">
<p>I have my licence with me and accept the rental terms.</p>"));

            app.MapPost("/web/check-in", (HttpRequest request) =>
            {
                var form = request.Form;
                lock (state)
                {
                    var user = Users.UserOf(state, form["token"]);
                    var booking = state.Bookings.FirstOrDefault(b => user != null && b.Number == form["booking"] && b.UserId == user.Id);
                    if (booking == null)
                    {
                        return Results.NotFound();
                    }

                    booking.IsCheckedIn = true;
                    return Users.Callback(request, "OnlineCheckInComplete");
                }
            });
        }

        /// <summary>
        /// The signed-in user's booking of this number, or null.
        /// </summary>
        public static Booking Find(State state, HttpRequest request, string number)
        {
            var userId = state.SignedInUserId(request);
            return state.Bookings.FirstOrDefault(b => b.Number == number && userId != null && b.UserId == userId);
        }

        public static IResult NotFound()
        {
            return Users.Message(StatusCodes.Status404NotFound, "No such booking.");
        }

        /// <summary>
        /// The booking with its pick-up and drop-off branches.
        /// </summary>
        private static JsonNode Answer(State state, Booking booking)
        {
            var answer = JsonSerializer.SerializeToNode(booking, JsonSerializerOptions.Web);
            answer["pickupBranch"] = JsonSerializer.SerializeToNode(state.Branches.First(b => b.Id == booking.PickupBranchId), JsonSerializerOptions.Web);
            answer["dropoffBranch"] = JsonSerializer.SerializeToNode(state.Branches.First(b => b.Id == booking.DropoffBranchId), JsonSerializerOptions.Web);
            return answer;
        }

        /// <summary>
        /// A plain page whose form posts the session's token (and the fields) back to the page.
        /// </summary>
        private static IResult Page(string title, string action, string token, string fields)
        {
            return Results.Content($@"<!DOCTYPE html>
<html><head><title>{title}</title></head><body>
<h1>{title}</h1>
<form method=""post"" action=""/web/{action}"">
<input type=""hidden"" name=""token"" value=""{WebUtility.HtmlEncode(token)}"">
{fields}
<button type=""submit"">Confirm</button>
</form>
</body></html>", "text/html");
        }
    }
}
