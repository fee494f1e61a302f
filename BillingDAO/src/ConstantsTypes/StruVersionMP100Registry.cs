/*
 * Holds a version as both a string and a double, plus a registry path. Initialize clears the
 * version pair but not the path.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruVersionMP100Registry
    {
        public string           szNoVersion;
        public double           lfNoVersion;
       
        public string           szPathInRegistry;

        public void Initialize()
        {
            szNoVersion = "";
            lfNoVersion = 0;
        }
    }
}
