/*
 * Holds one record of nullable codes, labels, flags and a minute count, with no validation. Clone
 * copies each field into a new instance, and the copy can be changed without affecting this one.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePlageTempsSemType
    {
        #region Variables membres
        public int? vlPttNoEnreg;
        public string vszPttCode;
        public string vszPttLibelle;
        public string vszPttJourDebutSemType;
        public string vszPttPresentationSemType;
        public int? viPttCongesPayes;
        public int? viPttDefinieAutomatiquement;
        public int? vlPttNombreMinutesTempsAdministratif;
        public DateTime? vPttTimeStamp;
        public string vszPttGuid;
        #endregion

        public TablePlageTempsSemType Clone()
        {
            return (TablePlageTempsSemType)this.MemberwiseClone();
        }
    }
}
