/*
 * Sets up and drives a form for editing budget and mission models. On load it clears the form's
 * guard flags, reads four option parameters and the user's rights, and then takes one of two
 * paths. Either it builds the combos, tab pages and grids and fills the model tree, or it hides
 * the tree and grids and disables the model commands. Selecting a tree node loads that model into
 * the controls and reloads the grids that fit the form mode and the model's budget management
 * type. When gbModifModeleBudgetTempsFrm is set, the billing tabs, the payment-terms controls and
 * the billing grids are skipped throughout. Each grid fill is bracketed by its own gbLoad flag,
 * which is true only while that fill runs.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Data.SqlClient;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmModeleBudget01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the folder data into the struct, opens the database named by its argument block,
		/// and looks up the exercise record for that folder at the period end date. The flags of
		/// that record set the three analytic options on gClsDatasExeCpt01. The database is closed
		/// before the folder and dop records are copied into the form fields.
		/// </summary>
		private void RechAllDatasEntiteCouranteFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg)
		{
			Tables.TableExercices tabExercice = new Tables.TableExercices();
			RechDatasDossierEntiteCouranteFrm(ref strModeleBudgetArg);
			// Must follow RechDatasDossierEntiteCouranteFrm, because the lookup below uses
			// strDosEntite, which that call fills through the ref struct.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
			DateTime? vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strModeleBudgetArg.strArg.strArgConst);
			if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strModeleBudgetArg.strArg, ref tabExercice, strModeleBudgetArg.strDosEntite, vDatePeriodeFin))
			{
				gClsDatasExeCpt01.gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tabExercice.viExeComptabilisationAnalytique);
				// The "without control" flag is negated, so when it reads as true the analytic
				// section is not marked mandatory.
				gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tabExercice.viExeComptaAnaSansControle);
				gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strModeleBudgetArg.strDopEntite.viDopAffMessComptaAnalytiqueNon);
			}
			else
			{
				// No exercise was found, so all three analytic options are forced off and no value
				// is left over from an earlier lookup.
				gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
				gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
				gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = false;
			}
			// Closes through strTbaSql of the same argument block that was used to open the
			// database.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
			gStrDosEntite = strModeleBudgetArg.strDosEntite;
			gStrDopEntite = strModeleBudgetArg.strDopEntite;
		}

		/// <summary>
		/// Turns off the budget graphs, the model and mission change commands, activity assignment,
		/// task planning, absences and the hours graph. It is called on the no-rights path and
		/// again when the budgets right is off, so either condition alone disables these commands.
		/// </summary>
		private void DesactiverOptionsCmdMnuBudgetsFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg)
		{
			mnuGraphiquesPriberelToolStripMenuItem.Enabled = false;
			mnuGraphNbreHeuresParMoisToolStripMenuItem.Enabled = false;
			mnuGraphRepartParActivitéToolStripMenuItem.Enabled = false;
			mnuModifPriberelAndMissionsToolStripMenuItem.Enabled = false;
			cmdModifPriberelAndMissions.Enabled = false;
			mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Enabled = false;
			cmdPlanifierTachesCollabo.Enabled = false;
			cmdOuvrirAbsences.Enabled = false;
			cmdGraphiqueModeleHeuresMois.Enabled = false;
		}

		private void FrmModeleBudget01_Load(object sender, EventArgs e)
		{
			ConstantsTypes.StruModeleBudget strModeleBudget = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
			// Every leave, load and row-validating guard is reset before any control is filled,
			// and gbTestTypeGestionPriberelFrm stays false until setup is done.
			gbTestTypeGestionPriberelFrm = false;
			gbLoadTreeViewFrm = false;
			gbLeaveDtgGridPlanFacturationFrm = false;
			gbLeaveDtgGridBudgetGlobalFrm = false;
			gbLeaveDtgGridActivitesPriberelFrm = false;
			gbLeaveDtgGridActivitesLettMissFrm = false;
			gbLeaveDtgGridBudgetGlobalLettMissFrm = false;
			gbLoadDtgGridPlanFacturationFrm = false;
			gbLoadDtgGridBudgetGlobalFrm = false;
			gbLoadDtgGridActivitesPriberelFrm = false;
			gbLoadDtgGridActivitesLettMissFrm = false;
			gbLoadDtgGridBudgetGlobalLettMissFrm = false;
			gbRowValidatingDtgGridPlanFacturationFrm = false;
			gbRowValidatingDtgGridBudgetGlobalFrm = false;
			gbRowValidatingDtgGridActivitesPriberelFrm = false;
			gbRowValidatingDtgGridActivitesLettMissFrm = false;
			gbRowValidatingDtgGridBudgetGlobalLettMissFrm = false;
			// The struct is initialised before its argument block is replaced with the form's, and
			// the main filter built from that block is kept in gStrFiltrePrcp01.
			strModeleBudget.Initialize();
			strModeleBudget.strArg = this.ArgumentsDAO.strArg;
			strModeleBudget.RensStruFiltrePrcp01(ref strModeleBudget.strArg);
			gStrFiltrePrcp01 = strModeleBudget.strFiltrePrcp01;
			// Four boolean options are read by parameter code, and each call passes
			// EnumCloseDatabase.Yes.
			gbModPlanFactColumnCodeSectAnaVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible, ConstantsTypes.EnumCloseDatabase.Yes);
			gbModPlanFactColumnRangVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.ModPlanFactColumnRangVisible, ConstantsTypes.EnumCloseDatabase.Yes);
			gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, ConstantsTypes.EnumCloseDatabase.Yes);
			gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, ConstantsTypes.EnumCloseDatabase.Yes);
			// Loads the user and rights before the branch on gbDroitsAucunFrm below.
			LoadCollaboAndDroitUtilisateurFrm();
			if (!gbDroitsAucunFrm)
			{
				// Full setup path: the struct starts with no grid type, and the menus, combos,
				// panels and handlers are prepared before any tab is bound.
				TransfererDatasToStruDatasModeRglt(ref strModeleBudget, ConstantsTypes.EnumTypeGridForModele.clGrdWithoutGrid);
				InitialiseContextMenuStrip();
				LoadDataComboWithSqlFrm();
				SetVisibleOrInvisiblePanelsModeleFrm(false);
				AddHandlerToControlsModeleFrm();
				// Each tab wrapper must be bound to its tab page before HideAllOngletsAttributsFrm
				// and AfficherTabPageAttributsFrm use it.
				clsTabAttributsModFact01.tabPage = TabPageAttributsModFact01;
				clsTabAttributsModFact02.tabPage = TabPageAttributsModFact02;
				clsTabAttributsModFact03.tabPage = TabPageAttributsModFact03;
				clsTabAttributsModFact04.tabPage = TabPageAttributsModFact04;
				clsTabAttributsPriberel01.tabPage = TabPageAttributsPriberel01;
				clsTabAttributsRefActPrev01.tabPage = TabPageAttributsRefActPrev01;
				clsTabGridPlanFacturation.tabPage = TabPageGridPlanFacturation;
				clsTabGridBudgetGlobalPriberel.tabPage = TabPageGridBudgetGlobalPriberel;
				clsTabGridFactActPrev.tabPage = TabPageGridFactActPrev;
				clsTabGridActivitesPriberel.tabPage = TabPageGridActivitesPriberel;
				clsTabGridActivitesLettMiss.tabPage = TabPageGridActivitesLettMiss;
				clsTabGridBudgetGlobalLettMiss.tabPage = TabPageGridBudgetGlobalLettMiss;
				HideAllOngletsAttributsFrm();
				// In time-budget mode only the Priberel attributes tab is shown. Otherwise the
				// four billing tabs are shown too, plus the reference tab when
				// bDroitsGenerationExpertAndRefActPrevFrm allows it.
				if (!gbModifModeleBudgetTempsFrm)
				{
					AfficherTabPageAttributsFrm(ref clsTabAttributsModFact01);
					AfficherTabPageAttributsFrm(ref clsTabAttributsModFact02);
					AfficherTabPageAttributsFrm(ref clsTabAttributsModFact03);
					AfficherTabPageAttributsFrm(ref clsTabAttributsModFact04);
					if (bDroitsGenerationExpertAndRefActPrevFrm(ref strModeleBudget))
					{
						AfficherTabPageAttributsFrm(ref clsTabAttributsRefActPrev01);
					}
				}
				AfficherTabPageAttributsFrm(ref clsTabAttributsPriberel01);
				AddDataGridFactActPrevFrm();
				AddDataGridPlanFacturationFrm();
				AddDataGridActPrevLettMissFrm();
				AddDataGridPriberelPrevLettMissFrm();
				AddDataGridPriberelDetailleFrm();
				AddDataGridPriberelGlobalFrm();
				// The tree is filled last, after every grid has been added.
				ClassesDAO.ModelesBudgets02.LancerChargerTreeViewForModeles(ref strModeleBudget, true);
			}
			else
			{
				// No-rights path: the tree and grids are hidden and the add, redisplay and
				// periodicity commands are disabled together with the budget commands.
				SplitContainerTrvAndGrids.Visible = false;
				mnuAddModeleToolStripMenuItem.Enabled = false;
				cmdAddOneModele.Enabled = false;
				mnuReafficherModelesToolStripMenuItem.Enabled = false;
				cmdReafficherModeles.Enabled = false;
				mnuPeriodicitePriberelToolStripMenuItem.Enabled = false;
				cmdPeriodicitePriberel.Enabled = false;
				DesactiverOptionsCmdMnuBudgetsFrm(ref strModeleBudget);
			}
			// This test is separate from the rights branch above. Without the budgets right the
			// budget commands are disabled. With it, gbDroitAdmPriberelFrm decides whether the
			// modify and periodicity commands are shown or enabled.
			if (!strModeleBudget.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm)
			{
				DesactiverOptionsCmdMnuBudgetsFrm(ref strModeleBudget);
			}
			else
			{
				mnuModifPriberelAndMissionsToolStripMenuItem.Visible = gbDroitAdmPriberelFrm;
				cmdModifPriberelAndMissions.Enabled = gbDroitAdmPriberelFrm;
				mnuPeriodicitePriberelToolStripMenuItem.Visible = gbDroitAdmPriberelFrm;
				cmdPeriodicitePriberel.Enabled = gbDroitAdmPriberelFrm;
			}
			// Both test flags are switched on only after the controls above have been filled.
			gbTestZonesRgltFrm = true;
			gbTestTypeGestionPriberelFrm = true;
			// Must run before the title is built, because the mission-mode title appends
			// strDosEntite.vszDosNomDossier, which this call fills through the ref struct.
			RechAllDatasEntiteCouranteFrm(ref strModeleBudget);
			// The form mode sets the window title and the wording of the add-model menu.
			if (gbModifModeleBudgetTempsFrm)
			{
				Text = "Sage Budgets des temps Experts - Modèles de budget";
				mnuAddModeleToolStripMenuItem.Text = "Créer un modèle de budget des temps";
			}
			else
			{
				Text = "Sage Gestion Cabinet Experts - Modèles de mission - " + strModeleBudget.strDosEntite.vszDosNomDossier;
				mnuAddModeleToolStripMenuItem.Text = "Créer un modèle de mission";
			}
			// The hover handlers are wired here, and the four invoice text choice buttons share
			// one handler from ClassesDAO.Factures01.
			cmdReafficherPlanFacturation.MouseHover += cmdReafficherPlanFacturation_MouseHover;
			cmdReafficherFactActPrev.MouseHover += cmdReafficherFactActPrev_MouseHover;
			cmdReafficherActPrevLettMiss.MouseHover += cmdReafficherActPrevLettMiss_MouseHover;
			cmdReafficherPriberelPrevLettMiss.MouseHover += cmdReafficherPriberelPrevLettMiss_MouseHover;
			cmdReafficherBudgetGlobalPriberel.MouseHover += cmdReafficherBudgetGlobalPriberel_MouseHover;
			cmdReafficherActivitesPriberel.MouseHover += cmdReafficherActivitesPriberel_MouseHover;
			cmdRazPlanFacturation.MouseHover += cmdRazPlanFacturation_MouseHover;
			cmdChoixCommentaireFactureModele.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
			cmdChoixLibelleFactureModele.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
			cmdChoixPiedFactureModele.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
			cmdChoixTitreFactureModele.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
			// Captions for the checkboxes, groups, tabs and labels are set in code at load time.
			chkRefActPrevMission.Text = "Activités prévues - facturation de la mission";
			chkRefActPrevLettreMission.Text = "Activités prévues - lettre de mission";
			chkRefActPrevBudget.Text = "Activités du budget détaillé";
			grpReferentielFactActPrev.Text = "Référentiel : activités prévues - facturation";
			TabPageGridFactActPrev.Text = "Activités prévues - facturation";
			TabPageAttributsRefActPrev01.Text = "Référentiel : activités prévues";
			TabPageGridActivitesLettMiss.Text = "Activités prévues - lettre de mission";
			TabPageGridBudgetGlobalPriberel.Text = "Budget - Budget des temps";
			TabPageGridActivitesPriberel.Text = "Liste des activités - budget des temps";
			TabPageGridBudgetGlobalLettMiss.Text = "Budget prévu - lettre de mission";
			lblTxtHeuresTotalesBudget.Text = "Nombre d'heures total du budget";
			lblTxtDureeModeleMois.Text = "Durée modèle pour les budgets (mois)";
			chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
			// Uses the same rights test as the reference tab, so the reference group is hidden
			// whenever that tab is not shown.
			if (!bDroitsGenerationExpertAndRefActPrevFrm(ref strModeleBudget))
			{
				grpReferentielFactActPrev.Visible = false;
			}
		}

		/// <summary>
		/// Each hover handler here forwards sender and args unchanged to the matching method of
		/// ClassesDAO.ModelesBudgets01.
		/// </summary>
		private void cmdReafficherPlanFacturation_MouseHover(object sender, EventArgs e)
		{
			ClassesDAO.ModelesBudgets01.cmdReafficherPlanFacturation_MouseHover(sender, e);
		}

		private void cmdReafficherActPrevLettMiss_MouseHover(object sender, EventArgs e)
		{
			ClassesDAO.ModelesBudgets01.cmdReafficherActPrevLettMiss_MouseHover(sender, e);
		}

		private void cmdRazPlanFacturation_MouseHover(object sender, EventArgs e)
		{
			ClassesDAO.ModelesBudgets01.cmdRazPlanFacturation_MouseHover(sender, e);
		}

		/// <summary>
		/// Clears the payment-zone test flag and the tree-loading flag when the form closes.
		/// </summary>
		private void FrmModeleBudget01_FormClosed(object sender, FormClosedEventArgs e)
		{
			gbTestZonesRgltFrm = false;
			gbLoadTreeViewFrm = false;
		}

		/// <summary>
		/// Opens a connection through a ref variable that starts null, runs the products valuation
		/// query into the helper under the name "Produits", and binds dbcModeValorisation with
		/// prdLibelleProduit as the text and prdNoEnreg as the value. The connection is closed once
		/// the combo is bound.
		/// </summary>
		private void LoadDataComboDbcModeValorisationSqlFrm()
		{
			SqlConnection cnnSource = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnSource, 3);
			clsForDataComboMofNoEnregPrdModeValorisation.LoadDatas(cnnSource, RenvQrySelectCtrl01.szQryCtrlProduitsModeValorisation(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false), "Produits");
			clsForDataComboMofNoEnregPrdModeValorisation.ConnectDbComboToDatas(dbcModeValorisation, "prdLibelleProduit", "prdNoEnreg");
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnSource);
		}

		/// <summary>
		/// In mission mode, builds a StruRecondMission tied to this form's payment controls and
		/// loads those controls from it. In both modes it then fills the budget type combo and the
		/// valuation combo.
		/// </summary>
		private void LoadDataComboWithSqlFrm()
		{
			ConstantsTypes.StruRecondMission strRecondMission = new ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
			if (!gbModifModeleBudgetTempsFrm)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMission);
			}
			ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, true);
			LoadDataComboDbcModeValorisationSqlFrm();
		}

		/// <summary>
		/// Gives the struct the form's arguments and references to this form's payment-terms
		/// combos, text boxes and option buttons. The entity, folder, group and model codes are
		/// cleared, and the invoice date boxes and bank details combo stay null, so only this
		/// form's own controls are attached.
		/// </summary>
		private void AffecterDatasToStruRecondMissionAfterInitializeFrm(ref ConstantsTypes.StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg.strArg = this.ArgumentsDAO.strArg;
			strRecondMissionArg.szCodeEntiteFrm = null;
			strRecondMissionArg.szCodeDossierFrm = null;
			strRecondMissionArg.szCodeGroupeFrm = null;
			strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
			strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;
			strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = true;
			strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMissionArg.strArg.strArgConst);
			strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = null;
			strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = dbcDelaiReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = dbcModeReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = dbcTypeEcheance;
			strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = txtJourDateReglement;
			strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = txtSemainesJoursIntervalle;
			strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = txtNombreEcheances;
			strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = txtJourFacturation;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = null;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = null;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = optDateRgltMoisSuivant20;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = optDateRgltMoisSuivant10;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = optDateRgltIndefini;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = optDateRgltDateDeFacture;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = optDateRgltDeCeMois;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = optDateRgltMoisSuivant;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = optDateRgltFinDeMois;
		}

		/// <summary>
		/// Reloads the valuation combo on every call, then selects the model's product record only
		/// when its number after lNullZero is non-zero. For example, 0 leaves the combo with no
		/// value set here.
		/// </summary>
		private void AffDbcModeValorisation(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, Tables.TableModPlanFact strMofArg)
		{
			LoadDataComboDbcModeValorisationSqlFrm();
			if (ClassesDAO.CopyLibrary.lNullZero(strMofArg.vlMofNoEnregPrdModeValorisation) != 0)
			{
				dbcModeValorisation.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strMofArg.vlMofNoEnregPrdModeValorisation);
			}
		}

		/// <summary>
		/// Looks up the label for the model's budget management code. A non-empty label is shown as
		/// the combo text. An empty label reloads the combo with false and clears its text and
		/// value.
		/// </summary>
		private void AffDbcTypeGestionBudgetFrm(string szCodeArg)
		{
			string szValRetDesignation = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(szCodeArg);
			if (szValRetDesignation != "")
			{
				dbcTypeBudgetMission.Text = szValRetDesignation;
				return;
			}
			// gbTestTypeGestionPriberelFrm is held false across the reset and set to true
			// afterwards, whatever its value was before.
			gbTestTypeGestionPriberelFrm = false;
			ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, false);
			dbcTypeBudgetMission.Text = null;
			dbcTypeBudgetMission.SelectedValue = null;
			gbTestTypeGestionPriberelFrm = true;
		}

		/// <summary>
		/// Copies one model's fields into the controls. In mission mode this includes the invoice
		/// texts, the reference checkboxes and the payment terms, and the grids are refilled when
		/// bReaffGridsArg is true.
		/// </summary>
		private void LoadDatasForOneModeleFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg, bool bReaffGridsArg)
		{
			ConstantsTypes.StruRecondMission strRecondMission = new ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
			if (!gbModifModeleBudgetTempsFrm)
			{
				strRecondMission.Initialize();
				// The struct must be tied to the form's controls before the model's payment fields
				// are copied into it further down.
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				txtCommentaireFactureModele.Text = strGestionModeleArg.strMof.vszMofCommentaireFacture;
				txtTitreFactureModele.Text = strGestionModeleArg.strMof.vszMofTitreFacture;
				txtLibelleFactureModele.Text = strGestionModeleArg.strMof.vszMofLibelleFacture;
				txtPiedFactureModele.Text = strGestionModeleArg.strMof.vszMofPiedFacture;
				chkRefActPrevMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeleArg.strMof.viMofRefFacActPrevMission));
				chkRefActPrevLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeleArg.strMof.viMofRefFacActPrevLettreMission));
				chkRefActPrevBudget.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeleArg.strMof.viMofRefFacActPrevBudget));
			}
			AffDbcTypeGestionBudgetFrm(strGestionModeleArg.strMof.vszMofTypeGestionBudgetMission);
			AffDbcModeValorisation(ref strModeleBudgetArg, strGestionModeleArg.strMof);
			// The duration goes through lNullZero before being shown as text in months.
			txtDureeModeleInMonths.Text = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionModeleArg.strMof.vlMofDureeBudgetMois));
			// The stored total is in minutes and is shown as an hours and minutes string.
			txtHeuresTotalesBudget.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strGestionModeleArg.strMof.vlMofNombreMinutesTotalesBudgetRepartition), true, 4);
			chkBudgetPriseEnCompteCongesPayesAllMonth.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeleArg.strMof.viMofBudgetPriseEnCompteCongesPayesAllMonth));
			chkBudgetRecondDecalerOneYear.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeleArg.strMof.viMofBudgetRecondDecalerOneYear));
			if (!gbModifModeleBudgetTempsFrm)
			{
				// Copies the model's payment fields into the struct and then fills the payment
				// label and zones. gbTestZonesRgltFrm is passed by ref, so the callee works on the
				// form's own flag.
				ClassesDAO.Missions06.CopyTableModPlanFactToStruRecondMission(ref strRecondMission, ref strGestionModeleArg.strMof);
				ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMission);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
			}
			if (bReaffGridsArg)
			{
				AffDatasGridForModeleFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
			}
		}

		private void LoadGridPlanFacturationFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			// The flag is true only while this grid is being filled.
			gbLoadDtgGridPlanFacturationFrm = true;
			ClassesDAO.ModelesBudgets05.ChargerTableauGeneriqueForModeleReglesForForm(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridPlanFacturationFrm = false;
		}

		private void LoadGridFactActPrevFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			gbLoadDtgGridFactActPrevFrm = true;
			ClassesDAO.ModelesBudgets06.ChargerTableauGeneriqueForModeleFactActPrevForForm(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridFactActPrevFrm = false;
		}

		/// <summary>
		/// Uses the same loader as LoadGridActivitesPriberelFrm and differs only in the guard flag.
		/// Which grid is filled depends on the type that TransfererDatasToStruDatasModeRglt put in
		/// the struct just before.
		/// </summary>
		private void LoadGridActivitesLettMissFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			gbLoadDtgGridActivitesLettMissFrm = true;
			ClassesDAO.ModelesBudgets03.ChargerTableauGeneriqueForModelePriberelDetForForm(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridActivitesLettMissFrm = false;
		}

		/// <summary>
		/// Uses the same loader as LoadGridBudgetGlobalPriberelFrm and differs only in the guard
		/// flag set around it.
		/// </summary>
		private void LoadGridBudgetGlobalLettMissFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			gbLoadDtgGridBudgetGlobalLettMissFrm = true;
			ClassesDAO.ModelesBudgets04.ChargerTableauGeneriqueForModelePriberelGlobForModele(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridBudgetGlobalLettMissFrm = false;
		}

		private void LoadGridActivitesPriberelFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			gbLoadDtgGridActivitesPriberelFrm = true;
			ClassesDAO.ModelesBudgets03.ChargerTableauGeneriqueForModelePriberelDetForForm(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridActivitesPriberelFrm = false;
		}

		private void LoadGridBudgetGlobalPriberelFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			gbLoadDtgGridBudgetGlobalFrm = true;
			ClassesDAO.ModelesBudgets04.ChargerTableauGeneriqueForModelePriberelGlobForModele(ref strModeleBudgetArg, ref strGestionModeleArg);
			gbLoadDtgGridBudgetGlobalFrm = false;
		}

		/// <summary>
		/// Hides every grid tab and then, for each grid to show, makes its tab visible, records its
		/// type in the struct and fills it. The type must be recorded before each fill because
		/// several fills share one loader.
		/// </summary>
		private void AffDatasGridForModeleFrm(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg)
		{
			HideAllOngletsGridFrm();
			// The billing and engagement-letter grids appear only in mission mode. The activities
			// billing grid also needs the same rights test as its tab.
			if (!gbModifModeleBudgetTempsFrm)
			{
				AfficherTabPageGridFrm(ref clsTabGridPlanFacturation, ConstantsTypes.EnumTypeGridForModele.clGrdPlanFacturation);
				TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdPlanFacturation);
				LoadGridPlanFacturationFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
				if (bDroitsGenerationExpertAndRefActPrevFrm(ref strModeleBudgetArg))
				{
					AfficherTabPageGridFrm(ref clsTabGridFactActPrev, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);
					TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdFactActPrev);
					LoadGridFactActPrevFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
				}
				AfficherTabPageGridFrm(ref clsTabGridActivitesLettMiss, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);
				TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesLettMiss);
				LoadGridActivitesLettMissFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
				AfficherTabPageGridFrm(ref clsTabGridBudgetGlobalLettMiss, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);
				TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalLettMiss);
				LoadGridBudgetGlobalLettMissFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
			}
			// The budget management type picks the budget grid: PRIBEREL_DETAILLE shows the detailed
			// activities grid, PRIBEREL_GLOBAL the global budget grid, any other value shows neither.
			string szTypeGestion = strGestionModeleArg.strMof.vszMofTypeGestionBudgetMission;
			if (!(szTypeGestion == "PRIBEREL_DETAILLE"))
			{
				if (!(szTypeGestion == "PRIBEREL_GLOBAL"))
				{
					return;
				}
			}
			else
			{
				AfficherTabPageGridFrm(ref clsTabGridActivitesPriberel, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);
				TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdActivitesPriberel);
				LoadGridActivitesPriberelFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
				return;
			}
			// Example: "PRIBEREL_GLOBAL" fails the first test and passes the second without
			// returning, so it falls through to the global budget grid.
			AfficherTabPageGridFrm(ref clsTabGridBudgetGlobalPriberel, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);
			TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdBudgetGlobalPriberel);
			LoadGridBudgetGlobalPriberelFrm(ref strModeleBudgetArg, ref strGestionModeleArg);
		}

		/// <summary>
		/// Ignored while gbLoadTreeViewFrm is set. Otherwise it builds a fresh struct, shows the
		/// model panels and loads the selected node's model with its grids, with the payment-zone
		/// test off for the whole load.
		/// </summary>
		private void trvModele_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ConstantsTypes.StruModeleBudget strModeleBudgetArg = new ConstantsTypes.StruModeleBudget(ArgumentsDAO, ClassesDAO);
			if (!gbLoadTreeViewFrm)
			{
				gbTestZonesRgltFrm = false;
				ConstantsTypes.StruGestionModele strGestionModeleArg = strRenvStruGestionModeleNodeSelected();
				TransfererDatasToStruDatasModeRglt(ref strModeleBudgetArg, ConstantsTypes.EnumTypeGridForModele.clGrdWithoutGrid);
				SetVisibleOrInvisiblePanelsModeleFrm(true);
				LoadDatasForOneModeleFrm(ref strModeleBudgetArg, ref strGestionModeleArg, true);
				gbTestZonesRgltFrm = true;
			}
		}

		/// <summary>
		/// Saves the model through bEnregistrerOneModeleFrm, passing the Name of the control that
		/// was validated.
		/// </summary>
		private void controlModele_Validated(object sender, EventArgs e)
		{
			this.bEnregistrerOneModeleFrm(((Control)sender).Name);
		}
	}
}
