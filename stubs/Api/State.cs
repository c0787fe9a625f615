// Stand-in for the company's server: its data, in memory. Each area adds its part of this
// partial class (its seed.json key as a property) in its own file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace VelvaTro.Api
{
    public partial class State
    {
        /// <summary>
        /// Sign-in tokens: token → user id.
        /// </summary>
        public Dictionary<string, string> Tokens { get; } = new Dictionary<string, string>();

        public List<Mail> Outbox { get; } = new List<Mail>();

        public static State Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return JsonSerializer.Deserialize<State>(File.ReadAllText(path), options);
        }

        /// <summary>
        /// The id of the user whose bearer token the request carries, or null.
        /// </summary>
        public string SignedInUserId(HttpRequest request)
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer "))
            {
                return null;
            }

            return Tokens.TryGetValue(header.Substring("Bearer ".Length), out var userId) ? userId : null;
        }

        public string NewToken(string userId)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = userId;
            return token;
        }

        /// <summary>
        /// "Sends" a mail: prints it to the console and keeps it in the outbox.
        /// </summary>
        public void Send(Mail mail)
        {
            Outbox.Add(mail);
            Console.WriteLine($"Mail to {mail.To}: {mail.Subject}{Environment.NewLine}    {mail.Link}");
        }
    }

    public record Mail(string To, string Subject, string Link);
}
