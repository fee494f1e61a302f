using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CalneLia.CloudConnector.Services
{
    public partial class CloudConnectorApiAuthenticationManager
    {
        /// <summary>
        /// True when no token is held yet, or when the held token (a JWT) is past its "exp" time or
        /// within one minute of it; a token that is not a readable JWT counts as expired.
        /// </summary>
        private bool IsExpired()
        {
            if (string.IsNullOrEmpty(CurrentAccessToken))
            {
                return true;
            }

            try
            {
                var payload = CurrentAccessToken.Split('.')[1].Replace('-', '+').Replace('_', '/');
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                var exp = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["exp"];
                return exp == null || DateTimeOffset.FromUnixTimeSeconds((long)exp) <= DateTimeOffset.UtcNow.AddMinutes(1);
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
