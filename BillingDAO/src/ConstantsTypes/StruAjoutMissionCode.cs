/*
 * Carries the data for adding a mission code: a product label and code, a new TableMissionCode
 * record, and a StruArg built from the two DAO objects kept by the constructor. strArg and
 * strMicNew stay null until Initialize is called.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruAjoutMissionCode
    {
        public StruArg strArg;
        public TableMissionCode strMicNew;

        public string szLibelleProduit;
        public string szCodeProduit;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruAjoutMissionCode(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strMicNew = new TableMissionCode();
            strArg.Initialize();
        }
    }
}
