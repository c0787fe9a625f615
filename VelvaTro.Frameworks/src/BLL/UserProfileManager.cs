using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvaTro.BO;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.BLL
{
    /// <summary>
    /// The user's account and profile. The session (token and user) is kept in
    /// Application.Current.Properties, so it outlasts a restart.
    /// </summary>
    public class UserProfileManager
    {
        private const string UserProperty = "User";

        private static IWebService Web => Application.Current.GetContainer().Resolve<IWebService>();

        private static IDictionary<string, object> Properties => Application.Current.Properties;

        public bool HasSession => Properties.ContainsKey(WebService.TokenProperty);

        /// <summary>
        /// The signed-in user as last answered by the server, or null.
        /// </summary>
        public UserBO CurrentUser => Properties.TryGetValue(UserProperty, out var user) ? JsonConvert.DeserializeObject<UserBO>((string)user) : null;

        public List<CountryPhoneCodeBo> GetAvailableCountryCodes()
        {
            using (var reader = new StreamReader(typeof(UserProfileManager).Assembly.GetManifestResourceStream("countries.json")))
            {
                return JsonConvert.DeserializeObject<List<CountryPhoneCodeBo>>(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Signs in; the session starts only for a verified account (see SessionBO.IsVerified).
        /// </summary>
        public async Task<SessionBO> SignInAsync(string email, string password)
        {
            var session = await Web.PostAsync<SessionBO>("signin", new { Email = email, Password = password });
            if (session.IsVerified)
            {
                await SaveSessionAsync(session.Token, session.User);
            }

            return session;
        }

        public Task ForgotPasswordAsync(string email)
        {
            return Web.PostAsync<object>("forgot-password", new { Email = email });
        }

        public Task ResetPasswordAsync(string userId, string code, string password)
        {
            return Web.PostAsync<object>("reset-password", new { UserId = userId, Code = code, Password = password });
        }

        /// <summary>
        /// Creates an unverified account; the server mails the verification link.
        /// </summary>
        public Task<UserBO> SignUpAsync(string firstName, string lastName, string email, string password)
        {
            return Web.PostAsync<UserBO>("signup", new { FirstName = firstName, LastName = lastName, Email = email, Password = password });
        }

        /// <summary>
        /// Verifies the account with the link's userId and code, and starts the session.
        /// </summary>
        public async Task<SessionBO> VerifyEmailAsync(string userId, string code)
        {
            var session = await Web.PostAsync<SessionBO>("verify-email", new { UserId = userId, Code = code });
            await SaveSessionAsync(session.Token, session.User);
            return session;
        }

        /// <summary>
        /// Saves the names, phone and address fields of the user to the profile.
        /// </summary>
        public async Task<UserBO> UpdateProfileAsync(UserBO user)
        {
            var saved = await Web.PostAsync<UserBO>("profile", user);
            await SaveSessionAsync(null, saved);
            return saved;
        }

        /// <summary>
        /// The server checks the old password.
        /// </summary>
        public Task ChangePasswordAsync(string oldPassword, string newPassword)
        {
            return Web.PostAsync<object>("change-password", new { OldPassword = oldPassword, NewPassword = newPassword });
        }

        /// <summary>
        /// Deletes the account on the server and ends the session.
        /// </summary>
        public async Task DeleteAccountAsync()
        {
            await Web.PostAsync<object>("delete-account", null);
            await SignOut();
        }

        public Task SignOut()
        {
            Properties.Remove(WebService.TokenProperty);
            Properties.Remove(UserProperty);
            return Application.Current.SavePropertiesAsync();
        }

        /// <summary>
        /// Stores the token (unless null) and the user.
        /// </summary>
        private static Task SaveSessionAsync(string token, UserBO user)
        {
            if (token != null)
            {
                Properties[WebService.TokenProperty] = token;
            }

            Properties[UserProperty] = JsonConvert.SerializeObject(user);
            return Application.Current.SavePropertiesAsync();
        }
    }
}
