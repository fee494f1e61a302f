/*
 * Holds one row as auto-properties rather than fields, storing a path and a file name as separate
 * strings. Clone copies it.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableImageGI
    {

        public int? vlImgNoEnreg { get; set; }
        public string vszImgPathFileNameImage { get; set; }
        public string vszImgFileNameImage { get; set; }
        public string vszImgGuid { get; set; }
        public DateTime? vImgTimeStamp { get; set; }

        public TableImageGI Clone()
        {
            return (TableImageGI)this.MemberwiseClone();

        }

    }

}
