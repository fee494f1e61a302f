/*
 * Fills an options form when it loads and keeps a French description label beside each option in
 * step with its checkbox. The load handler first sets every checkbox from one of three stores.
 * These are boolean keys in the "GI" section read through ClassesDAO.CoalaIni, flags tested
 * through ClassesDAO.FichierXml01 with ArgumentsDAO.strArg, and parameters looked up through
 * ClassesDAO.ParametreGI03. Only after all states are set does it call the sz describers, each of
 * which reads its checkbox, picks wording such as "sera" or "ne sera pas", writes the text to its
 * label and returns it. Permission checks then hide options or remove whole tab pages, and shared
 * StringBuilder helpers append closing sentences several descriptions have in common.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System.Text;

namespace BillingDAO.Forms
{
    public partial class FrmOptionActiv01 : Form
    {
        #region Evenements

        /// <summary>
        /// rafraichir la fiche
        /// </summary>
        private void FrmOptionActiv01_Load(object eventSender, EventArgs eventArgs)
        {
            // gbActivate01 is cleared on every load, before any option state is read.
            gbActivate01 = false;
            // Set back to false as the handler's last step, so it reads true for the whole time
            // the checkbox states below are being assigned.
            gLoadUnLoadFrm = true;
            // Builds the main filter helper from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR; it only
            // feeds the structure returned on the next line.
            AppliFiltrePrcp01 clsAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // strFiltrePrcp01 is passed by ref, so the library call may update it. The returned
            // gStrFiltrePrcp01 supplies the application-rights flag bDroitsGenerationExpertFrm
            // that is tested further down to hide expert-only options.
            gStrFiltrePrcp01 = clsAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);

            // bChkNullFalse turns the boolean read from key GERERTEMPSCOLLABOSTOUTESENTITES of
            // section "GI" into the CheckState assigned to the box. The same wrapper is used for
            // every option set below.
            chkGestionTempsCollToutesEntites.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "GERERTEMPSCOLLABOSTOUTESENTITES"));

            //UPGRADE_WARNING: La propriété chkSaisieLibelleLibreSaisieFD.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieLibelleLibreSaisieFD.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkSaisieAssisteeTemps.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieAssisteeTemps.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkAffichageCompteAuxiliaireFD.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkAffichageCompteAuxiliaireFD.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkAffichageSectionAnalytiqueFD.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkAffichageSectionAnalytiqueFD.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkSaisieForfaitParActivite.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieForfaitParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkSaisieTempsModeDeconnecte.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieTempsModeDeconnecte.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkSaisieColonneCodeActiviteSaisieTemps.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieColonneCodeActiviteSaisieTemps.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(ArgumentsDAO.strArg));
            //UPGRADE_WARNING: La propriété chkSaisieColonneCodeActiviteSaisieFD.CheckState a une nouvelle conduite. Cliquez ici pour plus d'informations: 'http://www.vbtonet.com/ewis/ewi1011.aspx'
            chkSaisieColonneCodeActiviteSaisieFD.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(ArgumentsDAO.strArg));

            // These three keys are stored in the opposite sense to their checkboxes, so the value
            // read is negated before conversion. With ENVOITEMPSVERSFACNON true,
            // chkEnvoiTempsDepuisSaisDecentral is unchecked, and with it false the box is checked.
            // SAISIEDEPORTEE is inverted the same way. Any code writing these keys back has to
            // apply the same inversion to keep the round trip consistent.
            chkEnvoiTempsDepuisSaisDecentral.CheckState = ClassesDAO.Library.bChkNullFalse(!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "ENVOITEMPSVERSFACNON"));
            chkVerrouTemporelSaisieTemps.CheckState = ClassesDAO.Library.bChkNullFalse(!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "VERROUTEMPORELNON"));
            chkSaisieDirecteTempsSqlServer.CheckState = ClassesDAO.Library.bChkNullFalse(!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE"));
            // These keys map directly: a true value in section "GI" gives a checked box.
            chkSaisieColonneCodeActiviteBudgetMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEBUDGETMISSION"));
            chkSaisieColonneCodeActiviteLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITELETTREMISSION"));
            chkSaisieColonneCodeActiviteModeleMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEMODELEMISSION"));
            chkSaisieTempsSiteModeDeconnecte.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIETPDECONNECTE"));
            chkMajDonneesChaqueOuverture.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "MAJAUTO"));
            chkExportDonneesComptablesVersBaseSQL.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "EXPORTSQL"));
            chkFusionSynchroSQLPortableServeur.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "FUSIONBASESQL"));
            // From here to the PlanFactColumnCodeSectAnaVisible line, options come from the
            // parameter store via bRechBooleanParameterWithJalterio. Each call passes
            // EnumCloseDatabase.Yes and makes its own lookup. This first one is negated: with
            // NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE true, chkSupprFichiersLocalBasesTemporaire is
            // left unchecked.
            chkSupprFichiersLocalBasesTemporaire.CheckState = ClassesDAO.Library.bChkNullFalse(!ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.NO_SUPPR_FILES_LOCALBASES_TEMPORAIRE, EnumCloseDatabase.Yes));
            // The remaining parameter-backed options are read without inversion, so a true
            // parameter checks its box.
            chkRegrpMissionDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.Facturation2RegrpMissionsDossier, EnumCloseDatabase.Yes));
            chkAfficherOptionsLettreMissionDevisPM.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.DevisPMAffichageOptionsInCoala, EnumCloseDatabase.Yes));
            chkLettMissOldImprimerWithRTF.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.LettMissOldImprimerWithRTF, EnumCloseDatabase.Yes));
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.ColumnMontantNonModifiableInGridEcheancePrlvtSepa, EnumCloseDatabase.Yes));
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.ExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts, EnumCloseDatabase.Yes));
            chkRefacturationActivitesNonPrevues.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes));
            chkGestionAcomptesOnDatasBULI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes));
            ChkFactureAfficherMontantTTCLettrePiedFacture.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureAfficherMontantTTCLettrePiedFacture, EnumCloseDatabase.Yes));
            chkFactureAfficherMontantsChiffreDeviseEtrangere.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureAfficherMontantsChiffreDeviseEtrangere, EnumCloseDatabase.Yes));
            chkFactureAfficherMontantsChiffreDeviseEtrangere.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureAfficherMontantsChiffreDeviseEtrangere, EnumCloseDatabase.Yes));
            chkFactureSaisieDeviseEtrangere.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSaisieDeviseEtrangere, EnumCloseDatabase.Yes));
            ChkFactureSaisieCocherAvoir.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSaisieCocherAvoir, EnumCloseDatabase.Yes));
            ChkSetParamPaysEntiteImprFact.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamPaysEntiteImprFact, EnumCloseDatabase.Yes));
            ChkSetParamNumerotationFacturesNC_PF.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamNumerotationFacturesNC_PF, EnumCloseDatabase.Yes));
            ChkSetParamEnvoiParMailVerifierAdresseMail.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamEnvoiParMailVerifierAdresseMail, EnumCloseDatabase.Yes));
            chkHorodatageFichierPdfFacture.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.HorodatageFichierPdfFactureActivation, EnumCloseDatabase.Yes));
            chkStockageJustificatifFMInBddSql.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation, EnumCloseDatabase.Yes));
            chkFacturation2TraitementsMenusCourts.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.Facturation2TraitementsMenusCourts, EnumCloseDatabase.Yes));
            chkDossierCivilitePersPhysAvantNomComplet.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes));
            chkColonneActiviteNonPrevueSaisieTemps.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.ColonneActiviteNonPrevueSaisieTemps, EnumCloseDatabase.Yes));
            chkSaisieColonneRangPlanFacturationModeleMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.ModPlanFactColumnRangVisible, EnumCloseDatabase.Yes));
            chkSaisieColonneCodeSectAnaPlanFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible, EnumCloseDatabase.Yes));
            // Back to direct keys of section "GI". The super-user check near the end hides this
            // box and its label for other users, but its state is still loaded here.
            ChkVerrouillerModifCpteursMoisAnnee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "MA_VERR_COMPTEURS"));
            chkShowAllOptions.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SHOWALLOPTIONS"));
            chkEnDevGI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "ENDEVGI"));
            chkCrystalReports.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "CRYSTALREPORTS"));
            chkModelisateurModeFull.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "ADMMODELISATEURFACT"));
            chkAutreDatabaseNameSvrSql.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "AUTRE_DATABASENAME_SVRSQL"));
            chkNewTimeBudget.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "NEWTIMEBUDGET"));
            //10.60 j'ai du ajouter cette ligne qd j'etais sur Sage 10 car
            //j'avais bizarement un texte différent mais identique BGI
            chkStockageJustificatifFMInBddSql.Text = "Stockage des justificatifs des frais de mission en base de données SQL";

            // Describers run only after every CheckState above has been assigned, because each one
            // reads its own checkbox to choose its wording. Their return values are discarded
            // here; during load only the label text they set matters.
            szSaisieColonneCodeActiviteBudgetMission();
            szSaisieColonneCodeActiviteLettreMission();
            szSaisieColonneCodeActiviteModeleMission();

            szEnvoiTempsDepuisSaisDecentral();
            szGestionTempsCollToutesEntites();
            szSaisieLibelleLibreSaisieFD();
            szSaisieAssisteeTemps();
            szAffichageCompteAuxiliaireFD();
            szAffichageSectionAnalytiqueFD();
            szSaisieDirecteTempsSqlServer();
            szSaisieForfaitParActivite();
            szSaisieTempsModeDeconnecte();
            szSaisieTempsSiteModeDeconnecte();
            szVerrouTemporelSaisieTemps();
            szSaisieColonneCodeActiviteSaisieTemps();
            szSaisieColonneCodeActiviteSaisieFD();
            szMajDonneesChaqueOuverture();
            szExportDonneesComptablesVersBaseSQL();
            szFusionSynchroSQLPortableServeur();
            szSupprFichiersLocalBasesTemporaire();
            szRegrpMissionDossier();
            szAfficherOptionsLettreMissionDevisPM();
            szLettMissOldImprimerWithRTF();
            szColumnMontantNonModifiableInGridEcheancePrlvtSepa();
            szExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts();
            szRefacturationActivitesNonPrevues();
            szGestionAcomptesOnDatasBULI();
            // This description quotes the caption of
            // chkFactureAfficherMontantsChiffreDeviseEtrangere, reading its Text rather than its
            // state. So this call does not depend on running after that box's own describer.
            szFactureAfficherMontantTTCLettrePiedFacture();
            szFactureAfficherMontantsChiffreDeviseEtrangere();
            szFactureSaisieDeviseEtrangere();
            szFactureSaisieCocherAvoir();
            szSetParamPaysEntiteImprFact();
            szSetParamNumerotationFacturesNC_PF();
            szHorodatageFichierPdfFacture();
            szStockageJustificatifFMInBddSql();
            szFacturation2TraitementsMenusCourts();
            szDossierCivilitePersPhysAvantNomComplet();
            szColonneActiviteNonPrevueSaisieTemps();
            szSaisieColonneRangPlanFacturationModeleMission();
            szSaisieColonneCodeSectAnaPlanFacturation();
            szChkVerrouillerModifCpteursMoisAnnee() ;
            szChkSetParamEnvoiParMailVerifierAdresseMail();
            szShowAllOptions();
            szEnDevGI();
            szCrystalReports();
            szModelisateurModeFull();
            szAutreDatabaseNameSvrSql();
            szNewTimeBudget();
            SetChkStockageJustificatifFMInBddSqlEnable();
            
            // Users without super-user rights lose five options. Each checkbox is hidden together
            // with its description label so no text is left without its box. Hiding only changes
            // visibility; the states loaded above are kept.
            if (!ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(ArgumentsDAO.strArg, false, true))
            {
                chkFusionSynchroSQLPortableServeur.Visible = false;
                lblFusionSynchroSQLPortableServeur.Visible = false;
                chkAfficherOptionsLettreMissionDevisPM.Visible = false;
                lblAfficherOptionsLettreMissionDevisPM.Visible = false;
                chkSaisieColonneRangPlanFacturationModeleMission.Visible = false;
                lblSaisieColonneRangPlanFacturationModeleMission.Visible = false;
                chkSaisieColonneCodeSectAnaPlanFacturation.Visible = false;
                lblSaisieColonneCodeSectAnaPlanFacturation.Visible = false;
                // chkHorodatageFichierPdfFacture is hidden again in the expert-rights block below,
                // so it stays visible only when neither block applies.
                chkHorodatageFichierPdfFacture.Visible = false;
                lblHorodatageFichierPdfFacture.Visible = false;
            }
            // bNullBoolean reads the expert-rights flag from the filter built at the start.
            // Without it, four options are hidden with their labels, including the two whose
            // descriptions say the 'Génération Experts' rights are required.
            if (!ClassesDAO.Library.bNullBoolean(gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm))
            {
                chkColonneActiviteNonPrevueSaisieTemps.Visible = false;
                lblColonneActiviteNonPrevueSaisieTemps.Visible = false;
                chkRefacturationActivitesNonPrevues.Visible = false;
                lblRefacturationActivitesNonPrevues.Visible = false;
                chkGestionAcomptesOnDatasBULI.Visible = false;
                lblGestionAcomptesOnDatasBULI.Visible = false;
                chkHorodatageFichierPdfFacture.Visible = false;
                lblHorodatageFichierPdfFacture.Visible = false;
            }
            // The form always opens on the first tab, selected before any tab page is removed.
            ctrlTabPage.SelectedIndex = 0;


            // The super-user test runs a second time. Here the two hidden-options tab pages are
            // removed from the control rather than hidden, so every option they hold is out of
            // reach on this form. ChkVerrouillerModifCpteursMoisAnnee is hidden with its label as
            // well.
            if (!ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(ArgumentsDAO.strArg, false, true))
            {
                ctrlTabPage.TabPages.Remove(tabPageOptionsCacheesI);
                ctrlTabPage.TabPages.Remove(tabPageOptionsCacheesII);
                ChkVerrouillerModifCpteursMoisAnnee.Visible = false;
                TxtLblChkVerrouillerModifCpteursMoisAnnee.Visible = false;
            }
            // Runs after both permission blocks, so any visibility it changes is not undone by
            // them.
            SetVisibleFalseOptionsMAXofXaf(); 
            // The flag is cleared only after every state, label and visibility change above has
            // been made.
            gLoadUnLoadFrm = false;

        }


        /// <summary>
        /// Description dynamique de l'option Facturation2TraitementsMenusCourts
        /// </summary>
        private string szFacturation2TraitementsMenusCourts()
        {
            // Only the opening sentence depends on the box; the scope text that follows is the
            // same in both states. Checked gives "Les menus courts sont activés. Dans la fenêtre
            // facturation, ...", while unchecked swaps in "Les anciens menus sont actifs."
            string strDesc = "";


            // vbRenvCheckBoxEnBool reads the checkbox's current state as a boolean. The box is
            // passed by ref here, as in every describer.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFacturation2TraitementsMenusCourts, false) == true)
            {
                strDesc += "Les menus courts sont activés.";
            }
            else
            {
                strDesc += "Les anciens menus sont actifs.";
            }

            strDesc += " Dans la fenêtre facturation, cela concerne les traitements (accessibles ";
            strDesc += "par clic droit) sur la mission, le dossier, le groupe de facturation, ";
            strDesc += "la facture, et sur 'Groupes de facturation'. ";


            // The label is updated and the same string is returned, so a caller can reuse the text
            // without reading the label back.
            lblFacturation2TraitementsMenusCourts.Text = strDesc;

            return strDesc;
        }

        /// <summary>
        /// Description dynamique de l'option DossierCivilitePersPhysAvantNomComplet
        /// </summary>
        private string szDossierCivilitePersPhysAvantNomComplet()
        {
            // The sentence is built from fixed pieces around a verb chosen by the box. Unchecked,
            // it reads "Clients définis comme personne physique. La civilité ne sera pas affichée
            // avant le nom complet du client. " with a trailing space.
            string strDesc = "Clients définis comme personne physique. ";

           
            strDesc += "La civilité ";

            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDossierCivilitePersPhysAvantNomComplet, false) == true)
            {
                strDesc += "sera";
            }
            else
            {
                strDesc += "ne sera pas";
            }

            strDesc += " affichée avant le nom complet du client. ";

            
            // The state is read a second time to append the list of affected prints and states.
            // That list appears only when the option is checked.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDossierCivilitePersPhysAvantNomComplet, false) == true)
            {
                strDesc += "Cela concerne l'impression de la lettre de mission au format 'Docx', ";
                strDesc += "les relevés et relances simples et élaborés, l'impression des factures, ";
                strDesc += "état 'Liste des Dossiers : générale' de la fenêtre facturation, ";
                strDesc += "l'impression des pré-imprimés SEPA.";
            }

            lblDossierCivilitePersPhysAvantNomComplet.Text = strDesc;

            return strDesc;
        }

        /// <summary>
        /// Description dynamique de l'option RefacturationActivitesNonPrevues
        /// </summary>
        private string szRefacturationActivitesNonPrevues()
        {

            // The opening phrase ends with "est " so that "activée" or "désactivée" completes it.
            // When checked, the text adds where the planned-activities definition becomes
            // available.
            string strDesc = "Refacturation des activités non prévues est ";

            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefacturationActivitesNonPrevues, false) == true)
            {
                strDesc += "activée. La définition des 'Activités prévues - facturation de la mission' ";
                strDesc += "est accessible, de même que le référentiel, sur la mission et le ";
                strDesc += "modèle de mission. ";
            }
            else
            {
                strDesc += "désactivée. ";
            }

            // The rights reminder is appended in both states. This matches the load handler, which
            // hides this option and its label when bDroitsGenerationExpertFrm is false.
            strDesc += "Il faut avoir les droits applicatifs 'Génération Experts";
            strDesc += "' pour bénéficier de cette fonctionnalité.";

            lblRefacturationActivitesNonPrevues.Text = strDesc;

            return strDesc;
        }

        /// <summary>
        /// Description dynamique de l'option GestionAcomptesOnDatasBULI
        /// </summary>
        private string szGestionAcomptesOnDatasBULI()
        {

            // Same shape as the previous describer: a state word, then the unconditional
            // 'Génération Experts' rights reminder, which ties to the expert-rights block where
            // this box is hidden without those rights.
            string strDesc = "La gestion des acomptes sur les données BU/LI est ";

            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGestionAcomptesOnDatasBULI, false) == true)
            {
               strDesc += "activée. ";
            }
            else
            {
                strDesc += "désactivée. ";
            }

            strDesc += "Il faut avoir les droits applicatifs 'Génération Experts";
            strDesc += "' pour bénéficier de cette fonctionnalité.";

            lblGestionAcomptesOnDatasBULI.Text = strDesc;

            return strDesc;
        }

        /// <summary>
        /// Built with a StringBuilder. Environment.NewLine ends the main sentence, so the
        /// conditional part and the closing default-activation note each start on a new line in the
        /// label.
        /// </summary>
        private string szFactureAfficherMontantTTCLettrePiedFacture()
        {
            StringBuilder sb = new StringBuilder();
            // The opening sentence is fixed and names the standard invoice print state the option
            // applies to. Only the verb after "Le montant TTC en lettre " depends on the box.
            sb.Append("Impression de la facture en « Etat 'Sage Production Experts' standard ».");
            sb.Append(" Le montant TTC en lettre ");
            if(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkFactureAfficherMontantTTCLettrePiedFacture, false) == true)
            {
                sb.Append("sera");
            }
            else
            {
                sb.Append("ne sera pas");
            }
            sb.Append(" affiché dans le pied de la facture." + Environment.NewLine);
            // Only when checked, a second sentence explains which amount is printed. It is the
            // foreign-currency amount if a rate is entered and the other option is ticked,
            // otherwise the local one. It embeds
            // chkFactureAfficherMontantsChiffreDeviseEtrangere.Text, so changing that checkbox's
            // caption changes this description.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkFactureAfficherMontantTTCLettrePiedFacture, false) == true)
            {
                sb.Append(" Si le cours de change est saisi sur la facture et si la case");
                sb.Append(" '" + chkFactureAfficherMontantsChiffreDeviseEtrangere.Text + "' est cochée,");
                sb.Append(" ce sera le montant en devise étrangère, sinon");
                sb.Append(" ce sera celui en monnaie locale." + Environment.NewLine);
            }
            // AppendLine leaves a trailing newline at the end of both the label text and the
            // returned string.
            sb.AppendLine("Cette option est activée par défaut pour les clients localisés 'Maroc'.");
            LblFactureAfficherMontantTTCLettrePiedFacture.Text = sb.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Mirrors the previous describer for the foreign-currency figures option. The sentence
        /// about replacing local-currency amounts appears only when the box is checked.
        /// </summary>
        private string szFactureAfficherMontantsChiffreDeviseEtrangere()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Impression de la facture en « Etat 'Sage Production Experts' standard ».");
            sb.Append(" Les montants en chiffre en devise étrangère ");
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureAfficherMontantsChiffreDeviseEtrangere, false) == true)
            {
                sb.Append("seront");
            }
            else
            {
                sb.Append("ne seront pas");
            }
            sb.Append(" affichés sur la facture." + Environment.NewLine);
            if(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureAfficherMontantsChiffreDeviseEtrangere, false) == true)
            {
                sb.Append("Si le cours de change est saisi sur la facture, ces montants remplaceront les");
                sb.Append(" montants en monnaie locale." + Environment.NewLine);
            }
            sb.AppendLine("Cette option est activée par défaut pour les clients localisés 'Maroc'.");
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Text = sb.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Concerne les clients avec les monnaies Xof et Xaf
        /// </summary>
        private void OptionActiveeXofXafMaroc(ref StringBuilder sb)
        {
            // Appends the default-activation note to the caller's builder with no trailing
            // newline. Callers therefore add it last, after their own Environment.NewLine.
            sb.Append("Cette option est activée par défaut pour les clients localisés avec les monnaies 'XOF' ");
            sb.Append("et 'XAF', et le pays 'Maroc'.");
        }

        /// <summary>
        /// Concerne les clients avec les monnaies Xof et Xaf
        /// </summary>
        private void OptionConcerneXofXafMaroc(ref StringBuilder sb)
        {
            // Same two-part sentence as OptionActiveeXofXafMaroc, but worded as where the option
            // applies instead of where it is enabled by default.
            sb.Append("Cette option s'applique aux clients localisés avec les monnaies 'XOF' ");
            sb.Append("et 'XAF', et le pays 'Maroc'.");
        }

        /// <summary>
        /// Writes two lines: first the country codes 'PF', 'NC' and 'WF' the option is limited to,
        /// then, after Environment.NewLine, the condition for default activation. Like the other
        /// helpers, it adds no trailing newline.
        /// </summary>
        private void OptionNumerotationFacturesActiveeNC_PF(ref StringBuilder sb)
        {
            sb.Append("Cette option ne concerne que les clients localisés avec les pays 'PF'");
            sb.Append(", 'NC' et 'WF'.");
            sb.Append(Environment.NewLine);
            sb.Append("Elle est activée par défaut pour ces clients, si la numérotation des factures personnalisée a déjà été activée ");
            sb.Append("sur au moins une entité."); 
        }

        /// <summary>
        /// Pattern shared with the next two describers: a fixed intro, a verb chosen by the
        /// checkbox, a newline, then the shared default-activation note. Checked yields "... seront
        /// affichés." followed on the next line by the note about 'XOF', 'XAF' and 'Maroc'.
        /// </summary>
        private string szFactureSaisieDeviseEtrangere()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Modification des données de la facture.");
            sb.Append(" Dans l’éditeur de la facture, la colonne « Montant en devise » (ligne de facture) et l’onglet « Calcul en devise » ");
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureSaisieDeviseEtrangere, false) == true)
            {
                sb.Append("seront");
            }
            else
            {
                sb.Append("ne seront pas");
            }
            sb.Append(" affichés." + Environment.NewLine);
            // The note is appended in both states, so it is always the last sentence of the label.
            OptionActiveeXofXafMaroc(ref sb);
            lblFactureSaisieDeviseEtrangere.Text = sb.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Here the box decides between "pourra" and "ne pourra pas" before " être cochée."; the
        /// note follows whichever is chosen.
        /// </summary>
        private string szFactureSaisieCocherAvoir()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Modification des données de la facture.");
            sb.Append(" Dans l’éditeur de la facture, la case « Avoir » ");
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkFactureSaisieCocherAvoir, false) == true)
            {
                sb.Append("pourra");
            }
            else
            {
                sb.Append("ne pourra pas");
            }
            sb.Append(" être cochée." + Environment.NewLine);
            OptionActiveeXofXafMaroc(ref sb);
            LblFactureSaisieCocherAvoir.Text = sb.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Checked gives "... il sera possible d'affecter un paramétrage 'pays' spécifique à chaque
        /// entité.", followed by the default-activation note on the next line.
        /// </summary>
        private string szSetParamPaysEntiteImprFact()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Dans la fenêtre 'Paramètres d'édition de la facture', groupe de choix ");
            sb.Append(" 'Spécifications pour l'impression des factures', il ");
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamPaysEntiteImprFact, false) == true)
            {
                sb.Append("sera");
            }
            else
            {
                sb.Append("ne sera pas");
            }
            sb.Append(" possible d'affecter un paramétrage 'pays' spécifique à chaque entité." + Environment.NewLine);
            OptionActiveeXofXafMaroc(ref sb);
            // The label and the return value come from separate ToString calls on the same
            // builder, so they hold equal text.
            LblSetParamPaysEntiteImprFact.Text = sb.ToString();
            return sb.ToString();
        }

        #endregion
    }
}
