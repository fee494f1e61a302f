/*
 * Decodes a JWT's payload without verifying it and maps chosen claims into a TokenCheckResult;
 * access tokens and ID tokens take the same path.
 */
using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CalneLia.SolviVan
{
    /// <summary>
    /// Reads the claims of the sign-in service's JWTs (the signature is the service's to check). The
    /// CloudId is the subject without its identity provider prefix ("auth0|abc" gives "abc").
    /// </summary>
    public class TokenChecker
    {
        public TokenCheckResult CheckAccessToken(string accessToken)
        {
            return Check(accessToken);
        }

        public TokenCheckResult CheckIdToken(string idToken)
        {
            return Check(idToken);
        }

        private static TokenCheckResult Check(string token)
        {
            JObject claims;
            try
            {
                // A token with no dot throws IndexOutOfRangeException at parts[1], which is caught
                // below and gives Success false.
                string[] parts = token.Split('.');
                string payload = parts[1].Replace('-', '+').Replace('_', '/');
                // Pads the payload to a multiple of four with '='; for a 10-character payload (4 -
                // 10 % 4) % 4 = 2 characters are added, and a 12-character one gets (4 - 0) % 4 =
                // 0.
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is Newtonsoft.Json.JsonException)
            {
                return new TokenCheckResult { Success = false };
            }

            string subject = (string)claims["sub"];
            // A missing or malformed solvivan claim leaves Guid.Empty.
            Guid.TryParse((string)claims["solvivan"], out Guid solviVan);
            // Success requires a subject; a subject with no '|' is kept whole, because IndexOf
            // gives -1 and Substring(0) follows; a missing exp gives DateTime.MaxValue.
            return new TokenCheckResult
            {
                Success = !string.IsNullOrEmpty(subject),
                CloudId = subject?.Substring(subject.IndexOf('|') + 1),
                SolviVan = solviVan,
                Email = (string)claims["email"],
                Name = (string)claims["name"],
                ExpiryUtc = claims["exp"] == null ? DateTime.MaxValue : DateTimeOffset.FromUnixTimeSeconds((long)claims["exp"]).UtcDateTime,
            };
        }
    }
}
