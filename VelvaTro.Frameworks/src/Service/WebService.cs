/*
 * Sends JSON requests to the server's API and turns its JSON answers into objects. GetAsync and
 * PostAsync build a request on ServiceSettings.ApiUrl and hand it to SendAsync. SendAsync adds the
 * session's token as a bearer header when the application's properties hold one. It then
 * deserializes the answer, or throws with the server's error message. One HttpClient serves every
 * instance and request.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace VelvaTro.Service
{
    public class WebService : IWebService
    {
        /// <summary>
        /// The key of the session's token in Application.Current.Properties.
        /// </summary>
        public const string TokenProperty = "Token";

        /// <summary>
        /// Shared by all instances; the token goes on each request message's own headers, so no
        /// request's header leaks into another.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public Task<T> GetAsync<T>(string path)
        {
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, Url(path)));
        }

        public Task<T> PostAsync<T>(string path, object body)
        {
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Post, Url(path))
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            });
        }

        private static string Url(string path)
        {
            // Joins the two with exactly one slash: an ApiUrl of "api/" and a path of "/bookings"
            // give "api/bookings".
            return ServiceSettings.ApiUrl.TrimEnd('/') + "/" + path.TrimStart('/');
        }

        private static async Task<T> SendAsync<T>(HttpRequestMessage request)
        {
            // Application.Current is checked first because the token lives in its properties; with
            // no token stored, the request goes without an Authorization header.
            if (Application.Current != null && Application.Current.Properties.TryGetValue(TokenProperty, out var token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", (string)token);
            }

            using (var response = await Client.SendAsync(request))
            {
                var text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // The server's own message comes first; a body that isn't JSON or has no
                    // message falls back to the status, such as "404 Not Found".
                    throw new HttpRequestException(ErrorMessage(text) ?? $"{(int)response.StatusCode} {response.ReasonPhrase}");
                }

                return JsonConvert.DeserializeObject<T>(text);
            }
        }

        /// <summary>
        /// The server answers an error as {"message": "..."}.
        /// </summary>
        private static string ErrorMessage(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<ErrorAnswer>(text)?.Message;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private class ErrorAnswer
        {
            public string Message { get; set; }
        }
    }
}
