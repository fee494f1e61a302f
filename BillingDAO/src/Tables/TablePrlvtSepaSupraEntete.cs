/*
 * Holds one row as public nullable fields, referencing another row through the Dos int?/string
 * pair, and copies it with Clone. Alongside a generation timestamp, a pain version string, and
 * entity bank details, it keeps its own vlPsaNbOfTxs and vlfPsaCtrlSum. This class stores those
 * two values but never derives them.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePrlvtSepaSupraEntete
    {

        public int? vlPsaNoEnreg;
        public int? vlPsaNoEnregDos;
        public string vszPsaRefGuidDos;
        public int? vlPsaNoVirement;
        public string vszPsaPainVersion;
        public DateTime? vPsaDateHeureGeneration;
        public int? vlPsaNbOfTxs;
        public double? vlfPsaCtrlSum;
        public string vszPsaNameEntite;
        public string vszPsaCtry;
        public string vszPsaAdrLine1;
        public string vszPsaAdrLine2;
        public string vszPsaCtryOfRes;
        public string vszPsaSiret;
        public string vszPsaIbanNonFormateEntite;
        public string vszPsaCodeBicEntite;
        public string vszPsaIdentifiantCreancierSepaEntite;
        public string vszPsaInformationsBancaires;
        public string vszPsaGuid;
        public DateTime? vPsaTimeStamp;

        public TablePrlvtSepaSupraEntete Clone()
        {
            return (TablePrlvtSepaSupraEntete)this.MemberwiseClone();

        }
    }

}
