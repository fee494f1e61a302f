// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's class object: the current site and signed-in collaborator.</summary>
    public class SiteCoalaClass : CalneLia.Kernel.Core.CoalaType.CoalaClass
    {
        private SiteCoala site;

        public Collaborateur CollaborateurConnecte { get; set; }

        public SiteCoala _LeSite()
        {
            return site ?? (site = new SiteCoala());
        }

        /// <summary>
        /// Signs the collaborator in when the name and password match one of the site's collaborators
        /// (setting Collaborateurs: NAME:PASSWORD entries separated by ';').
        /// </summary>
        public bool Connecter(string nom, string motDePasse)
        {
            var entries = (CalneLia.Kernel.Core.Common.SiteSettings.Get("Collaborateurs") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var entry in entries)
            {
                var parts = entry.Split(new[] { ':' }, 2);
                if (parts[0].Trim().Equals(nom, StringComparison.OrdinalIgnoreCase) && (parts.Length > 1 ? parts[1] : "") == motDePasse)
                {
                    CollaborateurConnecte = new Collaborateur(parts[0].Trim(), motDePasse);
                    return true;
                }
            }
            return false;
        }

        public void _CollaborateurConnecte_(Collaborateur collaborateur)
        {
            CollaborateurConnecte = collaborateur;
        }

        public Collaborateur _CollaborateurConnecte()
        {
            return CollaborateurConnecte;
        }

        public dynamic PortailCollaboratif { get; set; }
        public dynamic PortailEdi { get; set; }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic _Tni(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic _Coala(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic _Systeme(params object[] args)
        {
            return null;
        }
    }
}
