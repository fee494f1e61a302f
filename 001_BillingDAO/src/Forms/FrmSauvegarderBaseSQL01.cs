using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of the SQL backup folder and file. The form is not in the first commit: only the members its caller
    /// (MajStruBase/MajStruBase08.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmSauvegarderBaseSQL01 : Form
    {
        public bool gbTesterFileExistsAfterBackupFrm;
        public string gszPathSauvegardeSQL;
        public string gszFileNameBakSQL;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmSauvegarderBaseSQL01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmSauvegarderBaseSQL01";
        }
    }
}
