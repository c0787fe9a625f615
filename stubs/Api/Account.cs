// Stand-in for the company's server and web site: the contact page (master phone and the branches'
// contacts), changing the password, deleting the account, and the site's GO Play page.
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        public ContactInfo Contact { get; set; }
    }

    public class ContactInfo
    {
        public string MasterPhoneTitle { get; set; }
        public string MasterPhoneNumber { get; set; }
    }

    public record ChangePasswordRequest(string OldPassword, string NewPassword);

    public static class Account
    {
        private const string GoPlayPage = @"<!DOCTYPE html>
<html><head><title>GO Play</title></head><body>
<h1>GO Play</h1>
<p>Things to do on your trip.</p>
<ul>
<li>Auckland: Sky Tower, Waiheke Island, the west coast beaches</li>
<li>Wellington: Te Papa, the cable car, Zealandia</li>
<li>Christchurch: the Botanic Gardens, Banks Peninsula, Arthur's Pass</li>
</ul>
</body></html>";

        public static void MapAccount(this WebApplication app, State state)
        {
            app.MapGet("/api/contact", () =>
            {
                lock (state)
                {
                    return Results.Json(new
                    {
                        state.Contact.MasterPhoneTitle,
                        state.Contact.MasterPhoneNumber,
                        Branches = state.Branches.Select(b => new { b.ContactName, b.ContactPhone, b.ContactEmail }).ToList()
                    });
                }
            });

            app.MapPost("/api/change-password", (ChangePasswordRequest body, HttpRequest request) =>
            {
                lock (state)
                {
                    var user = Users.SignedInUser(state, request);
                    if (user == null)
                    {
                        return Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.");
                    }

                    if (user.Password != body.OldPassword)
                    {
                        return Users.Message(StatusCodes.Status400BadRequest, "The existing password is incorrect.");
                    }

                    user.Password = body.NewPassword;
                    return Users.Message(StatusCodes.Status200OK, "Your password has been changed.");
                }
            });

            app.MapPost("/api/delete-account", (HttpRequest request) =>
            {
                lock (state)
                {
                    var user = Users.SignedInUser(state, request);
                    if (user == null)
                    {
                        return Users.Message(StatusCodes.Status401Unauthorized, "Please sign in.");
                    }

                    // Its licence and card go with it, and its bookings are no longer attached to anyone.
                    state.Users.Remove(user);
                    state.Licences.Remove(user.Id);
                    state.Cards.Remove(user.Id);
                    state.Bookings.Where(b => b.UserId == user.Id).ToList().ForEach(b => b.UserId = null);
                    foreach (var token in state.Tokens.Where(t => t.Value == user.Id).Select(t => t.Key).ToList())
                    {
                        state.Tokens.Remove(token);
                    }

                    return Users.Message(StatusCodes.Status200OK, "Your account has been deleted.");
                }
            });

            app.MapGet("/web/go-play", () => Results.Content(GoPlayPage, "text/html"));
        }
    }
}
