using System.Diagnostics;
using CalneLia.Core.Services;

namespace CalneLia.MireVan.Services.Sfa
{
    /// <summary>
    /// The session file of this program run, through which the link launcher finds it: keyed by
    /// the sign-in (auth0) value, holding the process id and HTTP port.
    /// </summary>
    public class SfaSessionFile
    {
        private readonly SessionService sessionService = new SessionService();

        /// <summary>The HTTP port the program answers commands on, when it has one.</summary>
        public int? HttpPort { get; set; }

        /// <summary>Writes the session of this process under the given sign-in value.</summary>
        public void StoreProcessInfo(string auth0)
        {
            sessionService.StoreSession(auth0, Process.GetCurrentProcess().Id, HttpPort);
        }

        /// <summary>Writes the session under the -auth0 value the program was started with.</summary>
        public void Initialize()
        {
            var auth0 = CommandLineArgsHelperSfaExtensions.GetAuth0();
            if (!string.IsNullOrEmpty(auth0))
            {
                StoreProcessInfo(auth0);
            }
        }
    }
}
