/*
 * Holds one dated record of minutes, links and four price totals, all nullable. Clone gives a
 * separate memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePlageTpsCalendColl
    {
        #region Variables membres
        public int? vlPtcNoEnreg;
        public DateTime? vPtcDateCalendrier;
        public int? vlPtcNombreMinutesTravaillees;
        public int? vlPtcNoEnregPtt;
        public int? vlPtcNoEnregCao;
        /// <summary>
        /// These four totals are double, so decimal amounts may not be exact: 0.1 + 0.2 yields
        /// 0.30000000000000004. Round the values before comparing them.
        /// </summary>
        public double? vlfPtcPrixVenteTotalParNiveau;
        public double? vlfPtcPrixVenteTotalParCollabo;
        public double? vlfPtcPrixRevientTotalParNiveau;
        public double? vlfPtcPrixRevientTotalParCollabo;
        public string vszPtcRefGuidPtt;
        public string vszPtcRefGuidCao;
        public DateTime? vPtcTimeStamp;
        public string vszPtcGuid;
        #endregion

        public TablePlageTpsCalendColl Clone()
        {
            return (TablePlageTpsCalendColl)this.MemberwiseClone();
        }
    }
}
