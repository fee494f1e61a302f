using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Filter (start date) of the collaborators' workload plan (EtatsGI2Priberel/EtatPlanChargeColl01.cs reads it after Valider).
    /// The form is not in the first commit: it asks for the value its caller reads, preset on January of
    /// gvlYearForVpdDateDebutFrm when given, else on the current month.
    /// </summary>
    public partial class FrmPlanChargeColl02 : Form
    {
        public int? gvlYearForVpdDateDebutFrm;
        public bool gbValiderFrm;
        public DateTime? gvDateDebutResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DateTimePicker dtpDateDebut = new DateTimePicker { Name = "dtpDateDebut" };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmPlanChargeColl02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Plan de charge des collaborateurs";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Date de début", AutoSize = true });
            pnlSaisie.Controls.Add(dtpDateDebut);
            Load += (s, e) => dtpDateDebut.Value = gvlYearForVpdDateDebutFrm.HasValue ? new DateTime(gvlYearForVpdDateDebutFrm.Value, 1, 1) : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            cmdValider.Click += (s, e) => { gvDateDebutResFrm = dtpDateDebut.Value.Date; gbValiderFrm = true; Close(); };
            cmdAnnuler.Click += (s, e) => { gbValiderFrm = false; Close(); };
        }
    }
}
