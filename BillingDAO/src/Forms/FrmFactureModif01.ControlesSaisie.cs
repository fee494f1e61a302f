using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using static BillingDAO.Libraries.Library;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : Form
    {
        /// <summary>
        /// Set to true by controlFacture_Validated for the whole call to bEnregistrerOneFactureFrm
        /// and reset afterwards; while it is true, every further Validated event is ignored.
        /// </summary>
        public bool gbEnregistrerOneFactureFrm = false;
        /// <summary>
        /// Records that the main group of controls has been subscribed. Without it each call to
        /// AddHandlerToControlsFactureFrm would add one more delegate, and a single validation
        /// would then run one save per delegate, because each handler resets
        /// gbEnregistrerOneFactureFrm before the next runs.
        /// </summary>
        private bool gbAddHandlerFrm = false;
        /// <summary>
        /// Same guard for the imputation and non-debited checkbox pair. It is set only when the
        /// extra imputation right was granted, so a later call can still subscribe them.
        /// </summary>
        private bool gbAddHandlerForPrlvtFrm = false;
        /// <summary>
        /// Same guard for the payment date box, set only when the payment date right was granted.
        /// </summary>
        private bool gbAddHandlerForDateRgltFrm = false;
        /// <summary>
        /// Same guard for the direct debit comment box, which is subscribed on the first call
        /// whatever the rights.
        /// </summary>
        private bool gbAddHandlerTxtCommentairePrlvtFrm = false;
        /// <summary>
        /// Gives access to the data helpers used below (Factures01, CopyLibrary, Library,
        /// Missions06). It is dereferenced with no null check, so it must be assigned before any
        /// method here runs.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used here only to reset the currency structure in SetToNullCoursLibelleDeviseEtrangere.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// The controls below are enabled, subscribed or read by the methods of this part of the
        /// form. Several of them are matched by Name in RechZoneModifieeFrm.
        /// </summary>
        internal CheckBox chkFacAvecTvaIntra;
        internal CheckBox chkFacImprAnnexeRARAFO;
        internal CheckBox chkFacSansLeNom;
        internal CheckBox chkFacLimiterFraisComplAuxFO_AC;
        internal MaskedTextBox txtFacDateFacture;
        internal ComboBox dbcInformationsBancairesMission;
        internal ComboBox dbcDelaiReglement;
        internal ComboBox dbcModeReglement;
        internal MaskedTextBox txtJourDateReglement;
        internal RadioButton optDateRgltMoisSuivant20;
        internal RadioButton optDateRgltMoisSuivant10;
        internal RadioButton optDateRgltIndefini;
        internal RadioButton optDateRgltDateDeFacture;
        internal RadioButton optDateRgltDeCeMois;
        internal RadioButton optDateRgltMoisSuivant;
        internal RadioButton optDateRgltFinDeMois;
        internal MaskedTextBox txtNombreEcheances;
        internal MaskedTextBox txtSemainesJoursIntervalle;
        internal ComboBox dbcTypeEcheance;
        public TextBox txtPiedFactureMission;
        public TextBox txtLibelleFactureMission;
        public TextBox txtTitreFactureMission;
        public TextBox txtCommentaireFactureMission;
        public TextBox txtAcompteLibelle;
        internal MaskedTextBox txtFacDateEcheanceFacture;
        public TextBox txtLibelleComptabilisation;
        public Label lblTxtLibelleComptabilisation;
        internal Button cmdDelOneLineLignesFacture;
        internal Button cmdAddOneLineLignesFacture;
        public Button cmdChoixLibelleComptabilisation;
        public Button cmdChoixPiedFactureMission;
        public Button cmdChoixLibelleFactureMission;
        public Button cmdChoixTitreFactureMission;
        public Button cmdChoixCommentaireFactureMission;
        internal Button cmdRazLignesFactures;
        internal Button cmdRazEcheancier;
        internal Button cmdDelOneLineEcheancier;
        internal Button cmdAddOneLineEcheancier;
        internal MaskedTextBox txtFacDateReglementFacture;
        internal TextBox txtFacImputationAvoirPrlvt;
        public Label lblTxtImputationAvoirPrlvt;
        internal CheckBox chkFactureNonPrelevee;
        public TextBox txtCommentairePrlvt;
        internal TextBox txtAcompteMontant;
        internal TextBox txtTauxConversionDeviseEtrangere;
        public TextBox TxtLibelleDeviseEtrangere;
        internal CheckBox chkFacAvoir;
        public Button CmdChoixDeviseEtrangere;

        /// <summary>
        /// Derives two narrower flags from bEnableArg. They can only turn it off, so when
        /// bEnableArg is false every control here ends up disabled. bEnable1, for the bank details
        /// and payment mode, is false when the state is "H". bEnable2, for the delay, payment date
        /// options, due date and schedule settings, is false when the avoir or acompte integer
        /// converts to true. For example, bEnableArg true, state "H" and not a credit note leaves
        /// the bank and mode boxes disabled and the delay and schedule controls enabled.
        /// </summary>
        private void SetEnableCtrlForPHFAvoirFrm(ref StruRecondMission strRecondMissionArg, bool bEnableArg)
        {
            bool bEnable1 = bEnableArg;
            bool bEnable2 = bEnableArg;

            if(strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
            {
                bEnable1 = false;
            }
            if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir) || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
            {
                bEnable2 = false;
            }

            this.dbcInformationsBancairesMission.Enabled = bEnable1;
            this.dbcModeReglement.Enabled = bEnable1;

            this.chkFacImprAnnexeRARAFO.Enabled = bEnable2;
            this.dbcDelaiReglement.Enabled = bEnable2;
            this.optDateRgltDateDeFacture.Enabled = bEnable2;
            this.optDateRgltDeCeMois.Enabled = bEnable2;
            this.optDateRgltFinDeMois.Enabled = bEnable2;
            this.optDateRgltIndefini.Enabled = bEnable2;
            this.optDateRgltMoisSuivant.Enabled = bEnable2;
            this.optDateRgltMoisSuivant10.Enabled = bEnable2;
            this.optDateRgltMoisSuivant20.Enabled = bEnable2;
            this.txtJourDateReglement.Enabled = bEnable2;
            this.txtFacDateEcheanceFacture.Enabled = bEnable2;
            this.dbcTypeEcheance.Enabled = bEnable2;
            this.txtSemainesJoursIntervalle.Enabled = bEnable2;
            this.txtNombreEcheances.Enabled = bEnable2;

            this.txtLibelleComptabilisation.Enabled = bEnableArg;
            // The currency label box is disabled in every case. Only the choice button and the
            // rate box follow the rights.
            this.TxtLibelleDeviseEtrangere.Enabled = false;
            this.CmdChoixDeviseEtrangere.Enabled = bEnableArg;
            this.txtTauxConversionDeviseEtrangere.Enabled = bEnableArg;
        }

        /// <summary>
        /// Applies bEnableArg directly to the header fields, the texts, their choice buttons and
        /// the invoice line buttons. It then delegates the controls with extra rules: the schedule
        /// buttons follow their own right, the state and credit note rules go to
        /// SetEnableCtrlForPHFAvoirFrm, and the deposit controls go to the two acompte methods,
        /// which receive no enable flag and decide for themselves.
        /// </summary>
        private void SetEnableAllCtrlFrm(ref StruRecondMission strRecondMissionArg, bool bEnableArg)
        {
            this.txtFacDateFacture.Enabled = bEnableArg;
            this.chkFacAvecTvaIntra.Enabled = bEnableArg;
            this.chkFacAvoir.Enabled = bEnableArg;
            this.chkFacSansLeNom.Enabled = bEnableArg;

            this.txtCommentaireFactureMission.Enabled = bEnableArg;
            this.txtTitreFactureMission.Enabled = bEnableArg;
            this.txtLibelleFactureMission.Enabled = bEnableArg;
            this.txtPiedFactureMission.Enabled = bEnableArg;

            this.cmdChoixCommentaireFactureMission.Enabled = bEnableArg;
            this.cmdChoixLibelleComptabilisation.Enabled = bEnableArg;
            this.cmdChoixLibelleFactureMission.Enabled = bEnableArg;
            this.cmdChoixPiedFactureMission.Enabled = bEnableArg;
            this.cmdChoixTitreFactureMission.Enabled = bEnableArg;

            //*****
            this.cmdRazLignesFactures.Enabled = bEnableArg;
            this.cmdDelOneLineLignesFacture.Enabled = bEnableArg;
            this.cmdAddOneLineLignesFacture.Enabled = bEnableArg;
            //*****
            bool bEnableCtrlEcheancier = ClassesDAO.Factures01.bDroitModifEcheancierOnFacture(ref strRecondMissionArg);

            this.cmdRazEcheancier.Enabled = bEnableCtrlEcheancier;
            this.cmdDelOneLineEcheancier.Enabled = bEnableCtrlEcheancier;
            this.cmdAddOneLineEcheancier.Enabled = bEnableCtrlEcheancier;

            SetEnableCtrlForPHFAvoirFrm(ref strRecondMissionArg, bEnableArg);

            // These come last, so nothing later in this method overrides what they set for the
            // deposit controls.
            SetEnableCtrlAcompteOldFrm(ref strRecondMissionArg);
            SetEnableCtrlAcompteNewFrm(ref strRecondMissionArg);
        }

        /// <summary>
        /// Runs two independent rights checks on the invoice, one with false and one with true. The
        /// first governs the direct debit related controls (imputation, non-debited checkbox,
        /// payment date) and the second governs the whole form. Handlers are only ever added here,
        /// never removed, so a later call that finds the rights revoked leaves the subscriptions in
        /// place and only disables the controls.
        /// </summary>
        private void AddHandlerToControlsFactureFrm(ref StruRecondMission strRecondMissionArg)
        {
            if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, false))
            {
                // These two controls need both the general right and the imputation right before
                // they are subscribed.
                if(!gbAddHandlerForPrlvtFrm)
                {
                    if (ClassesDAO.Factures01.bDroitModifDatasImputationAvoir(ref strRecondMissionArg))
                    {
                        gbAddHandlerForPrlvtFrm = true;
                        this.txtFacImputationAvoirPrlvt.Validated += new System.EventHandler(this.controlFacture_Validated);
                        this.chkFactureNonPrelevee.Validated += new System.EventHandler(this.controlFacture_Validated);
                    }
                }
                if (!gbAddHandlerForDateRgltFrm)
                {
                    if(ClassesDAO.Factures01.bDroitModifDateReglementOnFacture(ref strRecondMissionArg))
                    {
                        gbAddHandlerForDateRgltFrm = true;
                        this.txtFacDateReglementFacture.Validated += new System.EventHandler(this.controlFacture_Validated);
                    }
                }
                // Enabling is re-evaluated on every call, even when the handlers were subscribed
                // earlier.
                SetEnableCtrlForImputationAvoirFrm(ref strRecondMissionArg, true);
                SetEnableCtrlForDateReglementFrm(ref strRecondMissionArg, true);
            }
            else
            {
                SetEnableCtrlForImputationAvoirFrm(ref strRecondMissionArg, false);
                SetEnableCtrlForDateReglementFrm(ref strRecondMissionArg, false);
            }

            // Subscribed on the first call whatever the rights, so a comment change can reach the
            // save path, which skips the lock test for MajCommentairePrlvt.
            if (!gbAddHandlerTxtCommentairePrlvtFrm)
            {
                gbAddHandlerTxtCommentairePrlvtFrm = true;
                this.txtCommentairePrlvt.Validated += new System.EventHandler(this.controlFacture_Validated);
            }
            if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true))
            {
                if (!gbAddHandlerFrm)
                {
                    // The flag is set before the 29 subscriptions below, all to the same handler,
                    // so they happen once for the life of the form.
                    gbAddHandlerFrm = true;
                    this.txtFacDateFacture.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtFacDateEcheanceFacture.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.chkFacAvoir.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.chkFacAvecTvaIntra.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.chkFacImprAnnexeRARAFO.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.chkFacSansLeNom.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.chkFacLimiterFraisComplAuxFO_AC.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.dbcDelaiReglement.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.dbcModeReglement.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltDateDeFacture.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltDeCeMois.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltFinDeMois.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltIndefini.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltMoisSuivant.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltMoisSuivant10.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.optDateRgltMoisSuivant20.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtJourDateReglement.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.dbcInformationsBancairesMission.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.dbcTypeEcheance.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtSemainesJoursIntervalle.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtNombreEcheances.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtCommentaireFactureMission.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtTitreFactureMission.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtLibelleFactureMission.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtPiedFactureMission.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtLibelleComptabilisation.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtAcompteLibelle.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtAcompteMontant.Validated += new System.EventHandler(this.controlFacture_Validated);
                    this.txtTauxConversionDeviseEtrangere.Validated += new System.EventHandler(this.controlFacture_Validated);
                }
                // Called on every call of this method, whether or not the handlers were just
                // added, so the enabled state always follows the current rights.
                SetEnableAllCtrlFrm(ref strRecondMissionArg, true);
            }
            else
            {
                SetEnableAllCtrlFrm(ref strRecondMissionArg, false);
            }
        }

        /// <summary>
        /// Maps a control Name to the zone that was changed. When nothing matches, the argument is
        /// left as it was, so the caller's preset MajZoneAutre stands. For example
        /// txtFacDateFacture matches nothing, is saved as MajZoneAutre, and therefore goes through
        /// the lock test. Only these nine controls get a specific zone.
        /// </summary>
        private void RechZoneModifieeFrm(string szNameCtrlArg, ref EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            if (szNameCtrlArg == this.txtLibelleComptabilisation.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajLibelleComptabilisation;
            }
            else if (szNameCtrlArg == this.txtCommentairePrlvt.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajCommentairePrlvt;
            }
            else if (szNameCtrlArg == this.chkFactureNonPrelevee.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajChkFactureNonPrelevee;
            }
            else if (szNameCtrlArg == this.chkFacAvoir.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajChkFacAvoir;
            }
            else if (szNameCtrlArg == this.txtTauxConversionDeviseEtrangere.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajCoursDeviseEtrangere;
            }
            else if (szNameCtrlArg == this.txtAcompteLibelle.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajLibelleAcompteOld;
            }
            else if (szNameCtrlArg == this.txtAcompteMontant.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajMontantAcompteOld;
            }
            else if(szNameCtrlArg == this.txtFacDateReglementFacture.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajTxtDateReglementPrlvt;
            }
            else if (szNameCtrlArg == this.txtFacImputationAvoirPrlvt.Name)
            {
                enumZoneModifOnFactureArg = EnumZoneModifOnFacture.MajImputationAvoirPrlvt;
            }
        }

        private void controlFacture_Validated(object sender, EventArgs e)
        {
            if (gbEnregistrerOneFactureFrm == false)//pour éviter le double-enregistrement
            {
                // Starts from MajZoneAutre so that any sender not matched below is treated as a
                // general change.
                EnumZoneModifOnFacture enumZoneModifOnFacture = new EnumZoneModifOnFacture();
                enumZoneModifOnFacture = EnumZoneModifOnFacture.MajZoneAutre;

                gbEnregistrerOneFactureFrm = true;
                // MaskedTextBox derives from TextBoxBase and not from TextBox, hence its own
                // branch. ComboBox and RadioButton senders match no branch and keep MajZoneAutre
                // without a name lookup.
                if (sender is TextBox)
                {
                    TextBox txtBox = (TextBox)sender;
                    RechZoneModifieeFrm(txtBox.Name, ref enumZoneModifOnFacture);
                }
                else if (sender is MaskedTextBox)
                {
                    MaskedTextBox maskTxtBox = (MaskedTextBox)sender;
                    RechZoneModifieeFrm(maskTxtBox.Name, ref enumZoneModifOnFacture);
                }
                else if (sender is CheckBox)
                {
                    CheckBox chkBox = (CheckBox)sender;
                    RechZoneModifieeFrm(chkBox.Name, ref enumZoneModifOnFacture);
                }

                // The zone decides which checks the save applies. The flag is cleared afterwards
                // so that the next validation can save again.
                bEnregistrerOneFactureFrm(ref enumZoneModifOnFacture);
                gbEnregistrerOneFactureFrm = false;
            }
        }

        /// <summary>
        /// Links the label record to the invoice through vlFacNoEnreg, then copies the text boxes
        /// into strFab. Each text is passed with its own length: 2000 for the direct debit comment,
        /// 500 for comment, title, label and footer, 50 for the accounting label. The accounting
        /// label is copied only when that zone is the one being saved, so other saves leave
        /// strFab's value as it was.
        /// </summary>
        private void LoadDatasOnStruTableFactureLibelle(ref StruRecondMission strRecondMissionArg, ref EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            strRecondMissionArg.strModifyFacture.strFab.vlFabNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
            strRecondMissionArg.strModifyFacture.strFab.vszFabCommentairePrlvt = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCommentairePrlvt.Text, true, 2000);
            strRecondMissionArg.strModifyFacture.strFab.vszFabCommentaire = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCommentaireFactureMission.Text, true, 500);
            strRecondMissionArg.strModifyFacture.strFab.vszFabTitre = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtTitreFactureMission.Text, true, 500);
            strRecondMissionArg.strModifyFacture.strFab.vszFabLibelle = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtLibelleFactureMission.Text, true, 500);
            strRecondMissionArg.strModifyFacture.strFab.vszFabPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtPiedFactureMission.Text, true, 500);
            if (enumZoneModifOnFactureArg == EnumZoneModifOnFacture.MajLibelleComptabilisation)
            {
                strRecondMissionArg.strModifyFacture.strFab.vszFabLibelleComptabilisation = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtLibelleComptabilisation.Text, true, 50);
            }
        }

        /// <summary>
        /// Runs all four checks without stopping at the first failure, showing one message for each
        /// failing condition, and returns false if any failed. For example, an invoice that has a
        /// schedule and a positive total gives two messages and returns false.
        /// </summary>
        private bool bTesterApresModifFacAvoir(ref StruRecondMission strRecondMissionArg)
        {
            string szMessage_1, szMessage_2;
            bool bIsOkForAvoir = true;

            //********
            szMessage_2 = "La facture de vente ne peut être transformée en avoir : ";
            //********
            //Tester si la facture a un échéancier
            if (ClassesDAO.Factures01.bExisteEnregInFactureEcheancierWithStruRecondMission(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, true))
            {
                szMessage_1 = szMessage_2 + "celle-ci a un échéancier.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage_1, "Sage Gestion Cabinet Experts");
                bIsOkForAvoir = false;
            }
            //********
            //Tester si la facture a des acomptes
            if(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleAcompte) != "" || ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacMontantAcompte) != 0d)
            {
                szMessage_1 = szMessage_2 + "le libellé et/ou le montant de l'acompte sont renseignés.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage_1, "Sage Gestion Cabinet Experts");
                bIsOkForAvoir = false;
            }
            //********
            //Tester si la facture a bien un montant HT négatif ou nul
            if (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Factures01.lfRechSumLfaMontantWithStruRecondMission(ref strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, "", true)) > 0d)
            {
                szMessage_1 = szMessage_2 + "le montant total HT de celle-ci n'est pas négatif.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage_1, "Sage Gestion Cabinet Experts");
                bIsOkForAvoir = false;
            }
            //********
            //Tester si la facture a des annexes
            if (ClassesDAO.Factures01.bExisteEnregInFactureAnnexeWithStruRecondMission(ref strRecondMissionArg, true)) 
            {
                szMessage_1 = szMessage_2 + "celle-ci a des annexes.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage_1, "Sage Gestion Cabinet Experts");
                bIsOkForAvoir = false;
            }

            return bIsOkForAvoir;
        }

        /// <summary>
        /// Resets the currency structure and clears the currency label, number and GUID on strFac,
        /// then empties both boxes. It reloads from the boxes last so that strFac's label and rate
        /// match what the screen now shows.
        /// </summary>
        private void SetToNullCoursLibelleDeviseEtrangere(ref StruRecondMission strRecondMissionArg)
        {
            //**********
            RazStructTables.RazStruTableDeviseMonnaie(strRecondMissionArg.strModifyFacture.strDmo);
            strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere = null;
            strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnregDmo = null;
            strRecondMissionArg.strModifyFacture.strFac.vszFacRefGuidDmo = null;
            //**********
            this.TxtLibelleDeviseEtrangere.Text = "";
            this.txtTauxConversionDeviseEtrangere.Text = "";
            LoadDatasCoursLibelleDeviseEtrangereOnTableFactures(ref strRecondMissionArg);
        }

        /// <summary>
        /// The label is taken as typed. The rate text is converted, its decimal separator is
        /// normalised, it is parsed as a double and rounded to the number of decimals given by
        /// lRenvNbreDecimalesForTauxConversionDevise. With 4 decimals, a parsed 1.234567 is stored
        /// as 1.2346.
        /// </summary>
        private void LoadDatasCoursLibelleDeviseEtrangereOnTableFactures(ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtLibelleDeviseEtrangere.Text, true);

            strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtTauxConversionDeviseEtrangere.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise());
        }

        /// <summary>
        /// Works in three stages, each running only while bRenv is true. First it reloads the
        /// invoice, applies the rules for the zone and tests the lock. Then it checks the invoice
        /// date, then the deposit dates. If the reload fails, bRenv stays false and the method
        /// returns false without any message from this method.
        /// </summary>
        private bool bTesteDatasEnregistrerOneFacture01Frm(ref StruRecondMission strRecondMissionArg, ref EnumZoneModifOnFacture enumZoneModifOnFactureArg)
        {
            string szMessage;
            bool bRenv = false;

            //************
            //Charger, tester et contrôler si la facture est toujours verrouillée
            if(ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, false))
            {
                //***
                //ATTENTION : On ne testera pas le verrou sur les paramètres suivants :
                //-le libellé de la comptabilisation
                //-les commentaires du prélèvement hors facture
                //-le statut 'Prélèvement hors facture' (chkFactureNonPrelevee)
                //-la date de règlement du prélèvement hors facture
                strRecondMissionArg.strModifyFacture.strFacBefore = strRecondMissionArg.strModifyFacture.strFac;

                // Zones that skip the lock test: direct debit comment, accounting label,
                // non-debited checkbox, imputation and payment date. Every other zone,
                // MajZoneAutre and any unlisted value included, tests it. For example, ticking
                // chkFacAvoir on a locked invoice gives MajChkFacAvoir, reaches the lock test and
                // is refused.
                switch (enumZoneModifOnFactureArg)
                {
                    case EnumZoneModifOnFacture.MajCommentairePrlvt:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = false;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajLibelleComptabilisation:
                        // The accounting label is refused when the state is "C", which the message
                        // reports as posted. The message shows the label control's Name, not its
                        // text.
                        if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "C")
                        {
                            szMessage = @"La facture est comptabilisée : ";
                            szMessage = szMessage + "modification de la zone '" + this.lblTxtLibelleComptabilisation.Name + "' impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                            bRenv = false;
                        }
                        else
                        {
                            bRenv = true;
                        }
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = false;
                        break;
                    case EnumZoneModifOnFacture.MajChkFactureNonPrelevee:
                        // On a state "H" invoice, which the messages call a direct debit outside
                        // an invoice, the non-debited checkbox cannot change.
                        if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                        {
                            szMessage = @"C'est un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                            szMessage = szMessage + " : modification de la zone '" + this.chkFactureNonPrelevee.Name + "' impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                            bRenv = false;
                        }
                        else
                        {
                            bRenv = true;
                        }
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = false;
                        break;
                    case EnumZoneModifOnFacture.MajImputationAvoirPrlvt:
                        // The same "H" rule for the imputation. The message names
                        // lblTxtImputationAvoirPrlvt.
                        if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                        {
                            szMessage = @"C'est un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                            szMessage = szMessage + " : modification de la zone '" + this.lblTxtImputationAvoirPrlvt.Name + "' impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                            bRenv = false;
                        }
                        else
                        {
                            bRenv = true;
                        }
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = false;
                        break;
                    case EnumZoneModifOnFacture.MajLibelleAcompteOld:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajMontantAcompteOld:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajChkFacAvoir:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajCoursDeviseEtrangere:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajLibelleDeviseEtrangere:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajTxtDateReglementPrlvt:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = false;
                        bRenv = true;
                        break;
                    case EnumZoneModifOnFacture.MajZoneAutre:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                    default:
                        strRecondMissionArg.strModifyFacture.bTesterVerrou = true;
                        bRenv = true;
                        break;
                }

                // Every zone that can set bRenv to false above also turns bTesterVerrou off, so
                // this stage shows at most one message.
                if (strRecondMissionArg.strModifyFacture.bTesterVerrou)
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
                    {
                        // The wording follows the state: "H" gives the masculine direct debit
                        // wording, any other state the invoice wording.
                        if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                        {
                            szMessage = @"Le " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
                            szMessage += " est verrouillé";
                        }
                        else
                        {
                            szMessage = "La facture est verrouillée";
                        }

                        szMessage += " : modification impossible.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        bRenv = false;
                    }
                }
            }

            //***
            //Tester si le mois et l'année de la date de facture ne sont pas modifiés (car blocage de la date lors de l'affectation des avoirs)
            if (bRenv)
            {
                // The stored date is read from the reloaded invoice before
                // RensStruDateDelaiRgltForMisOrFac runs. strDateDelaiRglt.vDateFacture, read after
                // that call, is what gets compared with it.
                System.Nullable<DateTime> Date1 = strRecondMissionArg.strModifyFacture.strFac.vFacDate;

                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMissionArg);
                // A null new date is refused outright. A null stored date skips the month check,
                // so any non-null new date is then accepted.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
                {
                    szMessage = @"La date de la facture ne peut être nulle.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    bRenv = false;
                }
                else if(!ClassesDAO.CopyLibrary.bTesteIsNull(Date1))
                {
                    // Only year and month are compared. Moving from day 15 to day 2 of the same
                    // month passes. Moving from the last day of a month to the first of the next
                    // month is refused, and so is keeping the month but changing the year.
                    if(ClassesDAO.CopyLibrary.lAnneeDate(Date1) != ClassesDAO.CopyLibrary.lAnneeDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture) || ClassesDAO.CopyLibrary.lMoisDate(Date1) != ClassesDAO.CopyLibrary.lMoisDate(strRecondMissionArg.strDateDelaiRglt.vDateFacture))
                    {
                        szMessage = @"Vous ne pouvez modifier le mois et/ou l'année de la date de facture.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        bRenv = false;
                    }
                }
            }

            //Tester si la date de l'acompte ne devient pas supérieure à la date de la facture de vente
            if (bRenv)
            {
                // A fresh record, so when no deposit is found its vlFacNoEnreg keeps its default,
                // which lNullZero turns into 0 and the test below skips.
                Tables.TableFactures tabFactures = new Tables.TableFactures();
                ClassesDAO.Factures01.RechDateAcompteSuperieurDateFactureWithStruRecondMission(ref strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg, ref tabFactures, ref strRecondMissionArg.strDateDelaiRglt.vDateFacture, true);
                // A non-zero number means a deducted deposit was found whose date, by the message,
                // is on or after the new invoice date. Its date and piece number are shown and the
                // save is refused.
                if (ClassesDAO.CopyLibrary.lNullZero(tabFactures.vlFacNoEnreg) != 0)
                {
                    szMessage = "La date '" + ClassesDAO.Library.szRenvoieDatePourExportCoala(tabFactures.vFacDate) + "' de l'acompte '" + tabFactures.vszFacNumeroPiece + "' déduit";
                    szMessage += " sur cette facture de vente est supérieure ou égale à la date";
                    szMessage = szMessage + " '" + ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strDateDelaiRglt.vDateFacture) + "'";
                    szMessage += " de la facture de vente.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    bRenv = false;
                }
            }

            return bRenv;
        }
    }
}
