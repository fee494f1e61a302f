/*
 * Carries a local path and file name, an XML writer code, a file-path type and a text buffer, all
 * as plain strings. Initialize does nothing, so all of them start null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruEnvoiFichierAilleurs
    {
        public string               szPathLoc;
        public string               szFileNameLoc;
       
        public string               szCodeCollaboWriteXml;
        public string               szTypeFilePathXmlTP;
       
        public string               szBuffer;

        public void Initialize()
        {
        }
    }
}
