// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>A key/value pair of the framework.</summary>
    public class CoalaAssociation
    {
        public CoalaAssociation()
        {
        }

        public CoalaAssociation(object key, object value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>The key (the framework's lower-case accessor).</summary>
        public object key { get { return Key; } set { Key = value; } }

        /// <summary>The type of the value.</summary>
        public Type associationType { get; set; }

        // dynamic: CalneLia.MireVan's CompanyModel.OpenCompanyDialog reads the key back as a string without a cast (a => a.Key in a Func<CoalaAssociation, string>).
        public dynamic Key { get; set; }
        public object Value { get; set; }
    }
}
