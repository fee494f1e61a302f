/*
 * Describes one generated SEPA direct-debit XML file: its SEPA type, file name with and without
 * extension, transaction count, control sum, message identifier, record number and order number.
 * Initialize sets every field to null.
 */
namespace BillingDAO.ConstantsTypes
{
   public class StruOneLinePrlvtSepaFiles
    {
        public string vszTypeSEPA;
        public string vszFileNameXmlWithoutExtension;
        public int? vlNbTx;
        public double? vlfCtrlSum;
        public string vszMsgId;
        public int? vlNoEnregPse;
        public string vszFileNameXmlWithExtension;
        public int? vlNoOrdreFile;

        public void Initialize()
        {
            vszTypeSEPA = null;
            vszFileNameXmlWithoutExtension = null;
            vlNbTx = null;
            vlfCtrlSum = null;
            vszMsgId = null;
            vlNoEnregPse = null;
            vszFileNameXmlWithExtension = null;
            vlNoOrdreFile = null;
        }
    }
}
