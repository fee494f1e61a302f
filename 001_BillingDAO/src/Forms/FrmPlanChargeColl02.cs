using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Filter (start date) of the collaborators' workload plan. The form is not in the first commit: only the members its caller
    /// (EtatsGI2Priberel/EtatPlanChargeColl01.cs) sets and reads stand here; the window holds no controls and its results keep
    /// their defaults (not validated).
    /// </summary>
    public partial class FrmPlanChargeColl02 : Form
    {
        public int? gvlYearForVpdDateDebutFrm;
        public bool gbValiderFrm;
        public DateTime? gvDateDebutResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmPlanChargeColl02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "FrmPlanChargeColl02";
        }
    }
}
