/*
 * Holds an SQL query text, a dataset name and a window title, plus a StruQryForDtg built from two
 * DAO objects. The DAO pair comes from the constructor or from SetArgumentsClassesDAO, and
 * Initialize uses whichever pair was set last.
 */
using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruFrmQueryDtg01
    {
        public string               szQrySql;
        public string	            szNameDataSet;
        public string               szTitleFenetre;
        public StruQryForDtg        strQryForDtg;

        private ArgumentsDAO        ArgumentsDAO { get; set; }
        private ClassesDAO          ClassesDAO { get; set; }

        public StruFrmQueryDtg01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        public void SetArgumentsClassesDAO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Creates a new StruQryForDtg on each call, so a later call discards the previous one
        /// along with its state.
        /// </summary>
        public void Initialize()
        {
            strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
        }
    }
}
