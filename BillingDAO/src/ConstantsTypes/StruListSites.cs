/*
 * Holds a separator code, a site count and a list of site names. Initialize creates an empty list,
 * and lNbreSites is kept separately from the list's Count.
 */
using System.Collections.Generic;
namespace BillingDAO.ConstantsTypes
{
    public class StruListSites
    {
        public int                      iCarSep;
        public int                      lNbreSites;
        public List<string>             szTabNameSite;

        public void Initialize()
        {
            szTabNameSite = new List<string>();
        }
    }
}
