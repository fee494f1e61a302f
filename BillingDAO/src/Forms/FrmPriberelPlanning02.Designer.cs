using System.Windows.Forms;
using System.Diagnostics;
using System;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Properties;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using BillingDAO.Tables;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using Microsoft;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.ErrObject;
using static Microsoft.VisualBasic.FileSystem;
using static Microsoft.VisualBasic.Strings;
using Interaction = Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Interaction;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
	public class FrmPriberelPlanning02 : Form
	{

		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private DataGridView01 DataGridView01 { get; set; }

		public FrmPriberelPlanning02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

			clsForDataComboCollaboReport = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCollaboAffecter = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboProdSelActLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboProdSelActCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.FormClosed += FrmPriberelPlanning02_FormClosed;
			this.Load += FrmPriberelPlanning02_Load;
			cmdLancer.Click += cmdLancer_Click;
			this.optAffecterActivite.CheckedChanged += this.optAffecterActivite_CheckedChanged;
			this.optCloturerDecloturerActivite.CheckedChanged += this.optCloturerDecloturerActivite_CheckedChanged;
			this.optReporterActivite.CheckedChanged += this.optReporterActivite_CheckedChanged;

			this.monthCalendarActivite.DateChanged += this.monthCalendarActivite_DateChanged;
			this.dbcCollaborateurAffecter.SelectedValueChanged += this.dbcCollaborateurAffecter_SelectedValueChanged;
			this.dbcDureeReport.Validated += this.dbcDureeReport_Validated;
			this.dbcDureeAffecter.Validating += this.dbcDureeAffecter_Validating;
			this.txtHeureDebutAffecter.Validated += this.txtHeureDebutAffecter_Validated;
			this.cmdAideLancer.Click += this.cmdAideLancer_Click;

			this.dbcProduitSelActAffecterLibelle.SelectedValueChanged += this.dbcProduitSelActAffecterLibelle_SelectedValueChanged;
			this.dbcProduitSelActAffecterLibelle.Validated += this.dbcProduitSelActAffecterLibelle_Validated;
			this.dbcProduitSelActAffecterCode.SelectedValueChanged += this.dbcProduitSelActAffecterCode_SelectedValueChanged;
			this.dbcProduitSelActAffecterCode.Validated += this.dbcProduitSelActAffecterCode_Validated;
		}

		private void dtgGridSaisieTemps05_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
			var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

			strPlannCollPriberel.Initialize();
			strGridGenerFormArg.Initialize();

			if (e.RowIndex >= 0)
			{
				switch (e.ColumnIndex)
				{
					case 11 // Colonne Saisir temps pour la mission budget
						:
						{
							// Transfert due datas pour le budget
							TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
							TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

							strGridGenerFormArg.lIndiceLigne = e.RowIndex;

							// Lancement du formulaire standard 'budg0600'
							ClassesDAO.GestionBudgets03.ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberel);

							if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
							{
								AfficherPlanningCollaboFrm();
								gbActiviteModifiee = true;
							}

							break;
						}

					case 12 // Colonne Commentaire
						:
						{
							// Transfert due datas pour le budget
							TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
							TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

							strGridGenerFormArg.lIndiceLigne = e.RowIndex;

							// Lancement du formulaire standard 'COMMENT0000 - Commentaire sur l'activité'
							ClassesDAO.GestionBudgets03.ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberel);

							if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
							{
								AfficherPlanningCollaboFrm();
							}

							break;
						}

					case 13 // Colonne Supprimer temps pour la mission budget
						:
						{
							// Transfert due datas pour le budget
							TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
							TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

							strGridGenerFormArg.lIndiceLigne = e.RowIndex;

							ClassesDAO.GestionBudgets03.ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberel);

							if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
							{
								gbActiviteModifiee = true;
								AfficherPlanningCollaboFrm();
							}

							break;
						}

					case 14 // Colonne Reporter activité
						:
						{
							// Transfert due datas pour le budget
							TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
							TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

							strGridGenerFormArg.lIndiceLigne = e.RowIndex;

							ClassesDAO.GestionBudgets03.ClickOnButtonReportInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberel);

							if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
							{
								gbActiviteModifiee = true;
								AfficherPlanningCollaboFrm();
							}

							break;
						}
				}
			}
		}

		private void dtgViewForAffectTpsPriberel05_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
			var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
			var strOneLinePlannCollPriberel = new StruOneLinePlannCollPriberel02();

			strPlannCollPriberel.Initialize();
			strGridGenerFormArg.Initialize();

			if (gbEvtValidatedActivateFrm)
			{
				// Pour ne pas tenir compte de la nouvelle ligne qui se créer à l'affichage osion,
				// lors de l'ajout d'une nouvelle ligne (ligne qui n'est pas sauvegardée dans le tobleau)
				if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
				{
					return;
				}

				// Transfert due datas pour le budget
				TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

				// Conversion de la ligne du DataGridView sur la structure
				ClassesDAO.GestionBudgets03.TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);

				if (ClassesDAO.GestionBudgets03.bLigneModifieeForAffectTpsPriberel02DataGrid(ref strOneLinePlannCollPriberel) && e.ColumnIndex == 10)
				{
					// Transfert due datas pour le budget
					TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

					if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleFait(ref strPlannCollPriberel))
					{
						ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel);
						ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
						return;
					}

					strPlannCollPriberel.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel;

					ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForPlanning(ref strPlannCollPriberel);

					ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberel.strOneLinePlannCollPriberel02);

					ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
				}

			}
		}

		private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
		{
			strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
			strGridGenerFormArg.Initialize();

			strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
			strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

			// A passer dans les fonctions d'aide de macro
			strGridGenerFormArg.grdDataGrid = dtgGrid;
		}

		private void AddDataGridFrm()
		{
			dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

			if (gbDroitsLectureSeuleFrm)
			{
				dtgGrid.ReadOnly = true;
			}

			Controls.Add(dtgGrid);
			panelGridAffecter.Controls.Add(dtgGrid);

			// ' Pour ajuster la taille de la grille au redimensionnement de la fenêtre
			dtgGrid.Dock = DockStyle.Fill;

			dtgGrid.Location = new Point(2, 2);
			dtgGrid.Margin = new Padding(3, 3, 3, 3);
			dtgGrid.Size = new Size(700, 550);

			dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
			dtgGrid.CellLeave += dtgDataGridView_CellLeave;
			dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
			dtgGrid.CellParsing += dtgDataGridView_CellParsing;
			dtgGrid.CellFormatting += dtgAffTpsPlannCollaboPriberel_CellFormatting;
			dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
			dtgGrid.CellClick += dtgGridSaisieTemps05_CellClick;
			dtgGrid.CellValidated += dtgViewForAffectTpsPriberel05_CellValidated;
			dtgGrid.CellValueChanged += dtgViewForAffectTpsPriberel05_CellValidated;
		}

		private void RensDateOnMonthCalendarOnLoadFrm()
		{
			// Si gvDateBagFrm n'est pas du mois en cour on se positionne au premier jour du mois
			if (ClassesDAO.CopyLibrary.lMoisDate(gvDateBagFrm) != ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.CopyLibrary.vDateJour()) || ClassesDAO.CopyLibrary.lAnneeDate(gvDateBagFrm) != ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour()))
			{
				monthCalendarActivite.SelectionStart = (DateTime)gvDateBagFrm;
				monthCalendarActivite.SelectionEnd = (DateTime)gvDateBagFrm;
			}
			else if (ClassesDAO.CopyLibrary.iCompDate(gvDateBagFrm, ClassesDAO.CopyLibrary.vRechDateFinMois(gvDateBagFrm)) != 0)
			{
				monthCalendarActivite.SelectionStart = (DateTime)gvDateBagFrm;
				monthCalendarActivite.SelectionEnd = (DateTime)gvDateBagFrm;
			}
		}

		private void loadDbComboCollPrdFrm(StruPlannCollPriberel strPlannCollPriberelArg, string szQryAffectArg)
		{
			string szSelectListColl;
			SqlConnection cnAdoADML0000_Bis = null;

			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnAdoADML0000_Bis, 3);

			szSelectListColl = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, strPlannCollPriberelArg.viGrpColArchiveForFrm, false, gvszCodeDossierBuaFrm, null);

			clsForDataComboCollaboReport.LoadDatas(cnAdoADML0000_Bis, szSelectListColl, "Collaborateurs");

			clsForDataComboCollaboReport.ConnectDbComboToDatas(dbcCollaborateurReport, "colNomCodeCollabo0001", "colCodeCollabo");
			dbcCollaborateurReport.SelectedValue = gvszCodeCollaboBuaFrm;

			clsForDataComboCollaboAffecter.LoadDatas(cnAdoADML0000_Bis, szQryAffectArg, "Collaborateurs");

			clsForDataComboCollaboAffecter.ConnectDbComboToDatas(dbcCollaborateurAffecter, "colNomCodeCollabo0001", "colCodeCollabo");
			dbcCollaborateurAffecter.SelectedValue = gvszCodeCollaboBuaFrm;

			loadDbComboLibelleActiviteFrm(1);
			loadDbComboLibelleActiviteFrm(2);

			if (gvszTypeBudgetCodeFrm == "PRIBEREL_GLOBAL")
			{
				dbcProduitSelActAffecterLibelle.Visible = true;
				lblActiviteReportLibelle.Visible = true;
			}
			else
			{
				dbcProduitSelActAffecterLibelle.Visible = false;
				lblActiviteReportLibelle.Visible = false;
			}

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnAdoADML0000_Bis);

			ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, null, null, null, null, 15);
			ClassesDAO.Library.LoadDbcComboDuree(ref dbcDureeReport, gvlNombreMinutesFrm, 30);
			ClassesDAO.Library.LoadDbcComboDuree(ref dbcDureeAffecter, gvlNombreMinutesFrm, 30);
		}

		private void AfficheInformationActiviteReporteeDuMoisFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
		{
			string szTexteInformation;
			var etabCourante = new Tables.TableCollaborateurs();
			var etabReport = new Tables.TableCollaborateurs();

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3);

			strPlannCollPriberelArg.strPam.vlPamNoEnreg = ArgumentsDAO.strOneLinePlannCollPriberel01.vlNoEnregPam;

			// Recherche de l'enregistrement courant
			ClassesDAO.RechEnregTables.bRechEnregTablePlanningActiviteModifWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPam);

			etabCourante.vlColNoEnreg = strPlannCollPriberelArg.strPam.vlPamNoEnregColOrigine;

			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strPlannCollPriberelArg.strArg, etabCourante);

			etabReport.vlColNoEnreg = strPlannCollPriberelArg.strPam.vlPamNoEnregColReport;

			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strPlannCollPriberelArg.strArg, etabReport);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

			szTexteInformation = "Activitée reportée\r\n\r\n";
			szTexteInformation = szTexteInformation + "Collaborateur origine : " + ClassesDAO.CopyLibrary.szNullVide(etabCourante.vszColNomCollabo) + Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(etabCourante.vszColCodeCollabo) + ")" + "\r\n";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPam.vPamDate))
			{
				szTexteInformation = szTexteInformation + "Mois origine : " + ClassesDAO.Library.szRenvNomMois(strPlannCollPriberelArg.strPam.vPamDate, true) + Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPam.vPamDate)) + "\r\n\r\n";
			}

			szTexteInformation = szTexteInformation + "Collaborateur destination : " + ClassesDAO.CopyLibrary.szNullVide(etabReport.vszColNomCollabo) + Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(etabReport.vszColCodeCollabo) + ")" + "\r\n";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPam.vPamDateReport))
			{
				szTexteInformation = szTexteInformation + "Mois destination : " + ClassesDAO.Library.szRenvNomMois(strPlannCollPriberelArg.strPam.vPamDateReport, true) + Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPam.vPamDateReport)) + "\r\n";
			}

			lblInfoActiviteReportee.Text = szTexteInformation;
		}

		private void AfficherDbComboCodeActiviteFrm()
		{
			Size newSizeGridAff;
			// taille du grid d'affichage du planning

			if (gEnumCodeProduitSaisie == EnumCodeProduitSaisie.Libelle)
			{
				// Calcul de la différence en fonction du libelle
				int lHauteurEcartLibelle = lblActiviteReportLibelle.Location.Y - lblActiviteReportCode.Location.Y;

				// Choix du libelle
				lblActiviteReportLibelle.Location = lblActiviteReportCode.Location;
				lblActiviteReportLibelle.Text = "Activité";
				lblActiviteReportCode.Visible = false;
				dbcProduitSelActAffecterLibelle.Location = dbcProduitSelActAffecterCode.Location;
				dbcProduitSelActAffecterCode.Visible = false;


				// Réglage de la position y des contrôles suivants
				Point location;

				location = lblDureeAffecter.Location;
				location.Y -= lHauteurEcartLibelle;
				lblDureeAffecter.Location = location;

				location = dbcDureeAffecter.Location;
				location.Y -= lHauteurEcartLibelle;
				dbcDureeAffecter.Location = location;

				location = lblHeureDebutAffecter.Location;
				location.Y -= lHauteurEcartLibelle;
				lblHeureDebutAffecter.Location = location;

				location = txtHeureDebutAffecter.Location;
				location.Y -= lHauteurEcartLibelle;
				txtHeureDebutAffecter.Location = location;

				location = panelGridAffecter.Location;
				location.Y -= lHauteurEcartLibelle;
				panelGridAffecter.Location = location;

				// Ajustement de la taille du grid en hauteur
				newSizeGridAff = panelGridAffecter.Size;
				newSizeGridAff.Height += lHauteurEcartLibelle;
				panelGridAffecter.Size = newSizeGridAff;
			}
		}

		private void FrmPriberelPlanning02_FormClosed(object sender, FormClosedEventArgs e)
		{
			gbLancerCmdFrm = false;
		}

		private void FrmPriberelPlanning02_Load(object sender, EventArgs e)
		{
			var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

			gbLoadFormFrm = true;
			gbActiviteModifiee = false;
			gbTestZonesRgltFrm = false;
			gbOnValidatedDbComboCode = false;
			gbOnValidatedDbComboLibelle = false;
			gbLancerCmdFrm = false;

			strPlannCollPriberel.Initialize();
			strPlannCollPriberel.strArg = ArgumentsDAO.strArg;
			strPlannCollPriberel.vszCodeApplicationForTba = strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();
			strPlannCollPriberel.szCodeDossierForQryCtrlColl = gvszCodeDossierBuaFrm; // Code dossier
			strPlannCollPriberel.bWithDossierPriberelForQryCtrlColl = true; // tester avec dossier Priberel

			string szQryAffect = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberel, false);

			gszFieldNameActForDbCombo = RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg, EnumSaisieCodeActivite.BudgetMission, ref gEnumCodeProduitSaisie);
			AfficherDbComboCodeActiviteFrm();

			loadDbComboCollPrdFrm(strPlannCollPriberel, szQryAffect);

			AddDataGridFrm();

			RensDateOnMonthCalendarOnLoadFrm();

			grpReportActivite.Visible = false;
			grpAffectationPlanning.Visible = false;

			switch (gvszTbaOrigDataFrm ?? "")
			{
				case "PAM_DU_MOIS_REPORT":
					{
						gbCloturerActivite = true;

						optAffecterActivite.Checked = true;
						lblInfoActiviteReportee.Visible = true;

						// Recherche dans la table des plannings du mois si activité déjàsélectionnée
						AfficheInformationActiviteReporteeDuMoisFrm(ref strPlannCollPriberel);

						break;
					}

				case "PAM_DU_MOIS_CLOTURE":
					{
						optCloturerDecloturerActivite.Text = "Déclôturer l'activité";
						gbCloturerActivite = false;

						optCloturerDecloturerActivite.Checked = true;
						lblInfoActiviteReportee.Visible = false;

						break;
					}

				case "PAM_SUR_LE_MOIS":
					{
						gbCloturerActivite = true;

						optAffecterActivite.Checked = true;
						lblInfoActiviteReportee.Visible = true;

						// Recherche dans la table des plannings du mois si activité déjàsélectionnée
						AfficheInformationActiviteReporteeDuMoisFrm(ref strPlannCollPriberel);

						break;
					}

				case "BUA":
					{
						gbCloturerActivite = true;

						optAffecterActivite.Checked = true;
						lblInfoActiviteReportee.Visible = false;

						break;
					}
			}

			gbEvtValidatedActivateFrm = true;

			gbTestZonesRgltFrm = true;

			// ------------------------
			// Fin de chargement du sous-formulaire

			gbLoadFormFrm = false;
			gbOnValidatedDbComboCode = true;
			gbOnValidatedDbComboLibelle = true;
		}

		private void AfficherPlanningCollaboFrm()
		{
			var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
			var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

			gbEvtValidatedActivateFrm = false;

			strPlannCollPriberel.Initialize();
			strGridGenerFormArg.Initialize();

			// Transfert due datas pour le budget
			TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
			TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);

			// Tableau des tous les utilisateurs des différents dossiers
			ClassesDAO.GestionBudgets03.ChargerGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberel);

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3);

			DateTime? vQrtsHourMax = ClassesDAO.BudgetsActivites00.vRenvHourMaxOnTachesCollaborateursOneDayOneColl(ref strPlannCollPriberel);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);

			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vQrtsHourMax))
			{
				txtHeureDebutAffecter.Text = ClassesDAO.Library.szRenvoieHeurePourPlanning(vQrtsHourMax);
			}
			else
			{
				txtHeureDebutAffecter.Text = "09:00";
			}

			gbEvtValidatedActivateFrm = true;
		}

		private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
		{
			var strTcvUser = new Tables.TableCollaborateurVerrou();
			var strCollUser = new Tables.TableCollaborateurs();

			// Transfert due datas pour le budget
			strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
			strPlannCollPriberelArg.Initialize();

			strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
			strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

			strPlannCollPriberelArg.strOneLinePlannCollPriberel01 = ArgumentsDAO.strOneLinePlannCollPriberel01;

			strPlannCollPriberelArg.szCodeCollaboForReport = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurReport);
			strPlannCollPriberelArg.vMoisForReport = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));

			// Transformation du mois en fin de mois
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vMoisForReport))
			{
				strPlannCollPriberelArg.vMoisForReport = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.vMoisForReport);
			}

			strPlannCollPriberelArg.vlDureeMinutesReport = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(dbcDureeReport.Text, false, true);


			strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurAffecter);

			strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter = monthCalendarActivite.SelectionStart;
			strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter = false;

			strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(txtHeureDebutAffecter.Text, false, true);

			strPlannCollPriberelArg.strPlannForAffecter.vszCodeProduitForAffecter = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProduitSelActAffecterLibelle);
			strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(dbcDureeAffecter.Text, false, true);

			strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter);


			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3);

			// Recherche les droits de visualisation du planning budget global dans la table des collaborateurs verrou
			strCollUser.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
			ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg, ref strTcvUser, ref strCollUser, ref strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

			strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTcvUser.viCvrAffichePlanningMissionBudgetGlobal);
		}

		private void cmdLancer_Click(object sender, EventArgs e)
		{
			bool bTrtChoisi;
			bool bErreurTrt;

			var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
			TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

			gbLancerCmdFrm = true;

			bTrtChoisi = false;
			bErreurTrt = false;
			if (optCloturerDecloturerActivite.Checked)
			{
				bTrtChoisi = true;
				if (gbCloturerActivite)
				{
					if (ClassesDAO.BudgetsActivites00.bCloturerActiviteOnPriberel(ref strPlannCollPriberel, true))
					{
						gbActiviteModifiee = true;
						bErreurTrt = true;
					}
				}
				else if (ClassesDAO.BudgetsActivites00.bDecloturerActiviteOnPriberel(ref strPlannCollPriberel, true))
				{
					gbActiviteModifiee = true;
					bErreurTrt = true;
				}
			}

			if (optReporterActivite.Checked)
			{
				bTrtChoisi = true;
				if (ClassesDAO.BudgetsActivites00.bReporterActiviteDansTempsOnPriberel(ref strPlannCollPriberel, true))
				{
					gbActiviteModifiee = true;
					bErreurTrt = true;
				}
			}

			if (optAffecterActivite.Checked)
			{
				bTrtChoisi = true;
				// Affecter le temps passé :
				// *************************
				if (ClassesDAO.BudgetsActivites00.bAffecterTempsPlanningOnPriberel(ref strPlannCollPriberel, true))
				{
					gbActiviteModifiee = true;
					bErreurTrt = true;
				}
			}

			if (!bTrtChoisi)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement à lancer.", this.Text);
			}
			else if (bErreurTrt)
			{
				Close();
			}

			gbLancerCmdFrm = false;
		}

		private void optAffecterActivite_CheckedChanged(object sender, EventArgs e)
		{
			if (optAffecterActivite.Checked)
			{
				grpAffectationPlanning.Location = new Point(8, 126);
				grpReportActivite.Visible = false;
				grpAffectationPlanning.Visible = true;

				AfficherPlanningCollaboFrm();
			}
		}

		private void optCloturerDecloturerActivite_CheckedChanged(object sender, EventArgs e)
		{
			if (optCloturerDecloturerActivite.Checked)
			{
				grpReportActivite.Visible = false;
				grpAffectationPlanning.Visible = false;
			}
		}

		private void optReporterActivite_CheckedChanged(object sender, EventArgs e)
		{
			if (optReporterActivite.Checked)
			{
				grpReportActivite.Location = new Point(8, 126);
				grpReportActivite.Visible = true;
				grpAffectationPlanning.Visible = false;
			}
		}

		private void monthCalendarActivite_DateChanged(object sender, DateRangeEventArgs e)
		{
			if (gbTestZonesRgltFrm && !gbLancerCmdFrm)
			{
				AfficherPlanningCollaboFrm();
			}
		}

		private void dbcCollaborateurAffecter_SelectedValueChanged(object sender, EventArgs e)
		{
			if (gbTestZonesRgltFrm)
			{
				AfficherPlanningCollaboFrm();
			}
		}

		private void dbcDureeReport_Validated(object sender, EventArgs e)
		{
			dbcDureeReport.Text = ClassesDAO.Library.szRenvoieHeureHHMMWithString(dbcDureeReport.Text, false, true);
		}

		private void dbcDureeAffecter_Validating(object sender, CancelEventArgs e)
		{
			dbcDureeAffecter.Text = ClassesDAO.Library.szRenvoieHeureHHMMWithString(dbcDureeAffecter.Text, false, true);
		}

		private void txtHeureDebutAffecter_Validated(object sender, EventArgs e)
		{
			txtHeureDebutAffecter.Text = ClassesDAO.Library.szRenvoieHeureHHMMWithString(txtHeureDebutAffecter.Text, false, true);
		}

		private void cmdAideLancer_Click(object sender, EventArgs e)
		{
			gbLancerCmdFrm = true;

			var szTexteInformation = "Cliquer sur le bouton 'Lancer', lance le traitement sélectionné, et ferme la fenêtre.\r\n\r\n";
			szTexteInformation += "Il est possible d'affecter directement une activité sur le planning d'un autre collaborateur ";
			szTexteInformation += "sans avoir besoin de reporter l'activité.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szTexteInformation);

			gbLancerCmdFrm = false;
		}

		private void loadDbComboActiviteCodeOrLibelleFrm(ref ClsForDataCombo clsForDataComboProdSelActArg, ref ComboBox dbcProduitSelActAffecterArg, EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			SqlConnection cnAdoADML0000_Bis = null;

			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnAdoADML0000_Bis, 3);

			clsForDataComboProdSelActArg.LoadDatas(cnAdoADML0000_Bis, RenvQrySelectCtrl01.szQryCtrlProduitsForFrmChoixProduit02("TP", null, 1, 3, 3, 3, false, enumCodeProduitSaisieArg, false, null), "Produits");
			clsForDataComboProdSelActArg.ConnectDbComboToDatas(dbcProduitSelActAffecterArg, RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieArg), "prdCodeProduit");

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnAdoADML0000_Bis);
		}

		private void loadDbComboLibelleActiviteFrm(int lNoDbComboArg)
		{
			EnumCodeProduitSaisie enumCodeProduitSaisie = 0;

			switch (lNoDbComboArg)
			{
				case 1:
					{
						enumCodeProduitSaisie = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
						loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboProdSelActCode, ref dbcProduitSelActAffecterCode, enumCodeProduitSaisie);
						break;
					}

				case 2:
					{
						enumCodeProduitSaisie = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
						loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboProdSelActLibelle, ref dbcProduitSelActAffecterLibelle, enumCodeProduitSaisie);
						break;
					}
			}
		}

		private void AfterChangedValueOnDbComboLibelleFrm()
		{
			if (!gbLoadFormFrm & gbOnValidatedDbComboLibelle)
			{
				gbOnValidatedDbComboCode = false;

				string szTrt = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProduitSelActAffecterLibelle);
				// Si chargement de la liste
				if (ClassesDAO.CopyLibrary.szNullVide(szTrt) == "")
				{
					loadDbComboLibelleActiviteFrm(1);
				}
				else
				{
					dbcProduitSelActAffecterCode.SelectedValue = dbcProduitSelActAffecterLibelle.SelectedValue;
				}

				gbOnValidatedDbComboCode = true;
			}
		}

		private void AfterChangedValueOnDbComboCodeFrm()
		{
			if (!gbLoadFormFrm && gbOnValidatedDbComboCode)
			{
				gbOnValidatedDbComboLibelle = false;

				string szTrt = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcProduitSelActAffecterCode);
				// Si chargement de la liste
				if (ClassesDAO.CopyLibrary.szNullVide(szTrt) == "")
				{
					loadDbComboLibelleActiviteFrm(2);
				}
				else
				{
					dbcProduitSelActAffecterLibelle.SelectedValue = dbcProduitSelActAffecterCode.SelectedValue;
				}

				gbOnValidatedDbComboLibelle = true;
			}
		}

		private void dbcProduitSelActAffecterLibelle_SelectedValueChanged(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboLibelleFrm();
		}

		private void dbcProduitSelActAffecterCode_SelectedValueChanged(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboCodeFrm();
		}

		private void dbcProduitSelActAffecterLibelle_Validated(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboLibelleFrm();
		}

		private void dbcProduitSelActAffecterCode_Validated(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboCodeFrm();
		}

		private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
		}

		private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
		}

		private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView01.dtgDataGridView_CellLeave(sender, e);
		}

		private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView01.dtgDataGridView_CellFormatting(sender, e);
		}

		private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			DataGridView01.dtgDataGridView_CellParsing(sender, e);
		}

		private void dtgAffTpsPlannCollaboPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			ClassesDAO.GestionBudgets03.dtgAffTpsPlannCollaboPriberel_CellFormatting(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.grpActionActivite = new System.Windows.Forms.GroupBox();
			this.optAffecterActivite = new System.Windows.Forms.RadioButton();
			this.optReporterActivite = new System.Windows.Forms.RadioButton();
			this.optCloturerDecloturerActivite = new System.Windows.Forms.RadioButton();
			this.cmdLancer = new System.Windows.Forms.Button();
			this.grpReportActivite = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.dbcDureeReport = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
			this.Label19 = new System.Windows.Forms.Label();
			this.dbcCollaborateurReport = new System.Windows.Forms.ComboBox();
			this.grpAffectationPlanning = new System.Windows.Forms.GroupBox();
			this.lblActiviteReportCode = new System.Windows.Forms.Label();
			this.dbcProduitSelActAffecterCode = new System.Windows.Forms.ComboBox();
			this.lblActiviteReportLibelle = new System.Windows.Forms.Label();
			this.dbcProduitSelActAffecterLibelle = new System.Windows.Forms.ComboBox();
			this.txtHeureDebutAffecter = new System.Windows.Forms.TextBox();
			this.lblHeureDebutAffecter = new System.Windows.Forms.Label();
			this.lblDureeAffecter = new System.Windows.Forms.Label();
			this.dbcDureeAffecter = new System.Windows.Forms.ComboBox();
			this.dbcCollaborateurAffecter = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.monthCalendarActivite = new System.Windows.Forms.MonthCalendar();
			this.panelGridAffecter = new System.Windows.Forms.Panel();
			this.cmdAideLancer = new System.Windows.Forms.Button();
			this.lblInfoActiviteReportee = new System.Windows.Forms.Label();
			this.grpActionActivite.SuspendLayout();
			this.grpReportActivite.SuspendLayout();
			this.grpAffectationPlanning.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpActionActivite
			// 
			this.grpActionActivite.Controls.Add(this.optAffecterActivite);
			this.grpActionActivite.Controls.Add(this.optReporterActivite);
			this.grpActionActivite.Controls.Add(this.optCloturerDecloturerActivite);
			this.grpActionActivite.Location = new System.Drawing.Point(8, 14);
			this.grpActionActivite.Name = "grpActionActivite";
			this.grpActionActivite.Size = new System.Drawing.Size(322, 95);
			this.grpActionActivite.TabIndex = 0;
			this.grpActionActivite.TabStop = false;
			this.grpActionActivite.Text = "Traitement sur l\'activité";
			// 
			// optAffecterActivite
			// 
			this.optAffecterActivite.AutoSize = true;
			this.optAffecterActivite.Location = new System.Drawing.Point(11, 65);
			this.optAffecterActivite.Name = "optAffecterActivite";
			this.optAffecterActivite.Size = new System.Drawing.Size(199, 17);
			this.optAffecterActivite.TabIndex = 2;
			this.optAffecterActivite.TabStop = true;
			this.optAffecterActivite.Text = "Affecter au planning du collaborateur";
			this.optAffecterActivite.UseVisualStyleBackColor = true;
			// 
			// optReporterActivite
			// 
			this.optReporterActivite.AutoSize = true;
			this.optReporterActivite.Location = new System.Drawing.Point(11, 42);
			this.optReporterActivite.Name = "optReporterActivite";
			this.optReporterActivite.Size = new System.Drawing.Size(259, 17);
			this.optReporterActivite.TabIndex = 1;
			this.optReporterActivite.TabStop = true;
			this.optReporterActivite.Text = "Reporter dans le temps et/ou sur un collaborateur";
			this.optReporterActivite.UseVisualStyleBackColor = true;
			// 
			// optCloturerDecloturerActivite
			// 
			this.optCloturerDecloturerActivite.AutoSize = true;
			this.optCloturerDecloturerActivite.Location = new System.Drawing.Point(11, 19);
			this.optCloturerDecloturerActivite.Name = "optCloturerDecloturerActivite";
			this.optCloturerDecloturerActivite.Size = new System.Drawing.Size(61, 17);
			this.optCloturerDecloturerActivite.TabIndex = 0;
			this.optCloturerDecloturerActivite.TabStop = true;
			this.optCloturerDecloturerActivite.Text = "Clôturer";
			this.optCloturerDecloturerActivite.UseVisualStyleBackColor = true;
			// 
			// cmdLancer
			// 
			this.cmdLancer.Location = new System.Drawing.Point(386, 50);
			this.cmdLancer.Name = "cmdLancer";
			this.cmdLancer.Size = new System.Drawing.Size(115, 29);
			this.cmdLancer.TabIndex = 2;
			this.cmdLancer.Text = "Lancer";
			this.cmdLancer.UseVisualStyleBackColor = true;
			// 
			// grpReportActivite
			// 
			this.grpReportActivite.Controls.Add(this.Label2);
			this.grpReportActivite.Controls.Add(this.dbcDureeReport);
			this.grpReportActivite.Controls.Add(this.Label1);
			this.grpReportActivite.Controls.Add(this.dbcMoisPlanning);
			this.grpReportActivite.Controls.Add(this.Label19);
			this.grpReportActivite.Controls.Add(this.dbcCollaborateurReport);
			this.grpReportActivite.Location = new System.Drawing.Point(843, 12);
			this.grpReportActivite.Name = "grpReportActivite";
			this.grpReportActivite.Size = new System.Drawing.Size(401, 108);
			this.grpReportActivite.TabIndex = 4;
			this.grpReportActivite.TabStop = false;
			this.grpReportActivite.Text = "Report de l\'activité";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(22, 76);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(36, 13);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Durée";
			// 
			// dbcDureeReport
			// 
			this.dbcDureeReport.FormattingEnabled = true;
			this.dbcDureeReport.Location = new System.Drawing.Point(116, 73);
			this.dbcDureeReport.Name = "dbcDureeReport";
			this.dbcDureeReport.Size = new System.Drawing.Size(94, 21);
			this.dbcDureeReport.TabIndex = 10;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(22, 49);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(29, 13);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Mois";
			// 
			// dbcMoisPlanning
			// 
			this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcMoisPlanning.FormattingEnabled = true;
			this.dbcMoisPlanning.Location = new System.Drawing.Point(116, 46);
			this.dbcMoisPlanning.Name = "dbcMoisPlanning";
			this.dbcMoisPlanning.Size = new System.Drawing.Size(257, 21);
			this.dbcMoisPlanning.TabIndex = 8;
			// 
			// Label19
			// 
			this.Label19.AutoSize = true;
			this.Label19.Location = new System.Drawing.Point(23, 22);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(69, 13);
			this.Label19.TabIndex = 0;
			this.Label19.Text = "Collaborateur";
			// 
			// dbcCollaborateurReport
			// 
			this.dbcCollaborateurReport.FormattingEnabled = true;
			this.dbcCollaborateurReport.Location = new System.Drawing.Point(116, 19);
			this.dbcCollaborateurReport.Name = "dbcCollaborateurReport";
			this.dbcCollaborateurReport.Size = new System.Drawing.Size(257, 21);
			this.dbcCollaborateurReport.TabIndex = 4;
			// 
			// grpAffectationPlanning
			// 
			this.grpAffectationPlanning.Controls.Add(this.lblActiviteReportCode);
			this.grpAffectationPlanning.Controls.Add(this.dbcProduitSelActAffecterCode);
			this.grpAffectationPlanning.Controls.Add(this.lblActiviteReportLibelle);
			this.grpAffectationPlanning.Controls.Add(this.dbcProduitSelActAffecterLibelle);
			this.grpAffectationPlanning.Controls.Add(this.txtHeureDebutAffecter);
			this.grpAffectationPlanning.Controls.Add(this.lblHeureDebutAffecter);
			this.grpAffectationPlanning.Controls.Add(this.lblDureeAffecter);
			this.grpAffectationPlanning.Controls.Add(this.dbcDureeAffecter);
			this.grpAffectationPlanning.Controls.Add(this.dbcCollaborateurAffecter);
			this.grpAffectationPlanning.Controls.Add(this.Label3);
			this.grpAffectationPlanning.Controls.Add(this.monthCalendarActivite);
			this.grpAffectationPlanning.Controls.Add(this.panelGridAffecter);
			this.grpAffectationPlanning.Location = new System.Drawing.Point(8, 126);
			this.grpAffectationPlanning.Name = "grpAffectationPlanning";
			this.grpAffectationPlanning.Size = new System.Drawing.Size(878, 454);
			this.grpAffectationPlanning.TabIndex = 5;
			this.grpAffectationPlanning.TabStop = false;
			this.grpAffectationPlanning.Text = "Affectation au planning";
			// 
			// lblActiviteReportCode
			// 
			this.lblActiviteReportCode.AutoSize = true;
			this.lblActiviteReportCode.Location = new System.Drawing.Point(427, 27);
			this.lblActiviteReportCode.Name = "lblActiviteReportCode";
			this.lblActiviteReportCode.Size = new System.Drawing.Size(69, 13);
			this.lblActiviteReportCode.TabIndex = 2;
			this.lblActiviteReportCode.Text = "Code activité";
			// 
			// dbcProduitSelActAffecterCode
			// 
			this.dbcProduitSelActAffecterCode.FormattingEnabled = true;
			this.dbcProduitSelActAffecterCode.Location = new System.Drawing.Point(517, 22);
			this.dbcProduitSelActAffecterCode.Name = "dbcProduitSelActAffecterCode";
			this.dbcProduitSelActAffecterCode.Size = new System.Drawing.Size(291, 21);
			this.dbcProduitSelActAffecterCode.TabIndex = 3;
			// 
			// lblActiviteReportLibelle
			// 
			this.lblActiviteReportLibelle.AutoSize = true;
			this.lblActiviteReportLibelle.Location = new System.Drawing.Point(427, 52);
			this.lblActiviteReportLibelle.Name = "lblActiviteReportLibelle";
			this.lblActiviteReportLibelle.Size = new System.Drawing.Size(74, 13);
			this.lblActiviteReportLibelle.TabIndex = 4;
			this.lblActiviteReportLibelle.Text = "Libellé activité";
			// 
			// dbcProduitSelActAffecterLibelle
			// 
			this.dbcProduitSelActAffecterLibelle.FormattingEnabled = true;
			this.dbcProduitSelActAffecterLibelle.Location = new System.Drawing.Point(517, 49);
			this.dbcProduitSelActAffecterLibelle.Name = "dbcProduitSelActAffecterLibelle";
			this.dbcProduitSelActAffecterLibelle.Size = new System.Drawing.Size(291, 21);
			this.dbcProduitSelActAffecterLibelle.TabIndex = 5;
			// 
			// txtHeureDebutAffecter
			// 
			this.txtHeureDebutAffecter.AcceptsReturn = true;
			this.txtHeureDebutAffecter.BackColor = System.Drawing.SystemColors.Window;
			this.txtHeureDebutAffecter.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtHeureDebutAffecter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtHeureDebutAffecter.Location = new System.Drawing.Point(517, 76);
			this.txtHeureDebutAffecter.MaxLength = 0;
			this.txtHeureDebutAffecter.Name = "txtHeureDebutAffecter";
			this.txtHeureDebutAffecter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtHeureDebutAffecter.Size = new System.Drawing.Size(71, 20);
			this.txtHeureDebutAffecter.TabIndex = 10;
			// 
			// lblHeureDebutAffecter
			// 
			this.lblHeureDebutAffecter.AutoSize = true;
			this.lblHeureDebutAffecter.Location = new System.Drawing.Point(427, 79);
			this.lblHeureDebutAffecter.Name = "lblHeureDebutAffecter";
			this.lblHeureDebutAffecter.Size = new System.Drawing.Size(66, 13);
			this.lblHeureDebutAffecter.TabIndex = 9;
			this.lblHeureDebutAffecter.Text = "Heure début";
			// 
			// lblDureeAffecter
			// 
			this.lblDureeAffecter.AutoSize = true;
			this.lblDureeAffecter.Location = new System.Drawing.Point(208, 79);
			this.lblDureeAffecter.Name = "lblDureeAffecter";
			this.lblDureeAffecter.Size = new System.Drawing.Size(36, 13);
			this.lblDureeAffecter.TabIndex = 7;
			this.lblDureeAffecter.Text = "Durée";
			// 
			// dbcDureeAffecter
			// 
			this.dbcDureeAffecter.FormattingEnabled = true;
			this.dbcDureeAffecter.Location = new System.Drawing.Point(302, 76);
			this.dbcDureeAffecter.Name = "dbcDureeAffecter";
			this.dbcDureeAffecter.Size = new System.Drawing.Size(94, 21);
			this.dbcDureeAffecter.TabIndex = 8;
			// 
			// dbcCollaborateurAffecter
			// 
			this.dbcCollaborateurAffecter.FormattingEnabled = true;
			this.dbcCollaborateurAffecter.Location = new System.Drawing.Point(112, 19);
			this.dbcCollaborateurAffecter.Name = "dbcCollaborateurAffecter";
			this.dbcCollaborateurAffecter.Size = new System.Drawing.Size(257, 21);
			this.dbcCollaborateurAffecter.TabIndex = 1;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(19, 22);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(69, 13);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "Collaborateur";
			// 
			// monthCalendarActivite
			// 
			this.monthCalendarActivite.Location = new System.Drawing.Point(0, 57);
			this.monthCalendarActivite.Name = "monthCalendarActivite";
			this.monthCalendarActivite.TabIndex = 6;
			// 
			// panelGridAffecter
			// 
			this.panelGridAffecter.Location = new System.Drawing.Point(183, 106);
			this.panelGridAffecter.Name = "panelGridAffecter";
			this.panelGridAffecter.Size = new System.Drawing.Size(689, 342);
			this.panelGridAffecter.TabIndex = 11;
			// 
			// cmdAideLancer
			// 
			this.cmdAideLancer.Location = new System.Drawing.Point(510, 55);
			this.cmdAideLancer.Name = "cmdAideLancer";
			this.cmdAideLancer.Size = new System.Drawing.Size(24, 19);
			this.cmdAideLancer.TabIndex = 3;
			this.cmdAideLancer.Text = "?";
			this.cmdAideLancer.UseVisualStyleBackColor = true;
			// 
			// lblInfoActiviteReportee
			// 
			this.lblInfoActiviteReportee.AutoSize = true;
			this.lblInfoActiviteReportee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInfoActiviteReportee.Location = new System.Drawing.Point(555, 12);
			this.lblInfoActiviteReportee.Name = "lblInfoActiviteReportee";
			this.lblInfoActiviteReportee.Size = new System.Drawing.Size(71, 15);
			this.lblInfoActiviteReportee.TabIndex = 1;
			this.lblInfoActiviteReportee.Text = "Collaborateur";
			// 
			// FrmPriberelPlanning02
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(898, 592);
			this.Controls.Add(this.lblInfoActiviteReportee);
			this.Controls.Add(this.cmdAideLancer);
			this.Controls.Add(this.grpAffectationPlanning);
			this.Controls.Add(this.grpReportActivite);
			this.Controls.Add(this.cmdLancer);
			this.Controls.Add(this.grpActionActivite);
			this.Name = "FrmPriberelPlanning02";
			this.Text = "Modifier / affecter une activité";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.grpActionActivite.ResumeLayout(false);
			this.grpActionActivite.PerformLayout();
			this.grpReportActivite.ResumeLayout(false);
			this.grpReportActivite.PerformLayout();
			this.grpAffectationPlanning.ResumeLayout(false);
			this.grpAffectationPlanning.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private ClsForDataCombo clsForDataComboCollaboReport;
		private ClsForDataCombo clsForDataComboCollaboAffecter;
		private ClsForDataCombo clsForDataComboProdSelActLibelle;
		private ClsForDataCombo clsForDataComboProdSelActCode;
		public string gvszTbaOrigDataFrm;   // Nom de la TBA origine des données 
		public string gvszCodeDossierBuaFrm;   // Code d dossier de la BUA à afficher
		public string gvszCodeCollaboBuaFrm;   // Code du collaborateur de la BUA à afficher
		public string gvszTypeBudgetCodeFrm;   // Type de la BUA à afficher
		public int? gvlNombreMinutesFrm;   // Nombre de Minute dans la BUA à afficher
		public DateTime? gvDateBagFrm;   // Date de la ligne de la BUA à afficher

		private bool gbCloturerActivite;   // True si clôturer l'activité, False si déclôturer
		public bool gbLancerCmdFrm;   // Indique qu'on a lance la commonde par le bouton
		public bool gbActiviteModifiee;   // Permet de notifier une modification sur une activité de planning
		private CustomDataGridView dtgGrid;

		public bool gbDroitsLectureSeuleFrm;   // permet d'indiquer si l'utilisateur n'a les droits qu'en lecteur seule

		private bool gbEvtValidatedActivateFrm;
		private bool gbTestZonesRgltFrm;   // Permet de dire si on peut tester les contenus des zones saisis ou non
		private string gszFieldNameActForDbCombo;   // Contient le nom du champ pour l'affichage liste déroulante du code ou du libellé


		private EnumCodeProduitSaisie gEnumCodeProduitSaisie;
		private bool gbLoadFormFrm;   // Permet sur le changement d'index d'indiquer si le formulaire est en chargement
		private bool gbOnValidatedDbComboLibelle;   // Pour gérer  l'activation de l'événements Validated  et   SelectedValueChanged sur le dbcombo
		private bool gbOnValidatedDbComboCode;   // Pour gérer  l'activation de l'événements Validated  et   SelectedValueChanged sur le dbcombo

		private System.ComponentModel.IContainer components;

		internal GroupBox grpActionActivite;
		internal RadioButton optAffecterActivite;
		internal RadioButton optReporterActivite;
		internal RadioButton optCloturerDecloturerActivite;
		internal Button cmdLancer;
		internal GroupBox grpReportActivite;
		internal Label Label19;
		internal ComboBox dbcCollaborateurReport;
		internal Label Label1;
		internal ComboBox dbcMoisPlanning;
		internal Label Label2;
		internal ComboBox dbcDureeReport;
		internal GroupBox grpAffectationPlanning;
		internal Label Label3;
		internal ComboBox dbcCollaborateurAffecter;
		internal Panel panelGridAffecter;
		internal MonthCalendar monthCalendarActivite;
		internal Label lblDureeAffecter;
		internal ComboBox dbcDureeAffecter;
		internal Label lblHeureDebutAffecter;
		public TextBox txtHeureDebutAffecter;
		internal Label lblActiviteReportLibelle;
		internal ComboBox dbcProduitSelActAffecterLibelle;
		internal Button cmdAideLancer;
		internal Label lblInfoActiviteReportee;
		internal Label lblActiviteReportCode;
		internal ComboBox dbcProduitSelActAffecterCode;
	}
}
