/*
 * Holds one set of nullable values with no checks or defaults. Clone returns a memberwise copy,
 * and edits to that copy never reach the source because every field is a string or a nullable
 * value type.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableAccRecept
    {
        #region Variables membres
        public string vszAcrFileNameXml;
        public DateTime? vAcrDateEnvoi;
        public DateTime? vAcrDateReceptionAR;
        public int? viAcrReceptionAR;
        public DateTime? vAcrDateTraitementFileXml;
        public DateTime? vAcrDateDebutTemps;
        public DateTime? vAcrDateFinTemps;
        public string vszAcrCodeCollabo;
        public int? viAcrEnvoiVersCool;
        #endregion

        public TableAccRecept Clone()
        {
            return (TableAccRecept)this.MemberwiseClone();
        }
    }
}
