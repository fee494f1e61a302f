/*
 * Holds a row with two int?/string reference pairs (Col, Equ) and a role string as public fields.
 * Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableEquipeCollabo
    {

        public int? vlEqcNoEnreg;
        public int? vlEqcNoEnregCol;
        public string vszEqcRefGuidCol;
        public string vszEqcRole;
        public int? vlEqcNoEnregEqu;
        public string vszEqcRefGuidEqu;
        public string vszEqcGuid;
        public DateTime? vEqcTimeStamp;

        public TableEquipeCollabo Clone()
        {
            return (TableEquipeCollabo)this.MemberwiseClone();

        }

    }
}
