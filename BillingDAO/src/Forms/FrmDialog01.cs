/*
 * Shows a modal date prompt whose window title and label text come from public fields set by the
 * caller. The date picker has a check box, so the date can be left out. Valider returns the day or
 * null in gvDateResultResFrm and sets gbValiderResFrm, unless a date is required and none is
 * checked.
 */
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for one date, titled by gszTitleFormVpdFrm and gszTitleLabelVpdFrm; returned in gvDateResultResFrm, which may stay empty unless gbValeurDoitExisterVpdFrm.
    /// </summary>
    public partial class FrmDialog01 : Form
    {
        public bool gbValiderResFrm;
        public bool gbValeurDoitExisterVpdFrm;
        public string gszTitleFormVpdFrm;
        public string gszTitleLabelVpdFrm;
        public DateTime? gvDateResultResFrm;

        private readonly DateTimePicker dtpDate = new DateTimePicker { ShowCheckBox = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmDialog01()
        {
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("", dtpDate);
            // The titles are applied on Load, not in the constructor, because the caller sets them
            // after construction. Controls[0] is the label that AjouterLigne added first.
            Load += (s, e) => { Text = gszTitleFormVpdFrm; ((Label)pnlSaisie.Controls[0]).Text = gszTitleLabelVpdFrm; };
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
            // When a date is required but unchecked, the button does nothing, so the window stays
            // open until a date is checked or Annuler is used.
            if (!dtpDate.Checked && gbValeurDoitExisterVpdFrm) return;
            // Only the day is kept: a picked value at 14:30 comes back at midnight of that same
            // day.
            gvDateResultResFrm = dtpDate.Checked ? (DateTime?)dtpDate.Value.Date : null;
            gbValiderResFrm = true;
            Close();
        }
    }
}
