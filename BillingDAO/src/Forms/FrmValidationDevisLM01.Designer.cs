using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;

namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM01 : Form
	{
		public FrmValidationDevisLM01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
			this.RazStructTables = new RazStructTables();
			this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			this.Comptes01 = new Comptes01(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboGrpMission = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboGrpDevis = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboCollaborateurMission = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboResponsableMission = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboCatRegleEnteteDevis = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.clsForDataComboPeriodicitePlanFact = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
			this.InitializeComponent();
			base.Icon = EnumResources.copieTableSqlSvr;
			base.FormClosed += new FormClosedEventHandler(this.FrmValidationDevisLM01_FormClosed);
			base.Load += new EventHandler(this.FrmValidationDevisLM01_Load);
			this.cmdAideReglePlanFacturationMission.Click += new EventHandler(this.cmdAideReglePlanFacturationMission_Click);
			this.cmdSauverReglePlanFacturationMission.MouseHover += new EventHandler(this.cmdSauverReglePlanFacturationMission_MouseHover);
			this.cmdSauverReglePlanFacturationMission.Click += new EventHandler(this.cmdSauverReglePlanFacturationMission_Click);
			this.cmdAjoutReglePlanFacturationMission.MouseHover += new EventHandler(this.cmdAjoutReglePlanFacturationMission_MouseHover);
			this.cmdAjoutReglePlanFacturationMission.Click += new EventHandler(this.cmdAjoutReglePlanFacturationMission_Click);
			this.cmdSupprReglePlanFacturationMission.MouseHover += new EventHandler(this.cmdSupprReglePlanFacturationMission_MouseHover);
			this.cmdSupprReglePlanFacturationMission.Click += new EventHandler(this.cmdSupprReglePlanFacturationMission_Click);
			this.cmdSauverActivitePRIBERELMission.MouseHover += new EventHandler(this.cmdSauverActivitePRIBERELMission_MouseHover);
			this.cmdSauverActivitePRIBERELMission.Click += new EventHandler(this.cmdSauverActivitePRIBERELMission_Click);
			this.cmdAjoutActivitePRIBERELMission.MouseHover += new EventHandler(this.cmdAjoutActivitePRIBERELMission_MouseHover);
			this.cmdAjoutActivitePRIBERELMission.Click += new EventHandler(this.cmdAjoutActivitePRIBERELMission_Click);
			this.cmdSupprActivitePRIBERELMission.MouseHover += new EventHandler(this.cmdSupprActivitePRIBERELMission_MouseHover);
			this.cmdSupprActivitePRIBERELMission.Click += new EventHandler(this.cmdSupprActivitePRIBERELMission_Click);
			this.mnuChoixDesCouleursToolStripMenuItem.Click += new EventHandler(this.mnuChoixDesCouleursToolStripMenuItem_Click);
			this.cmdAidePlanFactEnteteDevis.Click += new EventHandler(this.cmdAidePlanFactEnteteDevis_Click);
			this.mnuFermerToolStripMenuItem.Click += new EventHandler(this.mnuFermerToolStripMenuItem_Click);
			this.mnuAfficherDevisAyantMissionCreerToolStripMenuItem.Click += new EventHandler(this.mnuAfficherDevisAyantMissionCreerToolStripMenuItem_Click);
			this.mnuSelectionnerDevisAfficherToolStripMenuItem.Click += new EventHandler(this.mnuSelectionnerDevisAfficherToolStripMenuItem_Click);
			this.dbcGroupeFacturationMission.SelectedValueChanged += new EventHandler(this.dbcGroupeFacturationMission_SelectedValueChanged);
			this.trvDevis.AfterSelect += new TreeViewEventHandler(this.trvDevis_AfterSelect);
			this.dbcDelaiReglement.SelectedValueChanged += new EventHandler(this.dbcDelaiReglement_SelectedValueChanged);
			this.optDateRgltDateDeFacture.CheckedChanged += new EventHandler(this.optDateRgltDateDeFacture_CheckedChanged);
			this.optDateRgltDeCeMois.CheckedChanged += new EventHandler(this.optDateRgltDeCeMois_CheckedChanged);
			this.optDateRgltFinDeMois.CheckedChanged += new EventHandler(this.optDateRgltFinDeMois_CheckedChanged);
			this.optDateRgltIndefini.CheckedChanged += new EventHandler(this.optDateRgltIndefini_CheckedChanged);
			this.optDateRgltMoisSuivant.CheckedChanged += new EventHandler(this.optDateRgltMoisSuivant_CheckedChanged);
			this.optDateRgltMoisSuivant10.CheckedChanged += new EventHandler(this.optDateRgltMoisSuivant10_CheckedChanged);
			this.optDateRgltMoisSuivant20.CheckedChanged += new EventHandler(this.optDateRgltMoisSuivant20_CheckedChanged);
			this.txtJourDateReglement.Validating += new CancelEventHandler(this.txtJourDateReglement_Validating);
			this.txtJourFacturation.Validating += new CancelEventHandler(this.txtJourFacturation_Validating);
			this.dbcTypeEcheance.SelectedValueChanged += new EventHandler(this.dbcTypeEcheance_SelectedValueChanged);
			this.chkDossierArchiveOnMission.CheckStateChanged += new EventHandler(this.chkDossierArchive_CheckStateChanged);
			this.chkSeuilFacturation.CheckStateChanged += new EventHandler(this.chkSeuilFacturation_CheckStateChanged);
			this.cmdChoixCompteClient.Click += new EventHandler(this.cmdChoixCompteClient_Click);
			this.cmdChoixCompteVenteParDefaut.Click += new EventHandler(this.cmdChoixCompteVenteParDefaut_Click);
			this.cmdChoixCompteAuxiliaireFD.Click += new EventHandler(this.cmdChoixCompteAuxiliaireFD_Click);
			this.cmdChoixDossierProprietaire.Click += new EventHandler(this.cmdChoixDossierProprietaire_Click);
			this.txtAdresseEmailEnvoiFactureMission.Validating += new CancelEventHandler(this.txtAdresseEmailEnvoiFacture_Validating);
			this.cmdCreerLesMissionsOnDevis.Click += new EventHandler(this.cmdCreerLesMissionsOnDevis_Click);
			this.cmdCreerMissionFacturation.Click += new EventHandler(this.cmdCreerMissionFacturation_Click);
			this.cmdRazDateCreationMissInFacturation.Click += new EventHandler(this.cmdRazDateCreationMissInFacturation_Click);
			this.cmdRazDateCreationMissInPRIBEREL.Click += new EventHandler(this.cmdRazDateCreationMissInPRIBEREL_Click);
		}

		private void AddDataGridViewPlanFacturationMissionFacturationOnForm()
		{
			this.dtgDataPlanFacturationMissionFacturation = new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
			this.dtgDataPlanFacturationMissionFacturation.Enabled = true;
			if (this.gbDroitsLectureSeuleFrm)
			{
				this.dtgDataPlanFacturationMissionFacturation.ReadOnly = true;
			}
			base.Controls.Add(this.dtgDataPlanFacturationMissionFacturation);
			this.panelDataGridPlanFacturationMission.Controls.Add(this.dtgDataPlanFacturationMissionFacturation);
			this.dtgDataPlanFacturationMissionFacturation.Location = new global::System.Drawing.Point(28, 25);
			this.dtgDataPlanFacturationMissionFacturation.Margin = new Padding(3);
			this.dtgDataPlanFacturationMissionFacturation.Size = new global::System.Drawing.Size(663, 330);
			this.dtgDataPlanFacturationMissionFacturation.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
			this.dtgDataPlanFacturationMissionFacturation.CellLeave += new DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
			this.dtgDataPlanFacturationMissionFacturation.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
			this.dtgDataPlanFacturationMissionFacturation.CellParsing += new DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
			this.dtgDataPlanFacturationMissionFacturation.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dtgDataPlanFacturationMissionFacturation_CellMouseClick);
			this.dtgDataPlanFacturationMissionFacturation.CellValidated += new DataGridViewCellEventHandler(this.dtgDataPlanFacturationMissionFacturation_CellValidated);
			this.dtgDataPlanFacturationMissionFacturation.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtgDataPlanFacturationMissionFacturation_CellFormatting);
			this.dtgDataPlanFacturationMissionFacturation.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dtgDataPlanFacturationMissionFacturation_CellMouseDoubleClick);
			this.dtgDataPlanFacturationMissionFacturation.Leave += new EventHandler(this.dtgDataPlanFacturationMissionFacturation_Leave);
			this.dtgDataPlanFacturationMissionFacturation.GotFocus += new EventHandler(this.dtgDataPlanFacturationMissionFacturation_GotFocus);
			this.dtgDataPlanFacturationMissionFacturation.RowValidating += new DataGridViewCellCancelEventHandler(this.dtgDataPlanFacturationMissionFacturation_RowValidating);
			this.dtgDataPlanFacturationMissionFacturation.Visible = true;
			this.dtgDataPlanFacturationMissionFacturation.Dock = DockStyle.Fill;
		}

		private void dtgDataPlanFacturationMissionFacturation_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				this.appelFenetresChoixForReglesFactuOnOneLineFrm(e.RowIndex, e.ColumnIndex, e);
			}
		}

		private void dtgDataPlanFacturationMissionFacturation_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.Button == global::System.Windows.Forms.MouseButtons.Right)
			{
				this.appelFenetresChoixForReglesFactuOnOneLineFrm(e.RowIndex, e.ColumnIndex, e);
			}
		}

		private void dtgDataPlanFacturationMissionFacturation_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			switch (e.ColumnIndex)
			{
			case 4:
				this.dtgDataPlanFacturationMissionFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.dtgDataPlanFacturationMissionFacturation.Columns[e.ColumnIndex].ToolTipText;
				return;
			case 5:
				this.dtgDataPlanFacturationMissionFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.dtgDataPlanFacturationMissionFacturation.Columns[e.ColumnIndex].ToolTipText;
				return;
			case 11:
				this.dtgDataPlanFacturationMissionFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.dtgDataPlanFacturationMissionFacturation.Columns[e.ColumnIndex].ToolTipText;
				return;
			case 13:
				this.dtgDataPlanFacturationMissionFacturation.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = this.dtgDataPlanFacturationMissionFacturation.Columns[e.ColumnIndex].ToolTipText;
				return;
			default:
				return;
			}
		}

		private void dtgDataPlanFacturationMissionFacturation_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			StruGestionDevis strRenvStruGestionDevisNodeSelected = this.strRenvStruGestionDevisNodeSelected();
			if (!this.gbLeaveDtgGridReglesFrm)
			{
				this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
				if (!this.ClassesDAO.GestionDatasDevis06.bTesterOneLineForReglePlanFactDataGrid(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected, args.RowIndex))
				{
					args.Cancel = true;
					this.DataGridView01.SetCurrentRowAndCurrentCell(ref this.dtgDataPlanFacturationMissionFacturation, args.RowIndex, pStruDatasValidDevis.strModifLigPriberelDet.lNoZoneInError, true);
				}
			}
		}

		private void cmdAideReglePlanFacturationMission_Click(object sender, EventArgs e)
		{
			string value = "Classement des règles de facturation dans le tableau.\r\n\r\n";
			value += "Les règles de facturation sont classées selon : mois, code statistique, ";
			value += "rang, code catégorie. \r\n";
			value += "Si vous modifiez le rang, ou le code statistique, enregistrez le tableau : ";
			value += "cela sauvegardera vos modifications, et réaffichera le tableau qui sera reclassé.";
			value += "\r\n\r\n";
			value += "Le pourcentage ne peut être affecté qu'aux règles ";
			value = value + this.ClassesDAO.ModelesBudgets01.szRenvListeCategReglesWithPourcentageForMess(true) + ".";
			value += "Pour affecter un pourcentage, il faut cocher la case '";
			value += "%";
			value += "', et saisir le pourcentage dans la colonne '";
			value += "Montant ou %'.";
			value += this.ClassesDAO.ModelesBudgets01.szRenvMorceauAideGridPlanFacturationAff(true);
			value += "\r\n\r\n";
			value += "Pour enregistrer les ajouts / modifications / suppressions, ";
			value += "il faut cliquer sur le bouton 'Enregistrer'.";
			this.ClassesDAO.Library.AppelFenetreAideContextuelle(value);
		}

		private void cmdSauverReglePlanFacturationMission_MouseHover(object sender, EventArgs e)
		{
			this.DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
		}

		private void cmdAjoutReglePlanFacturationMission_MouseHover(object sender, EventArgs e)
		{
			this.DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
		}

		private void cmdSupprReglePlanFacturationMission_MouseHover(object sender, EventArgs e)
		{
			this.DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
		}

		private void cmdSupprReglePlanFacturationMission_Click(object sender, EventArgs e)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
			if (this.dtgDataPlanFacturationMissionFacturation.Rows.Count > 0 && !this.ClassesDAO.CopyLibrary.bTesteIsNull(RuntimeHelpers.GetObjectValue(this.dtgDataPlanFacturationMissionFacturation.CurrentRow)))
			{
				string pszMessageArg = "Confirmez-vous la suppression de cette règle de facturation ?";
				if (this.ClassesDAO.Library.bDialogMess(true, pszMessageArg, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
				{
					this.dtgDataPlanFacturationMissionFacturation.Rows.RemoveAt(this.dtgDataPlanFacturationMissionFacturation.CurrentRow.Index);
				}
			}
			if (this.dtgDataPlanFacturationMissionFacturation.CanFocus)
			{
				base.ActiveControl = this.dtgDataPlanFacturationMissionFacturation;
			}
		}

		private void cmdAjoutReglePlanFacturationMission_Click(object sender, EventArgs e)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			StruGestionDevis strRenvStruGestionDevisNodeSelected = this.strRenvStruGestionDevisNodeSelected();
			this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
			bool flag;
			if (this.dtgDataPlanFacturationMissionFacturation.Rows.Count > 0)
			{
				flag = this.ClassesDAO.GestionDatasDevis06.bTesterOneLineForReglePlanFactDataGrid(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected, this.dtgDataPlanFacturationMissionFacturation.CurrentRow.Index);
			}
			else
			{
				flag = true;
			}
			if (flag)
			{
				pStruDatasValidDevis.strOneLineReglePlanFact.Initialize();
				this.dtgDataPlanFacturationMissionFacturation.Rows.Add();
				int newRow = this.dtgDataPlanFacturationMissionFacturation.Rows.GetLastRow(DataGridViewElementStates.None);
				this.ClassesDAO.GestionDatasDevis06.TransfertStruReglesFactuOnOneLineDataGrid(ref pStruDatasValidDevis, newRow);
				this.DataGridView01.SetCurrentRowAndCurrentCell(ref this.dtgDataPlanFacturationMissionFacturation, newRow, 0, true);
			}
			if (this.dtgDataPlanFacturationMissionFacturation.CanFocus)
			{
				base.ActiveControl = this.dtgDataPlanFacturationMissionFacturation;
			}
		}

		private void cmdSauverReglePlanFacturationMission_Click(object sender, EventArgs e)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			StruGestionDevis strRenvStruGestionDevisNodeSelected = this.strRenvStruGestionDevisNodeSelected();
			this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
			bool flag;
			if (this.dtgDataPlanFacturationMissionFacturation.Rows.Count > 0)
			{
				flag = this.ClassesDAO.GestionDatasDevis06.bTesterOneLineForReglePlanFactDataGrid(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected, this.dtgDataPlanFacturationMissionFacturation.CurrentRow.Index);
			}
			else
			{
				flag = true;
			}
			if (flag && !this.ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM(ref strRenvStruGestionDevisNodeSelected.strTablesMission.strMis))
			{
				string szMessageArg = "La mission n'est pas créée en facturation.\r\n";
				szMessageArg += "Pour sauver les données du plan de facturation\r\n";
				szMessageArg += "en cliquant sur ce bouton, il faut que la mission soit créée.";
				this.ClassesDAO.CopyLibrary.DialogMess(true, szMessageArg, "Sage Gestion Cabinet Experts");
				flag = false;
			}
			if (flag)
			{
				this.ClassesDAO.GestionDatasDevis06.EnregistrerDatasForReglesFactuDataGridForForm(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected);
				this.ClassesDAO.GestionDatasDevis06.ChargerTableauHistoriqueReglesFactuWithMis(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected);
			}
			if (this.dtgDataPlanFacturationMissionFacturation.CanFocus)
			{
				base.ActiveControl = this.dtgDataPlanFacturationMissionFacturation;
			}
		}

		private void dtgDataPlanFacturationMissionFacturation_GotFocus(object sender, EventArgs e)
		{
			this.gbLeaveDtgGridReglesFrm = false;
		}

		private void dtgDataPlanFacturationMissionFacturation_Leave(object sender, EventArgs e)
		{
			this.gbLeaveDtgGridReglesFrm = true;
		}

		private void appelFenetresChoixForReglesFactuOnOneLineFrm(int lRowIndexArg, int lColumnIndexArg, DataGridViewCellMouseEventArgs e)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			StruGestionDevis strRenvStruGestionDevisNodeSelected = this.strRenvStruGestionDevisNodeSelected();
			this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
			this.ClassesDAO.GestionDatasDevis06.AppelFenetresChoixForPlanFactValidationDevis(ref pStruDatasValidDevis, ref strRenvStruGestionDevisNodeSelected, lRowIndexArg, lColumnIndexArg, e);
		}

		private void dtgDataPlanFacturationMissionFacturation_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			StruDatasValidDevis pStruDatasValidDevis = new StruDatasValidDevis(this.ArgumentsDAO, this.ClassesDAO);
			StruGestionDevis pStruGestionDevisArg = this.strRenvStruGestionDevisNodeSelected();
			if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
			{
				return;
			}
			this.TransfererDatasToStruDatasValidDevis(ref pStruDatasValidDevis);
			pStruDatasValidDevis.szCodeGroupeFacturationDbc = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationMission);
			this.ClassesDAO.GestionDatasDevis06.dtgViewForDevisLMReglesCellValidated01(ref pStruDatasValidDevis, ref pStruGestionDevisArg, e.RowIndex, e.ColumnIndex);
		}

		private ClsTabControl clsTabEntite = new ClsTabControl();

		private ClsTabControl clsTabDossierDevis = new ClsTabControl();

		private ClsTabControl clsTabMissionDevis = new ClsTabControl();

		private ClsTabControl clsTabMissionFacturation = new ClsTabControl();

		private ClsDatasExeCpt01 gClsDatasExeCpt01 = new ClsDatasExeCpt01();

		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private DataGridView01 DataGridView01 { get; set; }
		private RazStructTables RazStructTables { get; set; }
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		private Comptes01 Comptes01 { get; set; }

		private ClsForDataCombo clsForDataComboGrpMission;
		private ClsForDataCombo clsForDataComboGrpDevis;
		private ClsForDataCombo clsForDataComboCollaborateurMission;
		private ClsForDataCombo clsForDataComboResponsableMission;
		private ClsForDataCombo clsForDataComboCatRegleEnteteDevis;
		private ClsForDataCombo clsForDataComboPeriodicitePlanFact;

		private CustomDataGridView dtgDataPlanFacturationMissionFacturation;
		private CustomDataGridView dtgDataBudgetTempsMissionFacturation;
		private CustomDataGridView dtgDataPlanFacturationDevisLMMission;
		private CustomDataGridView dtgDataPrestationsDevisLMMission;
		private CustomDataGridView dtgDataDimTravDevisLM;
		private CustomDataGridView dtgDataCritQualitatDevisDateLM;
		private CustomDataGridView dtgDataRemisesGlobalesDevisLM;

		private bool gbTrvAfterSelectFrm;
		private bool gNoLoadUnLoadFrm;
		private bool gbTestZonesRgltFrm;
		private bool gbDroitsLectureSeuleFrm;
		private bool gbDroitsAucunFrm;
		private bool gbLeaveDtgGridReglesFrm;
		private bool gbLeaveDtgGridActPriberelFrm;
		private bool gbFactActPrevActivationFrm;
		private bool gbReglesACRABULIActivationFrm;
		private bool gbColumnCodeSectAnaVisibleFrm;

		private int? gvlNoEnregDosEntiteSelectFrm;
		private int? gvlNoEnregDosDossierSelectFrm;
		private int? gvlNoEnregMimSelectFrm;
		private int? gviStatutDevisPMSelectFrm;
		private bool gbAfficherAllDatasDevisPMSelectFrm;
		private int? gviGrpDevisInvalidesPMSelectFrm;
		private int? gviGrpDevisExpiresPMSelectFrm;

		private string gszCompteVenteParDefautCompte;
		private string gszCompteVenteParDefautSectAna;
		private string gszCompteTiersParDefautCompte;
		private string gszCompteTiersParDefautSectAna;
		private string gszCompteAuxFDParDefautCompte;
		private string gszCompteAuxFDParDefautSectAna;
	}
}
