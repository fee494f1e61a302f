// Stand-in for the maker's CalneLia.Kernel framework (site model): only the members this project calls.
using System;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>Entry point of the host's site model: the site this program works on, and the collaborator signed in.</summary>
    public class SiteCoala
    {
        public static SiteCoala siteCoalaClass = new SiteCoala();

        public SiteEs LeSite { get; set; } = new SiteEs();

        public SiteEs _LeSite() => LeSite;

        /// <summary>Sets the site the program works on (null leaves none).</summary>
        public void _LeSite_(SiteEs site) { LeSite = site; }

        public PortailCollaboratif PortailCollaboratif { get; set; }
        public PortailEdi PortailEdi { get; set; }

        /// <summary>The site's special collaborators (TNI, COALA, SYSTEME): this site holds none.</summary>
        public CollaborateurConnecte _Tni() { return null; }
        public CollaborateurConnecte _Coala() { return null; }
        public CollaborateurConnecte _Systeme() { return null; }

        /// <summary>The collaborator signed in (null before Connecter succeeds).</summary>
        public CollaborateurConnecte CollaborateurConnecte { get; set; }

        public CollaborateurConnecte _CollaborateurConnecte() { return CollaborateurConnecte; }

        /// <summary>Sets the collaborator signed in (one of the site's, as CollaborateurDeNom_ gives them; null signs out).</summary>
        public void _CollaborateurConnecte_(Collaborateur collaborateur) { CollaborateurConnecte = (CollaborateurConnecte)collaborateur; }

        /// <summary>
        /// Signs the collaborator in when the name and password match one of the site's collaborators
        /// (setting Collaborateurs: NAME:PASSWORD entries separated by ';').
        /// </summary>
        public bool Connecter(string nom, string motDePasse)
        {
            var entries = (SiteSettings.Get("Collaborateurs") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var entry in entries)
            {
                var parts = entry.Split(new[] { ':' }, 2);
                if (parts[0].Trim().Equals(nom, StringComparison.OrdinalIgnoreCase) && (parts.Length > 1 ? parts[1] : "") == motDePasse)
                {
                    CollaborateurConnecte = new CollaborateurConnecte(parts[0].Trim(), motDePasse);
                    return true;
                }
            }
            return false;
        }
    }
}
