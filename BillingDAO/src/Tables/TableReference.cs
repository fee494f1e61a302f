/*
 * Holds one record naming two tables and their fields, plus integer flags, all nullable. Clone
 * yields an independent memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableReference
    {
        #region Variables membres
        public int? vlRefNoEnreg;
        public string vszRefTableReference;
        public string vszRefFieldTableReference;
        public string vszRefTableReferencee;
        public string vszRefFieldTableReferencee;
        public string vszRefFieldTableReferenceeGuid;
        public int? viRefSynchronisation;
        public int? viRefAffectationFieldReference;
        /// <summary>
        /// The three numbered fields 01 to 03 are separate int? values. Setting one does not set
        /// the others, and their order is not enforced.
        /// </summary>
        public int? viRefSynchroPartielleDeleteBeforeUpdate01;
        public int? viRefSynchroPartielleDeleteBeforeUpdate02;
        public int? viRefSynchroPartielleDeleteBeforeUpdate03;
        public int? viRefCreateFK;
        public DateTime? vRefTimeStamp;
        public string vszRefGuid;
        #endregion

        public TableReference Clone()
        {
            return (TableReference)this.MemberwiseClone();
        }
    }
}
