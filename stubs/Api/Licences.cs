// Stand-in for the company's server: the signed-in user's driver licence (a Licence as check-in
// keeps it), with the photos of its front and back (base64).
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        /// <summary>
        /// User id → licence.
        /// </summary>
        public Dictionary<string, Licence> Licences { get; } = new Dictionary<string, Licence>();
    }

    public static class Licences
    {
        public static void MapLicences(this WebApplication app, State state)
        {
            app.MapGet("/api/licence", (HttpRequest request) =>
            {
                lock (state)
                {
                    var userId = state.SignedInUserId(request);
                    return userId == null ? Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.") : Results.Json(state.Licences.GetValueOrDefault(userId));
                }
            });

            app.MapPost("/api/licence", (Licence body, HttpRequest request) =>
            {
                lock (state)
                {
                    var userId = state.SignedInUserId(request);
                    if (userId == null)
                    {
                        return Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.");
                    }

                    state.Licences[userId] = body;
                    return Results.Json(body);
                }
            });
        }
    }
}
