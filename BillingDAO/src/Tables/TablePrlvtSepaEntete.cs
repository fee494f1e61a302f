/*
 * Holds one row as public nullable fields, referencing another row through the Psa int?/string
 * pair, and copies it with Clone. MsgId, NbOfTxs, and CtrlSum follow ISO 20022 payment message
 * element names.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePrlvtSepaEntete
    {

        public int? vlPseNoEnreg;
        public int? vlPseNoEnregPsa;
        public string vszPseRefGuidPsa;
        public string vszPseFileNameXml;
        public string vszPseFileNameXmlWithoutExtension;
        public string vszPseMsgId;
        public string vszPseTypeSequenceSepa;
        public int? vlPseNbOfTxs;
        /// <summary>
        /// The transaction count and control sum are stored values only. This class does not
        /// compute them from any line rows.
        /// </summary>
        public double? vlfPseCtrlSum;
        public int? vlPseNoOrdreFile;
        public string vszPseGuid;
        public DateTime? vPseTimeStamp;

        public TablePrlvtSepaEntete Clone()
        {
            return (TablePrlvtSepaEntete)this.MemberwiseClone();

        }

    }
}
