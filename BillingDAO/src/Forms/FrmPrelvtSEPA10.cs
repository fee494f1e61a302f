/*
 * Asks for a new due date and a SEPA sequence type. The caller may set a default date before
 * showing the form, and reads the results after it closes. Valider stores the chosen sequence code
 * and the date without its time, then sets gbValiderResFrm; Annuler clears it.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of a new due date and sequence type for a SEPA debit (PrelvtSEPA/PrelvtSepa02.cs reads them after Valider).
    /// The form is not in the first commit: it asks for the values its caller reads.
    /// </summary>
    public partial class FrmPrelvtSEPA10 : Form
    {
        /// <summary>
        /// Read on Load, so the caller must set it after the constructor and before showing the
        /// form; null leaves the picker on its own default.
        /// </summary>
        public DateTime? gvDateDefaultVpdFrm;
        /// <summary>
        /// True only after Valider with a sequence chosen; Annuler sets it false, and closing the
        /// window any other way leaves it unchanged.
        /// </summary>
        public bool gbValiderResFrm;
        public string gvszCodeTypeSequenceResFrm;
        public DateTime? gvDateResultatResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DateTimePicker dtpDateEcheance = new DateTimePicker { Name = "dtpDateEcheance" };
        private readonly ComboBox dbcTypeSequence = new ComboBox { Name = "dbcTypeSequence", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Name = "cmdValider", Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Name = "cmdAnnuler", Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmPrelvtSEPA10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Modifier la date d'échéance";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(new Label { Text = "Date d'échéance", AutoSize = true });
            pnlSaisie.Controls.Add(dtpDateEcheance);
            pnlSaisie.Controls.Add(new Label { Text = "Type de séquence", AutoSize = true });
            pnlSaisie.Controls.Add(dbcTypeSequence);
            dbcTypeSequence.DisplayMember = "Value";
            dbcTypeSequence.ValueMember = "Key";
            // Items are code/label pairs in the order OOFF, FRST, RCUR, FNAL; DisplayMember shows
            // the label from Missions06, and no item is preselected, so the user must pick one.
            foreach (string szCode in new[] { EnumTypeClientSEPA.OOFF, EnumTypeClientSEPA.FRST, EnumTypeClientSEPA.RCUR, EnumTypeClientSEPA.FNAL })
                dbcTypeSequence.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>(szCode, ClassesDAO.Missions06.szRenvLibelleTypeSEPAWithCode(szCode)));
            Load += (s, e) => { if (gvDateDefaultVpdFrm.HasValue) dtpDateEcheance.Value = gvDateDefaultVpdFrm.Value; };
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void Valider()
        {
            // With no sequence chosen the click does nothing: the form stays open and no result is
            // written.
            if (dbcTypeSequence.SelectedItem == null) return;
            gvszCodeTypeSequenceResFrm = ((System.Collections.Generic.KeyValuePair<string, string>)dbcTypeSequence.SelectedItem).Key;
            // Date keeps the day only, dropping the picker's time.
            gvDateResultatResFrm = dtpDateEcheance.Value.Date;
            gbValiderResFrm = true;
            Close();
        }
    }
}
