/*
 * Holds one record as public nullable fields with no validation. Clone returns a memberwise copy
 * that can be edited alone, since no field is a mutable reference.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableAlertesNonPlanifiees
    {
        #region Variables membres
        public int? vlAnpNoEnreg;
        public DateTime? vAnpDate;
        public string vszAnpLibelle;
        public int? vlAnpNombreMinutes;
        public int? viAnpFait;
        public int? viAnpNonVisible;
        public int? viAnpSaisieTemps;
        /// <summary>
        /// Each int field from here to vlAnpNoEnregCoa has a string partner below with the same
        /// suffix. Nothing here keeps a pair in step, so setting one leaves the other unchanged.
        /// </summary>
        public int? vlAnpNoEnregCol;
        public int? vlAnpNoEnregMis;
        public int? vlAnpNoEnregPam;
        public int? vlAnpNoEnregBua;
        public int? vlAnpNoEnregBag;
        public int? vlAnpNoEnregPrd;
        public int? vlAnpNoEnregCoa;
        public string vszAnpRefGuidCol;
        public string vszAnpRefGuidMis;
        public string vszAnpRefGuidPam;
        public string vszAnpRefGuidBua;
        public string vszAnpRefGuidBag;
        public string vszAnpRefGuidPrd;
        public string vszAnpRefGuidCoa;
        public DateTime? vAnpTimeStamp;
        public string vszAnpGuid;
        #endregion

        public TableAlertesNonPlanifiees Clone()
        {
            return (TableAlertesNonPlanifiees)this.MemberwiseClone();
        }
    }
}
