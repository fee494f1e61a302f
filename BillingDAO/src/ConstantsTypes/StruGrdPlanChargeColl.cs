/*
 * Holds a record destination helper with its own code, a list flag and a record counter.
 * Initialize builds only the helper, using the DAO pair the constructor stored. bListeCreee and
 * lNoEnregTco keep their earlier values.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ConstantsTypes
{
    public class StruGrdPlanChargeColl
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruRcdDest strRcdDestTco;
        public bool bListeCreee;
        public int lNoEnregTco;

        public StruGrdPlanChargeColl(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            strRcdDestTco = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTco.Initialize("tco");
        }
    }
}
