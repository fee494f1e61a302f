using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of an account. The form is not in the first commit: only the members its caller
    /// (Others/Comptes01.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmChoixCompte02 : Form
    {
        public string gszCodeEntiteVpdFrm;
        public string gszCodeSectionAnalytiqueVpdFrm;
        public string gszLibelleSectionAnalytiqueVpdFrm;
        public int giTypeChoixCompteVpdFrm;
        public ClsDatasExeCpt01 gClsDatasExeCpt01;
        public string gszQryForComptesVpdFrm;
        public bool gbValiderResFrm;
        public string gszCompteResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmChoixCompte02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmChoixCompte02";
        }
    }
}
