/*
 * Shows the print mode and output handed by the caller, with three check boxes, one per invoice
 * document. The caller sets the three flags and the two strings before showing the dialog modally.
 * Load copies them into the controls. Valider copies the ticks back and sets DialogResult OK,
 * while Annuler sets Cancel without copying. Setting DialogResult is what closes the modal dialog,
 * so neither button calls Close.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of the invoice documents to print (ImprModeleFactAndMP100/ImprFact01.cs): the main document, the due-date
    /// schedule and the appendix, ticked as its caller hands them, with the print mode and output it hands. Valider
    /// keeps the documents ticked in the three flags (OK); Annuler leaves them as handed (Cancel).
    /// </summary>
    public partial class FrmChoixEtatForImprFac01 : Form
    {
        public bool gbFactureDocumentPrincipal;
        public bool gbFactureDocumentEcheancier;
        public bool gbFactureDocumentAnnexe;
        /// <summary>
        /// These two strings are shown only in the label; the dialog never changes them.
        /// </summary>
        public string gvszChoixModeImprFactures;
        public string gvszChoixSortieForImprFac;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly Label lblModeSortie = new Label { Name = "lblModeSortie", AutoSize = true };
        private readonly CheckBox chkFactureDocumentPrincipal = new CheckBox { Name = "chkFactureDocumentPrincipal", Text = "Document principal", AutoSize = true };
        private readonly CheckBox chkFactureDocumentEcheancier = new CheckBox { Name = "chkFactureDocumentEcheancier", Text = "Échéancier", AutoSize = true };
        private readonly CheckBox chkFactureDocumentAnnexe = new CheckBox { Name = "chkFactureDocumentAnnexe", Text = "Annexe", AutoSize = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "&Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "&Annuler", Dock = DockStyle.Bottom };

        public FrmChoixEtatForImprFac01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix des documents de la facture à imprimer";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.AddRange(new Control[] { lblModeSortie, chkFactureDocumentPrincipal, chkFactureDocumentEcheancier, chkFactureDocumentAnnexe });
            Load += (s, e) =>
            {
                // This runs on Load, not in the constructor, because the caller fills the fields
                // after construction and before the dialog is shown.
                lblModeSortie.Text = "Mode d'impression : " + ClassesDAO.CopyLibrary.szNullVide(gvszChoixModeImprFactures) + ", sortie : " + ClassesDAO.CopyLibrary.szNullVide(gvszChoixSortieForImprFac);
                chkFactureDocumentPrincipal.Checked = gbFactureDocumentPrincipal;
                chkFactureDocumentEcheancier.Checked = gbFactureDocumentEcheancier;
                chkFactureDocumentAnnexe.Checked = gbFactureDocumentAnnexe;
            };
            cmdValider.Click += (s, e) =>
            {
                // All three flags are overwritten, so a document unticked here is dropped even if
                // the caller had asked for it; having no box ticked at all is accepted.
                gbFactureDocumentPrincipal = chkFactureDocumentPrincipal.Checked;
                gbFactureDocumentEcheancier = chkFactureDocumentEcheancier.Checked;
                gbFactureDocumentAnnexe = chkFactureDocumentAnnexe.Checked;
                DialogResult = DialogResult.OK;
            };
            // Cancel keeps the flags as handed, so the caller must check the DialogResult to know
            // whether they changed.
            cmdAnnuler.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }
    }
}
