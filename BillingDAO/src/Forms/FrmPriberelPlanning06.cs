/*
 * Shows one checkbox preset from the caller's current global-display flag. On Valider it returns
 * the new flag and sets gbValiderResFrm to true. The caller must fill the public fields before
 * showing the form, because the Load handler reads gszNomCollaboFrm for the title and
 * gbAffichageGlobalPlanningOldFrm for the box. Annuler sets gbValiderResFrm to false and leaves
 * the new flag at its previous value.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks, for one staff member, whether the planning is shown globally; the answer is returned in gbAffichageGlobalPlanningNewFrm.
    /// </summary>
    public partial class FrmPriberelPlanning06 : Form
    {
        /// <summary>
        /// Only Valider sets this to true. If the window is closed from its title bar without
        /// either button, it keeps whatever value it had before.
        /// </summary>
        public bool gbValiderResFrm;
        public bool gbAffichageGlobalPlanningOldFrm;
        public bool gbAffichageGlobalPlanningNewFrm;
        public string gszCodeCollaboFrm;
        public string gszNomCollaboFrm;
        public DateTime? gvDateFinMonthCurrentFrm;
        public DateTime? gvDateMaxCvrDateFin;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly CheckBox chkAffichageGlobal = new CheckBox { Text = "Affichage global du planning", AutoSize = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmPriberelPlanning06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Affichage du planning";
            // The Fill panel is added before the two bottom-docked buttons, so it fills only the
            // space the buttons leave.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            // The empty label keeps the label-then-control pairing that AjouterLigne builds for
            // every row.
            AjouterLigne("", chkAffichageGlobal);
            // This runs at first display, after the caller has set the fields. A null name still
            // gives a title ending in " - ".
            Load += (s, e) => { Text = Text + " - " + gszNomCollaboFrm; chkAffichageGlobal.Checked = gbAffichageGlobalPlanningOldFrm; };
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
            gbAffichageGlobalPlanningNewFrm = chkAffichageGlobal.Checked;
            gbValiderResFrm = true;
            Close();
        }
    }
}
