/*
 * Holds the input for adding a periodicite: the new label and code, a duration in months, a new
 * record number, one TablePeriodicite record and the argument block. The constructor only stores
 * the two DAO objects. Initialize then builds strArg and strMbu, so both stay null until
 * Initialize runs.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruAddPeriodicitePriberel
    {
        public StruArg strArg;
        public TablePeriodicite strMbu;

        public string szLibellePeriodiciteNew;
        public string szCodePeriodiciteNew;
        public int? vlDureePeriodiciteMois;
        public int? vlMbuNoEnregNew;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruAddPeriodicitePriberel(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strMbu = new TablePeriodicite();
            strArg.Initialize();
        }
    }
}
