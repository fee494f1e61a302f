using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Window of the SQL Server identifiers on the server. The form is not in the first commit: only the members its caller
    /// (MajStruBase/MajStruBase07.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmInstanceSqlServeur02 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmInstanceSqlServeur02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmInstanceSqlServeur02";
        }
    }
}
