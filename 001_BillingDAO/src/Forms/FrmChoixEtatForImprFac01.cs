using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of the invoice report to print. The form is not in the first commit: only the members its caller
    /// (ImprModeleFactAndMP100/ImprFact01.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmChoixEtatForImprFac01 : Form
    {
        public bool gbFactureDocumentPrincipal;
        public bool gbFactureDocumentEcheancier;
        public bool gbFactureDocumentAnnexe;
        public string gvszChoixModeImprFactures;
        public string gvszChoixSortieForImprFac;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixEtatForImprFac01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmChoixEtatForImprFac01";
        }
    }
}
