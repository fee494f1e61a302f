/*
 * Holds one address record as public fields, with numbers and the timestamp nullable so an absent
 * value stays distinct from zero, and a Clone that returns a shallow copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableAdresses
    {
        public int? vlAdrNoEnreg;
        public int? vlAdrNoEnregPay;
        public string vszPayRefGuidPay;
        public string vszAdrNumeroVoie;
        public string vszAdrBisTerExtension;
        public string vszAdrTypeVoie;
        public string vszAdrNomVoie;
        public string vszAdrAdresse2;
        public string vszAdrAdresse3;
        public string vszAdrCodePostal;
        public string vszAdrVille;
        public string vszAdrPostOfficeBox;
        public string vszAdrGuid;
        public DateTime? vAdrTimeStamp;
        /// <summary>
        /// MemberwiseClone copies each field; the fields are strings and nullable values, so
        /// changing a field on the copy leaves the original untouched.
        /// </summary>
        public TableAdresses Clone()
        {
            return (TableAdresses)this.MemberwiseClone();
        }

    }
}
