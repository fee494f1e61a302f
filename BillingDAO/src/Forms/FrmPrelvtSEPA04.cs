/*
 * Lets the user pick the print template for a SEPA pre-printed form, for one dossier or for
 * several, and hands the job to PrelvtSEPA06. On Load, the public fields and the form's controls
 * are copied into a StruDatasDevisWord. The template combo is filled, saved control values are
 * reapplied, and the header label is read from the database. Validate rebuilds that structure from
 * the current selection, checks that a template was chosen, starts single or multi-dossier
 * printing and closes. Closing saves the control states, so callers must set the public fields
 * before the form loads.
 */
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using System;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA04
    {
        #region private prop
        /// <summary>
        /// Shared context handed in by the caller; every StruDatasDevisWord built here is created
        /// from these two objects.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built in the constructor from the same ArgumentsDAO and ClassesDAO; this file never
        /// calls it afterwards.
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Saves the control states when the form closes and restores them on Load, keyed by the
        /// form's Name.
        /// </summary>
        private Libraries.LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }
        #endregion
        /// <summary>
        /// Read on Load and on Validate: true prints one dossier and adds its name to the header,
        /// false runs multi-dossier printing and forbids the already-printed option.
        /// </summary>
        public bool gbImprimerOneDossierFrm;
        public string gvszCodeDossierDossierFrm;
        public string gvszCodeDossierEntiteFrm;
        public string gszCodeApplicationForEditionDevisPresentation;
        #region constructor
        /// <summary>
        /// The helper objects are created before InitializeComponent. The event handlers are
        /// attached after it, because the designer fields are still null until InitializeComponent
        /// runs.
        /// </summary>
        public FrmPrelvtSEPA04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.LibEnregCtrlInFrm01 = new BillingDAO.Libraries.LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            FormClosed += FrmPrelvtSEPA04_FormClosed;
            Load += FrmPrelvtSEPA04_Load;
            cmdAideImprPreImprSepa.Click += cmdAideImprPreImprSepa_Click;
            cmdAideImprPreImprSepa.KeyDown += cmdAideImprPreImprSepa_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            grpChoixModeleImpression.KeyDown += grpChoixModeleImpression_KeyDown;
            dbcModelesImpressionClient.KeyDown += dbcModelesImpressionClient_KeyDown;
            optBanqueDossierGesCab.KeyDown += optBanqueDossierGesCab_KeyDown;
            optBanqueDossierVirtPaye.KeyDown += optBanqueDossierVirtPaye_KeyDown;
            optImprLettMissImprimee.KeyDown += optImprLettMissImprimee_KeyDown;
            optImprModeleBanqueDossier.KeyDown += optImprModeleBanqueDossier_KeyDown;
            optImprModeleModeleClient.KeyDown += optImprModeleModeleClient_KeyDown;

        }
        #endregion

        #region private functions
        /// <summary>
        /// Builds the structure that PrelvtSEPA06 works from. Initialize resets it first, then the
        /// caller's codes are copied and the form itself, its panel, group box, combo and radio
        /// buttons are passed by reference. PrelvtSEPA06 can therefore read or change the live
        /// controls.
        /// </summary>
        private void RensStruDatasDevisWordFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {

            strDatasDevisWordArg.Initialize();
            strDatasDevisWordArg.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            strDatasDevisWordArg.bPreImprimeSepa = true;
            strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierDossier = this.gvszCodeDossierDossierFrm;
            strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierEntite = this.gvszCodeDossierEntiteFrm;
            strDatasDevisWordArg.strDatasForPreImprSepa.szCodeApplicationForEditionDevisPresentation = this.gszCodeApplicationForEditionDevisPresentation;

            strDatasDevisWordArg.strDatasForPreImprSepa.bImprimerOneDossier = this.gbImprimerOneDossierFrm;
            strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient = this.dbcModelesImpressionClient;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient = this.optImprModeleModeleClient;
            // optImprModeleDossierBanque and optImprModeleBanqueDossier both receive the same
            // radio button.
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleDossierBanque = this.optImprModeleBanqueDossier;
            strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierVirtPaye = this.optBanqueDossierVirtPaye;
            strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierGesCab = this.optBanqueDossierGesCab;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleBanqueDossier = this.optImprModeleBanqueDossier;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprLettMissImprimee = this.optImprLettMissImprimee;
            strDatasDevisWordArg.strDatasForPreImprSepa.grpChoixModeleImpression = this.grpChoixModeleImpression;
            strDatasDevisWordArg.strDatasForPreImprSepa.formImprPreImprSepa = this;
            strDatasDevisWordArg.strDatasForPreImprSepa.panelButtons = this.panelButtons;

            // Maps the checked radio button to lChoixModeleFrm: client model 1, default bank
            // dossier 2, bank firm management 3, bank payroll transfer 4, already printed 5. The
            // checks run in sequence, so a later match would overwrite an earlier one. If none is
            // checked, the value stays whatever Initialize set.
            if (this.optImprModeleModeleClient.Checked)
            {
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 1;
                // The combo text is captured only for choice 1. For example, with "Vos modèles :"
                // checked and an empty combo, the name is empty and OnValidateFrm rejects it.
                strDatasDevisWordArg.strDatasForPreImprSepa.szNomModeleClientDbcFrm = this.ClassesDAO.Library.szRenvContenuDbComboWithText(this.dbcModelesImpressionClient);
            }
            if (this.optBanqueDossierVirtPaye.Checked)
            {
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 4;
            }
            if (this.optBanqueDossierGesCab.Checked)
            {
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 3;
            }
            if (this.optImprModeleBanqueDossier.Checked)
            {
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 2;
            }
            if (this.optImprLettMissImprimee.Checked)
            {
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 5;
            }

        }

        /// <summary>
        /// Delegates filling the client-template combo to PrelvtSEPA06. The struct must already
        /// carry the combo reference, so RensStruDatasDevisWordFrm has to run first.
        /// </summary>
        private void RensDbcModeleLocauxFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {

            this.ClassesDAO.PrelvtSEPA06.RensDbcModeleLocauxModifModelePreImprSepa(ref strDatasDevisWordArg);
        }
        #endregion
        #region private functionsForm
        /// <summary>
        /// Fills the header label from the dossier table. It opens the database, looks up the
        /// entity record by code and, for a single dossier, the dossier record too, then closes the
        /// database. For one dossier the text is "Dossier : &lt;name&gt;", a line break, then
        /// "Entité : &lt;name&gt;". Otherwise only the entity line is shown.
        /// </summary>
        private void RensLblEnteteFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            EnumAffDialogException EnumAffDialogException_Eightyeighteen = EnumAffDialogException.Yes;
            EnumEndPrgException eumEndPrgException_Eightyeighteen = EnumEndPrgException.Yes;


            // Both flags are set to Yes, the values passed for whether an open failure shows a
            // dialog and whether it ends the program.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException_Eightyeighteen, eumEndPrgException_Eightyeighteen);


            strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodeDossier = strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierEntite;
            // The lookup fills strDosEntite, whose vszDosNomDossier is read below. Its boolean
            // result is not checked, so a missing record leaves the name as the lookup left it.
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strDosEntite);

            string szLblEnteteVal;
            if (this.gbImprimerOneDossierFrm)
            {
                strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier = strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierDossier;
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strDosDossier);

                // szNullVide turns the name into text before it is concatenated.
                szLblEnteteVal = "Dossier : " + this.ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNomDossier) + "\r\n";
            }
            else
            {
                szLblEnteteVal = "";
            }

            szLblEnteteVal = szLblEnteteVal + "Entité : " +
                this.ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosNomDossier);

            this.lblEntete.Text = szLblEnteteVal;

            // Closes the connection opened at the start of this method; any exception between the
            // open and this call skips it.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);

        }
        #endregion
        #region event functions
        private void FrmPrelvtSEPA04_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Stores the current control values under the form's Name, so the next Load can
            // restore the last chosen template through LancerAppliquerDicoValOnControlsOnForm.
            this.LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(this.ArgumentsDAO.strArg, base.Controls, base.Name, "");
        }
        private void FrmPrelvtSEPA04_Load(object sender, EventArgs e)
        {

            // Order matters. The struct is filled, the combo is populated, saved values are
            // applied and the invalid multi-dossier choice is corrected before the header is
            // built. The combo thus holds its entries when saved values are restored.
            ConstantsTypes.StruDatasDevisWord strDatasDevisWordLoc = new ConstantsTypes.StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWordLoc);
            RensDbcModeleLocauxFrm(ref strDatasDevisWordLoc);

            this.LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(strDatasDevisWordLoc.strArg, this, base.Name, "");

            // 190130 Si optImprLettMissImprimee est coché en "frm avec ctrl d'enregistrement" et si on imprime les SEPA de plusieurs dossiers, comme optImprLettMissImprimee n'est pas actif, alors les ctrls en "Locked" sans coche ni '•'
            // On force donc l'option de sélection "optImprModeleBanqueDossier" qui est également utilisable dans ce cas de figure
            // 190130 If optImprLettMissImprimee is checked in "frm with save and recall control setting" and if we print the SEPA for several files, as optImprLettMissImprimee is not selectable, the ctrls are in "Locked" state without check mark nor '•'
            // So we force the selection option "optImprModeleBanqueDossier" which is also usable in this case
            if ((!this.gbImprimerOneDossierFrm) && this.optImprLettMissImprimee.Checked)
            {
                this.optImprModeleBanqueDossier.Checked = true;
            }

            // The header lookup comes last and reuses the struct built above, which already holds
            // the entity and dossier codes.
            RensLblEnteteFrm(ref strDatasDevisWordLoc);
        }
        /// <summary>
        /// Builds a fresh struct, so the help shown reflects the radio buttons as they are at click
        /// time.
        /// </summary>
        private void cmdAideImprPreImprSepa_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasDevisWord strDatasDevisWordLoc = new ConstantsTypes.StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWordLoc);

            this.ClassesDAO.PrelvtSEPA06.AfficheAideImprPreImprSepa(ref strDatasDevisWordLoc, false);
        }

        #endregion
        #region private functions for events
        private void AbortAndCloseForm()
        {
            Close();
        }
        /// <summary>
        /// Rebuilds the struct at the moment of validation instead of reusing the one from Load, so
        /// the user's latest choice is read.
        /// </summary>
        private void OnValidateFrm()
        {
            bool bAllEnregOk;
            string szMessage;

            ConstantsTypes.StruDatasDevisWord strDatasDevisWordLoc = new ConstantsTypes.StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWordLoc);
            bAllEnregOk = true;
            // The same message covers both failures: no template at all (choice 0) and client
            // template chosen with an empty combo name.
            szMessage = "Vous n'avez pas sélectionné le modèle.";
            if (strDatasDevisWordLoc.strDatasForPreImprSepa.lChoixModeleFrm == 0)
            {
                bAllEnregOk = false;
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }
            else if (strDatasDevisWordLoc.strDatasForPreImprSepa.lChoixModeleFrm == 1 &&
                    this.ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordLoc.strDatasForPreImprSepa.szNomModeleClientDbcFrm) == "")
            {
                bAllEnregOk = false;
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }

            // On failure the message is shown and the form stays open. On success one of the two
            // printing paths runs and then the form closes.
            if (bAllEnregOk)
            {
                if (this.gbImprimerOneDossierFrm)
                {
                    // Impression d'un seul dossier
                    this.ClassesDAO.PrelvtSEPA06.LancerGenererPreImprSepaWithWordAndStruDatasDevisWord(ref strDatasDevisWordLoc, true, true, true);
                }
                else
                {
                    // On imprime les SEPA de chacun des dossiers avec ce qui est sélectionné dans cette frm
                    this.ClassesDAO.PrelvtSEPA06.LancerImprimerSepaWithWordAndStruDatasDevisWordMultiDossier(ref strDatasDevisWordLoc);
                }
                // Closing here also triggers FormClosed, which saves the control states just used
                // for printing.
                Close();
            }

        }
        #endregion
        #region private events
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Enter validates and Escape closes, whichever control has focus; any other key is
        /// ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// On Annuler, both Escape and Enter cancel, as decided by bKeyDownEscapeOrEnter, so Enter
        /// here never validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// Validate, the help button, the group box, the combo and every radio button all route
        /// their keys through KeyDownOnListAndValider, so Enter validates from any of them.
        /// </summary>
        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdAideImprPreImprSepa_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpChoixModeleImpression_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcModelesImpressionClient_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optBanqueDossierGesCab_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optBanqueDossierVirtPaye_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprLettMissImprimee_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleBanqueDossier_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleModeleClient_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }



        #endregion

    }
}
