/*
 * Lets a user move billing missions from one entity, billing group, dossier, mission code, mission
 * label and vintage to another, in several ways: a single change from tab (1) to tab (2), a batch
 * process through the TempChgtMisGrp table, two text-file processes and a pass over transferred
 * missions. Load fills every combo through one SqlConnection kept in ObjetConnection, then writes
 * the long option texts from the tab captions. Each action copies the "Changer vers (2)" values
 * and all option radios into a StruChgtMis through RensStruChgtMisFrm. Where it needs a selection,
 * it fills the temp mission table through bRemplitTempMissionWithCtrlFrm. It then calls a
 * ClassesDAO transfer routine and finally TranfErrToTjoAndAffJournalWithStruChgtMis for the
 * journal. Every structure is reset before it is filled, so flags must be set after that reset.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Controls are internal, so other classes in the same assembly can reach them; only the two
	/// file chooser buttons are public.
	/// </summary>
	public class FrmChgtMisGrp01 : Form
	{
		/// <summary>
		/// Opened by LoadDbComboFrm and closed when the form closes.
		/// </summary>
		private SqlConnection ObjetConnection;
		/// <summary>
		/// One ClsForDataCombo per combo. The Old side has nine helpers and the New side six,
		/// because responsable dossier, responsable mission and collaborateur mission exist only as
		/// selection criteria on tab (1).
		/// </summary>
		private ClsForDataCombo clsForDataComboEntOld;
		private ClsForDataCombo clsForDataComboGrpOld;
		private ClsForDataCombo clsForDataComboDosOld;
		private ClsForDataCombo clsForDataComboCodeMisOld;
		private ClsForDataCombo clsForDataComboLibMisOld;
		private ClsForDataCombo clsForDataComboMilOld;
		private ClsForDataCombo clsForDataComboRspDosOld;
		private ClsForDataCombo clsForDataComboRspMisOld;
		private ClsForDataCombo clsForDataComboCollMisOld;
		/// <summary>
		/// These six New helpers match the six "New" values that RensStruChgtMisFrm copies into
		/// strWhChgtMis.
		/// </summary>
		private ClsForDataCombo clsForDataComboEntNew;
		private ClsForDataCombo clsForDataComboGrpNew;
		private ClsForDataCombo clsForDataComboDosNew;
		private ClsForDataCombo clsForDataComboCodeMisNew;
		private ClsForDataCombo clsForDataComboLibMisNew;
		private ClsForDataCombo clsForDataComboMilNew;

		private IContainer components;
		internal Label Label1;
		internal Button cmdChanger;
		internal Button cmdEditer;
		internal Button cmdQuitter;
		internal Button cmdRechGroupe;
		internal Button cmdAide;
		/// <summary>
		/// Read only in RensStruChgtMisFrm, as bAjoutEnregCmiFrm. The designer leaves it unchecked.
		/// </summary>
		internal CheckBox chkAjouterEnregInChgtMission;
		/// <summary>
		/// Read by bTesteDataFrm to choose between the strict check, one message per missing field,
		/// and the single warning with a Yes/No choice. Load ticks it.
		/// </summary>
		internal CheckBox chkTesterEntiteGrpDossier;
		internal TabPage TabPage8;
		internal TabPage TabPage7;
		internal TabPage TabPage6;
		internal TabPage TabPage5;
		internal TabPage TabPage4;
		internal TabPage TabPage3;
		internal TabPage TabPage2;
		internal TabPage TabPage1;
		internal Panel Panel1;
		internal Label Label17;
		internal Label Label16;
		internal Label Label15;
		internal Label Label14;
		internal Label Label13;
		/// <summary>
		/// The Old combos feed bRemplitTempMissionWithCtrlFrm and cmdRechGroupe_Click. Each is read
		/// with szRenvContenuDbComboWithSelectedValue, which gives the value member set in
		/// LoadDbComboFrm and not the shown label.
		/// </summary>
		internal ComboBox dbcDosResponsableDossierOld;
		internal ComboBox dbcGroupeFacturationOld;
		internal ComboBox dbcMillesimeOld;
		internal ComboBox dbcCodeMissionOld;
		internal ComboBox dbcDossierClientOld;
		internal Label Label12;
		internal ComboBox dbcCodeEntiteOld;
		internal Label Label8;
		internal TabControl TabControl1;
		internal TabPage TabPage9;
		/// <summary>
		/// The captions of the Traiter, Remplir and Effacer buttons are quoted in
		/// lblEnsembleMissions at Load, so they also serve as instruction text.
		/// </summary>
		internal Button cmdTraiterEnsembleMissionsTmg;
		internal Button cmdRemplirEnsembleMissionsTmg;
		internal Button cmdEffacerEnsembleMissionsTmg;
		internal Label lblEnsembleMissions;
		internal Label Label9;
		internal Button cmdTraiterFileDossier;
		/// <summary>
		/// Filled by cmdChoixFichierDossier_Click or typed by hand, then copied into strWhChgtMis
		/// on every action, whichever tab is in use.
		/// </summary>
		internal TextBox txtPathFileNameCodeDossierWithFile;
		internal Label Label11;
		internal GroupBox grpChoixTransfertBudgetsPlannings;
		/// <summary>
		/// opt1g sends 1 and opt2g sends 2 as viChoixTransfertBudgPlannFrm. The designer checks
		/// opt1g.
		/// </summary>
		internal RadioButton opt2g;
		internal RadioButton opt1g;
		internal Label lblTexteOngletg01;
		internal Label lblTexteOnglete01;
		internal GroupBox grpChoixTransfertHistorique;
		/// <summary>
		/// opt1e, opt2e and opt3e send 1, 2 and 3 as viChoixTransfertHistoriqueFrm. The designer
		/// checks opt1e.
		/// </summary>
		internal RadioButton opt3e;
		internal RadioButton opt2e;
		internal RadioButton opt1e;
		internal GroupBox grpChoixSiChgtEntiteEtSiFactures;
		/// <summary>
		/// opt1d to opt4d send 1 to 4 as viChoixSiChgtEntiteSiFacturesFrm. The designer checks
		/// opt1d, the "transfer nothing" choice.
		/// </summary>
		internal RadioButton opt4d;
		internal RadioButton opt3d;
		internal RadioButton opt2d;
		internal RadioButton opt1d;
		internal Label lblTexteOngletd01;
		internal Label lblTexteOngletf01;
		internal GroupBox grpChoixSiMissionExistePas;
		/// <summary>
		/// opt1f sends 1 and opt2f sends 2 as viChoixSiMissionExistePasFrm. The designer checks
		/// opt2f.
		/// </summary>
		internal RadioButton opt2f;
		internal RadioButton opt1f;
		internal GroupBox grpChoixSiMissionExisteDeja;
		internal Label lblTexteOngletc02;
		/// <summary>
		/// opt1c to opt6c send 1 to 6 as viChoixSiMissionExisteFrm. The designer checks opt4c, so 4
		/// is sent until the user picks another.
		/// </summary>
		internal RadioButton opt6c;
		internal RadioButton opt5c;
		internal RadioButton opt4c;
		internal RadioButton opt3c;
		internal RadioButton opt2c;
		internal RadioButton opt1c;
		internal Label lblTexteOngletc01;
		internal Panel Panel2;
		internal Label Label18;
		internal Label Label19;
		internal Label Label20;
		internal Label Label21;
		internal Label Label22;
		/// <summary>
		/// The New combos are read only in RensStruChgtMisFrm, except dbcGroupeFacturationNew,
		/// which cmdRechGroupe_Click also writes.
		/// </summary>
		internal ComboBox dbcLibelleMissionNew;
		internal ComboBox dbcGroupeFacturationNew;
		internal ComboBox dbcMillesimeNew;
		internal ComboBox dbcCodeMissionNew;
		internal ComboBox dbcDossierClientNew;
		internal Label Label23;
		internal ComboBox dbcCodeEntiteNew;
		internal Label Label24;
		internal Label Label25;
		internal Label Label26;
		internal Label Label27;
		internal Label Label28;

		/// <summary>
		/// Opens a file picker whose result goes into txtPathFileNameCodeDossierWithFile.
		/// </summary>
		public Button cmdChoixFichierDossier;

		/// <summary>
		/// The three status groups on tab (1) each send 1, 2 or 3. Load checks the "ou pas" radio
		/// of every group.
		/// </summary>
		internal GroupBox grpStatutMission3Fact;
		internal RadioButton optStatutMissClotureeOuPas3Fact;
		internal RadioButton optStatutMissNonCloturee2Fact;
		internal RadioButton optStatutMissCloturee1Fact;
		internal GroupBox grpStatutMission2Fact;
		internal RadioButton optStatutMissTransfereeOuPas3Fact;
		internal RadioButton optStatutMissNonTransferee2Fact;
		internal RadioButton optStatutMissTransferee1Fact;
		internal GroupBox grpStatutMission1Fact;
		internal RadioButton optStatutMissVerrouilleeOuPas3Fact;
		internal RadioButton optStatutMissNonVerrouillee2Fact;
		internal RadioButton optStatutMissVerrouillee1Fact;
		internal TabPage TabPage10;
		internal Label Label29;
		/// <summary>
		/// Runs cmdTraiterMissTransferees_Click, which forces the selection to transferred missions
		/// only.
		/// </summary>
		internal Button cmdTraiterMissTransferees;
		internal Label Label30;
		internal Label Label31;
		internal TabPage TabPage11;
		internal Label Label32;
		internal Button cmdTraiterFileDossierGroupe;
		internal GroupBox GroupBox1;
		/// <summary>
		/// The five radios in GroupBox1 choose viChoixTransfertFileDosGrpMissFrm for the "Fichier
		/// dossier groupe" process. None is checked by the designer.
		/// </summary>
		internal RadioButton optFileDosGrpMissStatutNonRegressif;
		internal RadioButton optFileDosGrpMissOnlyIdentifEntDosMisLibMil;
		internal RadioButton optFileDosGrpMissClotureeSupprimee;
		internal Label Label35;
		internal Panel Panel4;
		internal Label Label34;

		public Button cmdChoixFichierDossierGroupe;

		internal TextBox txtPathFileNameCodeDossierGroupeWithFile;
		internal RadioButton optFileDosGrpMissChoixEffectuer;
		internal RadioButton optFileDosGrpMissNonClotureeDeplacee;
		internal Label Label36;
		internal Label Label37;
		internal ComboBox dbcLibelleMissionOld;
		/// <summary>
		/// Shows the journal again without running a transfer.
		/// </summary>
		internal Button cmdReediterJournal;
		internal Label lblTexteOngletf02;
		internal Button cmdAideCmdFichierDossierGroupe;
		internal Button cmdAideFileDossierGroupe_1h;
		internal Button cmdAideFileDossierGroupe_2h;
		internal Button cmdAideFileDossierGroupe_3h;
		internal Button cmdAideFileDossierGroupe_4h;
		internal Button cmdAideFileDossierGroupe_5h;
		internal Label Label39;
		internal ComboBox dbcCollaborateurMissionOld;
		internal Label Label33;
		internal ComboBox dbcResponsableMissionOld;
		/// <summary>
		/// Copied as bAffJournalTraitementFrm. Load ticks it.
		/// </summary>
		internal CheckBox chkAffJournalTraitement;
		/// <summary>
		/// Both reload buttons rebuild the lists on both tabs. Their events are wired in Load, not
		/// in the constructor.
		/// </summary>
		internal Button cmdRechargerDbCombo1;
		internal Button cmdRechargerDbCombo2;

		/// <summary>
		/// Shared by every call in this form. Its strArg is handed to each StruChgtMis and passed
		/// to the base open and close calls.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Builds the SELECT strings used by LoadDbComboFrm for entities, groups, vintages, mission
		/// codes and labels, and people.
		/// </summary>
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Gives RazStruFiltrePrcp01, which every filter structure passes through before it is
		/// filled.
		/// </summary>
		private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

		/// <summary>
		/// Builds the helper objects before InitializeComponent, then wires events after it,
		/// because the controls do not exist until the designer code has run.
		/// </summary>
		public FrmChgtMisGrp01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// The query builder and the filter helper are created before InitializeComponent. They
			// do not touch controls, so their order relative to it does not matter.
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

			// The helpers only hold data once LoadDbComboFrm runs at Load, so every combo stays
			// empty until the form is shown.
			clsForDataComboEntOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCodeMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboLibMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMilOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboRspDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboRspMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCollMisOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboEntNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboDosNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCodeMisNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboLibMisNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMilNew = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

			InitializeComponent();

			// Replaces the icon the designer loaded from resources.
			Icon = EnumResources.copieTableSqlSvr;
			// The server name is added to the window title, so the user can see which database the
			// transfer will change.
			Text = Text + ClassesDAO.Library.szGetNomServeurWithTiret();

			// FormClosed, not Dispose, is where the combo connection is released.
			FormClosed += FrmChgtMisGrp01_FormClosed;
			// Load fills the combos and texts. Running it before the constructor ends is not
			// possible, so controls start with designer values.
			Load += FrmChgMisGrp01_Load;
			cmdQuitter.Click += cmdQuitter_Click;
			cmdEditer.Click += cmdEditer_Click;
			cmdChanger.Click += cmdChanger_Click;
			cmdRechGroupe.Click += cmdRechGroupe_Click;
			cmdAide.Click += cmdAide_Click;
			// The three batch buttons are wired in the order the user is told to click them:
			// Effacer, Remplir, Traiter.
			cmdEffacerEnsembleMissionsTmg.Click += cmdEffacerEnsembleMissionsTmg_Click;
			cmdRemplirEnsembleMissionsTmg.Click += cmdRemplirEnsembleMissionsTmg_Click;
			cmdTraiterEnsembleMissionsTmg.Click += cmdTraiterEnsembleMissionsTmg_Click;
			cmdChoixFichierDossier.Click += cmdChoixFichierDossier_Click;
			cmdChoixFichierDossierGroupe.Click += cmdChoixFichierDossierGroupe_Click;
			cmdTraiterFileDossierGroupe.Click += cmdTraiterFileDossierGroupe_Click;
			cmdTraiterFileDossier.Click += cmdTraiterFileDossier_Click;
			cmdTraiterMissTransferees.Click += cmdTraiterMissTransferees_Click;
			// All five handlers from cmdReediterJournal to cmdAideFileDossierGroupe_5h open
			// dialogs only and change no data.
			cmdReediterJournal.Click += cmdReediterJournal_Click;
			cmdAideCmdFichierDossierGroupe.Click += cmdAideCmdFichierDossierGroupe_Click;
			cmdAideFileDossierGroupe_1h.Click += cmdAideFileDossierGroupe_1h_Click;
			cmdAideFileDossierGroupe_2h.Click += cmdAideFileDossierGroupe_2h_Click;
			cmdAideFileDossierGroupe_3h.Click += cmdAideFileDossierGroupe_3h_Click;
			cmdAideFileDossierGroupe_4h.Click += cmdAideFileDossierGroupe_4h_Click;
			cmdAideFileDossierGroupe_5h.Click += cmdAideFileDossierGroupe_5h_Click;
		}

		/// <summary>
		/// Checks the entity, dossier and billing group in tab (1) before missions are selected.
		/// With bTestDataArg false it returns true without any check, which is how Editer and
		/// Remplir run with any filter. An exception shows a dialog and returns false.
		/// </summary>
		private bool bTesteDataFrm(bool bTestDataArg)
		{
			bool bResultat;
			object objElt00;
			string szMsg;

			try
			{
				// Starting at true is what makes a call with bTestDataArg false return true.
				bResultat = true;
				if (bTestDataArg)
				{
					// With the checkbox ticked, all three fields are mandatory. The "bResultat &&"
					// guard means only the first missing field gets a message, so the user never
					// sees three dialogs in a row.
					if (chkTesterEntiteGrpDossier.Checked)
					{
						// bTesteIsNull on the selected value decides whether a field is filled, so
						// a typed label with no matching item counts as empty if the combo has no
						// selected value.
						objElt00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
							dbcCodeEntiteOld);
						if (bResultat && ClassesDAO.CopyLibrary.bTesteIsNull(
							    objElt00))
						{
							bResultat = false;
							ClassesDAO.CopyLibrary.DialogMess(
								true, "Renseigner l'entité dans 'Sélection des missions (1)'",
								"Transfert des missions");
						}

						objElt00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
							dbcDossierClientOld);
						if (bResultat && ClassesDAO.CopyLibrary.bTesteIsNull(
							    objElt00))
						{
							bResultat = false;
							ClassesDAO.CopyLibrary.DialogMess(
								true, "Renseigner le dossier dans 'Sélection des missions (1)'",
								"Transfert des missions");
						}

						objElt00 =
							ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
								dbcGroupeFacturationOld);
						if (bResultat && ClassesDAO.CopyLibrary.bTesteIsNull(
							    objElt00))
						{
							bResultat = false;
							ClassesDAO.CopyLibrary.DialogMess(true,
								"Renseigner le groupe de facturation dans 'Sélection des missions (1)'",
								"Transfert des missions");
						}
					}
					else
					{
						// In this branch all three fields are tested without the "bResultat &&"
						// guard. For example, entity set, dossier empty and group set gives false,
						// and a single warning follows.
						objElt00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
							dbcCodeEntiteOld);
						if (ClassesDAO.CopyLibrary.bTesteIsNull(objElt00))
							bResultat = false;

						objElt00 = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
							dbcDossierClientOld);
						if (ClassesDAO.CopyLibrary.bTesteIsNull(objElt00))
							bResultat = false;

						objElt00 =
							ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
								dbcGroupeFacturationOld);
						if (ClassesDAO.CopyLibrary.bTesteIsNull(objElt00))
							bResultat = false;

						if (!bResultat)
						{
							szMsg =
								"Attention ! Vous n'avez pas précisé le dossier, groupe de facturation / \r\n";
							szMsg +=
								"ou entité dans 'Sélection des missions (1)'. \r\n";
							szMsg +=
								"Beaucoup de missions peuvent être concernées par\r\n";
							szMsg +=
								"le changement demandé.\r\n";
							szMsg +=
								"Voulez vous continuer ?";
							// The question defaults to No. Only a true answer restores bResultat;
							// otherwise false is returned and the caller fills nothing.
							if (ClassesDAO.Library.bDialogMess(true, szMsg,
								"Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
								bResultat = true;
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Any failure, including one inside the dialogs, is reported as "not valid", so
				// the caller stops.
				bResultat = false;
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "bTesteDataFrm");
			}

			return bResultat;
		}


		/// <summary>
		/// Fills the temporary mission table from the "Sélection des missions (1)" combos and
		/// returns true only if at least one mission row was written. bTestDataArg is passed to
		/// bTesteDataFrm to choose whether entity, dossier and group are checked first. When
		/// bForcerMissionsTransfereesArg is true, the "transférée" radios are ignored and only
		/// transferred missions are selected. Any exception shows a dialog and returns false, so
		/// callers run no transfer after a failure.
		/// </summary>
		private bool bRemplitTempMissionWithCtrlFrm(bool bTestDataArg, bool bForcerMissionsTransfereesArg)
		{
			bool bExistEnreg;
			StruRemplirTmi strArgAppliRemplirTmi;

			// The structure is created outside the try block, so a failure in Initialize or
			// RensStruFiltrePrcp01 is caught, but a failure in its constructor is not.
			strArgAppliRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
			try
			{
				// The filter filled by RensStruFiltrePrcp01 is reset again below once the check
				// passes, so only the values set afterwards reach the selection.
				strArgAppliRemplirTmi.Initialize();
				strArgAppliRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);


				// With a failed check the method returns false without its own message, because
				// bTesteDataFrm has already spoken.
				bExistEnreg = false;
				if (bTesteDataFrm(bTestDataArg))
				{
					AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(
						ref strArgAppliRemplirTmi.strFiltrePrcp01);
					// Each selection value gets its viGrp flag set to 2 only when a code is
					// present. An empty combo leaves the flag at the value the reset gave, so that
					// field does not take part in the filter as a chosen value.
					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteOld);
					// Unlike the fields below it, the entity value above is copied without setting
					// any viGrp flag.
					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld);
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
						    .strFiltreDossiers.vszCodeDossier))
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;

					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationOld);
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
						    .strFiltreMissions.vszCodeGroupeFacturation))
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;

					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszCodeMission =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionOld);
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
						    .strFiltreMissions.vszCodeMission))
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 2;

					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszLibelleMission =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcLibelleMissionOld);
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
						    .strFiltreMissions.vszLibelleMission))
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission = 2;

					// For example, choosing a vintage sets vszMillesime001Frm and viGrpMillesime
					// to 2; leaving it empty keeps the reset value of the flag.
					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeOld);
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
						    .strFiltreMissions.vszMillesime001Frm))
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.viGrpMillesime = 2;

					// Responsable dossier, responsable mission and collaborateur mission are
					// copied with no viGrp flag, unlike the fields above. The help text states
					// these are selection criteria only and are never modified.
					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01 =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossierOld);


					// An empty people combo gives an empty value here, the same as the other
					// fields.
					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01 =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMissionOld);

					strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01 =
						ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMissionOld);

					// The number in each radio name does not match the value stored. "Non
					// verrouillée" (…2Fact) gives 1, "Verrouillée" (…1Fact) gives 2 and "ou pas"
					// (…3Fact) gives 3. The same mapping holds for clôture and transfert. Load
					// checks the "ou pas" radios, so by default 3 is sent.
					if (optStatutMissNonVerrouillee2Fact.Checked)
					{
						//mission non verrouillee2
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionVerrou = 1;
					}

					// These three ifs are not chained with else. As the radios share one GroupBox,
					// at most one is checked, so at most one value is written.
					if (optStatutMissVerrouillee1Fact.Checked)
					{
						//mission verrouillee1
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionVerrou = 2;
					}

					// With no radio checked, viGrpStatutMissionVerrou keeps the value set by the
					// reset.
					if (optStatutMissVerrouilleeOuPas3Fact.Checked)
					{
						//mission verrouillee3
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionVerrou = 3;
					}

					// The clôture group follows the same mapping as the verrou group: "Non
					// clôturée" 1, "Clôturée" 2, "ou pas" 3.
					if (optStatutMissNonCloturee2Fact.Checked)
					{
						//mission non cloturee2
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionCloture = 1;
					}

					if (optStatutMissCloturee1Fact.Checked)
					{
						//mission cloturee1
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionCloture = 2;
					}

					if (optStatutMissClotureeOuPas3Fact.Checked)
					{
						//mission cloturee3
						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionCloture = 3;
					}

					// In forced mode the "transférée" radio choice is overridden by 2, the same
					// value "Transférée" sends.
					if (!bForcerMissionsTransfereesArg)
					{
						// Dans certains cas, il faut pouvoir transferer les missions transferees

						if (optStatutMissNonTransferee2Fact.Checked)
						{
							//mission non transferee2
							strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
								.viGrpStatutMissionTransfert = 1;
						}

						// "Transférée" sends 2, the same value forced mode writes in the else
						// branch.
						if (optStatutMissTransferee1Fact.Checked)
						{
							//mission transferee1
							strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
								.viGrpStatutMissionTransfert = 2;
						}

						if (optStatutMissTransfereeOuPas3Fact.Checked)
						{
							//mission transferee3
							strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
								.viGrpStatutMissionTransfert = 3;
						}
					}
					else
					{
						// Il faut traiter les missions transferees
						// Seul les missions transferees seront traitees

						strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions
							.viGrpStatutMissionTransfert = 2;
					}

					// The selection is written first, then the GI base is opened only long enough
					// to test whether any row exists. It is closed straight after, so no base
					// stays open while the dialog shows.
					ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(
						ref strArgAppliRemplirTmi,
						ref strArgAppliRemplirTmi.strArg, false, true, true);

					// The main window is hidden after the selection is written and before the base
					// is opened.
					ArgumentsDAO.CacherFenFrmMain01();

					// BaseGI is opened here on strArgAppliRemplirTmi.strArg, the same argument set
					// used for the row test and the close.
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
						strArgAppliRemplirTmi.strArg, 3,
						EnumBaseOpened.BaseGI);
					// The answer comes from the temp table just written, not from the filter
					// values, so an empty result is known only after the selection has run.
					bExistEnreg =
						ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(
							strArgAppliRemplirTmi.strArg);
					// Closed before the "no mission" dialog, so the dialog never holds the base
					// open.
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(
						strArgAppliRemplirTmi.strArg.strTbaSql);
					// The only message for an empty result; callers then skip the transfer
					// silently.
					if (!bExistEnreg)
						ClassesDAO.CopyLibrary.DialogMess(
							true, "Aucune mission n'a été sélectionnée", "Transfert des missions");
				}
			}
			catch (Exception exc)
			{
				// Reporting false means every caller skips its transfer and journal after any
				// failure in the steps above.
				bExistEnreg = false;
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc,
					"bRemplitTempMissionWithCtrlFrm");
			}

			return bExistEnreg;
		}


		/// <summary>
		/// Copies the "Changer vers (2)" values and every option group into strWhChgtMis. Each
		/// option group maps its radios in order to 1..n; for example opt3d gives 3 and
		/// optFileDosGrpMissStatutNonRegressif gives 4. If no radio in a group is checked, the
		/// field keeps the value left by the reset at the top.
		/// </summary>
		private void RensStruChgtMisFrm(ref StruChgtMis strChgtMisArg)
		{
			// The reset must come first, because every assignment below writes into the structure
			// it clears.
			AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(
				ref strChgtMisArg.strFiltrePrcp01);

			// An empty New combo gives a value that bTesteIsNull treats as empty. cmdChanger_Click
			// counts only the non-empty ones.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteNew);
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationNew);
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientNew);
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionNew);
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcLibelleMissionNew);
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeNew);

			// With opt4c checked by the designer, an untouched form sends 4 here.
			if (opt1c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 1;
			else if (opt2c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 2;
			else if (opt3c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 3;
			else if (opt4c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 4;
			else if (opt5c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 5;
			else if (opt6c.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 6;

			// Default opt2f gives 2.
			if (opt1f.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm = 1;
			else if (opt2f.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm = 2;
			// Default opt1d gives 1.
			if (opt1d.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 1;
			else if (opt2d.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 2;
			else if (opt3d.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 3;
			else if (opt4d.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 4;

			// Default opt1e gives 1.
			if (opt1e.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 1;
			else if (opt2e.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 2;
			else if (opt3e.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 3;
			// Default opt1g gives 1.
			if (opt1g.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm = 1;
			else if (opt2g.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm = 2;
			// Copied straight from the checkbox, so the current tick at click time is what the
			// transfer receives.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAjoutEnregCmiFrm =
				chkAjouterEnregInChgtMission.Checked;
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAffJournalTraitementFrm =
				chkAffJournalTraitement.Checked;

			// These three values are fixed here whatever the form shows. Any caller that needs
			// other values must set them after this method returns.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAddEnregInTmmFrm = true;
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bProVersPmdChgtMissFrm = false;
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszNomSiteFrm = null;

			// The user id of the person making the change is stored with every change request.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeCollaboChgtMisFrm =
				ArgumentsDAO.strArg.GetUserIdCoalaFrm();
			// Both file paths are always copied, even on tabs that do not use them. The helper is
			// called with true on the raw TextBox text; a blank box is not tested for here.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm =
				ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
					txtPathFileNameCodeDossierWithFile.Text, true);
			// The second path comes from the "Fichier dossier groupe" box, filled by
			// cmdChoixFichierDossierGroupe_Click or typed.
			strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierGroupeWithFileFrm =
				ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
					txtPathFileNameCodeDossierGroupeWithFile.Text, true);
			// The values 1..5 follow the order of the (1h)..(5h) help buttons, not the order the
			// radios appear in GroupBox1. The designer checks none of them, so the reset value
			// stays until the user picks one.
			if (optFileDosGrpMissClotureeSupprimee.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = 1;
			else if (optFileDosGrpMissNonClotureeDeplacee.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = 2;
			else if (optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = 3;
			else if (optFileDosGrpMissStatutNonRegressif.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = 4;
			else if (optFileDosGrpMissChoixEffectuer.Checked)
				strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = 5;
		}

		/// <summary>
		/// Closes the connection that LoadDbComboFrm opened for the combos.
		/// </summary>
		private void FrmChgtMisGrp01_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close path, including cmdQuitter_Click, since Close raises FormClosed.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}

		/// <summary>
		/// Loads every combo on both tabs from one SqlConnection. That connection is kept open in
		/// ObjetConnection for the life of the form and closed in FrmChgtMisGrp01_FormClosed. Each
		/// Old and New combo has its own ClsForDataCombo and its own load, so the two sides do not
		/// share a data list. This method also runs again from the two reload buttons, to pick up
		/// codes created elsewhere while the form is open.
		/// </summary>
		private void LoadDbComboFrm()
		{
			// Gives the dossier query shared by the Old and New dossier combos.
			ClsChoixDossier03 clsChoixDossiers03;

			clsChoixDossiers03 = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			// The result elements are reset before szQryCtrlDossiers is called for both dossier
			// combos.
			clsChoixDossiers03.RazElementsForResultat();
			// The connection is opened before any LoadDatas call, because every load below uses
			// it.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(
				ref ObjetConnection, 3);
			// The entity list is read from the "Dossiers" table and its value member is
			// dosCodeDossier, so an entity code is a dossier code.
			clsForDataComboEntOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlEntites(true,
					EnumChoixDossierWithMission.Autre), "Dossiers");

			// The display member comes first and the value member second.
			// szRenvContenuDbComboWithSelectedValue then returns the code column, for example
			// dosCodeDossier, and not the shown label.
			clsForDataComboEntOld.ConnectDbComboToDatas(dbcCodeEntiteOld,
				"dosNomCodeDossier001", "dosCodeDossier",
				null);

			// The New side runs the same query again and gets its own list, so selecting on one
			// side never moves the other.
			clsForDataComboEntNew.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlEntites(true,
					EnumChoixDossierWithMission.Autre), "Dossiers");

			clsForDataComboEntNew.ConnectDbComboToDatas(dbcCodeEntiteNew,
				"dosNomCodeDossier001", "dosCodeDossier", null);


			// The same group query feeds both sides; the group code grpCodeGroupe is the value
			// sent to the transfer.
			clsForDataComboGrpOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true,
					false), "Groupes");

			clsForDataComboGrpOld.ConnectDbComboToDatas(dbcGroupeFacturationOld,
				"grpLibCodeGroupe0001", "grpCodeGroupe", null);

			clsForDataComboGrpNew.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true,
					false), "Groupes");

			clsForDataComboGrpNew.ConnectDbComboToDatas(dbcGroupeFacturationNew,
				"grpLibCodeGroupe0001", "grpCodeGroupe", null);

			clsForDataComboDosOld.LoadDatas(ObjetConnection,
				clsChoixDossiers03.szQryCtrlDossiers(), "Dossiers");

			clsForDataComboDosOld.ConnectDbComboToDatas(dbcDossierClientOld,
				"dosNomCodeDossier001", "dosCodeDossier", null);

			// Only the dossier, mission code and mission label combos get a 15-row drop-down.
			dbcDossierClientOld.MaxDropDownItems = 15;

			clsForDataComboDosNew.LoadDatas(ObjetConnection,
				clsChoixDossiers03.szQryCtrlDossiers(), "Dossiers");

			clsForDataComboDosNew.ConnectDbComboToDatas(dbcDossierClientNew,
				"dosNomCodeDossier001", "dosCodeDossier",
				null);

			dbcDossierClientNew.MaxDropDownItems = 15;

			// The vintage shows mimCodeMillesime001 and stores mimCodeMillesime.
			clsForDataComboMilOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlMillesime(true),
				"MissionMillesime");

			clsForDataComboMilOld.ConnectDbComboToDatas(dbcMillesimeOld,
				"mimCodeMillesime001", "mimCodeMillesime", null);

			clsForDataComboMilNew.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlMillesime(true),
				"MissionMillesime");

			clsForDataComboMilNew.ConnectDbComboToDatas(dbcMillesimeNew,
				"mimCodeMillesime001", "mimCodeMillesime", null);

			clsForDataComboCodeMisOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlCodeMission(), "MissionCode");

			// Mission code and label lists use the same column for display and value. The selected
			// value is the text itself.
			clsForDataComboCodeMisOld.ConnectDbComboToDatas(dbcCodeMissionOld,
				"micCodeMission", "micCodeMission", null);

			dbcCodeMissionOld.MaxDropDownItems = 15;

			clsForDataComboCodeMisNew.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlCodeMission(), "MissionCode");

			clsForDataComboCodeMisNew.ConnectDbComboToDatas(dbcCodeMissionNew,
				"micCodeMission", "micCodeMission",
				null);

			dbcCodeMissionNew.MaxDropDownItems = 15;

			// The label list is loaded under the table name "MissionCode", the same as the code
			// list.
			clsForDataComboLibMisOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlLibelleMission(), "MissionCode");

			clsForDataComboLibMisOld.ConnectDbComboToDatas(dbcLibelleMissionOld,
				"micLibelleMission", "micLibelleMission", null);

			dbcLibelleMissionOld.MaxDropDownItems = 15;

			clsForDataComboLibMisNew.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlLibelleMission(), "MissionCode");

			clsForDataComboLibMisNew.ConnectDbComboToDatas(dbcLibelleMissionNew,
				"micLibelleMission", "micLibelleMission",
				null);

			dbcLibelleMissionNew.MaxDropDownItems = 15;

			// The three people combos show colNomCodeCollabo0001 but store the code from the
			// dossier or mission column: dosResponsableDossier, misResponsableMission and
			// misCollaborateurMission.
			clsForDataComboRspDosOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");

			clsForDataComboRspDosOld.ConnectDbComboToDatas(
				dbcDosResponsableDossierOld,
				"colNomCodeCollabo0001", "dosResponsableDossier",
				null);

			clsForDataComboRspMisOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlResponsableMission(true), "Missions");

			clsForDataComboRspMisOld.ConnectDbComboToDatas(
				dbcResponsableMissionOld,
				"colNomCodeCollabo0001", "misResponsableMission",
				null);

			// These three exist only on the Old side, which matches their use as selection
			// criteria.
			clsForDataComboCollMisOld.LoadDatas(ObjetConnection,
				RenvQrySelectCtrl01.szQryCtrlCollaborateurMission(true), "Missions");

			clsForDataComboCollMisOld.ConnectDbComboToDatas(
				dbcCollaborateurMissionOld,
				"colNomCodeCollabo0001", "misCollaborateurMission",
				null);
		}

		/// <summary>
		/// Creates a balloon tooltip naming the two tabs whose lists are reloaded. The text reads
		/// the current TabPage1 and TabPage2 captions.
		/// </summary>
		private void cmdRechargerDbCombo1_2_MouseHover(object sender, EventArgs e)
		{
			ToolTip objToolTip01;
			string szMsgToolTip;

			objToolTip01 = new ToolTip();
			// The captions are read at hover time. With designer captions the text names
			// 'Sélection des missions (1)' and 'Changer vers (2)'.
			szMsgToolTip = "Recharge les listes déroulantes (DbCombo) des onglets \r\n" +
			               ClassesDAO.Library.szEntourerChaineWithApostrophes(
				               TabPage1.Text) +
			               " et \r\n";
			szMsgToolTip +=
				ClassesDAO.Library.szEntourerChaineWithApostrophes(
					TabPage2
						.Text);
			szMsgToolTip += ".";

			// A balloon with a title and a 150 ms delay is attached to the button that raised the
			// event, so one handler serves both buttons.
			objToolTip01.IsBalloon = true;
			objToolTip01.ToolTipTitle = "Recharger les listes déroulantes";
			objToolTip01.AutomaticDelay = 150;
			objToolTip01.SetToolTip((Control)sender, szMsgToolTip);
		}

		/// <summary>
		/// Fills the combos, then builds the long option texts. Tab captions (I)..(V) are set
		/// first, because many texts below quote TabPage3..7.Text. Changing that order would put
		/// the designer captions into the messages.
		/// </summary>
		private void FrmChgMisGrp01_Load(object sender, EventArgs e)
		{
			string szActuTabPage;
			string szChoixEffectuer;

			// The combos are loaded before any text is set, so a database error here stops Load
			// before the captions change.
			LoadDbComboFrm();

			// szChoixEffectuer keeps the base caption, because szActuTabPage is reused for every
			// text below.
			szActuTabPage = "Choix à effectuer";
			szChoixEffectuer = szActuTabPage;
			// Strings.Space(1) adds one space. For example, TabPage3 becomes "Choix à effectuer
			// (I)".
			TabPage3.Text = szActuTabPage + Strings.Space(1) + "(I)";
			TabPage4.Text = szActuTabPage + Strings.Space(1) + "(II)";
			TabPage5.Text = szActuTabPage + Strings.Space(1) + "(III)";
			TabPage6.Text = szActuTabPage + Strings.Space(1) + "(IV)";
			TabPage7.Text = szActuTabPage + Strings.Space(1) + "(V)";

			// These texts replace the shorter designer Text of each radio. Only the label changes;
			// the value each radio sends is fixed in RensStruChgtMisFrm.
			szActuTabPage = "(1c) Supprimer la mission du nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\" et transférer ";
			szActuTabPage += "la mission de l'ancien ";

			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\" dans le nouveau ";

			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			// Each radio text keeps its "(1c)".."(6c)" prefix, the same tag the help labels and
			// lblTexteOngletc02 use to refer to it.
			opt1c.Text = szActuTabPage;

			szActuTabPage = "(2c) Supprimer la mission de l'ancien \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage += ". Le transfert des données historiques sera effectué. ";
			szActuTabPage +=
				"Ce sont les données 'mission' (plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
			szActuTabPage += ") ";
			szActuTabPage += "de la mission du nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\" qui seront conservées.";
			opt2c.Text = szActuTabPage;

			szActuTabPage = "(3c) Ne pas supprimer de mission. Verrouiller/clôturer la mission de l'ancien ";
			szActuTabPage += "\"entité/groupe/dossier/code mission/libellé mission/millésime\". ";
			szActuTabPage +=
				"Les données 'mission' (plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
			szActuTabPage += ") ";
			szActuTabPage += "de la mission de l'ancien ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage += " écraseront les données 'mission' du nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt3c.Text = szActuTabPage;

			szActuTabPage = "(4c) Ne pas supprimer de mission. Le transfert des données historiques ne sera pas effectué. ";
			szActuTabPage +=
				"Les données budgets/plannings ne seront pas modifiées.";
			opt4c.Text = szActuTabPage;

			szActuTabPage = "(5c) Si la mission du nouveau groupe n'a pas de plan de facturation, ni d'activités prévues - facturation, ni d'éléments de valorisation";
			szActuTabPage += ", supprimer la mission du nouveau ";
			szActuTabPage += "\"entité/groupe/dossier/code mission/libellé mission/millésime\" et transférer la mission de l'ancien ";
			szActuTabPage += "\"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage += " dans le nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt5c.Text = szActuTabPage;

			szActuTabPage = "(6c) Si la mission de l'ancien groupe n'a pas de plan de facturation, ni d'activités prévues - facturation, ni d'éléments de valorisation";
			szActuTabPage += ", supprimer la mission de l'ancien ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\". ";
			szActuTabPage += "Ce sont les données 'mission' (";
			szActuTabPage +=
				"plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
			szActuTabPage += ") de la mission du nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage += " qui seront conservées.";
			opt6c.Text = szActuTabPage;

			// This label heads the opt1c..opt6c group.
			szActuTabPage = "Si la mission à changer existe déjà dans le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\" :";
			lblTexteOngletc01.Text = szActuTabPage;

			szActuTabPage =
				"Le transfert des données historiques et budgets/plannings dépend des choix ";

			// Quotes szChoixEffectuer, not TabPage5..7.Text, so only the base caption appears,
			// followed by "(III), (IV), (V)".
			szActuTabPage += "réalisés dans les onglets '" + szChoixEffectuer +
			                 "' (III), (IV), (V). \r\n";

			szActuTabPage +=
				"Une suppression de mission concerne les données de l'entête de la mission, soit : ";

			szActuTabPage +=
				"plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";

			lblTexteOngletc02.Text = szActuTabPage;


			szActuTabPage = "(1f) Laisser la mission dans l'ancien " +
			                "\"entité/groupe/dossier/code mission/libellé mission/millésime\"" +
			                " en la verrouillant/cloturant ";
			szActuTabPage +=
				"et créer une mission dans le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt1f.Text = szActuTabPage;

			szActuTabPage = "(2f) Transférer la mission dans le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\"" +
			                " (mission en un seul exemplaire).";
			opt2f.Text = szActuTabPage;

			szActuTabPage = "Si la mission à changer n'existe pas dans le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			// With the captions set above, this reads "'Choix à effectuer (I)' est prioritaire sur
			// 'Choix à effectuer (II)'".
			szActuTabPage += ". '" + TabPage3.Text + "' est prioritaire sur '" +
			                 TabPage4.Text + "'.";
			lblTexteOngletf01.Text = szActuTabPage;

			// This label names tabs IV, III and V by their new captions and ends with tab II, so
			// all four captions must already be set.
			szActuTabPage = "Les options (2e) et (3e) de '" + TabPage6.Text;
			szActuTabPage +=
				"', (1d), (3d) et (4d) de '" + TabPage5.Text + "', ";
			szActuTabPage +=
				"(2g) de '" + TabPage7.Text;
			szActuTabPage +=
				"' sont prioritaires sur (2f) de '" + TabPage4.Text + "' : ";
			szActuTabPage +=
				"la mission sera conservée dans l'ancien \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage += ".";
			lblTexteOngletf02.Text = szActuTabPage;

			// The shorter "d" texts are rebuilt too, so every option tab uses the same wording for
			// the target.
			szActuTabPage =
				"(1d) Ne rien transférer (mission, historique, budgets/plannings)";
			opt1d.Text = szActuTabPage;

			szActuTabPage =
				"(2d) Tout transférer vers le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt2d.Text = szActuTabPage;

			szActuTabPage =
				"(3d) Laisser sur l'ancien \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage +=
				", les factures, lignes de production facturées, journaux de ";
			szActuTabPage +=
				"retraitement. Transférer vers le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage +=
				" les données de production non facturées. ";
			szActuTabPage += "L'option choisie dans '" + TabPage3.Text + "' sera respectée. ";
			szActuTabPage +=
				"Si la mission n'existe plus dans l'ancien ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage +=
				", celle-ci sera recrée avec les mêmes valeurs (plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
			szActuTabPage += ") que dans le ";
			szActuTabPage +=
				"nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt3d.Text = szActuTabPage;

			szActuTabPage =
				"(4d) Transférer les données missions, sans l'historique. L'option choisie dans '";
			szActuTabPage += TabPage3.Text + "' sera respectée. " +
			                 "Si la mission n'existe plus dans l'ancien ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\", celle-ci ";
			szActuTabPage +=
				"sera recrée avec les mêmes valeurs (plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...";
			szActuTabPage += ") que dans le nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt4d.Text = szActuTabPage;

			szActuTabPage =
				"(1e) Transférer tout l'historique vers le nouveau \"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt1e.Text = szActuTabPage;

			szActuTabPage = "(2e) Ne pas transférer l'historique.";
			opt2e.Text = szActuTabPage;

			szActuTabPage = "(3e) Laisser sur l'ancien \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage +=
				", les factures, les lignes de production facturées,  ";
			szActuTabPage += "les journaux de retraitement. Transférer vers le nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\" les données ";
			szActuTabPage +=
				"production non facturées. L'option choisie dans '";
			szActuTabPage += TabPage3.Text + "' sera respectée. ";
			szActuTabPage +=
				"Si la mission n'existe plus dans l'ancien \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			szActuTabPage +=
				", celle-ci sera recrée avec les ";
			szActuTabPage +=
				"mêmes valeurs (plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...) que dans le nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt3e.Text = szActuTabPage;

			// Three priority rules are built on three lines, each ended with "\r\n".
			szActuTabPage = "Les options 1d et 3d de '" + TabPage5.Text;
			szActuTabPage +=
				"' sont prioritaires sur l'option (1e) de '" + TabPage6.Text +
				"'.\r\n";
			szActuTabPage += "L'option 4d de '" + TabPage5.Text;
			szActuTabPage +=
				"' est prioritaire sur (1e) et (3e) de '" + TabPage6.Text +
				"'.\r\n";
			szActuTabPage += "L'option 2e de '" + TabPage6.Text;
			szActuTabPage +=
				"' est prioritaire sur (2d) de '" + TabPage5.Text + "'.\r\n";
			lblTexteOnglete01.Text = szActuTabPage;

			szActuTabPage = "(1g) Transférer les données budgets/plannings vers le nouveau ";
			szActuTabPage +=
				"\"entité/groupe/dossier/code mission/libellé mission/millésime\".";
			opt1g.Text = szActuTabPage;

			szActuTabPage = "(2g) Ne pas transférer les données budgets/plannings.";
			opt2g.Text = szActuTabPage;

			// The rule for tab (V) names only option 1d of tab (III).
			szActuTabPage =
				"L'option 1d de '" + TabPage5.Text + "' est prioritaire sur '" +
				TabPage7.Text + "'.";
			lblTexteOngletg01.Text = szActuTabPage;

			// This text quotes the captions of the Effacer, Remplir and Traiter buttons. Renaming
			// those buttons changes the instructions shown.
			szActuTabPage =
				"Ce traitement permet de modifier \"entité/groupe/dossier/code mission/libellé mission/millésime\"";
			// The instructions list four steps: Effacer, Remplir, edit the tmg…New fields by hand,
			// then Traiter, possibly more than once.
			szActuTabPage +=
				" à un ensemble de missions. Il faut \r\n";
			szActuTabPage +=
				"+ D'abord s'assurer qu'il n'y a pas d'enregistrements dans la table ";
			szActuTabPage +=
				"TempChgtMisGrp : cliquer sur le bouton '";
			szActuTabPage += cmdEffacerEnsembleMissionsTmg.Text +
			                 "'. \r\n";
			szActuTabPage +=
				"+ Remplir la table en cliquant sur le bouton '";
			szActuTabPage +=
				cmdRemplirEnsembleMissionsTmg.Text +
				"' : ";
			szActuTabPage +=
				"cela tient compte des zones de '" +
				TabPage1.Text + "'. \r\n";
			szActuTabPage +=
				"+ Aller dans la table TempChgtMisGrp et renseigner les champs tmgEntNew, ";
			szActuTabPage +=
				"tmgGrpNew, tmgDosNew, tmgMisNew, tmgMilNew (il n'est pas nécessaire de ";
			szActuTabPage +=
				"renseigner tous les champs New ; si aucun champ New n'est renseigné, ";
			szActuTabPage +=
				"la mission ne sera pas modifiée). Les champs tmgLibelle???? ";
			szActuTabPage +=
				"affichent les noms de dossier, entite, mission, groupe. \r\n";
			szActuTabPage += "+ Cliquer sur le bouton '" +
			                 cmdTraiterEnsembleMissionsTmg.Text;
			szActuTabPage +=
				"' : cela tient compte des options ";
			szActuTabPage +=
				"sélectionnées dans '" + szChoixEffectuer + "'. Selon l'option sélectionnée, ";
			szActuTabPage +=
				"il est possible de ";
			szActuTabPage +=
				"devoir lancer plusieurs fois le traitement, via ce bouton '";
			szActuTabPage +=
				cmdTraiterEnsembleMissionsTmg.Text + "'. ";
			szActuTabPage +=
				"Une fois le traitement effectué, les enregistrements qui restent dans la table ";
			szActuTabPage +=
				"TempChgtMisGrp correspondent à des missions non modifiables ";
			szActuTabPage +=
				"pour cause de mission déjà existante (voir '" + szChoixEffectuer +
				"'). Il est conseillé ";
			szActuTabPage +=
				"d'ouvrir la table TempChgtMisGrp pour voir s'il n'y a ";
			szActuTabPage +=
				"pas d'autres missions à " + cmdTraiterEnsembleMissionsTmg.Text +
				", pour éventuellement ";
			szActuTabPage +=
				"recliquer sur le bouton '" +
				cmdTraiterEnsembleMissionsTmg.Text + "'. ";
			szActuTabPage +=
				"\r\n\r\n";
			// Warns that a forced structure update of the base empties TempChgtMisGrp while work
			// is still pending there.
			szActuTabPage +=
				"Tant que la liste des missions présentes dans la table TempChgtMisGrp, ";
			szActuTabPage +=
				"il ne faut pas forcer la mise à jour de la structure de la base : cela effacerait ";
			szActuTabPage +=
				"le contenu de cette table.";
			lblEnsembleMissions.Text = szActuTabPage;

			// Defaults at open: the three mandatory fields are checked, the journal is shown, and
			// every status filter is set to "either" (value 3).
			chkTesterEntiteGrpDossier.Checked = true;
			// Ticking the journal box here overrides the designer, which leaves it unchecked.
			chkAffJournalTraitement.Checked = true;
			optStatutMissClotureeOuPas3Fact.Checked = true;
			optStatutMissTransfereeOuPas3Fact.Checked = true;
			optStatutMissVerrouilleeOuPas3Fact.Checked = true;
			// The reload buttons are wired here and not in the constructor. Both share one hover
			// and one click handler.
			cmdRechargerDbCombo1.MouseHover +=
				cmdRechargerDbCombo1_2_MouseHover;
			// Load runs once per form, so each reload button gets exactly one hover handler and
			// one click handler.
			cmdRechargerDbCombo2.MouseHover +=
				cmdRechargerDbCombo1_2_MouseHover;
			// A click reloads both tabs whichever button is used.
			cmdRechargerDbCombo1.Click += cmdRechargerDbCombo1_2_Click;
			cmdRechargerDbCombo2.Click += cmdRechargerDbCombo1_2_Click;
		}

		private void cmdQuitter_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosed, which closes the combo connection.
			Close();
		}

		/// <summary>
		/// Prints the missions that match tab (1) without checking mandatory fields. The temp table
		/// must be filled first, because the report reads it through gvszCodeApplicationForTmi.
		/// </summary>
		private void cmdEditer_Click(object sender, EventArgs e)
		{
			string szTypeEtat;
			string szChoixSortie;
			string szCodeAppli;

			// The report type and output choice are passed as strings to ClsReportViewer01. The
			// application code tells the report which temp mission rows to read.
			szTypeEtat = "ListeMissions01";
			szChoixSortie = "E";
			szCodeAppli = ArgumentsDAO.strArg.strArgConst.vszCodeApplicationTmiFrm;
			// Passing false, false means no mandatory field check and the transfer radios of tab
			// (1) are applied as chosen.
			if (bRemplitTempMissionWithCtrlFrm(false, false))
			{
				// The main window is hidden again before the viewer opens.
				ArgumentsDAO.CacherFenFrmMain01();
				new ClsReportViewer01(ArgumentsDAO, ClassesDAO)
				{
					gszChoixSortieFrm = szChoixSortie,
					gszTypeEtat = szTypeEtat,
					gvszCodeApplicationForTmi = szCodeAppli
				}.OpenReportViewer();
			}
		}

		/// <summary>
		/// Single change from tab (1) to tab (2). At least one "New" value must be set, temp time
		/// files are checked next, then the temp table is filled with the data test on. The
		/// transfer and its journal run only if all three steps pass.
		/// </summary>
		private void cmdChanger_Click(object sender, EventArgs e)
		{
			StruChgtMis strArgAppliChgtMis;
			bool bExisteChampNew;

			// Initialize runs before strArg is assigned, and strArg is assigned before
			// RensStruChgtMisFrm, which reads ArgumentsDAO.strArg for the user id.
			strArgAppliChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
			strArgAppliChgtMis.Initialize();
			strArgAppliChgtMis.strArg = ArgumentsDAO.strArg;
			RensStruChgtMisFrm(ref strArgAppliChgtMis);

			// This is set after RensStruChgtMisFrm, because that method starts by resetting
			// strFiltrePrcp01, which holds this flag. This path is the only one that sets it to
			// true; the batch and file paths set it to false.
			strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm =
				true;

			// Each "New" combo counts on its own. For example, choosing only a new millésime is
			// enough to continue; the empty ones are passed as they are.
			bExisteChampNew = false;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm))
				bExisteChampNew = true;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm))
				bExisteChampNew = true;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm))
				bExisteChampNew = true;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm))
				bExisteChampNew = true;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm))
				bExisteChampNew = true;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(
				    strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm))
				bExisteChampNew = true;

			// The check reads the structure, not the combos, so it sees exactly the values that
			// will be sent.
			if (!bExisteChampNew)
			{
				string szMsg = "Renseigner le/la nouveau/nouvelle entité, groupe de facturation, \r\n";
				szMsg += "dossier, mission, millésime.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Transfert des missions");
				return;
			}

			// The temp time file check runs before the temp table is filled. If it fails, no
			// selection is made and nothing is changed.
			if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
				if (bRemplitTempMissionWithCtrlFrm(true, false))
				{
					// This path alone passes true to bRemplitTempMissionWithCtrlFrm, so
					// chkTesterEntiteGrpDossier applies only to the single change.
					ClassesDAO.TransfertMissions02.LancerChgtGroupeFacturationMissionWithStruChgtMis(
						ref strArgAppliChgtMis);
					// The journal step runs right after the transfer, with the same structure, so
					// it sees the same options and flags.
					ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(
						ref strArgAppliChgtMis);
				}
		}

		/// <summary>
		/// Looks for the new billing group of the selected dossier and puts it into "Nouveau groupe
		/// de facturation". Entity, old group and dossier must all be set; if any one is empty,
		/// nothing happens and no message is shown.
		/// </summary>
		private void cmdRechGroupe_Click(object sender, EventArgs e)
		{
			bool bRespecteStructureDossier;
			StruRemplirTmi strArgAppliRemplirTmi;

			strArgAppliRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
			strArgAppliRemplirTmi.Initialize();
			strArgAppliRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

			// Each of the three fields can clear this flag. The search runs only if all three hold
			// a value.
			bRespecteStructureDossier = true;

			AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(
				ref strArgAppliRemplirTmi.strFiltrePrcp01);
			// The entity is copied without a viGrp flag, while group and dossier get 2 when set.
			strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteOld);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
				    .strFiltreDatasEntete.vszCodeEntite1Frm))
				bRespecteStructureDossier = false;

			strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationOld);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
				    .strFiltreMissions.vszCodeGroupeFacturation))
				bRespecteStructureDossier = false;
			else
				strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;

			strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier =
				ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strArgAppliRemplirTmi.strFiltrePrcp01
				    .strFiltreDossiers.vszCodeDossier))
				bRespecteStructureDossier = false;
			else
				strArgAppliRemplirTmi.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;

			// When the search finds no group, the new group box is cleared, so an earlier result
			// is not kept by mistake.
			if (bRespecteStructureDossier)
				if (ClassesDAO.Missions03.bLancerRechercheNewGrpFact(
					    ref strArgAppliRemplirTmi))
				{
					// The found group code is set as SelectedValue, so the combo shows the label
					// that matches that code.
					dbcGroupeFacturationNew.SelectedValue =
						strArgAppliRemplirTmi.szCodeGrpNewRech;
				}
				else
				{
					// Clearing Text leaves the New group empty, so cmdChanger_Click treats it as
					// not set.
					dbcGroupeFacturationNew.Text = null;
				}
		}

		private void cmdAide_Click(object sender, EventArgs e)
		{
			string szMsgAide;
			// The help is built as one string of steps, examples and a tip, and shown in a single
			// contextual help window.
			szMsgAide =
				"+ Sélectionner dans 'Sélection des missions', via entité/groupe/dossier/mission/millésime la ou les missions à changer.\r\n";
			szMsgAide +=
				"+ Editer les missions sélectionnées (pour afficher toutes les missions d'un dossier,  dans 'Sélection des missions', ne renseigner que le code dossier, puis cliquer sur le bouton 'Editer')\r\n";
			szMsgAide +=
				"+ Si besoin, modifier le 'Choix à effectuer'.\r\n";
			szMsgAide +=
				"+ Dans 'Changer vers', indiquer sur quelle entité / groupe de facturation / dossier/ mission / millésime, on veut affecter la ou les missions à modifier.\r\n";
			szMsgAide +=
				"+ Lancer le changement de l'entité/groupe de facturation/dossier/mission/millésime, si les missions sélectionnées correspondent. Le changement concerne les données de facturation ";
			szMsgAide +=
				"et de production, ainsi que budgets/plannings. Cela peut concerner aussi, selon le choix effectué, les données propres à une mission : plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,....\r\n";
			szMsgAide +=
				"+ Lire le journal des traitements qui s'affiche, et éventuellement, changer de groupe de facturation/entité/dossier à d'autre(s) mission(s).\r\n";
			szMsgAide +=
				"+ Une fois toutes les modifications effectuées, il faut ouvrir puis fermer la fenêtre facturation pour regénérer la liste des missions pour la saisie des temps.\r\n\r\n";
			szMsgAide +=
				"Avant de lancer la procédure, il faut avoir importé tous les temps dans Sql Server (fichiers Xml), et avoir fait une sauvegarde de la base de données Sql Server. De plus, pendant ces ";
			szMsgAide +=
				"modifications, personne ne doit saisir ses temps, ni être dans la fenêtre facturation.\r\n\r\n";
			szMsgAide +=
				"Tous les temps des collaborateurs doivent avoir été envoyés et importés dans la facturation. ";
			szMsgAide +=
				"Il existe des options dans Outils / Utilitaires / Saisie des temps pour récupérer les temps non envoyés.\r\n\r\n";
			szMsgAide +=
				"Le bouton 'Rech groupe' recherche le nouveau groupe de facturation. Si dans les missions du dossier sélectionné se trouvent seulement deux groupes de facturation (A et B), dont celui ";
			szMsgAide +=
				"qui a été choisi dans 'Groupe de facturation (ancien)' (A), alors dans 'Nouveau groupe de facturation' sera affiché l'autre groupe de facturation (B).\r\n\r\n";
			// Restates the rule that bTesteDataFrm checks when chkTesterEntiteGrpDossier is
			// ticked.
			szMsgAide +=
				"(1) Pour le changement d'entité/groupe/dossier/mission/millésime, les données 'Ancienne entité', 'Ancien groupe de facturation', 'Ancien dossier' sont obligatoires. \r\n";
			szMsgAide += "Renseigner la zone ";
			szMsgAide +=
				"'Responsable dossier' sert à sélectionner les mission sur cette donnée ; il n'y a pas de modification de cette donnée.\r\n\r\n";
			szMsgAide +=
				"(2) Exemples de changement (liste non exhaustive) :\r\n";
			szMsgAide +=
				"+ Affecter au dossier B les missions du dossier A. Dans 'Sélection des missions', renseigner les zones  'Ancienne entité', 'Ancien groupe de facturation', 'Ancien dossier' ";
			szMsgAide +=
				"(mettre le dossier A). Dans 'Changer vers', dans la zone 'Nouveau dossier', mettre le dossier B, et ne pas renseigner les autres zones.\r\n";
			szMsgAide +=
				"+ Changer le millésime d'une mission. Dans 'Sélection des missions', renseigner les zones  'Ancienne entité', 'Ancien groupe de facturation', 'Ancien dossier', ";
			szMsgAide +=
				"'Ancienne mission', 'Ancien millésime'. Dans 'Changer vers', dans la zone 'Nouveau millésime', mettre le nouveau millésime, et ne pas renseigner les autres zones.\r\n";
			szMsgAide +=
				"+ Affecter toutes les missions d'un dossier sur le même code mission. Dans 'Sélection des missions', renseigner les zones  'Ancienne entité', 'Ancien groupe de facturation', ";
			szMsgAide +=
				"'Ancien dossier'. Dans 'Changer vers', dans la zone 'Nouvelle mission', mettre la nouvelle mission, et ne pas renseigner les autres zones.\r\n";
			szMsgAide +=
				"+ Changer de groupe de facturation aux missions d'un dossier. Dans 'Sélection des missions', renseigner les zones  'Ancienne entité', 'Ancien groupe de facturation', ";
			szMsgAide +=
				"'Ancien dossier'. Dans 'Changer vers', dans la zone 'Nouveau groupe de facturation', mettre le nouveau groupe de facturation, et ne pas renseigner les autres zones.\r\n\r\n";

			szMsgAide +=
				"Astuce : si le millésime ou la mission n'existe pas dans les listes déroulantes 'Nouveau millésime' / 'Nouvelle mission', il faut : \r\n";
			szMsgAide +=
				"+ Fermer la fenêtre de transfert de mission\r\n";
			szMsgAide +=
				"+ Dans la fenêtre facturation, créer une mission fictive sur un dossier avec le nouveau millésime / mission\r\n";
			szMsgAide +=
				"+ Retourner dans la fenêtre de transfert de mission\r\n";
			szMsgAide +=
				"+ Faire les transferts de mission(s) nécessaires\r\n";
			szMsgAide +=
				"+ Dans ";
			szMsgAide +=
				"Sage Production Experts";
			szMsgAide +=
				", supprimer la mission fictive et fermer la fenêtre facturation pour ";
			szMsgAide +=
				"regénérer la liste des missions pour la saisie des temps.";
			// Only a display; nothing in the form changes.
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		/// <summary>
		/// Empties TempChgtMisGrp after a confirmation that defaults to No. The GI base is opened
		/// only around the delete.
		/// </summary>
		private void cmdEffacerEnsembleMissionsTmg_Click(object sender, EventArgs e)
		{
			// Emptying defaults to No, while Remplir and Traiter default to Yes.
			string szMsg = "Confirmez-vous l'effacement du contenu de la table TempChgtMisGrp ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
			{
				// The base is opened on ArgumentsDAO.strArg just for the delete and closed right
				// after, before the main window is hidden.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3,
					EnumBaseOpened.BaseGI);
				ClassesDAO.SupprTablesTemp01.SupprTempChgtMisGrp(
					ArgumentsDAO.strArg, false);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(
					ArgumentsDAO.strArg.strTbaSql);
				ArgumentsDAO.CacherFenFrmMain01();
			}
		}

		/// <summary>
		/// Step "Remplir" of the batch process. It selects missions from tab (1) without the
		/// mandatory field check, then copies the result into TempChgtMisGrp. Nothing is copied if
		/// no mission was selected.
		/// </summary>
		private void cmdRemplirEnsembleMissionsTmg_Click(object sender, EventArgs e)
		{
			// Remplir does not empty TempChgtMisGrp itself; the instruction text tells the user to
			// click Effacer first.
			string szMsg = "Confirmez-vous le remplissage de la table TempChgtMisGrp ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
				if (bRemplitTempMissionWithCtrlFrm(false, false))
				{
					// Called only when at least one mission was selected, so an empty selection
					// leaves TempChgtMisGrp untouched.
					ClassesDAO.TransfertMissions02.LancerTransfertTmiVersTmg(ArgumentsDAO.strArg);
					ArgumentsDAO.CacherFenFrmMain01();
				}
		}

		/// <summary>
		/// Step "Traiter" of the batch process. It applies the tmg…New fields entered in
		/// TempChgtMisGrp using the current "Choix à effectuer" options. Rows that cannot be
		/// changed stay in the table, so the step can be run again.
		/// </summary>
		private void cmdTraiterEnsembleMissionsTmg_Click(object sender, EventArgs e)
		{
			StruChgtMis strArgAppliChgtMis;
			string szMsg;

			// The structure is built from the form before the question, so the options in force
			// are those at the moment of the click.
			strArgAppliChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
			strArgAppliChgtMis.Initialize();
			strArgAppliChgtMis.strArg = ArgumentsDAO.strArg;
			// Tab (1) is not read here; this step works only from the rows already in
			// TempChgtMisGrp.
			RensStruChgtMisFrm(ref strArgAppliChgtMis);

			szMsg = "Confirmez-vous le lancement du traitement ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
			{
				// This is set after RensStruChgtMisFrm, because that method resets the structure
				// that holds the flag.
				strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis
					.bSupprTempJournalTempMisModifFrm = false;

				// If the temp time file check fails, neither the batch step nor the journal runs.
				if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
				{
					// Rows that cannot be changed stay in TempChgtMisGrp, so clicking Traiter
					// again retries them with the current options.
					ClassesDAO.TransfertMissions02.LancerChangerMisGrpEnsembleMisTmgWithStruChgtMis(
						ref strArgAppliChgtMis);
					ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(
						ref strArgAppliChgtMis);
				}
			}
		}

		/// <summary>
		/// Opens a text file picker for the dossier file. The path is copied only when the result
		/// is longer than one character, so a cancelled dialog leaves the current path unchanged.
		/// </summary>
		private void cmdChoixFichierDossier_Click(object sender, EventArgs e)
		{
			string szPathFileNameSel;
			string szTitleWindow;
			string szFilter;

			// The picker is called with a "Txt" filter and an empty start value.
			szFilter = "Txt";
			szTitleWindow = "Fichier texte";
			szPathFileNameSel = "";
			szPathFileNameSel = ClassesDAO.Library.szOpenFileWithWindowOpenFile(
				szTitleWindow, 0, "", "", szPathFileNameSel, szFilter);
			// Strings.Len gives 0 for an empty or null result, so a cancelled picker leaves the
			// box as it was. For example, "" gives 0 and nothing is copied.
			if (Strings.Len(szPathFileNameSel) > 1)
				txtPathFileNameCodeDossierWithFile.Text = szPathFileNameSel;
		}

		/// <summary>
		/// Processes the tab-separated entity/dossier/group file chosen on "Fichier dossier
		/// groupe". The behaviour depends on viChoixTransfertFileDosGrpMissFrm (1..5) set in
		/// RensStruChgtMisFrm.
		/// </summary>
		private void cmdTraiterFileDossierGroupe_Click(object sender, EventArgs e)
		{
			StruChgtMis strArgAppliChgtMis;
			string szMsg;

			strArgAppliChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
			strArgAppliChgtMis.Initialize();
			strArgAppliChgtMis.strArg = ArgumentsDAO.strArg;
			// The file path is read here from the "Fichier dossier groupe" box; the box is not
			// checked for a value before the process runs.
			RensStruChgtMisFrm(ref strArgAppliChgtMis);

			szMsg = "Confirmez-vous le lancement du traitement ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
			{
				// Set to false after RensStruChgtMisFrm, as in the other file and batch paths.
				strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis
					.bSupprTempJournalTempMisModifFrm = false;

				if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
				{
					// The file process takes its whole input from the file named in strWhChgtMis;
					// tab (1) is not read here.
					ClassesDAO.TransfertMissions01.LancerChangerCodeDossierGroupeMissionWithFileWithStruChgtMis(
						ref strArgAppliChgtMis);
					ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(
						ref strArgAppliChgtMis);
				}
			}
		}

		/// <summary>
		/// Processes the tab-separated file of old and new dossier codes. Per Label25, the old code
		/// is first on each line and the new code is last.
		/// </summary>
		private void cmdTraiterFileDossier_Click(object sender, EventArgs e)
		{
			StruChgtMis strArgAppliChgtMis;
			string szMsg;

			strArgAppliChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
			strArgAppliChgtMis.Initialize();
			strArgAppliChgtMis.strArg = ArgumentsDAO.strArg;
			// Both file paths are copied, but this process is the one that reads the "Fichier
			// dossier" path.
			RensStruChgtMisFrm(ref strArgAppliChgtMis);

			szMsg = "Confirmez-vous le lancement du traitement ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
			{
				strArgAppliChgtMis.strFiltrePrcp01.strWhChgtMis
					.bSupprTempJournalTempMisModifFrm = false;

				if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
				{
					// Old and new dossier codes come only from the file, not from the combos of
					// tabs (1) and (2).
					ClassesDAO.TransfertMissions01.LancerChangerCodeDossierMissionWithFileWithStruChgtMis(
						ref strArgAppliChgtMis);
					ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(
						ref strArgAppliChgtMis);
				}
			}
		}

		/// <summary>
		/// Selects only transferred missions, with no mandatory field check, then runs the
		/// transferred mission process on them. Temp time files are checked before the selection,
		/// and the process runs only if at least one mission was found.
		/// </summary>
		private void cmdTraiterMissTransferees_Click(object sender, EventArgs e)
		{
			StruChgtMis strArgAppliChgtMis;
			string szMsg;

			strArgAppliChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
			strArgAppliChgtMis.Initialize();
			strArgAppliChgtMis.strArg = ArgumentsDAO.strArg;
			// bSupprTempJournalTempMisModifFrm is not set on this path, so it keeps the value
			// given by the reset in RensStruChgtMisFrm.
			RensStruChgtMisFrm(ref strArgAppliChgtMis);

			szMsg = "Confirmez-vous le lancement du traitement ?";
			if (ClassesDAO.Library.bDialogMess(true, szMsg,
				    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
				if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
					if (bRemplitTempMissionWithCtrlFrm(false, true))
					{
						// Runs only when at least one transferred mission was found.
						ClassesDAO.TransfertMissions01.LancerChangerMissionsTransfereesWithStruChgtMis(
							ref strArgAppliChgtMis);
						ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(
							ref strArgAppliChgtMis);
					}
		}

		/// <summary>
		/// Works like cmdChoixFichierDossier_Click but writes into the "Fichier dossier groupe"
		/// path box.
		/// </summary>
		private void cmdChoixFichierDossierGroupe_Click(object sender, EventArgs e)
		{
			string szPathFileNameSel;
			string szTitleWindow;
			string szFilter;

			szFilter = "Txt";
			szTitleWindow = "Fichier texte";
			szPathFileNameSel = "";
			szPathFileNameSel = ClassesDAO.Library.szOpenFileWithWindowOpenFile(
				szTitleWindow, 0, "", "", szPathFileNameSel, szFilter);
			// Only a result longer than one character replaces the current path.
			if (Strings.Len(szPathFileNameSel) > 1)
				txtPathFileNameCodeDossierGroupeWithFile.Text = szPathFileNameSel;
		}

		/// <summary>
		/// Shows the processing journal again as a modal dialog. It does not run any transfer.
		/// </summary>
		private void cmdReediterJournal_Click(object sender, EventArgs e)
		{
			// The journal window is modal, so the form waits until the user closes it.
			FrmRptTempJournal01 XfrmRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO,
				ClassesDAO);
			XfrmRptTempJournal01.ShowDialog();
		}

		/// <summary>
		/// Reloads both sides. The current combo lists are rebuilt from the database.
		/// </summary>
		private void cmdRechargerDbCombo1_2_Click(object sender, EventArgs e)
		{
			// The same method as at Load, so the lists are rebuilt with the same queries and the
			// same ObjetConnection field.
			LoadDbComboFrm();
		}

		/// <summary>
		/// Describes the file read by the "Fichier dossier groupe" process. It is tab separated,
		/// with the entity code first, the dossier code second and the target billing group last.
		/// </summary>
		private void cmdAideCmdFichierDossierGroupe_Click(object sender, EventArgs e)
		{
			string szMsgAide;
			szMsgAide = "C'est un fichier texte avec comme caractère séparateur une tabulation. Le code entite";
			szMsgAide += " est en première position, le code dossier en deuxième. Le code groupe de facturation, ";
			// The group column must name the group where every mission of the dossier is to end
			// up.
			szMsgAide += "où toutes les missions du dossier doivent être présentes, en dernière position.\r\n\r\n";
			szMsgAide += "Pour préparer le fichier, aller dans le formulaire 'Maintenance Base SQL : gestion des";
			szMsgAide += " codes, rechercher, corriger', sélectionner l'onglet 'Rechercher', cocher le bouton";
			szMsgAide += " radio 'Dossiers présents dans plusieurs groupes de facturation(synthèse)', cliquer";
			szMsgAide +=
				" sur le bouton 'Rechercher'. Dans le formulaire présentant la liste des dossiers";
			szMsgAide +=
				" présents dans plusieurs groupes de facturation, exécuter le menu 'Traitements / Exporter vers Excel'\r\n\r\n";
			szMsgAide += "Avec Microsoft Office Excel, ouvrir le fichier Excel. Dans la colonne G, saisir le code du";
			szMsgAide +=
				" groupe de facturation, dans lequel toutes les missions de chaque dossier doivent être";
			szMsgAide += " présentes. Supprimer la première ligne ayant les titres des colonnes.";
			// Deleting columns A, C, E and F from A to G leaves B, D and G, the three fields the
			// process reads in that order.
			szMsgAide +=
				" Supprimer les colonnes A, C, E, F. Enregistrer le fichier Excel comme un fichier";
			szMsgAide += " texte (type de fichier = 'Texte (séparateur : tabulation)(*.txt)(*.txt)'. Le fichier texte";
			szMsgAide += " est prêt à être traité.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		/// <summary>
		/// The (1h)..(5h) help texts describe processing done elsewhere. Their numbers match the
		/// values 1..5 that RensStruChgtMisFrm sends for the matching radio.
		/// </summary>
		private void cmdAideFileDossierGroupe_1h_Click(object sender, EventArgs e)
		{
			string szMsgAide;

			// All five texts open with the same sentence: each process walks every mission of the
			// dossier and entity read from the file.
			szMsgAide =
				"La procédure parcourt toutes les missions existantes appartenant au dossier et à l'entité.\r\n\r\n";
			szMsgAide +=
				"Si la mission est cloturee et n'est pas présente sur le nouveau groupe, alors elle peut etre ecrasee";
			szMsgAide +=
				" par une mission ayant les mêmes ent/dos/mis/libMis/mil.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		private void cmdAideFileDossierGroupe_2h_Click(object sender, EventArgs e)
		{
			string szMsgAide;

			szMsgAide =
				"La procédure parcourt toutes les missions existantes appartenant au dossier et à l'entité.\r\n\r\n";
			// Text for value 2: a mission that is not closed moves to the new group, overwriting a
			// closed one already there.
			szMsgAide +=
				"La mission courante n'est pas cloturee et est non presente sur le nouveau groupe : ";
			szMsgAide +=
				" s'il n'y a pas de mission sur le nouveau groupe ou si une mission ";
			szMsgAide +=
				" cloturee est déjà présente sur le nouveau groupe, alors la mission courante est transférée";
			szMsgAide +=
				" et la mission clôturée présente sur le nouveau groupe est écrasée.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		private void cmdAideFileDossierGroupe_3h_Click(object sender, EventArgs e)
		{
			string szMsgAide;

			szMsgAide =
				"La procédure parcourt toutes les missions existantes appartenant au dossier et à l'entité.\r\n\r\n";
			// Text for value 3: a mission moves only when no other group holds the same entity,
			// dossier, code, label and vintage.
			szMsgAide +=
				"Si aucune mission ayant les memes ent/dos/mis/libMis/mil n'existe";
			szMsgAide +=
				" sur un autre groupe de facturation, ";
			szMsgAide +=
				" la mission est en un seul exemplaire. Le transfert de cette mission peut etre effectue.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		private void cmdAideFileDossierGroupe_4h_Click(object sender, EventArgs e)
		{
			string szMsgAide;

			szMsgAide =
				"La procédure parcourt toutes les missions existantes appartenant au dossier et à l'entité.\r\n\r\n";
			// Text for value 4: the whole dossier and entity is skipped if any transfer would
			// overwrite an open mission with a closed, locked or transferred one.
			szMsgAide +=
				"Avant de réaliser le transfert, un test est effectué pour savoir si ";
			szMsgAide +=
				" une mission qui n'est pas clôturée/ verrouillée/ transferée sera ecrasée par ";
			szMsgAide +=
				" une mission clôturée/ verrouillée/ transferée, afin de ne pas modifier la préparation ";
			szMsgAide +=
				" des factures, ni la saisie des temps . Si c'est le cas, aucun transfert de mission ";
			szMsgAide +=
				" pour ce dossier et cette entité n'est effectué.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		private void cmdAideFileDossierGroupe_5h_Click(object sender, EventArgs e)
		{
			string szMsgAide;

			szMsgAide =
				"La procédure parcourt toutes les missions existantes appartenant au dossier et à l'entité.\r\n\r\n";
			// Text for value 5: no test is made, and the options of tabs (I) to (V) decide the
			// outcome.
			szMsgAide +=
				"Avant de réaliser le transfert, aucun test n'est effectué. ";
			szMsgAide +=
				" Le transfert tient compte des options de 'Choix à effectuer' : (I), (II), (III), (IV), (V).";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when the form is disposed explicitly and the field is
			// set; base.Dispose then disposes the child controls.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The default choices set here are opt4c, opt2f, opt1d, opt1e and opt1g.
		/// Several option texts are replaced at Load, so editing them here has no visible effect.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChgtMisGrp01));
			this.Label1 = new Label();
			this.cmdChanger = new Button();
			this.cmdEditer = new Button();
			this.cmdQuitter = new Button();
			this.cmdRechGroupe = new Button();
			this.cmdAide = new Button();
			this.chkAjouterEnregInChgtMission = new CheckBox();
			this.chkTesterEntiteGrpDossier = new CheckBox();
			this.TabPage8 = new TabPage();
			this.Label27 = new Label();
			this.cmdTraiterEnsembleMissionsTmg = new Button();
			this.cmdRemplirEnsembleMissionsTmg = new Button();
			this.cmdEffacerEnsembleMissionsTmg = new Button();
			this.lblEnsembleMissions = new Label();
			this.Label9 = new Label();
			this.TabPage7 = new TabPage();
			this.grpChoixTransfertBudgetsPlannings = new GroupBox();
			this.opt2g = new RadioButton();
			this.opt1g = new RadioButton();
			this.lblTexteOngletg01 = new Label();
			this.TabPage6 = new TabPage();
			this.lblTexteOnglete01 = new Label();
			this.grpChoixTransfertHistorique = new GroupBox();
			this.opt3e = new RadioButton();
			this.opt2e = new RadioButton();
			this.opt1e = new RadioButton();
			this.TabPage5 = new TabPage();
			this.grpChoixSiChgtEntiteEtSiFactures = new GroupBox();
			this.opt4d = new RadioButton();
			this.opt3d = new RadioButton();
			this.opt2d = new RadioButton();
			this.opt1d = new RadioButton();
			this.lblTexteOngletd01 = new Label();
			this.TabPage4 = new TabPage();
			this.lblTexteOngletf02 = new Label();
			this.lblTexteOngletf01 = new Label();
			this.grpChoixSiMissionExistePas = new GroupBox();
			this.opt2f = new RadioButton();
			this.opt1f = new RadioButton();
			this.TabPage3 = new TabPage();
			this.grpChoixSiMissionExisteDeja = new GroupBox();
			this.lblTexteOngletc02 = new Label();
			this.opt6c = new RadioButton();
			this.opt5c = new RadioButton();
			this.opt4c = new RadioButton();
			this.opt3c = new RadioButton();
			this.opt2c = new RadioButton();
			this.opt1c = new RadioButton();
			this.lblTexteOngletc01 = new Label();
			this.TabPage2 = new TabPage();
			this.Panel2 = new Panel();
			this.Label18 = new Label();
			this.Label19 = new Label();
			this.Label20 = new Label();
			this.Label21 = new Label();
			this.Label22 = new Label();
			this.dbcLibelleMissionNew = new ComboBox();
			this.dbcGroupeFacturationNew = new ComboBox();
			this.dbcMillesimeNew = new ComboBox();
			this.dbcCodeMissionNew = new ComboBox();
			this.dbcDossierClientNew = new ComboBox();
			this.Label23 = new Label();
			this.dbcCodeEntiteNew = new ComboBox();
			this.Label24 = new Label();
			this.TabPage1 = new TabPage();
			this.Label26 = new Label();
			this.Panel1 = new Panel();
			this.Label39 = new Label();
			this.dbcCollaborateurMissionOld = new ComboBox();
			this.Label33 = new Label();
			this.dbcResponsableMissionOld = new ComboBox();
			this.Label37 = new Label();
			this.dbcLibelleMissionOld = new ComboBox();
			this.grpStatutMission3Fact = new GroupBox();
			this.optStatutMissClotureeOuPas3Fact = new RadioButton();
			this.optStatutMissNonCloturee2Fact = new RadioButton();
			this.optStatutMissCloturee1Fact = new RadioButton();
			this.grpStatutMission2Fact = new GroupBox();
			this.optStatutMissTransfereeOuPas3Fact = new RadioButton();
			this.optStatutMissNonTransferee2Fact = new RadioButton();
			this.optStatutMissTransferee1Fact = new RadioButton();
			this.grpStatutMission1Fact = new GroupBox();
			this.optStatutMissVerrouilleeOuPas3Fact = new RadioButton();
			this.optStatutMissNonVerrouillee2Fact = new RadioButton();
			this.optStatutMissVerrouillee1Fact = new RadioButton();
			this.Label17 = new Label();
			this.Label16 = new Label();
			this.Label15 = new Label();
			this.Label14 = new Label();
			this.Label13 = new Label();
			this.dbcDosResponsableDossierOld = new ComboBox();
			this.dbcGroupeFacturationOld = new ComboBox();
			this.dbcMillesimeOld = new ComboBox();
			this.dbcCodeMissionOld = new ComboBox();
			this.dbcDossierClientOld = new ComboBox();
			this.Label12 = new Label();
			this.dbcCodeEntiteOld = new ComboBox();
			this.Label8 = new Label();
			this.TabControl1 = new TabControl();
			this.TabPage9 = new TabPage();
			this.Label35 = new Label();
			this.cmdChoixFichierDossier = new Button();
			this.Label28 = new Label();
			this.Label25 = new Label();
			this.cmdTraiterFileDossier = new Button();
			this.txtPathFileNameCodeDossierWithFile = new TextBox();
			this.Label11 = new Label();
			this.TabPage10 = new TabPage();
			this.Label29 = new Label();
			this.cmdTraiterMissTransferees = new Button();
			this.Label30 = new Label();
			this.Label31 = new Label();
			this.TabPage11 = new TabPage();
			this.Label36 = new Label();
			this.Panel4 = new Panel();
			this.cmdAideCmdFichierDossierGroupe = new Button();
			this.Label34 = new Label();
			this.cmdChoixFichierDossierGroupe = new Button();
			this.txtPathFileNameCodeDossierGroupeWithFile = new TextBox();
			this.GroupBox1 = new GroupBox();
			this.cmdAideFileDossierGroupe_5h = new Button();
			this.cmdAideFileDossierGroupe_4h = new Button();
			this.cmdAideFileDossierGroupe_3h = new Button();
			this.cmdAideFileDossierGroupe_2h = new Button();
			this.cmdAideFileDossierGroupe_1h = new Button();
			this.optFileDosGrpMissNonClotureeDeplacee = new RadioButton();
			this.optFileDosGrpMissChoixEffectuer = new RadioButton();
			this.optFileDosGrpMissStatutNonRegressif = new RadioButton();
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil = new RadioButton();
			this.optFileDosGrpMissClotureeSupprimee = new RadioButton();
			this.Label32 = new Label();
			this.cmdTraiterFileDossierGroupe = new Button();
			this.cmdReediterJournal = new Button();
			this.chkAffJournalTraitement = new CheckBox();
			this.cmdRechargerDbCombo1 = new Button();
			this.cmdRechargerDbCombo2 = new Button();
			this.TabPage8.SuspendLayout();
			this.TabPage7.SuspendLayout();
			this.grpChoixTransfertBudgetsPlannings.SuspendLayout();
			this.TabPage6.SuspendLayout();
			this.grpChoixTransfertHistorique.SuspendLayout();
			this.TabPage5.SuspendLayout();
			this.grpChoixSiChgtEntiteEtSiFactures.SuspendLayout();
			this.TabPage4.SuspendLayout();
			this.grpChoixSiMissionExistePas.SuspendLayout();
			this.TabPage3.SuspendLayout();
			this.grpChoixSiMissionExisteDeja.SuspendLayout();
			this.TabPage2.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.grpStatutMission3Fact.SuspendLayout();
			this.grpStatutMission2Fact.SuspendLayout();
			this.grpStatutMission1Fact.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.TabPage9.SuspendLayout();
			this.TabPage10.SuspendLayout();
			this.TabPage11.SuspendLayout();
			this.Panel4.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BorderStyle = BorderStyle.FixedSingle;
			this.Label1.Font = new Font("Times New Roman", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label1.Location = new Point(63, 9);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(655, 27);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Mission(s) : changement de l'entité/groupe/dossier/mission/millésime";
			//
			// cmdChanger
			//
			this.cmdChanger.Location = new Point(27, 557);
			this.cmdChanger.Name = "cmdChanger";
			this.cmdChanger.Size = new Size(136, 29);
			this.cmdChanger.TabIndex = 4;
			this.cmdChanger.Text = "&Changer";
			this.cmdChanger.UseVisualStyleBackColor = true;
			//
			// cmdEditer
			//
			this.cmdEditer.Location = new Point(190, 557);
			this.cmdEditer.Name = "cmdEditer";
			this.cmdEditer.Size = new Size(115, 29);
			this.cmdEditer.TabIndex = 5;
			this.cmdEditer.Text = "Editer";
			this.cmdEditer.UseVisualStyleBackColor = true;
			//
			// cmdQuitter
			//
			this.cmdQuitter.Location = new Point(640, 557);
			this.cmdQuitter.Name = "cmdQuitter";
			this.cmdQuitter.Size = new Size(115, 29);
			this.cmdQuitter.TabIndex = 8;
			this.cmdQuitter.Text = "&Quitter";
			this.cmdQuitter.UseVisualStyleBackColor = true;
			//
			// cmdRechGroupe
			//
			this.cmdRechGroupe.Location = new Point(327, 556);
			this.cmdRechGroupe.Name = "cmdRechGroupe";
			this.cmdRechGroupe.Size = new Size(136, 29);
			this.cmdRechGroupe.TabIndex = 6;
			this.cmdRechGroupe.Text = "Rech groupe";
			this.cmdRechGroupe.UseVisualStyleBackColor = true;
			//
			// cmdAide
			//
			this.cmdAide.Location = new Point(776, 556);
			this.cmdAide.Name = "cmdAide";
			this.cmdAide.Size = new Size(115, 29);
			this.cmdAide.TabIndex = 9;
			this.cmdAide.Text = "Aide";
			this.cmdAide.UseVisualStyleBackColor = true;
			//
			// chkAjouterEnregInChgtMission
			//
			this.chkAjouterEnregInChgtMission.AutoSize = true;
			this.chkAjouterEnregInChgtMission.Location = new Point(15, 511);
			this.chkAjouterEnregInChgtMission.Name = "chkAjouterEnregInChgtMission";
			this.chkAjouterEnregInChgtMission.Size = new Size(317, 17);
			this.chkAjouterEnregInChgtMission.TabIndex = 1;
			this.chkAjouterEnregInChgtMission.Text = "Ajouter les changements de mission dans la table ChgtMission";
			this.chkAjouterEnregInChgtMission.UseVisualStyleBackColor = true;
			//
			// chkTesterEntiteGrpDossier
			//
			this.chkTesterEntiteGrpDossier.AutoSize = true;
			this.chkTesterEntiteGrpDossier.Location = new Point(363, 511);
			this.chkTesterEntiteGrpDossier.Name = "chkTesterEntiteGrpDossier";
			this.chkTesterEntiteGrpDossier.Size = new Size(415, 17);
			this.chkTesterEntiteGrpDossier.TabIndex = 2;
			this.chkTesterEntiteGrpDossier.Text = "Renseigner entité / groupe de facturation / dossier dans Sélection des missions (1)";
			this.chkTesterEntiteGrpDossier.UseVisualStyleBackColor = true;
			//
			// TabPage8
			//
			this.TabPage8.Controls.Add(this.Label27);
			this.TabPage8.Controls.Add(this.cmdTraiterEnsembleMissionsTmg);
			this.TabPage8.Controls.Add(this.cmdRemplirEnsembleMissionsTmg);
			this.TabPage8.Controls.Add(this.cmdEffacerEnsembleMissionsTmg);
			this.TabPage8.Controls.Add(this.lblEnsembleMissions);
			this.TabPage8.Controls.Add(this.Label9);
			this.TabPage8.Location = new Point(4, 22);
			this.TabPage8.Name = "TabPage8";
			this.TabPage8.Padding = new Padding(3);
			this.TabPage8.Size = new Size(897, 426);
			this.TabPage8.TabIndex = 7;
			this.TabPage8.Text = "Ensemble missions";
			this.TabPage8.UseVisualStyleBackColor = true;
			//
			// Label27
			//
			this.Label27.AutoSize = true;
			this.Label27.Location = new Point(27, 248);
			this.Label27.Name = "Label27";
			this.Label27.Size = new Size(460, 13);
			this.Label27.TabIndex = 16;
			this.Label27.Text = "Cette procédure doit être utilisée avec l'assistance d'un technicien de Sage Experts-Comptables.";
			//
			// cmdTraiterEnsembleMissionsTmg
			//
			this.cmdTraiterEnsembleMissionsTmg.Location = new Point(320, 298);
			this.cmdTraiterEnsembleMissionsTmg.Name = "cmdTraiterEnsembleMissionsTmg";
			this.cmdTraiterEnsembleMissionsTmg.Size = new Size(109, 28);
			this.cmdTraiterEnsembleMissionsTmg.TabIndex = 9;
			this.cmdTraiterEnsembleMissionsTmg.Text = "Traiter";
			this.cmdTraiterEnsembleMissionsTmg.UseVisualStyleBackColor = true;
			//
			// cmdRemplirEnsembleMissionsTmg
			//
			this.cmdRemplirEnsembleMissionsTmg.Location = new Point(192, 298);
			this.cmdRemplirEnsembleMissionsTmg.Name = "cmdRemplirEnsembleMissionsTmg";
			this.cmdRemplirEnsembleMissionsTmg.Size = new Size(110, 28);
			this.cmdRemplirEnsembleMissionsTmg.TabIndex = 8;
			this.cmdRemplirEnsembleMissionsTmg.Text = "Remplir";
			this.cmdRemplirEnsembleMissionsTmg.UseVisualStyleBackColor = true;
			//
			// cmdEffacerEnsembleMissionsTmg
			//
			this.cmdEffacerEnsembleMissionsTmg.Location = new Point(72, 298);
			this.cmdEffacerEnsembleMissionsTmg.Name = "cmdEffacerEnsembleMissionsTmg";
			this.cmdEffacerEnsembleMissionsTmg.Size = new Size(105, 29);
			this.cmdEffacerEnsembleMissionsTmg.TabIndex = 7;
			this.cmdEffacerEnsembleMissionsTmg.Text = "Effacer";
			this.cmdEffacerEnsembleMissionsTmg.UseVisualStyleBackColor = true;
			//
			// lblEnsembleMissions
			//
			this.lblEnsembleMissions.BorderStyle = BorderStyle.FixedSingle;
			this.lblEnsembleMissions.Location = new Point(21, 45);
			this.lblEnsembleMissions.Name = "lblEnsembleMissions";
			this.lblEnsembleMissions.Size = new Size(864, 167);
			this.lblEnsembleMissions.TabIndex = 6;
			this.lblEnsembleMissions.Text = resources.GetString("lblEnsembleMissions.Text");
			//
			// Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label9.Location = new Point(27, 23);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(196, 13);
			this.Label9.TabIndex = 5;
			this.Label9.Text = "Modifier un ensemble de missions";
			//
			// TabPage7
			//
			this.TabPage7.Controls.Add(this.grpChoixTransfertBudgetsPlannings);
			this.TabPage7.Controls.Add(this.lblTexteOngletg01);
			this.TabPage7.Location = new Point(4, 22);
			this.TabPage7.Name = "TabPage7";
			this.TabPage7.Padding = new Padding(3);
			this.TabPage7.Size = new Size(897, 426);
			this.TabPage7.TabIndex = 6;
			this.TabPage7.Text = "Choix à effectuer (V)";
			this.TabPage7.UseVisualStyleBackColor = true;
			//
			// grpChoixTransfertBudgetsPlannings
			//
			this.grpChoixTransfertBudgetsPlannings.Controls.Add(this.opt2g);
			this.grpChoixTransfertBudgetsPlannings.Controls.Add(this.opt1g);
			this.grpChoixTransfertBudgetsPlannings.Location = new Point(31, 49);
			this.grpChoixTransfertBudgetsPlannings.Name = "grpChoixTransfertBudgetsPlannings";
			this.grpChoixTransfertBudgetsPlannings.Size = new Size(741, 89);
			this.grpChoixTransfertBudgetsPlannings.TabIndex = 3;
			this.grpChoixTransfertBudgetsPlannings.TabStop = false;
			//
			// opt2g
			//
			this.opt2g.AutoSize = true;
			this.opt2g.Location = new Point(24, 51);
			this.opt2g.Name = "opt2g";
			this.opt2g.Size = new Size(278, 17);
			this.opt2g.TabIndex = 1;
			this.opt2g.TabStop = true;
			this.opt2g.Text = "(2g) Ne pas transférer les données budgets/plannings";
			this.opt2g.UseVisualStyleBackColor = true;
			//
			// opt1g
			//
			this.opt1g.AutoSize = true;
			this.opt1g.Checked = true;
			this.opt1g.Location = new Point(24, 19);
			this.opt1g.Name = "opt1g";
			this.opt1g.Size = new Size(421, 17);
			this.opt1g.TabIndex = 0;
			this.opt1g.TabStop = true;
			this.opt1g.Text = "(1g) Transférer les données budgets/plannings vers le nouveau ent/grp/dos/mis/mil";
			this.opt1g.UseVisualStyleBackColor = true;
			//
			// lblTexteOngletg01
			//
			this.lblTexteOngletg01.AutoSize = true;
			this.lblTexteOngletg01.BorderStyle = BorderStyle.FixedSingle;
			this.lblTexteOngletg01.Location = new Point(28, 23);
			this.lblTexteOngletg01.Name = "lblTexteOngletg01";
			this.lblTexteOngletg01.Size = new Size(244, 15);
			this.lblTexteOngletg01.TabIndex = 2;
			this.lblTexteOngletg01.Text = "L'option 1d de choix III est prioritaire sur le choix V";
			//
			// TabPage6
			//
			this.TabPage6.Controls.Add(this.lblTexteOnglete01);
			this.TabPage6.Controls.Add(this.grpChoixTransfertHistorique);
			this.TabPage6.Location = new Point(4, 22);
			this.TabPage6.Name = "TabPage6";
			this.TabPage6.Padding = new Padding(3);
			this.TabPage6.Size = new Size(897, 426);
			this.TabPage6.TabIndex = 5;
			this.TabPage6.Text = "Choix à effectuer (IV)";
			this.TabPage6.UseVisualStyleBackColor = true;
			//
			// lblTexteOnglete01
			//
			this.lblTexteOnglete01.AutoSize = true;
			this.lblTexteOnglete01.BorderStyle = BorderStyle.FixedSingle;
			this.lblTexteOnglete01.Location = new Point(39, 20);
			this.lblTexteOnglete01.Name = "lblTexteOnglete01";
			this.lblTexteOnglete01.Size = new Size(366, 41);
			this.lblTexteOnglete01.TabIndex = 3;
			this.lblTexteOnglete01.Text = resources.GetString("lblTexteOnglete01.Text");
			//
			// grpChoixTransfertHistorique
			//
			this.grpChoixTransfertHistorique.Controls.Add(this.opt3e);
			this.grpChoixTransfertHistorique.Controls.Add(this.opt2e);
			this.grpChoixTransfertHistorique.Controls.Add(this.opt1e);
			this.grpChoixTransfertHistorique.Location = new Point(20, 74);
			this.grpChoixTransfertHistorique.Name = "grpChoixTransfertHistorique";
			this.grpChoixTransfertHistorique.Size = new Size(865, 147);
			this.grpChoixTransfertHistorique.TabIndex = 2;
			this.grpChoixTransfertHistorique.TabStop = false;
			//
			// opt3e
			//
			this.opt3e.Location = new Point(19, 61);
			this.opt3e.Name = "opt3e";
			this.opt3e.Size = new Size(840, 69);
			this.opt3e.TabIndex = 2;
			this.opt3e.TabStop = true;
			this.opt3e.Text = resources.GetString("opt3e.Text");
			this.opt3e.UseVisualStyleBackColor = true;
			//
			// opt2e
			//
			this.opt2e.Location = new Point(19, 38);
			this.opt2e.Name = "opt2e";
			this.opt2e.Size = new Size(840, 17);
			this.opt2e.TabIndex = 1;
			this.opt2e.TabStop = true;
			this.opt2e.Text = "(2e) Ne pas transférer l'historique";
			this.opt2e.UseVisualStyleBackColor = true;
			//
			// opt1e
			//
			this.opt1e.Checked = true;
			this.opt1e.Location = new Point(19, 15);
			this.opt1e.Name = "opt1e";
			this.opt1e.Size = new Size(840, 17);
			this.opt1e.TabIndex = 0;
			this.opt1e.TabStop = true;
			this.opt1e.Text = "(1e) Transférer tout l'historique vers le nouveau ent/grp/dos/mis/mil";
			this.opt1e.UseVisualStyleBackColor = true;
			//
			// TabPage5
			//
			this.TabPage5.Controls.Add(this.grpChoixSiChgtEntiteEtSiFactures);
			this.TabPage5.Controls.Add(this.lblTexteOngletd01);
			this.TabPage5.Location = new Point(4, 22);
			this.TabPage5.Name = "TabPage5";
			this.TabPage5.Padding = new Padding(3);
			this.TabPage5.Size = new Size(897, 426);
			this.TabPage5.TabIndex = 4;
			this.TabPage5.Text = "Choix à effectuer (III)";
			this.TabPage5.UseVisualStyleBackColor = true;
			//
			// grpChoixSiChgtEntiteEtSiFactures
			//
			this.grpChoixSiChgtEntiteEtSiFactures.Controls.Add(this.opt4d);
			this.grpChoixSiChgtEntiteEtSiFactures.Controls.Add(this.opt3d);
			this.grpChoixSiChgtEntiteEtSiFactures.Controls.Add(this.opt2d);
			this.grpChoixSiChgtEntiteEtSiFactures.Controls.Add(this.opt1d);
			this.grpChoixSiChgtEntiteEtSiFactures.Location = new Point(21, 47);
			this.grpChoixSiChgtEntiteEtSiFactures.Name = "grpChoixSiChgtEntiteEtSiFactures";
			this.grpChoixSiChgtEntiteEtSiFactures.Size = new Size(870, 241);
			this.grpChoixSiChgtEntiteEtSiFactures.TabIndex = 3;
			this.grpChoixSiChgtEntiteEtSiFactures.TabStop = false;
			//
			// opt4d
			//
			this.opt4d.Location = new Point(26, 156);
			this.opt4d.Name = "opt4d";
			this.opt4d.Size = new Size(819, 66);
			this.opt4d.TabIndex = 3;
			this.opt4d.TabStop = true;
			this.opt4d.Text = resources.GetString("opt4d.Text");
			this.opt4d.UseVisualStyleBackColor = true;
			//
			// opt3d
			//
			this.opt3d.Location = new Point(26, 81);
			this.opt3d.Name = "opt3d";
			this.opt3d.Size = new Size(819, 69);
			this.opt3d.TabIndex = 2;
			this.opt3d.TabStop = true;
			this.opt3d.Text = resources.GetString("opt3d.Text");
			this.opt3d.UseVisualStyleBackColor = true;
			//
			// opt2d
			//
			this.opt2d.Location = new Point(26, 52);
			this.opt2d.Name = "opt2d";
			this.opt2d.Size = new Size(819, 17);
			this.opt2d.TabIndex = 1;
			this.opt2d.TabStop = true;
			this.opt2d.Text = "(2d) Tout transférer vers le nouveau ent/grp/dos/mis/mil ";
			this.opt2d.UseVisualStyleBackColor = true;
			//
			// opt1d
			//
			this.opt1d.Checked = true;
			this.opt1d.Location = new Point(26, 19);
			this.opt1d.Name = "opt1d";
			this.opt1d.Size = new Size(819, 17);
			this.opt1d.TabIndex = 0;
			this.opt1d.TabStop = true;
			this.opt1d.Text = "(1d) Ne rien transférer (mission, historique, budgets/plannings)";
			this.opt1d.UseVisualStyleBackColor = true;
			//
			// lblTexteOngletd01
			//
			this.lblTexteOngletd01.AutoSize = true;
			this.lblTexteOngletd01.Location = new Point(54, 17);
			this.lblTexteOngletd01.Name = "lblTexteOngletd01";
			this.lblTexteOngletd01.Size = new Size(260, 13);
			this.lblTexteOngletd01.TabIndex = 2;
			this.lblTexteOngletd01.Text = "Si la mission change d'entité et si elle a des factures : ";
			//
			// TabPage4
			//
			this.TabPage4.Controls.Add(this.lblTexteOngletf02);
			this.TabPage4.Controls.Add(this.lblTexteOngletf01);
			this.TabPage4.Controls.Add(this.grpChoixSiMissionExistePas);
			this.TabPage4.Location = new Point(4, 22);
			this.TabPage4.Name = "TabPage4";
			this.TabPage4.Padding = new Padding(3);
			this.TabPage4.Size = new Size(897, 426);
			this.TabPage4.TabIndex = 3;
			this.TabPage4.Text = "Choix à effectuer (II)";
			this.TabPage4.UseVisualStyleBackColor = true;
			//
			// lblTexteOngletf02
			//
			this.lblTexteOngletf02.BorderStyle = BorderStyle.FixedSingle;
			this.lblTexteOngletf02.Location = new Point(14, 196);
			this.lblTexteOngletf02.Name = "lblTexteOngletf02";
			this.lblTexteOngletf02.Size = new Size(857, 35);
			this.lblTexteOngletf02.TabIndex = 4;
			this.lblTexteOngletf02.Text = "Les options (2e) et (3e) de choix IV, (1d), (3d) et (4d) de choix III, (2g) de choix V sont prioritaires sur (2f) de choix II : \r\nla mission sera conservée dans l'ancien ent/grp/dos/mis/mil.";
			//
			// lblTexteOngletf01
			//
			this.lblTexteOngletf01.BorderStyle = BorderStyle.FixedSingle;
			this.lblTexteOngletf01.Location = new Point(14, 17);
			this.lblTexteOngletf01.Name = "lblTexteOngletf01";
			this.lblTexteOngletf01.Size = new Size(857, 35);
			this.lblTexteOngletf01.TabIndex = 3;
			this.lblTexteOngletf01.Text = "Si la mission à changer n'existe pas dans la/le nouvelle/nouveau entité/groupe de facturation/dossier/mission/millésime (choix I est prioritaire sur choix II) :";
			//
			// grpChoixSiMissionExistePas
			//
			this.grpChoixSiMissionExistePas.Controls.Add(this.opt2f);
			this.grpChoixSiMissionExistePas.Controls.Add(this.opt1f);
			this.grpChoixSiMissionExistePas.Location = new Point(14, 65);
			this.grpChoixSiMissionExistePas.Name = "grpChoixSiMissionExistePas";
			this.grpChoixSiMissionExistePas.Size = new Size(868, 112);
			this.grpChoixSiMissionExistePas.TabIndex = 2;
			this.grpChoixSiMissionExistePas.TabStop = false;
			//
			// opt2f
			//
			this.opt2f.Checked = true;
			this.opt2f.Location = new Point(22, 72);
			this.opt2f.Name = "opt2f";
			this.opt2f.Size = new Size(821, 17);
			this.opt2f.TabIndex = 1;
			this.opt2f.TabStop = true;
			this.opt2f.Text = "(2f) Transférer la mission dans le nouveau ent/grp/dos/mis/mil (mission en un seul exemplaire)";
			this.opt2f.UseVisualStyleBackColor = true;
			//
			// opt1f
			//
			this.opt1f.Location = new Point(22, 19);
			this.opt1f.Name = "opt1f";
			this.opt1f.Size = new Size(821, 30);
			this.opt1f.TabIndex = 0;
			this.opt1f.TabStop = true;
			this.opt1f.Text = "(1f) Laisser la mission dans l'ancien ent/grp/dos/mis/mil en la verrouillant/cloturant \r\net créer une mission dans le nouveau ent/grp/dos/mis/mil";
			this.opt1f.UseVisualStyleBackColor = true;
			//
			// TabPage3
			//
			this.TabPage3.Controls.Add(this.grpChoixSiMissionExisteDeja);
			this.TabPage3.Controls.Add(this.lblTexteOngletc01);
			this.TabPage3.Location = new Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Padding = new Padding(3);
			this.TabPage3.Size = new Size(897, 426);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Choix à effectuer (I)";
			this.TabPage3.UseVisualStyleBackColor = true;
			//
			// grpChoixSiMissionExisteDeja
			//
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.lblTexteOngletc02);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt6c);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt5c);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt4c);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt3c);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt2c);
			this.grpChoixSiMissionExisteDeja.Controls.Add(this.opt1c);
			this.grpChoixSiMissionExisteDeja.Location = new Point(20, 31);
			this.grpChoixSiMissionExisteDeja.Name = "grpChoixSiMissionExisteDeja";
			this.grpChoixSiMissionExisteDeja.Size = new Size(865, 379);
			this.grpChoixSiMissionExisteDeja.TabIndex = 3;
			this.grpChoixSiMissionExisteDeja.TabStop = false;
			//
			// lblTexteOngletc02
			//
			this.lblTexteOngletc02.BorderStyle = BorderStyle.FixedSingle;
			this.lblTexteOngletc02.Location = new Point(20, 315);
			this.lblTexteOngletc02.Name = "lblTexteOngletc02";
			this.lblTexteOngletc02.Size = new Size(828, 49);
			this.lblTexteOngletc02.TabIndex = 6;
			this.lblTexteOngletc02.Text = resources.GetString("lblTexteOngletc02.Text");
			//
			// opt6c
			//
			this.opt6c.Location = new Point(20, 248);
			this.opt6c.Name = "opt6c";
			this.opt6c.Size = new Size(828, 53);
			this.opt6c.TabIndex = 5;
			this.opt6c.TabStop = true;
			this.opt6c.Text = resources.GetString("opt6c.Text");
			this.opt6c.UseVisualStyleBackColor = true;
			//
			// opt5c
			//
			this.opt5c.Location = new Point(20, 199);
			this.opt5c.Name = "opt5c";
			this.opt5c.Size = new Size(828, 43);
			this.opt5c.TabIndex = 4;
			this.opt5c.TabStop = true;
			this.opt5c.Text = resources.GetString("opt5c.Text");
			this.opt5c.UseVisualStyleBackColor = true;
			//
			// opt4c
			//
			this.opt4c.Checked = true;
			this.opt4c.Location = new Point(20, 169);
			this.opt4c.Name = "opt4c";
			this.opt4c.Size = new Size(828, 24);
			this.opt4c.TabIndex = 3;
			this.opt4c.TabStop = true;
			this.opt4c.Text = "(4c) Ne pas supprimer de mission. Le transfert des données historiques ne sera pas effectué.  Les données budgets/plannings ne seront pas modifiées. ";
			this.opt4c.UseVisualStyleBackColor = true;
			//
			// opt3c
			//
			this.opt3c.Location = new Point(20, 104);
			this.opt3c.Name = "opt3c";
			this.opt3c.Size = new Size(828, 59);
			this.opt3c.TabIndex = 2;
			this.opt3c.TabStop = true;
			this.opt3c.Text = resources.GetString("opt3c.Text");
			this.opt3c.UseVisualStyleBackColor = true;
			//
			// opt2c
			//
			this.opt2c.Location = new Point(20, 55);
			this.opt2c.Name = "opt2c";
			this.opt2c.Size = new Size(828, 43);
			this.opt2c.TabIndex = 1;
			this.opt2c.TabStop = true;
			this.opt2c.Text = resources.GetString("opt2c.Text");
			this.opt2c.TextAlign = ContentAlignment.TopLeft;
			this.opt2c.UseVisualStyleBackColor = true;
			//
			// opt1c
			//
			this.opt1c.Location = new Point(20, 19);
			this.opt1c.Name = "opt1c";
			this.opt1c.Size = new Size(828, 30);
			this.opt1c.TabIndex = 0;
			this.opt1c.TabStop = true;
			this.opt1c.Text = "(1c) Supprimer la mission du nouveau ent/grp/dos/mis/mil et transférer \r\nla mission de l'ancien ent/grp/dos/mis/mil dans le nouveau ent/grp/dos/mis/mil. ";
			this.opt1c.UseVisualStyleBackColor = true;
			//
			// lblTexteOngletc01
			//
			this.lblTexteOngletc01.AutoSize = true;
			this.lblTexteOngletc01.Location = new Point(17, 12);
			this.lblTexteOngletc01.Name = "lblTexteOngletc01";
			this.lblTexteOngletc01.Size = new Size(572, 13);
			this.lblTexteOngletc01.TabIndex = 2;
			this.lblTexteOngletc01.Text = "Si la mission à changer existe déjà dans la/le nouvelle/nouveau entité/groupe de facturation/dossier/mission/millésime :";
			//
			// TabPage2
			//
			this.TabPage2.Controls.Add(this.Panel2);
			this.TabPage2.Location = new Point(4, 22);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Padding = new Padding(3);
			this.TabPage2.Size = new Size(897, 426);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "Changer vers (2)";
			this.TabPage2.UseVisualStyleBackColor = true;
			//
			// Panel2
			//
			this.Panel2.BorderStyle = BorderStyle.FixedSingle;
			this.Panel2.Controls.Add(this.cmdRechargerDbCombo2);
			this.Panel2.Controls.Add(this.Label18);
			this.Panel2.Controls.Add(this.Label19);
			this.Panel2.Controls.Add(this.Label20);
			this.Panel2.Controls.Add(this.Label21);
			this.Panel2.Controls.Add(this.Label22);
			this.Panel2.Controls.Add(this.dbcLibelleMissionNew);
			this.Panel2.Controls.Add(this.dbcGroupeFacturationNew);
			this.Panel2.Controls.Add(this.dbcMillesimeNew);
			this.Panel2.Controls.Add(this.dbcCodeMissionNew);
			this.Panel2.Controls.Add(this.dbcDossierClientNew);
			this.Panel2.Controls.Add(this.Label23);
			this.Panel2.Controls.Add(this.dbcCodeEntiteNew);
			this.Panel2.Controls.Add(this.Label24);
			this.Panel2.Location = new Point(20, 20);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new Size(703, 206);
			this.Panel2.TabIndex = 15;
			//
			// Label18
			//
			this.Label18.AutoSize = true;
			this.Label18.Location = new Point(30, 148);
			this.Label18.Name = "Label18";
			this.Label18.Size = new Size(117, 13);
			this.Label18.TabIndex = 13;
			this.Label18.Text = "Nouveau libellé mission";
			//
			// Label19
			//
			this.Label19.AutoSize = true;
			this.Label19.Location = new Point(30, 70);
			this.Label19.Name = "Label19";
			this.Label19.Size = new Size(155, 13);
			this.Label19.TabIndex = 12;
			this.Label19.Text = "Nouveau groupe de facturation";
			//
			// Label20
			//
			this.Label20.AutoSize = true;
			this.Label20.Location = new Point(30, 175);
			this.Label20.Name = "Label20";
			this.Label20.Size = new Size(95, 13);
			this.Label20.TabIndex = 11;
			this.Label20.Text = "Nouveau millésime";
			//
			// Label21
			//
			this.Label21.AutoSize = true;
			this.Label21.Location = new Point(30, 122);
			this.Label21.Name = "Label21";
			this.Label21.Size = new Size(113, 13);
			this.Label21.TabIndex = 10;
			this.Label21.Text = "Nouvelle code mission";
			//
			// Label22
			//
			this.Label22.AutoSize = true;
			this.Label22.Location = new Point(30, 95);
			this.Label22.Name = "Label22";
			this.Label22.Size = new Size(87, 13);
			this.Label22.TabIndex = 9;
			this.Label22.Text = "Nouveau dossier";
			//
			// dbcLibelleMissionNew
			//
			this.dbcLibelleMissionNew.FormattingEnabled = true;
			this.dbcLibelleMissionNew.Location = new Point(214, 145);
			this.dbcLibelleMissionNew.Name = "dbcLibelleMissionNew";
			this.dbcLibelleMissionNew.Size = new Size(421, 21);
			this.dbcLibelleMissionNew.TabIndex = 6;
			//
			// dbcGroupeFacturationNew
			//
			this.dbcGroupeFacturationNew.FormattingEnabled = true;
			this.dbcGroupeFacturationNew.Location = new Point(214, 67);
			this.dbcGroupeFacturationNew.Name = "dbcGroupeFacturationNew";
			this.dbcGroupeFacturationNew.Size = new Size(421, 21);
			this.dbcGroupeFacturationNew.TabIndex = 3;
			//
			// dbcMillesimeNew
			//
			this.dbcMillesimeNew.FormattingEnabled = true;
			this.dbcMillesimeNew.Location = new Point(214, 172);
			this.dbcMillesimeNew.Name = "dbcMillesimeNew";
			this.dbcMillesimeNew.Size = new Size(421, 21);
			this.dbcMillesimeNew.TabIndex = 7;
			//
			// dbcCodeMissionNew
			//
			this.dbcCodeMissionNew.FormattingEnabled = true;
			this.dbcCodeMissionNew.Location = new Point(214, 119);
			this.dbcCodeMissionNew.Name = "dbcCodeMissionNew";
			this.dbcCodeMissionNew.Size = new Size(421, 21);
			this.dbcCodeMissionNew.TabIndex = 5;
			//
			// dbcDossierClientNew
			//
			this.dbcDossierClientNew.FormattingEnabled = true;
			this.dbcDossierClientNew.Location = new Point(214, 92);
			this.dbcDossierClientNew.Name = "dbcDossierClientNew";
			this.dbcDossierClientNew.Size = new Size(421, 21);
			this.dbcDossierClientNew.TabIndex = 4;
			//
			// Label23
			//
			this.Label23.AutoSize = true;
			this.Label23.Location = new Point(30, 45);
			this.Label23.Name = "Label23";
			this.Label23.Size = new Size(78, 13);
			this.Label23.TabIndex = 3;
			this.Label23.Text = "Nouvelle entité";
			//
			// dbcCodeEntiteNew
			//
			this.dbcCodeEntiteNew.FormattingEnabled = true;
			this.dbcCodeEntiteNew.Location = new Point(214, 42);
			this.dbcCodeEntiteNew.Name = "dbcCodeEntiteNew";
			this.dbcCodeEntiteNew.Size = new Size(421, 21);
			this.dbcCodeEntiteNew.TabIndex = 2;
			//
			// Label24
			//
			this.Label24.AutoSize = true;
			this.Label24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label24.Location = new Point(10, 14);
			this.Label24.Name = "Label24";
			this.Label24.Size = new Size(109, 13);
			this.Label24.TabIndex = 0;
			this.Label24.Text = "Changer vers : (2)";
			//
			// TabPage1
			//
			this.TabPage1.Controls.Add(this.Label26);
			this.TabPage1.Controls.Add(this.Panel1);
			this.TabPage1.Location = new Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new Padding(3);
			this.TabPage1.Size = new Size(897, 426);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "Sélection des missions (1)";
			this.TabPage1.UseVisualStyleBackColor = true;
			//
			// Label26
			//
			this.Label26.AutoSize = true;
			this.Label26.BorderStyle = BorderStyle.FixedSingle;
			this.Label26.Location = new Point(34, 398);
			this.Label26.Name = "Label26";
			this.Label26.Size = new Size(462, 15);
			this.Label26.TabIndex = 1;
			this.Label26.Text = "Cette procédure doit être utilisée avec l'assistance d'un technicien de Sage Experts-Comptables.";
			//
			// Panel1
			//
			this.Panel1.BorderStyle = BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.cmdRechargerDbCombo1);
			this.Panel1.Controls.Add(this.Label39);
			this.Panel1.Controls.Add(this.dbcCollaborateurMissionOld);
			this.Panel1.Controls.Add(this.Label33);
			this.Panel1.Controls.Add(this.dbcResponsableMissionOld);
			this.Panel1.Controls.Add(this.Label37);
			this.Panel1.Controls.Add(this.dbcLibelleMissionOld);
			this.Panel1.Controls.Add(this.grpStatutMission3Fact);
			this.Panel1.Controls.Add(this.grpStatutMission2Fact);
			this.Panel1.Controls.Add(this.grpStatutMission1Fact);
			this.Panel1.Controls.Add(this.Label17);
			this.Panel1.Controls.Add(this.Label16);
			this.Panel1.Controls.Add(this.Label15);
			this.Panel1.Controls.Add(this.Label14);
			this.Panel1.Controls.Add(this.Label13);
			this.Panel1.Controls.Add(this.dbcDosResponsableDossierOld);
			this.Panel1.Controls.Add(this.dbcGroupeFacturationOld);
			this.Panel1.Controls.Add(this.dbcMillesimeOld);
			this.Panel1.Controls.Add(this.dbcCodeMissionOld);
			this.Panel1.Controls.Add(this.dbcDossierClientOld);
			this.Panel1.Controls.Add(this.Label12);
			this.Panel1.Controls.Add(this.dbcCodeEntiteOld);
			this.Panel1.Controls.Add(this.Label8);
			this.Panel1.Location = new Point(20, 6);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(667, 380);
			this.Panel1.TabIndex = 0;
			//
			// Label39
			//
			this.Label39.AutoSize = true;
			this.Label39.Location = new Point(30, 247);
			this.Label39.Name = "Label39";
			this.Label39.Size = new Size(106, 13);
			this.Label39.TabIndex = 17;
			this.Label39.Text = "Collaborateur mission";
			//
			// dbcCollaborateurMissionOld
			//
			this.dbcCollaborateurMissionOld.FormattingEnabled = true;
			this.dbcCollaborateurMissionOld.Location = new Point(190, 244);
			this.dbcCollaborateurMissionOld.Name = "dbcCollaborateurMissionOld";
			this.dbcCollaborateurMissionOld.Size = new Size(421, 21);
			this.dbcCollaborateurMissionOld.TabIndex = 18;
			//
			// Label33
			//
			this.Label33.AutoSize = true;
			this.Label33.Location = new Point(30, 220);
			this.Label33.Name = "Label33";
			this.Label33.Size = new Size(106, 13);
			this.Label33.TabIndex = 15;
			this.Label33.Text = "Responsable mission";
			//
			// dbcResponsableMissionOld
			//
			this.dbcResponsableMissionOld.FormattingEnabled = true;
			this.dbcResponsableMissionOld.Location = new Point(190, 217);
			this.dbcResponsableMissionOld.Name = "dbcResponsableMissionOld";
			this.dbcResponsableMissionOld.Size = new Size(421, 21);
			this.dbcResponsableMissionOld.TabIndex = 16;
			//
			// Label37
			//
			this.Label37.AutoSize = true;
			this.Label37.Location = new Point(29, 141);
			this.Label37.Name = "Label37";
			this.Label37.Size = new Size(106, 13);
			this.Label37.TabIndex = 9;
			this.Label37.Text = "Ancien libellé mission";
			//
			// dbcLibelleMissionOld
			//
			this.dbcLibelleMissionOld.FormattingEnabled = true;
			this.dbcLibelleMissionOld.Location = new Point(190, 138);
			this.dbcLibelleMissionOld.Name = "dbcLibelleMissionOld";
			this.dbcLibelleMissionOld.Size = new Size(421, 21);
			this.dbcLibelleMissionOld.TabIndex = 10;
			//
			// grpStatutMission3Fact
			//
			this.grpStatutMission3Fact.Controls.Add(this.optStatutMissClotureeOuPas3Fact);
			this.grpStatutMission3Fact.Controls.Add(this.optStatutMissNonCloturee2Fact);
			this.grpStatutMission3Fact.Controls.Add(this.optStatutMissCloturee1Fact);
			this.grpStatutMission3Fact.Location = new Point(216, 279);
			this.grpStatutMission3Fact.Name = "grpStatutMission3Fact";
			this.grpStatutMission3Fact.Size = new Size(148, 92);
			this.grpStatutMission3Fact.TabIndex = 20;
			this.grpStatutMission3Fact.TabStop = false;
			this.grpStatutMission3Fact.Text = "Statut de la mission (III)";
			//
			// optStatutMissClotureeOuPas3Fact
			//
			this.optStatutMissClotureeOuPas3Fact.AutoSize = true;
			this.optStatutMissClotureeOuPas3Fact.Location = new Point(11, 65);
			this.optStatutMissClotureeOuPas3Fact.Name = "optStatutMissClotureeOuPas3Fact";
			this.optStatutMissClotureeOuPas3Fact.Size = new Size(99, 17);
			this.optStatutMissClotureeOuPas3Fact.TabIndex = 2;
			this.optStatutMissClotureeOuPas3Fact.TabStop = true;
			this.optStatutMissClotureeOuPas3Fact.Text = "Clôturée ou pas";
			this.optStatutMissClotureeOuPas3Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissNonCloturee2Fact
			//
			this.optStatutMissNonCloturee2Fact.AutoSize = true;
			this.optStatutMissNonCloturee2Fact.Location = new Point(11, 42);
			this.optStatutMissNonCloturee2Fact.Name = "optStatutMissNonCloturee2Fact";
			this.optStatutMissNonCloturee2Fact.Size = new Size(86, 17);
			this.optStatutMissNonCloturee2Fact.TabIndex = 1;
			this.optStatutMissNonCloturee2Fact.TabStop = true;
			this.optStatutMissNonCloturee2Fact.Text = "Non clôturée";
			this.optStatutMissNonCloturee2Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissCloturee1Fact
			//
			this.optStatutMissCloturee1Fact.AutoSize = true;
			this.optStatutMissCloturee1Fact.Location = new Point(11, 19);
			this.optStatutMissCloturee1Fact.Name = "optStatutMissCloturee1Fact";
			this.optStatutMissCloturee1Fact.Size = new Size(64, 17);
			this.optStatutMissCloturee1Fact.TabIndex = 0;
			this.optStatutMissCloturee1Fact.TabStop = true;
			this.optStatutMissCloturee1Fact.Text = "Clôturée";
			this.optStatutMissCloturee1Fact.UseVisualStyleBackColor = true;
			//
			// grpStatutMission2Fact
			//
			this.grpStatutMission2Fact.Controls.Add(this.optStatutMissTransfereeOuPas3Fact);
			this.grpStatutMission2Fact.Controls.Add(this.optStatutMissNonTransferee2Fact);
			this.grpStatutMission2Fact.Controls.Add(this.optStatutMissTransferee1Fact);
			this.grpStatutMission2Fact.Location = new Point(393, 279);
			this.grpStatutMission2Fact.Name = "grpStatutMission2Fact";
			this.grpStatutMission2Fact.Size = new Size(148, 92);
			this.grpStatutMission2Fact.TabIndex = 21;
			this.grpStatutMission2Fact.TabStop = false;
			this.grpStatutMission2Fact.Text = "Statut de la mission (II)";
			//
			// optStatutMissTransfereeOuPas3Fact
			//
			this.optStatutMissTransfereeOuPas3Fact.AutoSize = true;
			this.optStatutMissTransfereeOuPas3Fact.Location = new Point(11, 65);
			this.optStatutMissTransfereeOuPas3Fact.Name = "optStatutMissTransfereeOuPas3Fact";
			this.optStatutMissTransfereeOuPas3Fact.Size = new Size(111, 17);
			this.optStatutMissTransfereeOuPas3Fact.TabIndex = 2;
			this.optStatutMissTransfereeOuPas3Fact.TabStop = true;
			this.optStatutMissTransfereeOuPas3Fact.Text = "Transférée ou pas";
			this.optStatutMissTransfereeOuPas3Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissNonTransferee2Fact
			//
			this.optStatutMissNonTransferee2Fact.AutoSize = true;
			this.optStatutMissNonTransferee2Fact.Location = new Point(11, 42);
			this.optStatutMissNonTransferee2Fact.Name = "optStatutMissNonTransferee2Fact";
			this.optStatutMissNonTransferee2Fact.Size = new Size(95, 17);
			this.optStatutMissNonTransferee2Fact.TabIndex = 1;
			this.optStatutMissNonTransferee2Fact.TabStop = true;
			this.optStatutMissNonTransferee2Fact.Text = "Non transférée";
			this.optStatutMissNonTransferee2Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissTransferee1Fact
			//
			this.optStatutMissTransferee1Fact.AutoSize = true;
			this.optStatutMissTransferee1Fact.Location = new Point(11, 19);
			this.optStatutMissTransferee1Fact.Name = "optStatutMissTransferee1Fact";
			this.optStatutMissTransferee1Fact.Size = new Size(76, 17);
			this.optStatutMissTransferee1Fact.TabIndex = 0;
			this.optStatutMissTransferee1Fact.TabStop = true;
			this.optStatutMissTransferee1Fact.Text = "Transférée";
			this.optStatutMissTransferee1Fact.UseVisualStyleBackColor = true;
			//
			// grpStatutMission1Fact
			//
			this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouilleeOuPas3Fact);
			this.grpStatutMission1Fact.Controls.Add(this.optStatutMissNonVerrouillee2Fact);
			this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouillee1Fact);
			this.grpStatutMission1Fact.Location = new Point(36, 279);
			this.grpStatutMission1Fact.Name = "grpStatutMission1Fact";
			this.grpStatutMission1Fact.Size = new Size(148, 92);
			this.grpStatutMission1Fact.TabIndex = 19;
			this.grpStatutMission1Fact.TabStop = false;
			this.grpStatutMission1Fact.Text = "Statut de la mission (I)";
			//
			// optStatutMissVerrouilleeOuPas3Fact
			//
			this.optStatutMissVerrouilleeOuPas3Fact.AutoSize = true;
			this.optStatutMissVerrouilleeOuPas3Fact.Location = new Point(11, 65);
			this.optStatutMissVerrouilleeOuPas3Fact.Name = "optStatutMissVerrouilleeOuPas3Fact";
			this.optStatutMissVerrouilleeOuPas3Fact.Size = new Size(109, 17);
			this.optStatutMissVerrouilleeOuPas3Fact.TabIndex = 2;
			this.optStatutMissVerrouilleeOuPas3Fact.TabStop = true;
			this.optStatutMissVerrouilleeOuPas3Fact.Text = "Verrouillée ou pas";
			this.optStatutMissVerrouilleeOuPas3Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissNonVerrouillee2Fact
			//
			this.optStatutMissNonVerrouillee2Fact.AutoSize = true;
			this.optStatutMissNonVerrouillee2Fact.Location = new Point(11, 42);
			this.optStatutMissNonVerrouillee2Fact.Name = "optStatutMissNonVerrouillee2Fact";
			this.optStatutMissNonVerrouillee2Fact.Size = new Size(96, 17);
			this.optStatutMissNonVerrouillee2Fact.TabIndex = 1;
			this.optStatutMissNonVerrouillee2Fact.TabStop = true;
			this.optStatutMissNonVerrouillee2Fact.Text = "Non verrouillée";
			this.optStatutMissNonVerrouillee2Fact.UseVisualStyleBackColor = true;
			//
			// optStatutMissVerrouillee1Fact
			//
			this.optStatutMissVerrouillee1Fact.AutoSize = true;
			this.optStatutMissVerrouillee1Fact.Location = new Point(11, 19);
			this.optStatutMissVerrouillee1Fact.Name = "optStatutMissVerrouillee1Fact";
			this.optStatutMissVerrouillee1Fact.Size = new Size(74, 17);
			this.optStatutMissVerrouillee1Fact.TabIndex = 0;
			this.optStatutMissVerrouillee1Fact.TabStop = true;
			this.optStatutMissVerrouillee1Fact.Text = "Verrouillée";
			this.optStatutMissVerrouillee1Fact.UseVisualStyleBackColor = true;
			//
			// Label17
			//
			this.Label17.AutoSize = true;
			this.Label17.Location = new Point(29, 193);
			this.Label17.Name = "Label17";
			this.Label17.Size = new Size(105, 13);
			this.Label17.TabIndex = 13;
			this.Label17.Text = "Responsable dossier";
			//
			// Label16
			//
			this.Label16.AutoSize = true;
			this.Label16.Location = new Point(29, 62);
			this.Label16.Name = "Label16";
			this.Label16.Size = new Size(144, 13);
			this.Label16.TabIndex = 3;
			this.Label16.Text = "Ancien groupe de facturation";
			//
			// Label15
			//
			this.Label15.AutoSize = true;
			this.Label15.Location = new Point(29, 168);
			this.Label15.Name = "Label15";
			this.Label15.Size = new Size(84, 13);
			this.Label15.TabIndex = 11;
			this.Label15.Text = "Ancien millésime";
			//
			// Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.Location = new Point(29, 114);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(104, 13);
			this.Label14.TabIndex = 7;
			this.Label14.Text = "Ancien code mission";
			//
			// Label13
			//
			this.Label13.AutoSize = true;
			this.Label13.Location = new Point(29, 87);
			this.Label13.Name = "Label13";
			this.Label13.Size = new Size(76, 13);
			this.Label13.TabIndex = 5;
			this.Label13.Text = "Ancien dossier";
			//
			// dbcDosResponsableDossierOld
			//
			this.dbcDosResponsableDossierOld.FormattingEnabled = true;
			this.dbcDosResponsableDossierOld.Location = new Point(190, 190);
			this.dbcDosResponsableDossierOld.Name = "dbcDosResponsableDossierOld";
			this.dbcDosResponsableDossierOld.Size = new Size(421, 21);
			this.dbcDosResponsableDossierOld.TabIndex = 14;
			//
			// dbcGroupeFacturationOld
			//
			this.dbcGroupeFacturationOld.FormattingEnabled = true;
			this.dbcGroupeFacturationOld.Location = new Point(190, 59);
			this.dbcGroupeFacturationOld.Name = "dbcGroupeFacturationOld";
			this.dbcGroupeFacturationOld.Size = new Size(421, 21);
			this.dbcGroupeFacturationOld.TabIndex = 4;
			//
			// dbcMillesimeOld
			//
			this.dbcMillesimeOld.FormattingEnabled = true;
			this.dbcMillesimeOld.Location = new Point(190, 165);
			this.dbcMillesimeOld.Name = "dbcMillesimeOld";
			this.dbcMillesimeOld.Size = new Size(421, 21);
			this.dbcMillesimeOld.TabIndex = 12;
			//
			// dbcCodeMissionOld
			//
			this.dbcCodeMissionOld.FormattingEnabled = true;
			this.dbcCodeMissionOld.Location = new Point(190, 111);
			this.dbcCodeMissionOld.Name = "dbcCodeMissionOld";
			this.dbcCodeMissionOld.Size = new Size(421, 21);
			this.dbcCodeMissionOld.TabIndex = 8;
			//
			// dbcDossierClientOld
			//
			this.dbcDossierClientOld.FormattingEnabled = true;
			this.dbcDossierClientOld.Location = new Point(190, 84);
			this.dbcDossierClientOld.Name = "dbcDossierClientOld";
			this.dbcDossierClientOld.Size = new Size(421, 21);
			this.dbcDossierClientOld.TabIndex = 6;
			//
			// Label12
			//
			this.Label12.AutoSize = true;
			this.Label12.Location = new Point(29, 37);
			this.Label12.Name = "Label12";
			this.Label12.Size = new Size(81, 13);
			this.Label12.TabIndex = 1;
			this.Label12.Text = "Ancienne entité";
			//
			// dbcCodeEntiteOld
			//
			this.dbcCodeEntiteOld.FormattingEnabled = true;
			this.dbcCodeEntiteOld.Location = new Point(190, 34);
			this.dbcCodeEntiteOld.Name = "dbcCodeEntiteOld";
			this.dbcCodeEntiteOld.Size = new Size(421, 21);
			this.dbcCodeEntiteOld.TabIndex = 2;
			//
			// Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label8.Location = new Point(10, 9);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(154, 13);
			this.Label8.TabIndex = 0;
			this.Label8.Text = "Sélection des missions (1)";
			//
			// TabControl1
			//
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Controls.Add(this.TabPage4);
			this.TabControl1.Controls.Add(this.TabPage5);
			this.TabControl1.Controls.Add(this.TabPage6);
			this.TabControl1.Controls.Add(this.TabPage7);
			this.TabControl1.Controls.Add(this.TabPage8);
			this.TabControl1.Controls.Add(this.TabPage9);
			this.TabControl1.Controls.Add(this.TabPage10);
			this.TabControl1.Controls.Add(this.TabPage11);
			this.TabControl1.Location = new Point(2, 51);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new Size(905, 452);
			this.TabControl1.TabIndex = 0;
			//
			// TabPage9
			//
			this.TabPage9.Controls.Add(this.Label35);
			this.TabPage9.Controls.Add(this.cmdChoixFichierDossier);
			this.TabPage9.Controls.Add(this.Label28);
			this.TabPage9.Controls.Add(this.Label25);
			this.TabPage9.Controls.Add(this.cmdTraiterFileDossier);
			this.TabPage9.Controls.Add(this.txtPathFileNameCodeDossierWithFile);
			this.TabPage9.Controls.Add(this.Label11);
			this.TabPage9.Location = new Point(4, 22);
			this.TabPage9.Name = "TabPage9";
			this.TabPage9.Padding = new Padding(3);
			this.TabPage9.Size = new Size(897, 426);
			this.TabPage9.TabIndex = 8;
			this.TabPage9.Text = "Fichier dossier";
			this.TabPage9.UseVisualStyleBackColor = true;
			//
			// Label35
			//
			this.Label35.AutoSize = true;
			this.Label35.BorderStyle = BorderStyle.FixedSingle;
			this.Label35.Location = new Point(54, 217);
			this.Label35.Name = "Label35";
			this.Label35.Size = new Size(553, 15);
			this.Label35.TabIndex = 18;
			this.Label35.Text = "Les options de transfert de mission tiennent compte des choix réalisés dans \"Choix à effectuer\" : (I), (II), (III), (IV), (V)";
			//
			// cmdChoixFichierDossier
			//
			this.cmdChoixFichierDossier.BackColor = SystemColors.Control;
			this.cmdChoixFichierDossier.Cursor = Cursors.Default;
			this.cmdChoixFichierDossier.ForeColor = SystemColors.ControlText;
			this.cmdChoixFichierDossier.Location = new Point(447, 83);
			this.cmdChoixFichierDossier.Name = "cmdChoixFichierDossier";
			this.cmdChoixFichierDossier.RightToLeft = RightToLeft.No;
			this.cmdChoixFichierDossier.Size = new Size(24, 19);
			this.cmdChoixFichierDossier.TabIndex = 17;
			this.cmdChoixFichierDossier.Text = "...";
			this.cmdChoixFichierDossier.UseVisualStyleBackColor = false;
			//
			// Label28
			//
			this.Label28.AutoSize = true;
			this.Label28.Location = new Point(51, 288);
			this.Label28.Name = "Label28";
			this.Label28.Size = new Size(460, 13);
			this.Label28.TabIndex = 16;
			this.Label28.Text = "Cette procédure doit être utilisée avec l'assistance d'un technicien de Sage Experts-Comptables.";
			//
			// Label25
			//
			this.Label25.AutoSize = true;
			this.Label25.BorderStyle = BorderStyle.FixedSingle;
			this.Label25.Location = new Point(387, 140);
			this.Label25.Name = "Label25";
			this.Label25.Size = new Size(382, 28);
			this.Label25.TabIndex = 6;
			this.Label25.Text = "Le fichier est un fichier texte avec comme caractère séparateur une tabulation. \r\nL'ancien code est en première position, le nouveau code en dernière position.";
			//
			// cmdTraiterFileDossier
			//
			this.cmdTraiterFileDossier.Location = new Point(86, 142);
			this.cmdTraiterFileDossier.Name = "cmdTraiterFileDossier";
			this.cmdTraiterFileDossier.Size = new Size(141, 26);
			this.cmdTraiterFileDossier.TabIndex = 5;
			this.cmdTraiterFileDossier.Text = "Traiter le fichier dossier";
			this.cmdTraiterFileDossier.UseVisualStyleBackColor = true;
			//
			// txtPathFileNameCodeDossierWithFile
			//
			this.txtPathFileNameCodeDossierWithFile.Location = new Point(54, 82);
			this.txtPathFileNameCodeDossierWithFile.Name = "txtPathFileNameCodeDossierWithFile";
			this.txtPathFileNameCodeDossierWithFile.Size = new Size(387, 20);
			this.txtPathFileNameCodeDossierWithFile.TabIndex = 4;
			//
			// Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.Location = new Point(33, 56);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(343, 13);
			this.Label11.TabIndex = 3;
			this.Label11.Text = "Chemin+nom du fichier contenant la liste des codes dossier à renommer";
			//
			// TabPage10
			//
			this.TabPage10.Controls.Add(this.Label29);
			this.TabPage10.Controls.Add(this.cmdTraiterMissTransferees);
			this.TabPage10.Controls.Add(this.Label30);
			this.TabPage10.Controls.Add(this.Label31);
			this.TabPage10.Location = new Point(4, 22);
			this.TabPage10.Name = "TabPage10";
			this.TabPage10.Padding = new Padding(3);
			this.TabPage10.Size = new Size(897, 426);
			this.TabPage10.TabIndex = 9;
			this.TabPage10.Text = "Missions transférées";
			this.TabPage10.UseVisualStyleBackColor = true;
			//
			// Label29
			//
			this.Label29.AutoSize = true;
			this.Label29.Location = new Point(26, 231);
			this.Label29.Name = "Label29";
			this.Label29.Size = new Size(460, 13);
			this.Label29.TabIndex = 20;
			this.Label29.Text = "Cette procédure doit être utilisée avec l'assistance d'un technicien de Sage Experts-Comptables.";
			//
			// cmdTraiterMissTransferees
			//
			this.cmdTraiterMissTransferees.Location = new Point(319, 272);
			this.cmdTraiterMissTransferees.Name = "cmdTraiterMissTransferees";
			this.cmdTraiterMissTransferees.Size = new Size(109, 28);
			this.cmdTraiterMissTransferees.TabIndex = 19;
			this.cmdTraiterMissTransferees.Text = "Traiter";
			this.cmdTraiterMissTransferees.UseVisualStyleBackColor = true;
			//
			// Label30
			//
			this.Label30.AutoSize = true;
			this.Label30.BorderStyle = BorderStyle.FixedSingle;
			this.Label30.Location = new Point(20, 44);
			this.Label30.Name = "Label30";
			this.Label30.Size = new Size(691, 158);
			this.Label30.TabIndex = 18;
			this.Label30.Text = resources.GetString("Label30.Text");
			//
			// Label31
			//
			this.Label31.AutoSize = true;
			this.Label31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label31.Location = new Point(26, 19);
			this.Label31.Name = "Label31";
			this.Label31.Size = new Size(189, 13);
			this.Label31.TabIndex = 17;
			this.Label31.Text = "Eliminer les missions transférées";
			//
			// TabPage11
			//
			this.TabPage11.Controls.Add(this.Label36);
			this.TabPage11.Controls.Add(this.Panel4);
			this.TabPage11.Controls.Add(this.GroupBox1);
			this.TabPage11.Controls.Add(this.Label32);
			this.TabPage11.Controls.Add(this.cmdTraiterFileDossierGroupe);
			this.TabPage11.Location = new Point(4, 22);
			this.TabPage11.Name = "TabPage11";
			this.TabPage11.Padding = new Padding(3);
			this.TabPage11.Size = new Size(897, 426);
			this.TabPage11.TabIndex = 10;
			this.TabPage11.Text = "Fichier dossier groupe";
			this.TabPage11.UseVisualStyleBackColor = true;
			//
			// Label36
			//
			this.Label36.AutoSize = true;
			this.Label36.Location = new Point(28, 302);
			this.Label36.Name = "Label36";
			this.Label36.Size = new Size(639, 26);
			this.Label36.TabIndex = 56;
			this.Label36.Text = resources.GetString("Label36.Text");
			//
			// Panel4
			//
			this.Panel4.BorderStyle = BorderStyle.FixedSingle;
			this.Panel4.Controls.Add(this.cmdAideCmdFichierDossierGroupe);
			this.Panel4.Controls.Add(this.Label34);
			this.Panel4.Controls.Add(this.cmdChoixFichierDossierGroupe);
			this.Panel4.Controls.Add(this.txtPathFileNameCodeDossierGroupeWithFile);
			this.Panel4.Location = new Point(15, 15);
			this.Panel4.Name = "Panel4";
			this.Panel4.Size = new Size(643, 66);
			this.Panel4.TabIndex = 55;
			//
			// cmdAideCmdFichierDossierGroupe
			//
			this.cmdAideCmdFichierDossierGroupe.Location = new Point(433, 25);
			this.cmdAideCmdFichierDossierGroupe.Name = "cmdAideCmdFichierDossierGroupe";
			this.cmdAideCmdFichierDossierGroupe.Size = new Size(27, 20);
			this.cmdAideCmdFichierDossierGroupe.TabIndex = 71;
			this.cmdAideCmdFichierDossierGroupe.Text = "?";
			this.cmdAideCmdFichierDossierGroupe.UseVisualStyleBackColor = true;
			//
			// Label34
			//
			this.Label34.AutoSize = true;
			this.Label34.Location = new Point(6, 7);
			this.Label34.Name = "Label34";
			this.Label34.Size = new Size(418, 13);
			this.Label34.TabIndex = 26;
			this.Label34.Text = "Chemin+nom du fichier texte contenant la liste ent/dos/grp (cliquer sur bouton aide \"?\")";
			//
			// cmdChoixFichierDossierGroupe
			//
			this.cmdChoixFichierDossierGroupe.BackColor = SystemColors.Control;
			this.cmdChoixFichierDossierGroupe.Cursor = Cursors.Default;
			this.cmdChoixFichierDossierGroupe.ForeColor = SystemColors.ControlText;
			this.cmdChoixFichierDossierGroupe.Location = new Point(403, 26);
			this.cmdChoixFichierDossierGroupe.Name = "cmdChoixFichierDossierGroupe";
			this.cmdChoixFichierDossierGroupe.RightToLeft = RightToLeft.No;
			this.cmdChoixFichierDossierGroupe.Size = new Size(24, 19);
			this.cmdChoixFichierDossierGroupe.TabIndex = 25;
			this.cmdChoixFichierDossierGroupe.Text = "...";
			this.cmdChoixFichierDossierGroupe.UseVisualStyleBackColor = false;
			//
			// txtPathFileNameCodeDossierGroupeWithFile
			//
			this.txtPathFileNameCodeDossierGroupeWithFile.Location = new Point(9, 26);
			this.txtPathFileNameCodeDossierGroupeWithFile.Name = "txtPathFileNameCodeDossierGroupeWithFile";
			this.txtPathFileNameCodeDossierGroupeWithFile.Size = new Size(387, 20);
			this.txtPathFileNameCodeDossierGroupeWithFile.TabIndex = 24;
			//
			// GroupBox1
			//
			this.GroupBox1.Controls.Add(this.cmdAideFileDossierGroupe_5h);
			this.GroupBox1.Controls.Add(this.cmdAideFileDossierGroupe_4h);
			this.GroupBox1.Controls.Add(this.cmdAideFileDossierGroupe_3h);
			this.GroupBox1.Controls.Add(this.cmdAideFileDossierGroupe_2h);
			this.GroupBox1.Controls.Add(this.cmdAideFileDossierGroupe_1h);
			this.GroupBox1.Controls.Add(this.optFileDosGrpMissNonClotureeDeplacee);
			this.GroupBox1.Controls.Add(this.optFileDosGrpMissChoixEffectuer);
			this.GroupBox1.Controls.Add(this.optFileDosGrpMissStatutNonRegressif);
			this.GroupBox1.Controls.Add(this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil);
			this.GroupBox1.Controls.Add(this.optFileDosGrpMissClotureeSupprimee);
			this.GroupBox1.Location = new Point(16, 87);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(711, 212);
			this.GroupBox1.TabIndex = 54;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Traiter le fichier dossier - groupe";
			//
			// cmdAideFileDossierGroupe_5h
			//
			this.cmdAideFileDossierGroupe_5h.Location = new Point(654, 185);
			this.cmdAideFileDossierGroupe_5h.Name = "cmdAideFileDossierGroupe_5h";
			this.cmdAideFileDossierGroupe_5h.Size = new Size(27, 20);
			this.cmdAideFileDossierGroupe_5h.TabIndex = 76;
			this.cmdAideFileDossierGroupe_5h.Text = "?";
			this.cmdAideFileDossierGroupe_5h.UseVisualStyleBackColor = true;
			//
			// cmdAideFileDossierGroupe_4h
			//
			this.cmdAideFileDossierGroupe_4h.Location = new Point(654, 150);
			this.cmdAideFileDossierGroupe_4h.Name = "cmdAideFileDossierGroupe_4h";
			this.cmdAideFileDossierGroupe_4h.Size = new Size(27, 20);
			this.cmdAideFileDossierGroupe_4h.TabIndex = 75;
			this.cmdAideFileDossierGroupe_4h.Text = "?";
			this.cmdAideFileDossierGroupe_4h.UseVisualStyleBackColor = true;
			//
			// cmdAideFileDossierGroupe_3h
			//
			this.cmdAideFileDossierGroupe_3h.Location = new Point(654, 108);
			this.cmdAideFileDossierGroupe_3h.Name = "cmdAideFileDossierGroupe_3h";
			this.cmdAideFileDossierGroupe_3h.Size = new Size(27, 20);
			this.cmdAideFileDossierGroupe_3h.TabIndex = 74;
			this.cmdAideFileDossierGroupe_3h.Text = "?";
			this.cmdAideFileDossierGroupe_3h.UseVisualStyleBackColor = true;
			//
			// cmdAideFileDossierGroupe_2h
			//
			this.cmdAideFileDossierGroupe_2h.Location = new Point(654, 65);
			this.cmdAideFileDossierGroupe_2h.Name = "cmdAideFileDossierGroupe_2h";
			this.cmdAideFileDossierGroupe_2h.Size = new Size(27, 20);
			this.cmdAideFileDossierGroupe_2h.TabIndex = 73;
			this.cmdAideFileDossierGroupe_2h.Text = "?";
			this.cmdAideFileDossierGroupe_2h.UseVisualStyleBackColor = true;
			//
			// cmdAideFileDossierGroupe_1h
			//
			this.cmdAideFileDossierGroupe_1h.Location = new Point(654, 24);
			this.cmdAideFileDossierGroupe_1h.Name = "cmdAideFileDossierGroupe_1h";
			this.cmdAideFileDossierGroupe_1h.Size = new Size(27, 20);
			this.cmdAideFileDossierGroupe_1h.TabIndex = 72;
			this.cmdAideFileDossierGroupe_1h.Text = "?";
			this.cmdAideFileDossierGroupe_1h.UseVisualStyleBackColor = true;
			//
			// optFileDosGrpMissNonClotureeDeplacee
			//
			this.optFileDosGrpMissNonClotureeDeplacee.AutoSize = true;
			this.optFileDosGrpMissNonClotureeDeplacee.Location = new Point(11, 55);
			this.optFileDosGrpMissNonClotureeDeplacee.Name = "optFileDosGrpMissNonClotureeDeplacee";
			this.optFileDosGrpMissNonClotureeDeplacee.Size = new Size(562, 43);
			this.optFileDosGrpMissNonClotureeDeplacee.TabIndex = 4;
			this.optFileDosGrpMissNonClotureeDeplacee.TabStop = true;
			this.optFileDosGrpMissNonClotureeDeplacee.Text = resources.GetString("optFileDosGrpMissNonClotureeDeplacee.Text");
			this.optFileDosGrpMissNonClotureeDeplacee.UseVisualStyleBackColor = true;
			//
			// optFileDosGrpMissChoixEffectuer
			//
			this.optFileDosGrpMissChoixEffectuer.AutoSize = true;
			this.optFileDosGrpMissChoixEffectuer.Location = new Point(11, 188);
			this.optFileDosGrpMissChoixEffectuer.Name = "optFileDosGrpMissChoixEffectuer";
			this.optFileDosGrpMissChoixEffectuer.Size = new Size(552, 17);
			this.optFileDosGrpMissChoixEffectuer.TabIndex = 3;
			this.optFileDosGrpMissChoixEffectuer.TabStop = true;
			this.optFileDosGrpMissChoixEffectuer.Text = "(5h) Effectuer le transfert des missions en tenant compte des options de \"Choix à effectuer\" : (I), (II), (III), (IV), (V)";
			this.optFileDosGrpMissChoixEffectuer.UseVisualStyleBackColor = true;
			//
			// optFileDosGrpMissStatutNonRegressif
			//
			this.optFileDosGrpMissStatutNonRegressif.AutoSize = true;
			this.optFileDosGrpMissStatutNonRegressif.Location = new Point(11, 139);
			this.optFileDosGrpMissStatutNonRegressif.Name = "optFileDosGrpMissStatutNonRegressif";
			this.optFileDosGrpMissStatutNonRegressif.Size = new Size(566, 43);
			this.optFileDosGrpMissStatutNonRegressif.TabIndex = 2;
			this.optFileDosGrpMissStatutNonRegressif.TabStop = true;
			this.optFileDosGrpMissStatutNonRegressif.Text = resources.GetString("optFileDosGrpMissStatutNonRegressif.Text");
			this.optFileDosGrpMissStatutNonRegressif.UseVisualStyleBackColor = true;
			//
			// optFileDosGrpMissOnlyIdentifEntDosMisLibMil
			//
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.AutoSize = true;
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Location = new Point(11, 103);
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Name = "optFileDosGrpMissOnlyIdentifEntDosMisLibMil";
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Size = new Size(527, 30);
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.TabIndex = 1;
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.TabStop = true;
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Text = resources.GetString("optFileDosGrpMissOnlyIdentifEntDosMisLibMil.Text");
			this.optFileDosGrpMissOnlyIdentifEntDosMisLibMil.UseVisualStyleBackColor = true;
			//
			// optFileDosGrpMissClotureeSupprimee
			//
			this.optFileDosGrpMissClotureeSupprimee.AutoSize = true;
			this.optFileDosGrpMissClotureeSupprimee.Location = new Point(11, 19);
			this.optFileDosGrpMissClotureeSupprimee.Name = "optFileDosGrpMissClotureeSupprimee";
			this.optFileDosGrpMissClotureeSupprimee.Size = new Size(562, 30);
			this.optFileDosGrpMissClotureeSupprimee.TabIndex = 0;
			this.optFileDosGrpMissClotureeSupprimee.TabStop = true;
			this.optFileDosGrpMissClotureeSupprimee.Text = resources.GetString("optFileDosGrpMissClotureeSupprimee.Text");
			this.optFileDosGrpMissClotureeSupprimee.UseVisualStyleBackColor = true;
			//
			// Label32
			//
			this.Label32.AutoSize = true;
			this.Label32.Location = new Point(28, 340);
			this.Label32.Name = "Label32";
			this.Label32.Size = new Size(460, 13);
			this.Label32.TabIndex = 22;
			this.Label32.Text = "Cette procédure doit être utilisée avec l'assistance d'un technicien de Sage Experts-Comptables.";
			//
			// cmdTraiterFileDossierGroupe
			//
			this.cmdTraiterFileDossierGroupe.Location = new Point(744, 180);
			this.cmdTraiterFileDossierGroupe.Name = "cmdTraiterFileDossierGroupe";
			this.cmdTraiterFileDossierGroupe.Size = new Size(83, 26);
			this.cmdTraiterFileDossierGroupe.TabIndex = 20;
			this.cmdTraiterFileDossierGroupe.Text = "Traiter";
			this.cmdTraiterFileDossierGroupe.UseVisualStyleBackColor = true;
			//
			// cmdReediterJournal
			//
			this.cmdReediterJournal.Location = new Point(484, 556);
			this.cmdReediterJournal.Name = "cmdReediterJournal";
			this.cmdReediterJournal.Size = new Size(136, 29);
			this.cmdReediterJournal.TabIndex = 7;
			this.cmdReediterJournal.Text = "Editer journal";
			this.cmdReediterJournal.UseVisualStyleBackColor = true;
			//
			// chkAffJournalTraitement
			//
			this.chkAffJournalTraitement.AutoSize = true;
			this.chkAffJournalTraitement.Location = new Point(15, 533);
			this.chkAffJournalTraitement.Name = "chkAffJournalTraitement";
			this.chkAffJournalTraitement.Size = new Size(314, 17);
			this.chkAffJournalTraitement.TabIndex = 3;
			this.chkAffJournalTraitement.Text = "Afficher le journal des traitements après le transfert de mission";
			this.chkAffJournalTraitement.UseVisualStyleBackColor = true;
			//
			// cmdRechargerDbCombo1
			//
			this.cmdRechargerDbCombo1.Image = EnumResources.ReinialiserCalendar;
			this.cmdRechargerDbCombo1.Location = new Point(631, 9);
			this.cmdRechargerDbCombo1.Margin = new Padding(0, 0, 3, 3);
			this.cmdRechargerDbCombo1.Name = "cmdRechargerDbCombo1";
			this.cmdRechargerDbCombo1.RightToLeft = RightToLeft.No;
			this.cmdRechargerDbCombo1.Size = new Size(19, 19);
			this.cmdRechargerDbCombo1.TabIndex = 22;
			this.cmdRechargerDbCombo1.UseVisualStyleBackColor = true;
			//
			// cmdRechargerDbCombo2
			//
			this.cmdRechargerDbCombo2.Image = EnumResources.ReinialiserCalendar;
			this.cmdRechargerDbCombo2.Location = new Point(672, 11);
			this.cmdRechargerDbCombo2.Margin = new Padding(0, 0, 3, 3);
			this.cmdRechargerDbCombo2.Name = "cmdRechargerDbCombo2";
			this.cmdRechargerDbCombo2.RightToLeft = RightToLeft.No;
			this.cmdRechargerDbCombo2.Size = new Size(19, 19);
			this.cmdRechargerDbCombo2.TabIndex = 23;
			this.cmdRechargerDbCombo2.UseVisualStyleBackColor = true;
			//
			// FrmChgtMisGrp01
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(919, 592);
			this.Controls.Add(this.chkAffJournalTraitement);
			this.Controls.Add(this.cmdReediterJournal);
			this.Controls.Add(this.chkTesterEntiteGrpDossier);
			this.Controls.Add(this.chkAjouterEnregInChgtMission);
			this.Controls.Add(this.cmdAide);
			this.Controls.Add(this.cmdQuitter);
			this.Controls.Add(this.cmdRechGroupe);
			this.Controls.Add(this.cmdEditer);
			this.Controls.Add(this.cmdChanger);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.Label1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "FrmChgtMisGrp01";
			this.Text = "Mission(s) : changement de l'entité/groupe/dossier/mission/millésime";
			this.TabPage8.ResumeLayout(false);
			this.TabPage8.PerformLayout();
			this.TabPage7.ResumeLayout(false);
			this.TabPage7.PerformLayout();
			this.grpChoixTransfertBudgetsPlannings.ResumeLayout(false);
			this.grpChoixTransfertBudgetsPlannings.PerformLayout();
			this.TabPage6.ResumeLayout(false);
			this.TabPage6.PerformLayout();
			this.grpChoixTransfertHistorique.ResumeLayout(false);
			this.TabPage5.ResumeLayout(false);
			this.TabPage5.PerformLayout();
			this.grpChoixSiChgtEntiteEtSiFactures.ResumeLayout(false);
			this.TabPage4.ResumeLayout(false);
			this.grpChoixSiMissionExistePas.ResumeLayout(false);
			this.TabPage3.ResumeLayout(false);
			this.TabPage3.PerformLayout();
			this.grpChoixSiMissionExisteDeja.ResumeLayout(false);
			this.TabPage2.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.grpStatutMission3Fact.ResumeLayout(false);
			this.grpStatutMission3Fact.PerformLayout();
			this.grpStatutMission2Fact.ResumeLayout(false);
			this.grpStatutMission2Fact.PerformLayout();
			this.grpStatutMission1Fact.ResumeLayout(false);
			this.grpStatutMission1Fact.PerformLayout();
			this.TabControl1.ResumeLayout(false);
			this.TabPage9.ResumeLayout(false);
			this.TabPage9.PerformLayout();
			this.TabPage10.ResumeLayout(false);
			this.TabPage10.PerformLayout();
			this.TabPage11.ResumeLayout(false);
			this.TabPage11.PerformLayout();
			this.Panel4.ResumeLayout(false);
			this.Panel4.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
