// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The database's class object: the open database.</summary>
    public class DataBaseEsClass : CalneLia.Kernel.Core.CoalaType.CoalaClass
    {
        private DataBaseEs database;

        public DataBaseEs _LaDataBase()
        {
            return database ?? (database = new DataBaseEs());
        }
    }
}
