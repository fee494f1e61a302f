/*
 * Dialog for printing a mission letter from a fixed set of models, a client model chosen in a
 * combo, or an already-printed letter, with two annex checkboxes. Each action builds a fresh
 * StruDatasDevisWord from the two public fields and the shared ArgumentsDAO and ClassesDAO. Load
 * fills the combo through DevisWord07, applies saved control values, reads the mission and its
 * dossier from SQL Server to set the title and the annex boxes, then places focus. Validation
 * turns the checked option into a numeric choice code and hands the struct to DevisWord06 for
 * generation. Closing the form, whether by cancel or after generation, saves control values
 * through LibEnregCtrlInFrm01.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmImprLettMissOld01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mission record number; the caller must set it before showing the form, because Load
        /// copies it into the struct and uses it to look up the mission record.
        /// </summary>
        public int? gvlMisNoEnreg;
        public string gszCodeApplicationForEditionDevisPresentation;
        /// <summary>
        /// Counts validation attempts so that only the first call to OnValidateFrm generates; it is
        /// set to 0 on Load and reset to 0 when validation fails.
        /// </summary>
        int glNbreClicksOnValidateFrm;

        #region CLASSES_STRUCTURES + RenvQrySelectCtrl01 + LibEnregCtrlInFrm01
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }
        #endregion

        /// <summary>
        /// Dependencies and helper objects are stored first; event handlers are attached only after
        /// InitializeComponent, because the controls are null until then and the += lines would
        /// throw.
        /// </summary>
        public FrmImprLettMissOld01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            LibEnregCtrlInFrm01 = new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            FormClosed += new FormClosedEventHandler(FrmImprLettMissOld01_FormClosed);
            Load += new EventHandler(FrmImprLettMissOld01_Load);
            cmdAideImprAnnexes.Click += new EventHandler(cmdAideImprAnnexes_Click);
            cmdAideImprAnnexes.KeyDown += new KeyEventHandler(cmdAideImprAnnexes_KeyDown);
            cmdAideImprLettMissOld.Click += new EventHandler(cmdAideImprLettMissOld_Click);
            cmdAideImprLettMissOld.KeyDown += new KeyEventHandler(cmdAideImprLettMissOld_KeyDown);
            cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
            cmdValider.Click += new EventHandler(cmdValider_Click);
            cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
            grpChkBoxesImprAnnexe.KeyDown += new KeyEventHandler(grpChkBoxesImprAnnexe_KeyDown);
            grpChoixModeleImpression.KeyDown += new KeyEventHandler(grpChoixModeleImpression_KeyDown);
            dbcModelesImpressionClient.KeyDown += new KeyEventHandler(dbcModelesImpressionClient_KeyDown);
            chkAnnexeActiviteTravauxMiss.KeyDown += new KeyEventHandler(chkAnnexeActiviteTravauxMiss_KeyDown);
            chkAnnexeObligationsLegales.KeyDown += new KeyEventHandler(chkAnnexeObligationsLegales_KeyDown);
            optImprLettMissImprimee.KeyDown += new KeyEventHandler(optImprLettMissImprimee_KeyDown);
            optImprModeleAudit.KeyDown += new KeyEventHandler(optImprModeleAudit_KeyDown);
            optImprModeleAutres.KeyDown += new KeyEventHandler(optImprModeleAutres_KeyDown);
            optImprModeleExamen.KeyDown += new KeyEventHandler(optImprModeleExamen_KeyDown);
            optImprModeleModeleClient.KeyDown += new KeyEventHandler(optImprModeleModeleClient_KeyDown);
            optImprModelePresentation.KeyDown += new KeyEventHandler(optImprModelePresentation_KeyDown);
            optImprModeleSociale.KeyDown += new KeyEventHandler(optImprModeleSociale_KeyDown);
        }

        /// <summary>
        /// Resets the struct, applies the main filter from strArg, marks it as an old-style mission
        /// letter and copies both public fields into it. Each handler calls this on a new struct,
        /// so every action sees the field values current at that moment.
        /// </summary>
        void RensStruDatasDevisWordFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            strDatasDevisWordArg.Initialize();
            strDatasDevisWordArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisWordArg.bLettreMissionOld = true;
            strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg = this.gvlMisNoEnreg;
            strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation = this.gszCodeApplicationForEditionDevisPresentation;
        }

        /// <summary>
        /// Hands references to the live combo, option buttons, group boxes, button panel and the
        /// form itself to DevisWord07, so that call works directly on these controls rather than on
        /// copies of their values.
        /// </summary>
        void RensDbcModeleLocauxFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            strDatasDevisWordArg.strDatasForLettMissOld.dbcModelesImpressionClient = this.dbcModelesImpressionClient;
            strDatasDevisWordArg.strDatasForLettMissOld.optImprModeleModeleClient = optImprModeleModeleClient;
            strDatasDevisWordArg.strDatasForLettMissOld.optImprModelePresentation = optImprModelePresentation;
            strDatasDevisWordArg.strDatasForLettMissOld.grpChoixModeleImpression = grpChoixModeleImpression;
            strDatasDevisWordArg.strDatasForLettMissOld.grpChkBoxesImprAnnexe = grpChkBoxesImprAnnexe;
            strDatasDevisWordArg.strDatasForLettMissOld.formImprLettMissOld = this;
            strDatasDevisWordArg.strDatasForLettMissOld.panelButtons = panelButtons;
            ClassesDAO.DevisWord07.RensDbcModeleLocauxModifModeleLettMissOld(ref strDatasDevisWordArg);
        }

        /// <summary>
        /// Opens the database, reads the mission, then the dossier, and closes the database before
        /// touching the checkboxes, which use only values already copied into the struct.
        /// </summary>
        void RensCheckBoxesFrm(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnreg = strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strMis, strDatasDevisWordArg.strTablesMission.strMia, strDatasDevisWordArg.strTablesMission.strMic, strDatasDevisWordArg.strTablesMission.strMim);
            // The dossier key comes from the mission record just read, so the mission lookup must
            // run before the dossier lookup.
            strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg = strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strDosDossier);
            this.Text = "Imprimer la lettre de mission - " + ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNomDossier);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
            chkAnnexeActiviteTravauxMiss.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strTablesMission.strMia.viMiaAnnexeActivitesTravaux));
            chkAnnexeObligationsLegales.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strTablesMission.strMia.viMiaAnnexeObligationsLegales));
        }

        /// <summary>
        /// Checks the options in a fixed order; when more than one test passes, the later Focus
        /// call wins. When the checked option is hidden or none is checked, the Presentation option
        /// is checked and focused. Example: a client model option restored as checked but hidden
        /// after Load is unchecked, bFocusSet stays false and Presentation takes focus.
        /// </summary>
        void SetFocusOnOptionCheckedOnLoadFrm()
        {
            bool bFocusSet = false;
            if (optImprModeleModeleClient.Checked == true && optImprModeleModeleClient.Visible == true)
            {
                optImprModeleModeleClient.Focus();
                bFocusSet = true;
            }
            if (optImprModeleAutres.Checked == true && optImprModeleAutres.Visible == true)
            {
                optImprModeleAutres.Focus();
                bFocusSet = true;
            }
            if (optImprModeleAudit.Checked == true && optImprModeleAudit.Visible == true)
            {
                optImprModeleAudit.Focus();
                bFocusSet = true;
            }
            if (optImprModeleSociale.Checked == true && optImprModeleSociale.Visible == true)
            {
                optImprModeleSociale.Focus();
                bFocusSet = true;
            }
            if (optImprModeleExamen.Checked == true && optImprModeleExamen.Visible == true)
            {
                optImprModeleExamen.Focus();
                bFocusSet = true;
            }
            if (optImprModelePresentation.Checked == true && optImprModelePresentation.Visible == true)
            {
                optImprModelePresentation.Focus();
                bFocusSet = true;
            }
            if (optImprLettMissImprimee.Checked == true && optImprLettMissImprimee.Visible == true)
            {
                optImprLettMissImprimee.Focus();
                bFocusSet = true;
            }
            // A checked but hidden option would send a choice code the user cannot see, so it is
            // cleared here.
            if (optImprModeleModeleClient.Checked == true && optImprModeleModeleClient.Visible == false)
            {
                optImprModeleModeleClient.Checked = false;
            }
            if (bFocusSet == false)
            {
                optImprModelePresentation.Checked = true;
                optImprModelePresentation.Focus();
            }
        }

        #region ----------------- Evènements Form -----------------
        /// <summary>
        /// Runs after every close, including cancel and closing after generation, so control values
        /// are saved in each case.
        /// </summary>
        private void FrmImprLettMissOld01_FormClosed(object sender, FormClosedEventArgs e)
        {
            LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg, this.Controls, this.Name, "");
        }

        /// <summary>
        /// The order matters: the combo is filled before saved values are applied,
        /// RensCheckBoxesFrm runs after them so the annex boxes show the mission record, and focus
        /// is placed last so it sees final checked states and visibility.
        /// </summary>
        private void FrmImprLettMissOld01_Load(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasDevisWord strDatasDevisWord = new ConstantsTypes.StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWord);
            glNbreClicksOnValidateFrm = 0;
            RensDbcModeleLocauxFrm(ref strDatasDevisWord);
            // Both annex checkboxes are tagged before saved values are applied; their state is
            // then set from the mission record.
            chkAnnexeActiviteTravauxMiss.Tag = "ControlNonEnregistreInDicoVal";
            chkAnnexeObligationsLegales.Tag = "ControlNonEnregistreInDicoVal";
            grpChkBoxesImprAnnexe.Text = "Imprimer les annexes";
            LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(ArgumentsDAO.strArg, this, this.Name, "");
            RensCheckBoxesFrm(ref strDatasDevisWord);
            SetFocusOnOptionCheckedOnLoadFrm();
        }

        /// <summary>
        /// Same help call as the other help button, differing only in the first flag, which is true
        /// here for the annex help.
        /// </summary>
        private void cmdAideImprAnnexes_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasDevisWord strDatasDevisWord = new ConstantsTypes.StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWord);
            ClassesDAO.DevisWord07.AfficheAideImprLettMissOld(ref strDatasDevisWord, true, false);
        }

        private void cmdAideImprLettMissOld_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruDatasDevisWord strDatasDevisWord = new ConstantsTypes.StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruDatasDevisWordFrm(ref strDatasDevisWord);
            ClassesDAO.DevisWord07.AfficheAideImprLettMissOld(ref strDatasDevisWord, false, false);
        }

        /// <summary>
        /// Close raises FormClosed, so cancelling still saves control values.
        /// </summary>
        void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// The counter makes any call after the first a no-op, so a second trigger such as a key
        /// press arriving with a click cannot start generation twice. On failure it goes back to 0
        /// to allow another try; on success the form closes.
        /// </summary>
        void OnValidateFrm()
        {
            this.glNbreClicksOnValidateFrm = this.glNbreClicksOnValidateFrm + 1;
            if (glNbreClicksOnValidateFrm == 1)
            {
                ConstantsTypes.StruDatasDevisWord strDatasDevisWord = new ConstantsTypes.StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
                RensStruDatasDevisWordFrm(ref strDatasDevisWord);
                bool bValide = true;
                string szMsg = "Vous n'avez pas sélectionné le modèle.";
                strDatasDevisWord.strDatasForLettMissOld.bAnnexeActiviteTravauxMiss = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeActiviteTravauxMiss, false));
                strDatasDevisWord.strDatasForLettMissOld.bAnnexeObligationsLegales = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeObligationsLegales, false));
                // Options map to codes: client model 1, Autres 2, Audit 3, Social 4, Examen limité
                // 5, Présentation 6, already printed 9. Only the client model also reads the combo
                // text.
                if (optImprModeleModeleClient.Checked)
                {
                    strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 1;
                    strDatasDevisWord.strDatasForLettMissOld.szNomModeleClientDbcFrm = ClassesDAO.Library.szRenvContenuDbComboWithText(dbcModelesImpressionClient);
                }
                if (optImprModeleAutres.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 2; }
                if (optImprModeleAudit.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 3; }
                if (optImprModeleSociale.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 4; }
                if (optImprModeleExamen.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 5; }
                if (optImprModelePresentation.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 6; }
                if (optImprLettMissImprimee.Checked) { strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm = 9; }
                // A code of 0 means no option was checked; the message is shown in that case too.
                if (strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Sage Gestion Cabinet Experts");
                }
                else if (strDatasDevisWord.strDatasForLettMissOld.lChoixModeleFrm == 1 && (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWord.strDatasForLettMissOld.szNomModeleClientDbcFrm) == ""))
                {
                    bValide = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Sage Gestion Cabinet Experts");
                }
                if (bValide == true)
                {
                    // Generation receives the struct with the choice code, the annex flags and the
                    // client model name, then the form closes and FormClosed saves control values.
                    ClassesDAO.DevisWord06.LancerGenererLettMissOldWithWordAndStruDatasDevisWord(ref strDatasDevisWord, true, true);
                    Close();
                }
                else
                {
                    glNbreClicksOnValidateFrm = 0;
                }
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }
        #endregion

        #region ----------------- Evènements KeyDown -----------------
        /// <summary>
        /// Shared handler for options, checkboxes, combo, group boxes and the Valider button: Enter
        /// validates and Escape closes without validating.
        /// </summary>
        void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Help buttons respond only to Escape, so Enter on them never starts validation.
        /// </summary>
        private void cmdAideImprAnnexes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdAideImprLettMissOld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Unlike the shared handler, this one never validates; any key accepted by
        /// bKeyDownEscapeOrEnter closes the form.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
            {
                AbortAndCloseForm();
            }
        }

        private void grpChkBoxesImprAnnexe_KeyDown(object sender, KeyEventArgs e)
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

        private void chkAnnexeActiviteTravauxMiss_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAnnexeObligationsLegales_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprLettMissImprimee_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleAudit_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleAutres_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleExamen_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleModeleClient_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModelePresentation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optImprModeleSociale_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
