using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmChoixTypeBudgetMission01 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixTypeBudgetMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
    }
}
