using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a file (dossier). The form is not in the first commit: only the members its caller
    /// (Dossiers/ClsChoixDossier02.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmChoixDossier02 : Form
    {
        public bool gbDossierObligatoireVpdFrm;
        public string gszQryForDossiersVpdFrm;
        public bool gbValiderResFrm;
        public string gvszCodeDossierResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixDossier02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmChoixDossier02";
        }
    }
}
