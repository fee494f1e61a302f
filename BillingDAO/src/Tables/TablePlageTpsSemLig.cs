/*
 * Holds one record linking a day number and a minute count to another record, with nothing
 * checked. Clone copies all fields into a new, independent instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePlageTpsSemLig
    {
        #region Variables membres
        public int? vlPscNoEnreg;
        public int? vlPscNombreMinutesTravaillees;
        public int? vlPscNoEnregPtt;
        public string vszPscRefGuidPtt;
        public int? vlPscNumJourSemType;
        public DateTime? vPscTimeStamp;
        public string vszPscGuid;
        #endregion

        public TablePlageTpsSemLig Clone()
        {
            return (TablePlageTpsSemLig)this.MemberwiseClone();
        }
    }
}
