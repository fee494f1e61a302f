using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Entry of the Windows user to register in SQL Server. The form is not in the first commit: only the members its caller
    /// (MajStruBase/MajStruBase08.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmUserWinInSqlEnreg01 : Form
    {
        public bool gbValiderResFrm;
        public string gszDomainNameWindowsResFrm;
        public string gszUserNameWindowsResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmUserWinInSqlEnreg01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmUserWinInSqlEnreg01";
        }
    }
}
