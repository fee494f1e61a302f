using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM04 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmValidationDevisLM04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
    }
}
