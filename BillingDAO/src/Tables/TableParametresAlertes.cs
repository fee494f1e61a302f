/*
 * Holds one record of nullable settings, including two day counts that take any integer or null.
 * Clone returns a memberwise copy that is fully separate from the source.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableParametresAlertes
    {
        #region Variables membres
        public int? vlParNoEnreg;
        public int? vlParNoEnregCol;
        public string vszParRefGuidCol;
        public string vszParNomApplication;
        public int? vlParNombreJoursAvant;
        public int? vlParNombreJoursApres;
        public DateTime? vParTimeStamp;
        public string vszParGuid;
        #endregion

        public TableParametresAlertes Clone()
        {
            return (TableParametresAlertes)this.MemberwiseClone();
        }
    }
}
