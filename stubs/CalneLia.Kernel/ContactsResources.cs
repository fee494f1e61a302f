// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel
{
    public static class ContactsResources
    {
        public static string ContactNotFound { get { return "Le contact est introuvable."; } }
        public static string ContactConflict { get { return "Le contact est en conflit avec un contact existant."; } }
        public static string DuplicatedContactConflict { get { return "Le contact existe en double."; } }
    }
}
