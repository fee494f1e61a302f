/*
 * Holds a file-open flag, two integer file settings, and path, file name and collaborator code
 * strings. Initialize is empty, so all of them keep their defaults.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruXMLTPModeDeconnecte
    {
        public bool                 bOpenedFileTxtLstXmlGenere;
        public int                  iNumFileFileGenere;
        public string               vszRenvPathXmlTP;
        public string               vszFileNameXmlTP;
        public string               vszCodeCollaboWriteXml;
        public int                  iTypeFilePathXmlTP;

        public void Initialize()
        {
        }
    }
}
