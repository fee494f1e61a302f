// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Database.Sos
{
    public class ObjectEs : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        /// <summary>The database the object lives in.</summary>
        public virtual Database Database
        {
            get { return DataBaseEs.dataBaseEsClass._LaDataBase(); }
        }
        /// <summary>The name (path) of the object's cluster file; null when it has none.</summary>
        public string ClusterName()
        {
            return Cluster.Name;
        }
        /// <summary>The object as a reference to pass on: the object itself.</summary>
        public object AsReference()
        {
            return this;
        }
    }
}
