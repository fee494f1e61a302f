/*
 * Holds one code/label row with two int? revision fields as public nullable fields. Clone returns
 * an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLibelleNAF
    {

        public int? vlLnaNoEnreg;
        public string vszLnaCodeNAF;
        public string vszLnaLibelleNAF;
        public int? viLnaRevisionNAF2003;
        public int? viLnaRevisionNAF2008;
        public string vszLnaGuid;
        public DateTime? vLnaTimeStamp;

        public TableLibelleNAF Clone()
        {
            return (TableLibelleNAF)this.MemberwiseClone();

        }
    }
}
