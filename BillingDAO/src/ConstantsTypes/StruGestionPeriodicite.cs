/*
 * Wraps a single TablePeriodicite record, which Initialize replaces with a new instance.
 */
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruGestionPeriodicite
    {
        public TablePeriodicite strMbu;
        
        public void Initialize()
        {
            strMbu = new TablePeriodicite();
        }
    }
}
