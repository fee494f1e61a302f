// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel
{
    /// <summary>The framework's texts.</summary>
    public static class Resources
    {
        public static string WebView2RuntimeMissing
        {
            get { return "Le composant Microsoft Edge WebView2 Runtime n'est pas installé sur ce poste. L'affichage de l'accueil est indisponible."; }
        }

        public static string EDI_UserCannotAccessToServer { get { return "Le poste ne peut pas accéder au serveur du portail EDI."; } }
        public static string EDI_UserCanAccessToServer { get { return "Le poste accède au serveur du portail EDI."; } }
    }
}
