/*
 * Holds one dated record with a minute count and two pairs of int and string links, all nullable.
 * Clone returns a separate memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePlageTpsCalendrier
    {
        #region Variables membres
        public int? vlPtaNoEnreg;
        public DateTime? vPtaDateCalendrier;
        public int? vlPtaNombreMinutesTravaillees;
        public int? vlPtaNoEnregCal;
        public string vszPtaRefGuidCal;
        public int? vlPtaNoEnregPtt;
        public string vszPtaRefGuidPtt;
        public DateTime? vPtaTimeStamp;
        public string vszPtaGuid;
        #endregion

        public TablePlageTpsCalendrier Clone()
        {
            return (TablePlageTpsCalendrier)this.MemberwiseClone();
        }
    }
}
