// Stand-in for the maker's CalneLia.Core.Model.Collaborators library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Model.Collaborators
{
    /// <summary>A collaborator as the collaborators' service lists it.</summary>
    public class Collaborator
    {
        public string Name { get; set; }
        public bool IsAdministrator { get; set; }
        public string Profile { get; set; }
        public string Entity { get; set; }
    }
}
