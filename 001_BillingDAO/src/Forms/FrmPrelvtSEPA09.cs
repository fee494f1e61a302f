using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Correction grid of the SEPA mandates. The form is not in the first commit: only the members its caller
    /// (Forms/FrmPrelvtSEPA08.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmPrelvtSEPA09 : Form
    {
        public string gszCodeEntiteFrm;
        public int? gvlNoEnregDosEntiteFrm;
        public DateTime? gvDateDebutMoisDbComboFrm;
        public DateTime? gvDateFinMoisDbComboFrm;
        public DateTime? gvDateDebutMoisSelEcheanceFrm;
        public DateTime? gvDateFinMoisSelEcheanceFrm;
        public int? gvlYearPrlvtFrm;
        public bool gbDatasMandatsSepaModifiedFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmPrelvtSEPA09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmPrelvtSEPA09";
        }
    }
}
