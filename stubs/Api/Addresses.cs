// Stand-in for the company's server: the address search behind the app's address lookup.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<Address> Addresses { get; set; } = new List<Address>();
    }

    public class Address
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string CityTown { get; set; }
        public string Postcode { get; set; }
    }

    public static class Addresses
    {
        public static void MapAddresses(this WebApplication app, State state)
        {
            app.MapGet("/api/addresses", (string q) =>
            {
                lock (state)
                {
                    var text = q ?? "";
                    return Results.Json(state.Addresses
                        .Where(a => $"{a.AddressLine1} {a.AddressLine2} {a.CityTown} {a.Postcode}".Contains(text, StringComparison.OrdinalIgnoreCase))
                        .ToList());
                }
            });
        }
    }
}
