using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a billing group of files. The form is not in the first commit: only the members its caller
    /// (Dossiers/DossiersCoala01.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmChoixGroupeDossier01 : Form
    {
        public bool gbWithoutDossiersInactifs;
        public string gvszGroupeFacturation;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixGroupeDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmChoixGroupeDossier01";
        }
    }
}
