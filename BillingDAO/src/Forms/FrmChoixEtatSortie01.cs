/*
 * Dialog offering four output codes in a fixed drop-down list: Valider returns the selected code
 * in gszChoixSortieResFrm with gbValiderResFrm true, and Annuler sets the flag false.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks where a report goes: E screen, I printer, P PDF file, XL Excel file; the code is returned in gszChoixSortieResFrm.
    /// </summary>
    public partial class FrmChoixEtatSortie01 : Form
    {
        public bool gbValiderResFrm;
        public string gszChoixSortieResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// DropDownList stops free typing, so the selection can only be one of the four codes;
        /// through data binding the first code, E, is selected once the list is shown.
        /// </summary>
        private readonly ComboBox cboSortie = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = new[] { "E", "I", "P", "XL" } };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixEtatSortie01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix de la sortie";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Sortie (E écran, I imprimante, P pdf, XL Excel)", cboSortie);
            cmdValider.Click += (s, e) => Valider();
            // The window's close box does not set the flag, so its last value stands, which is
            // false on a new instance.
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // Convert.ToString turns a missing selection into an empty string rather than null.
            gszChoixSortieResFrm = Convert.ToString(cboSortie.SelectedItem);
            gbValiderResFrm = true;
            Close();
        }
    }
}
