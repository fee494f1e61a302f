/*
 * Asks for a calendar code in a single text box. Valider keeps the typed code, opens the GI base
 * over ADO, looks the calendar up by that code, stores its record number or null, closes the base
 * and then closes the window with gbValiderResFrm true. Annuler closes it with false, and the year
 * takes part only in the title.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the calendar code for the year gvlYearSelectionFrm; returned in gvszCodeCalendrierResult.
    /// </summary>
    public partial class FrmChoixCalendrierPriberel01 : Form
    {
        public bool gbValiderResFrm;
        public int? gvlYearSelectionFrm;
        public string gvszCodeCalendrierResult;
        // Record number of the calendar whose code was entered (null when none has it), read by FrmPriberelCalend01.AffecterUnCalendrier.
        public int? gvlNoEnregCalFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCodeCalendrier = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCalendrierPriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un calendrier";
            // The Fill panel is added before the bottom-docked buttons. WinForms docks in reverse
            // z-order, so the buttons take their strips first and the panel fills what is left.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Code du calendrier", txtCodeCalendrier);
            // The year is read at Load, so it must be set between construction and showing. A null
            // year leaves only a trailing space in the title.
            Load += (s, e) => Text = Text + " " + gvlYearSelectionFrm;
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
            // The typed text is returned even when no calendar has it, and an empty box gives an
            // empty code.
            gvszCodeCalendrierResult = txtCodeCalendrier.Text;
            Tables.TableCalendrier tblCal = new Tables.TableCalendrier();
            tblCal.vszCalCode = gvszCodeCalendrierResult;
            // Both exception flags are Yes here, where the category and staff pickers pass No.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            gvlNoEnregCalFrm = ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCode(ArgumentsDAO.strArg, tblCal) ? tblCal.vlCalNoEnreg : null;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            gbValiderResFrm = true;
            Close();
        }
    }
}
