/*
 * Holds the state of a periodicite form: a tree view, a grid and a context menu, a flag for
 * showing locked periodicites, the collaborator rights block, and a record destination for a
 * temporary table. Initialize builds these objects from the DAO objects stored by the constructor.
 * The controls and lNoEnregTmp are left for callers to set.
 */
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasPeriodicite
    {
        public StruArg strArg;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        
        public TreeView trvTreeView;
        public CustomDataGridView grdDataGridPeriodicite;
        public ContextMenuStrip contextMenuPeriodicite;
        public bool bAffPeriodicitesVerrouillees;
        
        // For temporary tables
        public StruRcdDest strRcdDestTmp;
        public int lNoEnregTmp;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruDatasPeriodicite(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            
            // Created here but given its "tmp" key only after strArg and the rights block have
            // been initialized.
            strRcdDestTmp = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            
            strArg.Initialize();
            strDroitsCollPriberel.Initialize();
            
            // For the table tmp
            strRcdDestTmp.Initialize("tmp");
        }
    }
}
