/*
 * Holds a count, a name array and a loaded flag; Initialize leaves the array null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOrdresMultisite
    {
        public int lNbreOrdres;
        public string[] szTabNameOrdre;
        public bool bOrdreCharges;
        public void Initialize()
        {

        }
    }
}
