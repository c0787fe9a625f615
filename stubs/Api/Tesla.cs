// Stand-in for the car maker's server: a Tesla booking's car, which takes remote commands and
// answers its state.
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        /// <summary>
        /// The cars of Tesla bookings by booking number; a car starts locked and closed.
        /// </summary>
        public Dictionary<string, TeslaCar> TeslaCars { get; } = new Dictionary<string, TeslaCar>();
    }

    public class TeslaCar
    {
        public bool Locked { get; set; } = true;
        public bool TrunkOpen { get; set; }
        public bool FrunkOpen { get; set; }
    }

    public record TeslaCommand(string Command);

    public static class Tesla
    {
        public static void MapTesla(this WebApplication app, State state)
        {
            app.MapPost("/api/bookings/{number}/tesla", (string number, TeslaCommand body, HttpRequest request) =>
            {
                lock (state)
                {
                    var booking = Bookings.Find(state, request, number);
                    if (booking == null)
                    {
                        return Bookings.NotFound();
                    }

                    if (!booking.IsTesla)
                    {
                        return Users.Message(StatusCodes.Status400BadRequest, "This booking is not a Tesla.");
                    }

                    if (!state.TeslaCars.TryGetValue(number, out var car))
                    {
                        car = state.TeslaCars[number] = new TeslaCar();
                    }

                    if (car.Locked && (body.Command == "OpenTrunk" || body.Command == "OpenFrunk"))
                    {
                        return Users.Message(StatusCodes.Status409Conflict, "The car is locked: unlock it first.");
                    }

                    switch (body.Command)
                    {
                        case "Lock":
                            car.Locked = true;
                            break;
                        case "Unlock":
                            car.Locked = false;
                            break;
                        case "OpenTrunk":
                        case "CloseTrunk":
                            car.TrunkOpen = body.Command == "OpenTrunk";
                            break;
                        case "OpenFrunk":
                            car.FrunkOpen = true;
                            break;
                        case "FlashLights":
                        case "HonkHorn":
                            break;
                        default:
                            return Users.Message(StatusCodes.Status400BadRequest, "Unknown command: " + body.Command);
                    }

                    return Results.Json(car);
                }
            });
        }
    }
}
