/*
 * Holds one row with two reference pairs, suffixes Mis and Prd, each an int? NoEnreg plus a string
 * RefGuid. Clone copies it.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableMissionActPrev
    {
        public int? vlMctNoEnreg;
        public int? vlMctNoEnregMis;
        public string vszMctRefGuidMis;
        public int? vlMctNoEnregPrd;
        public string vszMctRefGuidPrd;
        public string vszMctGuid;
        public DateTime? vMctTimeStamp;

        public TableMissionActPrev Clone()
        {
            return (TableMissionActPrev)this.MemberwiseClone();

        }

    }
}
