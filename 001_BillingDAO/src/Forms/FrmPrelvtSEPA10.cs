using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of a new due date and sequence type for a SEPA debit. The form is not in the first commit: only the members its caller
    /// (PrelvtSEPA/PrelvtSepa02.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmPrelvtSEPA10 : Form
    {
        public DateTime? gvDateDefaultVpdFrm;
        public bool gbValiderResFrm;
        public string gvszCodeTypeSequenceResFrm;
        public DateTime? gvDateResultatResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmPrelvtSEPA10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmPrelvtSEPA10";
        }
    }
}
