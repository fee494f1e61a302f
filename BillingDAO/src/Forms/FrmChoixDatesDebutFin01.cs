/*
 * Dialog with two date pickers for a period: Valider stores both as dates without time and sets
 * gbValiderResFrm, while Annuler sets it false.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for a start and an end date, returned in gvDateDebutResFrm and gvDateFinResFrm.
    /// </summary>
    public partial class FrmChoixDatesDebutFin01 : Form
    {
        public bool gbValiderResFrm;
        public DateTime? gvDateDebutResFrm;
        public DateTime? gvDateFinResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DateTimePicker dtpDateDebut = new DateTimePicker();
        private readonly DateTimePicker dtpDateFin = new DateTimePicker();
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixDatesDebutFin01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Dates de début et de fin";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Date de début", dtpDateDebut);
            AjouterLigne("Date de fin", dtpDateFin);
            cmdValider.Click += (s, e) => Valider();
            // A window closed by its title bar leaves gbValiderResFrm at its last value, which is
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
            // The end may not come before the start.
            if (dtpDateFin.Value.Date < dtpDateDebut.Value.Date) return;
            // .Date drops the time the picker carries, so both results sit at midnight; a
            // DateTimePicker always has a value, so neither result is null after Valider.
            gvDateDebutResFrm = dtpDateDebut.Value.Date;
            gvDateFinResFrm = dtpDateFin.Value.Date;
            gbValiderResFrm = true;
            Close();
        }
    }
}
