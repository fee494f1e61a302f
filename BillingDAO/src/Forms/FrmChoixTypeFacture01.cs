/*
 * Lets the user pick one value of EnumTypeFactureForAdd from a drop-down list and hands it back
 * through public fields. Valider stores the selection and sets gbValiderResFrm; Annuler clears the
 * flag and leaves the stored value as it was. The caller checks the flag before reading
 * gEnumTypeFactureForAddResFrm.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks which kind of invoice to add; returned in gEnumTypeFactureForAddResFrm.
    /// </summary>
    public partial class FrmChoixTypeFacture01 : Form
    {
        public bool gbValiderResFrm;
        public ConstantsTypes.EnumTypeFactureForAdd gEnumTypeFactureForAddResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The list is bound to every value of the enum, so adding a member to
        /// EnumTypeFactureForAdd adds a choice here. DropDownList forbids typed text, so any
        /// selection is one of those values.
        /// </summary>
        private readonly ComboBox cboTypeFacture = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(ConstantsTypes.EnumTypeFactureForAdd)) };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixTypeFacture01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Type de facture";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Type de facture", cboTypeFacture);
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
            // SelectedItem holds the boxed enum value from the bound array, so a direct cast gets
            // it back.
            gEnumTypeFactureForAddResFrm = (ConstantsTypes.EnumTypeFactureForAdd)cboTypeFacture.SelectedItem;
            gbValiderResFrm = true;
            Close();
        }
    }
}
