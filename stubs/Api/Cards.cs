// Stand-in for the company's web site and server: the add-a-card page of a session (its form
// stores the card and sends the web view to the app's callback) and the stored card.
using System.Collections.Generic;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        /// <summary>
        /// User id → card.
        /// </summary>
        public Dictionary<string, Card> Cards { get; } = new Dictionary<string, Card>();
    }

    public record Card(string Name, string MaskedNumber, string Expiry);

    public static class Cards
    {
        public static void MapCards(this WebApplication app, State state)
        {
            app.MapGet("/web/add-card", (string token, string number, string expiry) =>
            {
                lock (state)
                {
                    var user = Users.UserOf(state, token);
                    return user == null ? Results.Unauthorized() : Results.Content($@"<!DOCTYPE html>
<html><head><title>Add a card</title></head><body>
<h1>Add a card</h1>
<form method=""post"" action=""/web/add-card"">
<input type=""hidden"" name=""token"" value=""{WebUtility.HtmlEncode(token)}"">
<p>Name on card <input name=""name"" value=""{WebUtility.HtmlEncode(user.FirstName + " " + user.LastName)}""></p>
<p>Card number <input name=""number"" value=""{WebUtility.HtmlEncode(number ?? "4242 4242 4242 4242")}""></p>
<p>Expiry (MM/YY) <input name=""expiry"" value=""{WebUtility.HtmlEncode(expiry ?? "12/30")}""></p>
<button type=""submit"">Save card</button>
</form>
</body></html>", "text/html");
                }
            });

            app.MapPost("/web/add-card", (HttpRequest request) =>
            {
                var form = request.Form;
                var number = form["number"].ToString().Replace(" ", "");
                lock (state)
                {
                    var user = Users.UserOf(state, form["token"]);
                    if (user == null)
                    {
                        return Results.Unauthorized();
                    }

                    if (number.Length < 12 || string.IsNullOrWhiteSpace(form["name"]) || string.IsNullOrWhiteSpace(form["expiry"]))
                    {
                        return Results.Content("<p>Please fill in the name, number and expiry of the card.</p>", "text/html");
                    }

                    state.Cards[user.Id] = new Card(form["name"], "**** " + number.Substring(number.Length - 4), form["expiry"]);
                    return Users.Callback(request, "CreditCardComplete");
                }
            });

            app.MapGet("/api/card", (HttpRequest request) =>
            {
                lock (state)
                {
                    var userId = state.SignedInUserId(request);
                    return userId == null ? Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.") : Results.Json(state.Cards.GetValueOrDefault(userId));
                }
            });
        }
    }
}
