// Stand-in for the company's server: the branches area (pick-up and drop-off information, the
// airport shuttle, where to wait, the branches' contacts).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<Branch> Branches { get; set; } = new List<Branch>();

        /// <summary>
        /// Shuttle requests: booking number → when it was requested.
        /// </summary>
        public Dictionary<string, DateTime> ShuttleRequests { get; } = new Dictionary<string, DateTime>();
    }

    public class Branch
    {
        public string Id { get; set; }
        public string HeaderName { get; set; }
        public string HeaderImage { get; set; }
        public string FullAddress { get; set; }
        public Delivery PickUpDelivery { get; set; }
        public Delivery DropOffDelivery { get; set; }
        public bool AfterHours { get; set; }
        public bool IsAirport { get; set; }
        public bool HasShuttle { get; set; }
        public string RequestPhone { get; set; }
        public int ShuttleMinutes { get; set; }
        public string TerminalMap { get; set; }
        public string TerminalInstruction { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
    }

    public class Delivery
    {
        public string Label { get; set; }
        public string Description { get; set; }
        public List<string> Instructions { get; set; } = new List<string>();
        public bool DirectionAvailable { get; set; }
    }

    public static class Branches
    {
        public static void MapBranches(this WebApplication app, State state)
        {
            app.MapGet("/api/bookings/{number}/shuttle", (string number, HttpRequest request) => Shuttle(state, request, number, false));

            app.MapPost("/api/bookings/{number}/shuttle", (string number, HttpRequest request) => Shuttle(state, request, number, true));
        }

        /// <summary>
        /// Whether the booking's shuttle is requested (recording the request if asked) and the
        /// minutes until it picks up.
        /// </summary>
        private static IResult Shuttle(State state, HttpRequest request, string number, bool record)
        {
            lock (state)
            {
                var booking = Bookings.Find(state, request, number);
                if (booking == null)
                {
                    return Bookings.NotFound();
                }

                var branch = state.Branches.First(b => b.Id == booking.PickupBranchId);
                if (!branch.HasShuttle)
                {
                    return Users.Message(StatusCodes.Status400BadRequest, "Airport shuttle request is not available for this booking.");
                }

                if (record && !state.ShuttleRequests.ContainsKey(number))
                {
                    state.ShuttleRequests[number] = DateTime.Now;
                }

                var requested = state.ShuttleRequests.TryGetValue(number, out var at);
                var minutes = requested ? Math.Max(0, branch.ShuttleMinutes - (int)(DateTime.Now - at).TotalMinutes) : branch.ShuttleMinutes;
                return Results.Json(new { requested, minutes });
            }
        }
    }
}
