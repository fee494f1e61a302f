using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmChoixGroupeFacturation01 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixGroupeFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
    }
}
