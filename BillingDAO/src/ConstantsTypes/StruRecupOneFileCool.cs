/*
 * Holds a file name, a destination path and a delete-after flag; Initialize does nothing.
 */
namespace BillingDAO.ConstantsTypes
{
    public struct StruRecupOneFileCool
    {
        public  string				szFileName;
        public  string 			    szPathDest;
        public  bool				bSupprFileAfterRecup;

        public void Initialize()
        {
        }
    }
}
