/*
 * Has the same shape as TableMissionActPrev, with reference pairs using the suffixes Mof and Prd.
 * Clone copies the row.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableModeleActPrev
    {

        public int? vlMoaNoEnreg;
        public int? vlMoaNoEnregMof;
        public string vszMoaRefGuidMof;
        public int? vlMoaNoEnregPrd;
        public string vszMoaRefGuidPrd;
        public string vszMoaGuid;
        public DateTime? vMoaTimeStamp;

        public TableModeleActPrev Clone()
        {
            return (TableModeleActPrev)this.MemberwiseClone();

        }

    }
}
