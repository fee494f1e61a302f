/*
 * Collects a period end date and a "current month too" flag for one staff member. The picker
 * starts at gvDateFinMonthCurrentFrm when the caller supplies it. Valider accepts the date only
 * when gvDateMaxCvrDateFin is absent or not earlier. It then returns the date, the flag and the
 * unchanged global-display flag, with gbValiderResFrm set to true. Annuler sets the result flag to
 * false.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the end of the period to change for one staff member (never after gvDateMaxCvrDateFin) and whether the current month is changed too.
    /// </summary>
    public partial class FrmPriberelPlanning07 : Form
    {
        public bool gbValiderResFrm;
        public bool gbAffichageGlobalPlanningOldFrm;
        public bool gbAffichageGlobalPlanningNewFrm;
        public bool gbModifOnMoisCourantResFrm;
        public string gszCodeCollaboFrm;
        public string gszNomCollaboFrm;
        public DateTime? gvDateFinMonthCurrentFrm;
        public DateTime? gvDateMaxCvrDateFin;
        public DateTime? gvDateFinPeriodeResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// With no month end supplied, the picker keeps its own initial value, which for a
        /// DateTimePicker is the current date and time.
        /// </summary>
        private readonly DateTimePicker dtpDateFinPeriode = new DateTimePicker();
        private readonly CheckBox chkModifOnMoisCourant = new CheckBox { Text = "Modifier aussi le mois courant", AutoSize = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmPriberelPlanning07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Période à modifier";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Fin de la période", dtpDateFinPeriode);
            AjouterLigne("", chkModifOnMoisCourant);
            // Reads caller-set fields, so those fields must be filled before the form is first
            // shown.
            Load += (s, e) => { Text = Text + " - " + gszNomCollaboFrm; if (gvDateFinMonthCurrentFrm.HasValue) dtpDateFinPeriode.Value = gvDateFinMonthCurrentFrm.Value; };
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // Both sides are cut to the date, so the time of day never matters. Example: with a
            // maximum of 31 March, picking 1 April returns here; no message is shown, no result
            // field changes, and the form stays open. Picking 31 March at 15:00 passes.
            if (gvDateMaxCvrDateFin.HasValue && dtpDateFinPeriode.Value.Date > gvDateMaxCvrDateFin.Value.Date) return;
            // Stored without its time part, matching the comparison above.
            gvDateFinPeriodeResFrm = dtpDateFinPeriode.Value.Date;
            gbModifOnMoisCourantResFrm = chkModifOnMoisCourant.Checked;
            // This form does not edit the global display. The old value is passed through, so a
            // caller reading the New field gets the same flag it supplied.
            gbAffichageGlobalPlanningNewFrm = gbAffichageGlobalPlanningOldFrm;
            gbValiderResFrm = true;
            Close();
        }
    }
}
