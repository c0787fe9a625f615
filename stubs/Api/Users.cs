// Stand-in for the company's server: the users area (sign in, password reset, sign up, email
// verification and the signed-in user's profile).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<User> Users { get; set; } = new List<User>();

        /// <summary>
        /// Codes of the links sent by mail (each works once): code → user id.
        /// </summary>
        public Dictionary<string, string> ResetCodes { get; } = new Dictionary<string, string>();

        public Dictionary<string, string> VerificationCodes { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// What the server answers about a user.
    /// </summary>
    public class Profile
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public bool IsVerified { get; set; }
        public string Country { get; set; }
        public string StreetNumberName { get; set; }
        public string TownCity { get; set; }
        public string StateProvince { get; set; }
        public string PostCode { get; set; }
        public string PhoneCode { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class User : Profile
    {
        public string Password { get; set; }
    }

    public record SignInRequest(string Email, string Password);

    public record ForgotPasswordRequest(string Email);

    public record ResetPasswordRequest(string UserId, string Code, string Password);

    public record SignUpRequest(string FirstName, string LastName, string Email, string Password);

    public record VerifyEmailRequest(string UserId, string Code);

    public static class Users
    {
        public static void MapUsers(this WebApplication app, State state)
        {
            app.MapPost("/api/signin", (SignInRequest body) =>
            {
                lock (state)
                {
                    var user = FindByEmail(state, body.Email);
                    if (user == null || user.Password != body.Password)
                    {
                        return Message(StatusCodes.Status401Unauthorized, "The email address or password is incorrect.");
                    }

                    var token = user.IsVerified ? state.NewToken(user.Id) : null;
                    return Results.Json(new { token, user.IsVerified, user = Answer(user) });
                }
            });

            app.MapPost("/api/forgot-password", (ForgotPasswordRequest body, HttpRequest request) =>
            {
                lock (state)
                {
                    var user = FindByEmail(state, body.Email);
                    if (user == null)
                    {
                        return Message(StatusCodes.Status404NotFound, "No account uses this email address.");
                    }

                    var code = NewCode(state.ResetCodes, user.Id);
                    state.Send(new Mail(user.Email, "Reset your password", $"{WebBase(request)}/app/GET_Reset_Pass_Srp?userId={user.Id}&code={code}"));
                    return Message(StatusCodes.Status200OK, "We have sent you an email with a link to reset your password.");
                }
            });

            app.MapPost("/api/reset-password", (ResetPasswordRequest body) =>
            {
                lock (state)
                {
                    var user = UseCode(state, state.ResetCodes, body.UserId, body.Code);
                    if (user == null)
                    {
                        return Message(StatusCodes.Status400BadRequest, "This reset link is not valid or has been used already.");
                    }

                    user.Password = body.Password;
                    return Message(StatusCodes.Status200OK, "Your password has been changed.");
                }
            });

            app.MapPost("/api/signup", (SignUpRequest body, HttpRequest request) =>
            {
                lock (state)
                {
                    if (FindByEmail(state, body.Email) != null)
                    {
                        return Message(StatusCodes.Status409Conflict, "An account already uses this email address.");
                    }

                    var user = new User
                    {
                        // Never an id used before, so no data or link of a deleted account reaches a new one.
                        Id = "u" + Guid.NewGuid().ToString("N").Substring(0, 8),
                        FirstName = body.FirstName,
                        LastName = body.LastName,
                        Email = body.Email,
                        Password = body.Password
                    };
                    state.Users.Add(user);
                    var code = NewCode(state.VerificationCodes, user.Id);
                    state.Send(new Mail(user.Email, "Verify your email address", $"{WebBase(request)}/app/GET_EmailVerification_Pc?userId={user.Id}&code={code}"));
                    return Results.Json(Answer(user));
                }
            });

            app.MapPost("/api/verify-email", (VerifyEmailRequest body) =>
            {
                lock (state)
                {
                    var user = UseCode(state, state.VerificationCodes, body.UserId, body.Code);
                    if (user == null)
                    {
                        return Message(StatusCodes.Status400BadRequest, "This verification link is not valid or has been used already.");
                    }

                    user.IsVerified = true;
                    return Results.Json(new { token = state.NewToken(user.Id), user.IsVerified, user = Answer(user) });
                }
            });

            app.MapPost("/api/profile", (Profile body, HttpRequest request) =>
            {
                lock (state)
                {
                    var user = SignedInUser(state, request);
                    if (user == null)
                    {
                        return Message(StatusCodes.Status401Unauthorized, "Please sign in.");
                    }

                    user.FirstName = body.FirstName;
                    user.LastName = body.LastName;
                    user.Country = body.Country;
                    user.StreetNumberName = body.StreetNumberName;
                    user.TownCity = body.TownCity;
                    user.StateProvince = body.StateProvince;
                    user.PostCode = body.PostCode;
                    user.PhoneCode = body.PhoneCode;
                    user.PhoneNumber = body.PhoneNumber;
                    return Results.Json(Answer(user));
                }
            });
        }

        public static User SignedInUser(State state, HttpRequest request)
        {
            var userId = state.SignedInUserId(request);
            return state.Users.FirstOrDefault(u => u.Id == userId);
        }

        /// <summary>
        /// The user as the server answers it: the Profile part, without the password.
        /// </summary>
        public static JsonElement Answer(User user)
        {
            return JsonSerializer.SerializeToElement<Profile>(user, JsonSerializerOptions.Web);
        }

        public static IResult Message(int statusCode, string message)
        {
            return Results.Json(new { message }, statusCode: statusCode);
        }

        private static User FindByEmail(State state, string email)
        {
            return state.Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static string NewCode(Dictionary<string, string> codes, string userId)
        {
            var code = Guid.NewGuid().ToString("N");
            codes[code] = userId;
            return code;
        }

        /// <summary>
        /// The user whose code this is; the code is used up.
        /// </summary>
        private static User UseCode(State state, Dictionary<string, string> codes, string userId, string code)
        {
            if (code == null || !codes.TryGetValue(code, out var owner) || owner != userId)
            {
                return null;
            }

            codes.Remove(code);
            return state.Users.FirstOrDefault(u => u.Id == userId);
        }

        /// <summary>
        /// The user of a session's token (the web pages carry it in their form), or null.
        /// </summary>
        public static User UserOf(State state, string token)
        {
            return state.Tokens.TryGetValue(token ?? string.Empty, out var userId) ? state.Users.First(u => u.Id == userId) : null;
        }

        /// <summary>
        /// Sends the web view to the app's callback address.
        /// </summary>
        public static IResult Callback(HttpRequest request, string method)
        {
            return Results.Redirect($"{WebBase(request)}/app/callback?method={method}");
        }

        /// <summary>
        /// The web site is this server: links point at the address the request came to.
        /// </summary>
        private static string WebBase(HttpRequest request)
        {
            return $"{request.Scheme}://{request.Host}";
        }
    }
}
