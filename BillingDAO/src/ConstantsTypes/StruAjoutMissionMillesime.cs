/*
 * Carries the data for adding a mission millesime: one code string, a new TableMissionMillesime
 * record, and a StruArg built from the DAO objects kept by the constructor. Both objects stay null
 * until Initialize is called.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruAjoutMissionMillesime
    {
        public StruArg strArg;
        public TableMissionMillesime strMimNew;

        public string szCodeMillesime;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruAjoutMissionMillesime(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strMimNew = new TableMissionMillesime();
            strArg.Initialize();
        }
    }
}
