/*
 * Holds the SFA section's state flags and button callbacks for the page. The page reads the three
 * flags and calls the five Open methods. Each method runs its matching Action if one is set and
 * otherwise does nothing. The delegates are hidden from COM, so the page sees only the methods.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>
    /// The SFA (client management) part of the page: the site's state and what its buttons run.
    /// </summary>
    [ComVisible(true)]
    public class MireVanSfa
    {
        public bool Registered { get; set; }
        public bool Activated { get; set; }
        public bool SolviVanAuthenticationEnabled { get; set; }

        /// <summary>
        /// The host assigns these actions, and any one left unset turns its button into a no-op.
        /// </summary>
        [ComVisible(false)] public Action ActionOpenSfaRegistration { get; set; }
        [ComVisible(false)] public Action ActionOpenSfaHydration { get; set; }
        [ComVisible(false)] public Action ActionOpenSfa { get; set; }
        [ComVisible(false)] public Action ActionOpenOhc { get; set; }
        [ComVisible(false)] public Action ActionOpenOhcSolviVan { get; set; }

        public void OpenSfaRegistration() => ActionOpenSfaRegistration?.Invoke();
        public void OpenSfaHydration() => ActionOpenSfaHydration?.Invoke();
        public void OpenSfa() => ActionOpenSfa?.Invoke();
        public void OpenOhc() => ActionOpenOhc?.Invoke();
        public void OpenOhcSolviVan() => ActionOpenOhcSolviVan?.Invoke();
    }
}
