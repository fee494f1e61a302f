using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmChoixCalendrierPriberel01 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixCalendrierPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
    }
}
