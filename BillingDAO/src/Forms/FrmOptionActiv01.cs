/*
 * Shows a window of option check boxes and saves the matching setting as soon as a box changes.
 * The constructor keeps the two DAO objects it receives, builds the controls, fills in a few label
 * texts and then attaches a CheckStateChanged handler to each box. Every handler shown returns at
 * once while gLoadUnLoadFrm is true. One group calls a CoalaIni02 activation method and sets the
 * box back from false when that call returns false. The other group runs an sz follow-up method
 * and then a ParametreGI01 update whose result is not checked.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.Core;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmOptionActiv01 : Form
	{
		/// <summary>
		/// Guard read first by each CheckStateChanged handler shown here. While it is true they do
		/// nothing, so check states set from code rather than by the user write no setting.
		/// </summary>
		private bool gLoadUnLoadFrm = false;

		private bool gbActivate01 = false;

		private StruFiltrePrcp01 gStrFiltrePrcp01;

		private System.ComponentModel.IContainer components;
		public CheckBox chkSaisieColonneCodeActiviteLettreMission;
		internal TabPage tabPageAutreIII;
		public GroupBox GroupBoxAutreIII;
		public CheckBox ChkFactureAfficherMontantTTCLettrePiedFacture;
		public Label LblFactureAfficherMontantTTCLettrePiedFacture;
		public CheckBox ChkFactureSaisieCocherAvoir;
		public Label LblFactureSaisieCocherAvoir;
		public CheckBox chkFactureSaisieDeviseEtrangere;
		public Label lblFactureSaisieDeviseEtrangere;
		public CheckBox chkFactureAfficherMontantsChiffreDeviseEtrangere;
		public Label lblFactureAfficherMontantsChiffreDeviseEtrangere;
		public CheckBox chkStockageJustificatifFMInBddSql;
		public Label lblStockageJustificatifFMInBddSql;
		public CheckBox chkHorodatageFichierPdfFacture;
		public Label lblHorodatageFichierPdfFacture;
		public CheckBox chkGestionAcomptesOnDatasBULI;
		public Label lblGestionAcomptesOnDatasBULI;
		public CheckBox chkDossierCivilitePersPhysAvantNomComplet;
		public Label lblDossierCivilitePersPhysAvantNomComplet;
		public CheckBox chkFacturation2TraitementsMenusCourts;
		internal TabPage tabPageAutreII;
		public GroupBox GroupBoxAutreII;
		public Label lblFacturation2TraitementsMenusCourts;
		public CheckBox chkSaisieColonneCodeSectAnaPlanFacturation;
		public Label lblSaisieColonneCodeSectAnaPlanFacturation;
		public CheckBox chkRefacturationActivitesNonPrevues;
		public Label lblRefacturationActivitesNonPrevues;
		public CheckBox chkLettMissOldImprimerWithRTF;
		public Label lblLettMissOldImprimerWithRTF;
		public CheckBox chkAfficherOptionsLettreMissionDevisPM;
		public Label lblAfficherOptionsLettreMissionDevisPM;
		public Label lblSaisieColonneCodeActiviteBudgetMission;
		public CheckBox chkSupprFichiersLocalBasesTemporaire;
		public Label lblSupprFichiersLocalBasesTemporaire;
		public CheckBox chkRegrpMissionDossier;
		public Label lblRegrpMissionDossier;
		public CheckBox chkSaisieColonneCodeActiviteBudgetMission;
		public CheckBox chkColumnMontantNonModifiableInGridEcheancePrlvtSepa;
		public Label lblColumnMontantNonModifiableInGridEcheancePrlvtSepa;
		public CheckBox chkNewTimeBudget;
		public Label lblNewTimeBudget;
		public CheckBox chkAutreDatabaseNameSvrSql;
		public Label lblAutreDatabaseNameSvrSql;
		public CheckBox chkModelisateurModeFull;
		public Label lblModelisateurModeFull;
		public CheckBox chkCrystalReports;
		public Label lblCrystalReports;
		public CheckBox chkEnDevGI;
		public Label lblEnDevGI;
		public Label lblShowAllOptions;
		internal TabPage tabPageOptionsCacheesI;
		public CheckBox chkShowAllOptions;
		public Label lblSaisieColonneCodeActiviteLettreMission;
		public Label lblColonneActiviteNonPrevueSaisieTemps;
		public TabPage tabPageSaisieTemps2;
		public GroupBox GroupBoxSaisieTpsII;
		public CheckBox chkColonneActiviteNonPrevueSaisieTemps;
		public Label lblSaisieAssisteeTemps;
		public CheckBox chkSaisieAssisteeTemps;
		public Label lblSaisieColonneCodeActiviteSaisieFD;
		public CheckBox chkSaisieColonneCodeActiviteSaisieFD;
		public Label lblSaisieColonneCodeActiviteSaisieTemps;
		public CheckBox chkSaisieColonneCodeActiviteSaisieTemps;
		public Label lblVerrouTemporelSaisieTemps;
		public Label lblGestionTempsCollToutesEntites;
		public CheckBox chkVerrouTemporelSaisieTemps;
		public CheckBox chkGestionTempsCollToutesEntites;
		public Label lblSaisieLibelleLibreSaisieFD;
		public CheckBox chkSaisieLibelleLibreSaisieFD;
		public Label lblSaisieDirecteTempsSqlServer;
		public Label lblSaisieTempsModeDeconnecte;
		public Label lblSaisieTempsSiteModeDeconnecte;
		public Label lblSaisieForfaitParActivite;
		public Label lblAffichageCompteAuxiliaireFD;
		public TabPage tabPageSaisieTemps1;
		public GroupBox FrameSaisieTpsI;
		public Label lblAffichageSectionAnalytiqueFD;
		public Label lblEnvoiTempsDepuisSaisDecentral;
		public CheckBox chkSaisieDirecteTempsSqlServer;
		public CheckBox chkSaisieTempsModeDeconnecte;
		public CheckBox chkSaisieTempsSiteModeDeconnecte;
		public CheckBox chkSaisieForfaitParActivite;
		public CheckBox chkAffichageCompteAuxiliaireFD;
		public CheckBox chkAffichageSectionAnalytiqueFD;
		public CheckBox chkEnvoiTempsDepuisSaisDecentral;
		public TabControl ctrlTabPage;
		internal TabPage tabPageModele;
		public GroupBox GroupBoxModeleMission;
		public CheckBox chkSaisieColonneRangPlanFacturationModeleMission;
		public Label lblSaisieColonneRangPlanFacturationModeleMission;
		public CheckBox chkSaisieColonneCodeActiviteModeleMission;
		public Label lblSaisieColonneCodeActiviteModeleMission;
		internal TabPage tabPageAutreI;
		public GroupBox FrameAutreI;
		public CheckBox chkFusionSynchroSQLPortableServeur;
		public CheckBox chkMajDonneesChaqueOuverture;
		public CheckBox chkExportDonneesComptablesVersBaseSQL;
		public Label lblFusionSynchroSQLPortableServeur;
		public Label lblMajDonneesChaqueOuverture;
		public Label lblExportDonneesComptablesVersBaseSQL;
		public Button cmdFermer;
		public ToolTip ToolTip1;
		private TabPage tabPageAutreIV;
		private GroupBox GroupBoxAutreIV;
		public CheckBox ChkSetParamPaysEntiteImprFact;
		public Label LblSetParamPaysEntiteImprFact;
		private TabPage tabPageOptionsCacheesII;
		public CheckBox ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts;
		public Label LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts;
		public CheckBox ChkSetParamNumerotationFacturesNC_PF;
		public Label LblSetParamNumerotationFacturesNC_PF;
		private TextBox TxtLblChkSetParamEnvoiParMailVerifierAdresseMail;
		public CheckBox ChkSetParamEnvoiParMailVerifierAdresseMail;
		private TextBox TxtLblChkVerrouillerModifCpteursMoisAnnee;
		public CheckBox ChkVerrouillerModifCpteursMoisAnnee;

		/// <summary>
		/// Supplies strArg, passed as the first argument to every activation and update call made
		/// by the handlers.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Gives the handlers the Library helpers, the CoalaIni and CoalaIni02 objects and
		/// ParametreGI01 that read and write the settings.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public FrmOptionActiv01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

            // Built from the same two objects the form receives, and built before
            // InitializeComponent runs.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // The control fields used from here on are filled in by this call, so any line
            // touching a control must stay below it.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            // The quoted marker is built once and reused in the texts of both chkEnDevGI and
            // ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.
            string strAfficherOptionsCachees = ClassesDAO.Library.szEntourerChaineWithGuillemets("ENDEVGI=1");
			chkEnDevGI.Text = @"Passer l'application à " + strAfficherOptionsCachees;

			// This label text is put together in pieces, and the file name and the word rôle are
			// quoted by the same helper as the marker.
			string strText_ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts = "ExportDossierCoala.exe : si " + strAfficherOptionsCachees;
			strText_ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts += ", ajout dans le fichier " + ClassesDAO.Library.szEntourerChaineWithGuillemets("erreurs.log");
			strText_ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts += " de l'url et de la stack trace, lors de la lecture des données";
			strText_ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts += " " + ClassesDAO.Library.szEntourerChaineWithGuillemets("rôle") + " des contacts";
			ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Text = strText_ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts;

			string strText_ChkSetParamNumerotationFacturesNC_PF = "Numérotation personnalisée des factures."
				+ " Clients localisés avec les pays 'PF' / 'NC' / 'WF'.";
			ChkSetParamNumerotationFacturesNC_PF.Text = strText_ChkSetParamNumerotationFacturesNC_PF;

			// Handlers are attached only after InitializeComponent, so check states set while the
			// controls are being built raise no handler and write nothing.
			Load += FrmOptionActiv01_Load;
			chkSaisieAssisteeTemps.CheckStateChanged += chkSaisieAssisteeTemps_CheckStateChanged;
			chkSaisieLibelleLibreSaisieFD.CheckStateChanged += chkSaisieLibelleLibreSaisieFD_CheckStateChanged;
			chkSaisieColonneCodeActiviteSaisieTemps.CheckStateChanged += chkSaisieColonneCodeActiviteSaisieTemps_CheckStateChanged;
			chkSaisieColonneCodeActiviteSaisieFD.CheckStateChanged += chkSaisieColonneCodeActiviteSaisieFD_CheckStateChanged;
			chkAffichageCompteAuxiliaireFD.CheckStateChanged += chkAffichageCompteAuxiliaireFD_CheckStateChanged;
			chkAffichageSectionAnalytiqueFD.CheckStateChanged += chkAffichageSectionAnalytiqueFD_CheckStateChanged;
			chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.CheckStateChanged += chkColumnMontantNonModifiableInGridEcheancePrlvtSepa_CheckStateChanged;
			ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.CheckStateChanged
				+= ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts_CheckStateChanged;
			chkLettMissOldImprimerWithRTF.CheckStateChanged += chkLettMissOldImprimerWithRTF_CheckStateChanged;
			chkFacturation2TraitementsMenusCourts.CheckStateChanged += chkFacturation2TraitementsMenusCourts_CheckStateChanged;
			chkDossierCivilitePersPhysAvantNomComplet.CheckStateChanged += chkDossierCivilitePersPhysAvantNomComplet_CheckStateChanged;
			chkRefacturationActivitesNonPrevues.CheckStateChanged += chkRefacturationActivitesNonPrevues_CheckStateChanged;
			chkHorodatageFichierPdfFacture.CheckStateChanged += chkHorodatageFichierPdfFacture_CheckStateChanged;
			chkStockageJustificatifFMInBddSql.CheckStateChanged += chkStockageJustificatifFMInBddSql_CheckStateChanged;
			chkFactureAfficherMontantsChiffreDeviseEtrangere.CheckStateChanged += chkFactureAfficherMontantsChiffreDeviseEtrangere_CheckStateChanged;
			ChkFactureAfficherMontantTTCLettrePiedFacture.CheckStateChanged += chkFactureAfficherMontantTTCLettrePiedFacture_CheckStateChanged;
			chkFactureSaisieDeviseEtrangere.CheckStateChanged += chkFactureSaisieDeviseEtrangere_CheckStateChanged;
			ChkFactureSaisieCocherAvoir.CheckStateChanged += ChkFactureSaisieCocherAvoir_CheckStateChanged;
			ChkSetParamPaysEntiteImprFact.CheckStateChanged += ChkSetParamPaysEntiteImprFact_CheckStateChanged;
			ChkSetParamNumerotationFacturesNC_PF.CheckStateChanged += ChkSetParamNumerotationFacturesNC_PF_CheckStateChanged;
			ChkSetParamEnvoiParMailVerifierAdresseMail.CheckStateChanged += ChkSetParamEnvoiParMailVerifierAdresseMail_CheckStateChanged;
			chkGestionAcomptesOnDatasBULI.CheckStateChanged += chkGestionAcomptesOnDatasBULI_CheckStateChanged;

			chkSaisieColonneCodeSectAnaPlanFacturation.CheckStateChanged += chkSaisieColonneCodeSectAnaPlanFacturation_CheckStateChanged;
			chkSaisieColonneRangPlanFacturationModeleMission.CheckStateChanged += chkSaisieColonneRangPlanFacturationModeleMission_CheckStateChanged;
			chkColonneActiviteNonPrevueSaisieTemps.CheckStateChanged += chkColonneActiviteNonPrevueSaisieTemps_CheckStateChanged;
			chkAfficherOptionsLettreMissionDevisPM.CheckStateChanged += chkAfficherOptionsLettreMissionDevisPM_CheckStateChanged;
			chkRegrpMissionDossier.CheckStateChanged += chkRegrpMissionDossier_CheckStateChanged;
			chkSupprFichiersLocalBasesTemporaire.CheckStateChanged += chkSupprFichiersLocalBasesTemporaire_CheckStateChanged;
			chkEnvoiTempsDepuisSaisDecentral.CheckStateChanged += chkEnvoiTempsDepuisSaisDecentral_CheckStateChanged;
			chkSaisieColonneCodeActiviteBudgetMission.CheckStateChanged += chkSaisieColonneCodeActiviteBudgetMission_CheckStateChanged;
			chkSaisieColonneCodeActiviteLettreMission.CheckStateChanged += chkSaisieColonneCodeActiviteLettreMission_CheckStateChanged;
			chkSaisieColonneCodeActiviteModeleMission.CheckStateChanged += chkSaisieColonneCodeActiviteModeleMission_CheckStateChanged;
			chkExportDonneesComptablesVersBaseSQL.CheckStateChanged += chkExportDonneesComptablesVersBaseSQL_CheckStateChanged;
			chkFusionSynchroSQLPortableServeur.CheckStateChanged += chkFusionSynchroSQLPortableServeur_CheckStateChanged;

			chkGestionTempsCollToutesEntites.CheckStateChanged += chkGestionTempsCollToutesEntites_CheckStateChanged;
			chkMajDonneesChaqueOuverture.CheckStateChanged += chkMajDonneesChaqueOuverture_CheckStateChanged;

			chkSaisieDirecteTempsSqlServer.CheckStateChanged += chkSaisieDirecteTempsSqlServer_CheckStateChanged;
			ChkVerrouillerModifCpteursMoisAnnee.CheckStateChanged += ChkVerrouillerModifCpteursMoisAnnee_CheckStateChanged;
			chkShowAllOptions.CheckStateChanged += chkShowAllOptions_CheckStateChanged;
			chkEnDevGI.CheckStateChanged += chkEnDevGI_CheckStateChanged;
			chkCrystalReports.CheckStateChanged += chkCrystalReports_CheckStateChanged;
			chkModelisateurModeFull.CheckStateChanged += chkModelisateurModeFull_CheckStateChanged;
			chkNewTimeBudget.CheckStateChanged += chkNewTimeBudget_CheckStateChanged;
			chkAutreDatabaseNameSvrSql.CheckStateChanged += chkAutreDatabaseNameSvrSql_CheckStateChanged;

			chkSaisieForfaitParActivite.CheckStateChanged += chkSaisieForfaitParActivite_CheckStateChanged;
			chkSaisieTempsModeDeconnecte.CheckStateChanged += chkSaisieTempsModeDeconnecte_CheckStateChanged;
			chkSaisieTempsSiteModeDeconnecte.CheckStateChanged += chkSaisieTempsSiteModeDeconnecte_CheckStateChanged;
			chkVerrouTemporelSaisieTemps.CheckStateChanged += chkVerrouTemporelSaisieTemps_CheckStateChanged;

			cmdFermer.Click += cmdFermer_Click;
		}

		/// <summary>
		/// Saves the assisted time entry setting. Turning it on may first need the user's
		/// confirmation, depending on a flag in the local ini file.
		/// </summary>
		private void chkSaisieAssisteeTemps_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				// Starts true, and only a refused confirmation clears it, which skips the save on
				// this pass.
				bool bUpdateCoala = true;
				bool? vb = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieAssisteeTemps, false);

				// The dialog appears only when the box reads true and the GI/SAISIEDEPORTEE flag
				// in the local ini is true. For example, a tick with the flag on leads to the
				// question, while a tick with the flag off or any clearing of the box goes
				// straight to the save.
				if (vb == true && ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE"))
				{
					string strMess = "Vous avez activé la saisie des temps assistée." + "\r\n";

					strMess += "Pour que celle-ci fonctionne, il faut que la " + "\r\n";
					strMess += "'Saisie directe des temps sous SqlServer' soit activée." + "\r\n";

					strMess += "Confirmez-vous l'activation de la saisie des temps assistée ?";

					// If the user refuses, nothing is saved on this pass and the box is set back
					// from false. Should that change its state, WinForms raises CheckStateChanged
					// again and this handler runs once more for the new state, with the guard
					// still false.
					if (!ClassesDAO.Library.bDialogMess(true, strMess, "Atelier Honoraires Pro", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
						bUpdateCoala = false;

						chkSaisieAssisteeTemps.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
					}
				}
				// Reached directly when the dialog was not needed, and after a yes answer.
				if (bUpdateCoala)
                {
					// The box is read again here instead of reusing vb, so the value passed is the
					// box's current state. On a false result the follow-up method is skipped and
					// the box is set back from false.
					if (ClassesDAO.CoalaIni02.bActiverSaisieAssisteeTemps(ArgumentsDAO.strArg,
						   ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieAssisteeTemps, false)), 0))
                    {
						szSaisieAssisteeTemps();
					}
                    else
                    {
						chkSaisieAssisteeTemps.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
					}
				}
			}
		}

		/// <summary>
		/// Uses the activation pattern: the CoalaIni02 call decides between running the follow-up
		/// method on success and setting the box back from false on failure.
		/// </summary>
		private void chkSaisieLibelleLibreSaisieFD_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieLibelleLibreSaisieFD(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieLibelleLibreSaisieFD, false)), 0))
				{
					szSaisieLibelleLibreSaisieFD();
				}
				else
				{
					// Setting CheckState from inside its own handler can raise this handler again.
					// On that second pass the activation call runs once more, with the value the
					// box now holds.
					chkSaisieLibelleLibreSaisieFD.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
				}
			}
		}

		/// <summary>
		/// Same activation pattern, applied to the activity code column in time entry.
		/// </summary>
		private void chkSaisieColonneCodeActiviteSaisieTemps_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieColonneCodeActiviteSaisieTemps(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteSaisieTemps, false)), 0))
				{
					szSaisieColonneCodeActiviteSaisieTemps();
				}
				else
				{
					chkSaisieColonneCodeActiviteSaisieTemps.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
				}
			}
		}

		/// <summary>
		/// Same activation pattern, applied to the activity code column of the FD entry.
		/// </summary>
		private void chkSaisieColonneCodeActiviteSaisieFD_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieColonneCodeActiviteSaisieFD(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteSaisieFD, false)), 0))
				{
					szSaisieColonneCodeActiviteSaisieFD();
				}
				else
				{
					chkSaisieColonneCodeActiviteSaisieFD.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
				}
			}
		}

		/// <summary>
		/// The analytic section display depends on this box. When auxiliary account display is
		/// saved as off, the analytic section box is cleared as well.
		/// </summary>
		private void chkAffichageCompteAuxiliaireFD_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				if (ClassesDAO.CoalaIni02.bActiverAffichageCompteAuxiliaireFD(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAffichageCompteAuxiliaireFD, false)), 0))
				{
					// The follow-up for this box runs only after the activation call has reported
					// success.
					szAffichageCompteAuxiliaireFD();

					// The box is read again after the successful save. For example, the user
					// clears the box, bActiverAffichageCompteAuxiliaireFD returns true and this
					// value is false, so chkAffichageSectionAnalytiqueFD is set back from false as
					// well.
					bool? bChampDoitEtreChecked = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAffichageCompteAuxiliaireFD, false);

					if (bChampDoitEtreChecked == false)
                    {
						// If this changes the other box's state, its own handler runs and stores
						// the analytic section setting through
						// bActiverAffichageSectionAnalytiqueFD.
						chkAffichageSectionAnalytiqueFD.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
					}

					// Runs whether or not the dependent box was just changed, so its follow-up
					// always comes after this box's own.
					szAffichageSectionAnalytiqueFD();
				}
				else
                {
					// Only this box is set back. The analytic section box is left as it was when
					// the activation call fails.
					chkAffichageCompteAuxiliaireFD.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
				}
			}
		}

		/// <summary>
		/// Activation pattern for the analytic section display, which the auxiliary account handler
		/// above can also trigger from code.
		/// </summary>
		private void chkAffichageSectionAnalytiqueFD_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				if (ClassesDAO.CoalaIni02.bActiverAffichageSectionAnalytiqueFD(ArgumentsDAO.strArg,
					 ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAffichageSectionAnalytiqueFD, false)), 0))
				{
					szAffichageSectionAnalytiqueFD();
				}
				else
                {
					chkAffichageSectionAnalytiqueFD.CheckState = ClassesDAO.Library.bChkNullFalse(new bool?(false));
				}
			}
		}

        /// <summary>
        /// Write pattern: the follow-up method runs before the setting is stored, and the update
        /// call returns no result checked here, so this box is never set back.
        /// </summary>
        private void chkColumnMontantNonModifiableInGridEcheancePrlvtSepa_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szColumnMontantNonModifiableInGridEcheancePrlvtSepa();

				// The stored value is read from the box at the moment of the call, after the
				// follow-up method has run.
				ClassesDAO.ParametreGI01.UpdateColumnMontantNonModifiableInGridEcheancePrlvtSepaWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkColumnMontantNonModifiableInGridEcheancePrlvtSepa, false)));
			}
		}

		/// <summary>
		/// Same write pattern, applied to the option whose label text the constructor assembles
		/// from quoted pieces.
		/// </summary>
		private void ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts();

				// The box is read here, after the follow-up method has run, and that value is
				// passed to the update.
				ClassesDAO.ParametreGI01.UpdateExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts, false)));
			}
		}


		/// <summary>
		/// Follow-up, then write. Nothing here undoes the box if storing the setting has no effect.
		/// </summary>
		private void chkLettMissOldImprimerWithRTF_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szLettMissOldImprimerWithRTF();

				// The value is passed through bNullBoolean, so the update receives a plain bool
				// and never a nullable one.
				ClassesDAO.ParametreGI01.UpdateLettMissOldImprimerWithRTFWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkLettMissOldImprimerWithRTF, false)));
			}
		}

		/// <summary>
		/// Write pattern for the short-menu billing option, with the same follow-up-then-store
		/// order as the handlers above.
		/// </summary>
		private void chkFacturation2TraitementsMenusCourts_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szFacturation2TraitementsMenusCourts();

				ClassesDAO.ParametreGI01.UpdateFacturation2TraitementsMenusCourtsWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFacturation2TraitementsMenusCourts, false)));
			}
		}

		/// <summary>
		/// Write pattern for placing the civility before the full name, with the follow-up method
		/// run first.
		/// </summary>
		private void chkDossierCivilitePersPhysAvantNomComplet_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szDossierCivilitePersPhysAvantNomComplet();

				// ArgumentsDAO.strArg goes first, exactly as in every other settings call on this
				// form.
				ClassesDAO.ParametreGI01.UpdateDossierCivilitePersPhysAvantNomCompletWithJalterio(ArgumentsDAO.strArg,
					 ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDossierCivilitePersPhysAvantNomComplet, false)));
			}
		}

		/// <summary>
		/// Write pattern for re-billing unplanned activities. Its box is wired in the constructor
		/// like the rest.
		/// </summary>
		private void chkRefacturationActivitesNonPrevues_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szRefacturationActivitesNonPrevues();

				ClassesDAO.ParametreGI01.UpdateRefacturationActivitesNonPrevuesWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefacturationActivitesNonPrevues, false)));
			}
		}

		/// <summary>
		/// Write pattern for the PDF invoice timestamp option. The guard check comes first, as in
		/// each handler here.
		/// </summary>
		private void chkHorodatageFichierPdfFacture_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm != true)
			{
				szHorodatageFichierPdfFacture();

				// The current box state is read here and stored through ParametreGI01. As with the
				// other write-pattern handlers, no result is checked.
				ClassesDAO.ParametreGI01.UpdateHorodatageFichierPdfFactureWithJalterio(ArgumentsDAO.strArg,
					ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkHorodatageFichierPdfFacture, false)));
			}
		}
	}
}
