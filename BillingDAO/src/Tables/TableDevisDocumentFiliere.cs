/*
 * Holds one row as public nullable fields, with one reference kept as both vlDefNoEnregDfe and
 * vszDefRefGuidDfe, and copies the row with Clone.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableDevisDocumentFiliere
    {

        public int? vlDefNoEnreg;
        public int? vlDefNoEnregDfe;
        public string vszDefRefGuidDfe;
        public string vszDefNameDocumentWordModele;
        public string vszDefExtensionInNameDocumentWord;
        public string vszDefPrefixeInNameDocumentWord;
        public int? viDefNoEnregDllInFileName;
        public int? viDefEditionDocument;
        public int? vlDefNumeroOrdreDocument;
        public string vszDefCommentaire;
        public string vszDefGuid;
        public DateTime? vDefTimeStamp;

        public TableDevisDocumentFiliere Clone()
        {
            // Returns a new object whose fields start equal to this one's. Later edits to either
            // object stay separate.
            return (TableDevisDocumentFiliere)this.MemberwiseClone();

        }

    }
}
