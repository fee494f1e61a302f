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
        public static dynamic ContactNotFound { get; set; }
        public static dynamic ContactConflict { get; set; }
        public static dynamic DuplicatedContactConflict { get; set; }
    }
}
