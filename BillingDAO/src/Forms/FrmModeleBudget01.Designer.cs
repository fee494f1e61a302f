using CalneLia.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : Form
    {        
            #region Designer generated code
            /// <summary>
            /// Designer-maintained layout; controls are created, then layouts suspended, configured
            /// and resumed in that order.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModeleBudget01));
                this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
                this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuPeriodicitePriberelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuModifPriberelAndMissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuAddModeleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuReafficherModelesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuGraphiquesPriberelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuGraphNbreHeuresParMoisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuGraphRepartParActivitéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ParametresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.SplitContainerTrvAndGrids = new System.Windows.Forms.SplitContainer();
                this.trvModeles = new System.Windows.Forms.TreeView();
                this.panelGridAllTableauxModele = new System.Windows.Forms.Panel();
                this.TabControlGrids = new System.Windows.Forms.TabControl();
                this.TabPageGridPlanFacturation = new System.Windows.Forms.TabPage();
                this.panelDataGridPlanFacturation = new System.Windows.Forms.Panel();
                this.panelButtonDatasPlanFacturationMission = new System.Windows.Forms.Panel();
                this.cmdAideGridPlanFacturation = new System.Windows.Forms.Button();
                this.cmdRazPlanFacturation = new System.Windows.Forms.Button();
                this.cmdReafficherPlanFacturation = new System.Windows.Forms.Button();
                this.cmdDelOneLinePlanFacturation = new System.Windows.Forms.Button();
                this.cmdAddOneLinePlanFacturation = new System.Windows.Forms.Button();
                this.TabPageGridFactActPrev = new System.Windows.Forms.TabPage();
                this.panelDataGridFactActPrev = new System.Windows.Forms.Panel();
                this.panelButtonDatasFactActPrev = new System.Windows.Forms.Panel();
                this.cmdRazAllLinesFactActPrev = new System.Windows.Forms.Button();
                this.cmdDelOneLineFactActPrev = new System.Windows.Forms.Button();
                this.cmdAjoutOneLineFactActPrev = new System.Windows.Forms.Button();
                this.TabPageGridBudgetGlobalPriberel = new System.Windows.Forms.TabPage();
                this.panelDataGridPriberelGlobal = new System.Windows.Forms.Panel();
                this.panelButtonDatasPriberelGlobal = new System.Windows.Forms.Panel();
                this.cmdReafficherBudgetGlobalPriberel = new System.Windows.Forms.Button();
                this.cmdRazPriberelGlobalPriberel = new System.Windows.Forms.Button();
                this.cmdDelOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
                this.cmdAjoutOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
                this.TabPageGridActivitesPriberel = new System.Windows.Forms.TabPage();
                this.panelDataGridPriberelDetaille = new System.Windows.Forms.Panel();
                this.panelButtonDatasPriberelDetaille = new System.Windows.Forms.Panel();
                this.cmdReafficherActivitesPriberel = new System.Windows.Forms.Button();
                this.cmdRazActivitesPriberel = new System.Windows.Forms.Button();
                this.cmdDelOneLineActivitesPriberel = new System.Windows.Forms.Button();
                this.cmdAjoutOneLineActivitesPriberel = new System.Windows.Forms.Button();
                this.TabPageGridActivitesLettMiss = new System.Windows.Forms.TabPage();
                this.panelDataGridActPrevLettMiss = new System.Windows.Forms.Panel();
                this.panelButtonDatasActPrevLettMiss = new System.Windows.Forms.Panel();
                this.cmdReafficherActPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdRazActPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdDelOneLineActPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdAjoutOneLineActPrevLettMiss = new System.Windows.Forms.Button();
                this.TabPageGridBudgetGlobalLettMiss = new System.Windows.Forms.TabPage();
                this.panelDataGridPriberelPrevLettMiss = new System.Windows.Forms.Panel();
                this.panelButtonDatasPriberelPrevuLettMiss = new System.Windows.Forms.Panel();
                this.cmdReafficherPriberelPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdRazPriberelPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdDelOneLinePriberelPrevLettMiss = new System.Windows.Forms.Button();
                this.cmdAjoutOneLinePriberelPrevLettMiss = new System.Windows.Forms.Button();
                this.panelAttributs = new System.Windows.Forms.Panel();
                this.TabControlAttributs = new System.Windows.Forms.TabControl();
                this.TabPageAttributsModFact01 = new System.Windows.Forms.TabPage();
                this.panelJourFactModeDelaiReglt = new System.Windows.Forms.Panel();
                this.dbcDelaiReglement = new System.Windows.Forms.ComboBox();
                this.Label7 = new System.Windows.Forms.Label();
                this.txtJourFacturation = new System.Windows.Forms.MaskedTextBox();
                this.Label10 = new System.Windows.Forms.Label();
                this.dbcModeReglement = new System.Windows.Forms.ComboBox();
                this.Label9 = new System.Windows.Forms.Label();
                this.PanelDateReglement = new System.Windows.Forms.Panel();
                this.txtJourDateReglement = new System.Windows.Forms.MaskedTextBox();
                this.Label13 = new System.Windows.Forms.Label();
                this.grpImpressionFactures = new System.Windows.Forms.GroupBox();
                this.optDateRgltMoisSuivant20 = new System.Windows.Forms.RadioButton();
                this.optDateRgltMoisSuivant10 = new System.Windows.Forms.RadioButton();
                this.optDateRgltIndefini = new System.Windows.Forms.RadioButton();
                this.optDateRgltDateDeFacture = new System.Windows.Forms.RadioButton();
                this.optDateRgltDeCeMois = new System.Windows.Forms.RadioButton();
                this.optDateRgltMoisSuivant = new System.Windows.Forms.RadioButton();
                this.optDateRgltFinDeMois = new System.Windows.Forms.RadioButton();
                this.TabPageAttributsModFact02 = new System.Windows.Forms.TabPage();
                this.PanelEcheancier = new System.Windows.Forms.Panel();
                this.txtNombreEcheances = new System.Windows.Forms.MaskedTextBox();
                this.Label21 = new System.Windows.Forms.Label();
                this.txtSemainesJoursIntervalle = new System.Windows.Forms.MaskedTextBox();
                this.Label20 = new System.Windows.Forms.Label();
                this.dbcTypeEcheance = new System.Windows.Forms.ComboBox();
                this.Label19 = new System.Windows.Forms.Label();
                this.TabPageAttributsModFact03 = new System.Windows.Forms.TabPage();
                this.cmdChoixPiedFactureModele = new System.Windows.Forms.Button();
                this.cmdChoixLibelleFactureModele = new System.Windows.Forms.Button();
                this.cmdChoixTitreFactureModele = new System.Windows.Forms.Button();
                this.cmdChoixCommentaireFactureModele = new System.Windows.Forms.Button();
                this.txtPiedFactureModele = new System.Windows.Forms.TextBox();
                this.Label18 = new System.Windows.Forms.Label();
                this.txtLibelleFactureModele = new System.Windows.Forms.TextBox();
                this.Label17 = new System.Windows.Forms.Label();
                this.txtTitreFactureModele = new System.Windows.Forms.TextBox();
                this.Label16 = new System.Windows.Forms.Label();
                this.txtCommentaireFactureModele = new System.Windows.Forms.TextBox();
                this.Label15 = new System.Windows.Forms.Label();
                this.TabPageAttributsModFact04 = new System.Windows.Forms.TabPage();
                this.dbcModeValorisation = new System.Windows.Forms.ComboBox();
                this.lblDbcModeValorisationLM = new System.Windows.Forms.Label();
                this.TabPageAttributsRefActPrev01 = new System.Windows.Forms.TabPage();
                this.grpReferentielFactActPrev = new System.Windows.Forms.GroupBox();
                this.chkRefActPrevBudget = new System.Windows.Forms.CheckBox();
                this.chkRefActPrevLettreMission = new System.Windows.Forms.CheckBox();
                this.chkRefActPrevMission = new System.Windows.Forms.CheckBox();
                this.TabPageAttributsPriberel01 = new System.Windows.Forms.TabPage();
                this.cmdAideChkBudgetRecondDecalerOneYear = new System.Windows.Forms.Button();
                this.chkBudgetRecondDecalerOneYear = new System.Windows.Forms.CheckBox();
                this.cmdAideTxtHeuresTotalesBudget = new System.Windows.Forms.Button();
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth = new System.Windows.Forms.Button();
                this.txtHeuresTotalesBudget = new System.Windows.Forms.MaskedTextBox();
                this.lblTxtHeuresTotalesBudget = new System.Windows.Forms.Label();
                this.chkBudgetPriseEnCompteCongesPayesAllMonth = new System.Windows.Forms.CheckBox();
                this.txtDureeModeleInMonths = new System.Windows.Forms.MaskedTextBox();
                this.lblTxtDureeModeleMois = new System.Windows.Forms.Label();
                this.Label6 = new System.Windows.Forms.Label();
                this.dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
                this.panelBarreOutilsAndSplitContainer = new System.Windows.Forms.Panel();
                this.panelBarreOutilsModFact = new System.Windows.Forms.Panel();
                this.cmdGraphiqueModeleHeuresMois = new System.Windows.Forms.Button();
                this.cmdOuvrirAbsences = new System.Windows.Forms.Button();
                this.cmdModifPriberelAndMissions = new System.Windows.Forms.Button();
                this.cmdPeriodicitePriberel = new System.Windows.Forms.Button();
                this.cmdReafficherModeles = new System.Windows.Forms.Button();
                this.cmdPlanifierTachesCollabo = new System.Windows.Forms.Button();
                this.cmdAddOneModele = new System.Windows.Forms.Button();
                this.cmdReafficherFactActPrev = new System.Windows.Forms.Button();
                this.MenuStrip1.SuspendLayout();
                this.SplitContainerTrvAndGrids.Panel1.SuspendLayout();
                this.SplitContainerTrvAndGrids.Panel2.SuspendLayout();
                this.SplitContainerTrvAndGrids.SuspendLayout();
                this.panelGridAllTableauxModele.SuspendLayout();
                this.TabControlGrids.SuspendLayout();
                this.TabPageGridPlanFacturation.SuspendLayout();
                this.panelButtonDatasPlanFacturationMission.SuspendLayout();
                this.TabPageGridFactActPrev.SuspendLayout();
                this.panelButtonDatasFactActPrev.SuspendLayout();
                this.TabPageGridBudgetGlobalPriberel.SuspendLayout();
                this.panelButtonDatasPriberelGlobal.SuspendLayout();
                this.TabPageGridActivitesPriberel.SuspendLayout();
                this.panelButtonDatasPriberelDetaille.SuspendLayout();
                this.TabPageGridActivitesLettMiss.SuspendLayout();
                this.panelButtonDatasActPrevLettMiss.SuspendLayout();
                this.TabPageGridBudgetGlobalLettMiss.SuspendLayout();
                this.panelButtonDatasPriberelPrevuLettMiss.SuspendLayout();
                this.panelAttributs.SuspendLayout();
                this.TabControlAttributs.SuspendLayout();
                this.TabPageAttributsModFact01.SuspendLayout();
                this.panelJourFactModeDelaiReglt.SuspendLayout();
                this.PanelDateReglement.SuspendLayout();
                this.grpImpressionFactures.SuspendLayout();
                this.TabPageAttributsModFact02.SuspendLayout();
                this.PanelEcheancier.SuspendLayout();
                this.TabPageAttributsModFact03.SuspendLayout();
                this.TabPageAttributsModFact04.SuspendLayout();
                this.TabPageAttributsRefActPrev01.SuspendLayout();
                this.grpReferentielFactActPrev.SuspendLayout();
                this.TabPageAttributsPriberel01.SuspendLayout();
                this.panelBarreOutilsAndSplitContainer.SuspendLayout();
                this.panelBarreOutilsModFact.SuspendLayout();
                this.SuspendLayout();
                // 
                // MenuStrip1
                // 
                this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParametresToolStripMenuItem});
                this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
                this.MenuStrip1.Name = "MenuStrip1";
                this.MenuStrip1.Size = new System.Drawing.Size(982, 24);
                this.MenuStrip1.TabIndex = 9;
                this.MenuStrip1.Text = "MenuStrip1";
                // 
                // FichierToolStripMenuItem
                // 
                this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
                this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
                this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
                this.FichierToolStripMenuItem.Text = "Fichier";
                // 
                // mnuFermerToolStripMenuItem
                // 
                this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
                this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
                this.mnuFermerToolStripMenuItem.Text = "Fermer";
                // 
                // TraitementsToolStripMenuItem
                // 
                this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPeriodicitePriberelToolStripMenuItem,
            this.mnuModifPriberelAndMissionsToolStripMenuItem,
            this.mnuAddModeleToolStripMenuItem,
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem,
            this.mnuReafficherModelesToolStripMenuItem,
            this.mnuGraphiquesPriberelToolStripMenuItem});
                this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
                this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
                this.TraitementsToolStripMenuItem.Text = "Traitements";
                // 
                // mnuPeriodicitePriberelToolStripMenuItem
                // 
                this.mnuPeriodicitePriberelToolStripMenuItem.Name = "mnuPeriodicitePriberelToolStripMenuItem";
                this.mnuPeriodicitePriberelToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuPeriodicitePriberelToolStripMenuItem.Text = "Périodicités / saisonnalités budgets des temps";
                // 
                // mnuModifPriberelAndMissionsToolStripMenuItem
                // 
                this.mnuModifPriberelAndMissionsToolStripMenuItem.Name = "mnuModifPriberelAndMissionsToolStripMenuItem";
                this.mnuModifPriberelAndMissionsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuModifPriberelAndMissionsToolStripMenuItem.Text = "Modifier les budgets et les missions";
                // 
                // mnuAddModeleToolStripMenuItem
                // 
                this.mnuAddModeleToolStripMenuItem.Name = "mnuAddModeleToolStripMenuItem";
                this.mnuAddModeleToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuAddModeleToolStripMenuItem.Text = "Créer un modèle de budget des temps";
                // 
                // mnuAffecterReporterCloturerLesActivitesToolStripMenuItem
                // 
                this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Name = "mnuAffecterReporterCloturerLesActivitesToolStripMenuItem";
                this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Text = "Affecter / reporter / clôturer les activités";
                // 
                // mnuReafficherModelesToolStripMenuItem
                // 
                this.mnuReafficherModelesToolStripMenuItem.Name = "mnuReafficherModelesToolStripMenuItem";
                this.mnuReafficherModelesToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuReafficherModelesToolStripMenuItem.Text = "Réafficher les modèles";
                // 
                // mnuGraphiquesPriberelToolStripMenuItem
                // 
                this.mnuGraphiquesPriberelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGraphNbreHeuresParMoisToolStripMenuItem,
            this.mnuGraphRepartParActivitéToolStripMenuItem});
                this.mnuGraphiquesPriberelToolStripMenuItem.Name = "mnuGraphiquesPriberelToolStripMenuItem";
                this.mnuGraphiquesPriberelToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
                this.mnuGraphiquesPriberelToolStripMenuItem.Text = "Graphiques : budget des temps";
                // 
                // mnuGraphNbreHeuresParMoisToolStripMenuItem
                // 
                this.mnuGraphNbreHeuresParMoisToolStripMenuItem.Name = "mnuGraphNbreHeuresParMoisToolStripMenuItem";
                this.mnuGraphNbreHeuresParMoisToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
                this.mnuGraphNbreHeuresParMoisToolStripMenuItem.Text = "Nombre d\'heures par mois";
                // 
                // mnuGraphRepartParActivitéToolStripMenuItem
                // 
                this.mnuGraphRepartParActivitéToolStripMenuItem.Name = "mnuGraphRepartParActivitéToolStripMenuItem";
                this.mnuGraphRepartParActivitéToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
                this.mnuGraphRepartParActivitéToolStripMenuItem.Text = "Répartition par activité";
                // 
                // ParametresToolStripMenuItem
                // 
                this.ParametresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
                this.ParametresToolStripMenuItem.Name = "ParametresToolStripMenuItem";
                this.ParametresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
                this.ParametresToolStripMenuItem.Text = "Paramètres";
                // 
                // mnuChoixDesCouleursToolStripMenuItem
                // 
                this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
                this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
                this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
                // 
                // SplitContainerTrvAndGrids
                // 
                this.SplitContainerTrvAndGrids.Dock = System.Windows.Forms.DockStyle.Fill;
                this.SplitContainerTrvAndGrids.Location = new System.Drawing.Point(0, 27);
                this.SplitContainerTrvAndGrids.Name = "SplitContainerTrvAndGrids";
                // 
                // SplitContainerTrvAndGrids.Panel1
                // 
                this.SplitContainerTrvAndGrids.Panel1.Controls.Add(this.trvModeles);
                // 
                // SplitContainerTrvAndGrids.Panel2
                // 
                this.SplitContainerTrvAndGrids.Panel2.Controls.Add(this.panelGridAllTableauxModele);
                this.SplitContainerTrvAndGrids.Panel2.Controls.Add(this.panelAttributs);
                this.SplitContainerTrvAndGrids.Size = new System.Drawing.Size(982, 622);
                this.SplitContainerTrvAndGrids.SplitterDistance = 199;
                this.SplitContainerTrvAndGrids.TabIndex = 10;
                // 
                // trvModeles
                // 
                this.trvModeles.Dock = System.Windows.Forms.DockStyle.Fill;
                this.trvModeles.Location = new System.Drawing.Point(0, 0);
                this.trvModeles.Name = "trvModeles";
                this.trvModeles.Size = new System.Drawing.Size(199, 622);
                this.trvModeles.TabIndex = 0;
                // 
                // panelGridAllTableauxModele
                // 
                this.panelGridAllTableauxModele.Controls.Add(this.TabControlGrids);
                this.panelGridAllTableauxModele.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelGridAllTableauxModele.Location = new System.Drawing.Point(0, 250);
                this.panelGridAllTableauxModele.Name = "panelGridAllTableauxModele";
                this.panelGridAllTableauxModele.Size = new System.Drawing.Size(779, 372);
                this.panelGridAllTableauxModele.TabIndex = 1;
                // 
                // TabControlGrids
                // 
                this.TabControlGrids.Controls.Add(this.TabPageGridPlanFacturation);
                this.TabControlGrids.Controls.Add(this.TabPageGridFactActPrev);
                this.TabControlGrids.Controls.Add(this.TabPageGridBudgetGlobalPriberel);
                this.TabControlGrids.Controls.Add(this.TabPageGridActivitesPriberel);
                this.TabControlGrids.Controls.Add(this.TabPageGridActivitesLettMiss);
                this.TabControlGrids.Controls.Add(this.TabPageGridBudgetGlobalLettMiss);
                this.TabControlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
                this.TabControlGrids.Location = new System.Drawing.Point(0, 0);
                this.TabControlGrids.Name = "TabControlGrids";
                this.TabControlGrids.SelectedIndex = 0;
                this.TabControlGrids.Size = new System.Drawing.Size(779, 372);
                this.TabControlGrids.TabIndex = 0;
                // 
                // TabPageGridPlanFacturation
                // 
                this.TabPageGridPlanFacturation.Controls.Add(this.panelDataGridPlanFacturation);
                this.TabPageGridPlanFacturation.Controls.Add(this.panelButtonDatasPlanFacturationMission);
                this.TabPageGridPlanFacturation.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridPlanFacturation.Name = "TabPageGridPlanFacturation";
                this.TabPageGridPlanFacturation.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridPlanFacturation.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridPlanFacturation.TabIndex = 0;
                this.TabPageGridPlanFacturation.Text = "Plan de facturation";
                this.TabPageGridPlanFacturation.UseVisualStyleBackColor = true;
                // 
                // panelDataGridPlanFacturation
                // 
                this.panelDataGridPlanFacturation.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridPlanFacturation.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridPlanFacturation.Name = "panelDataGridPlanFacturation";
                this.panelDataGridPlanFacturation.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridPlanFacturation.TabIndex = 1;
                // 
                // panelButtonDatasPlanFacturationMission
                // 
                this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdAideGridPlanFacturation);
                this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdRazPlanFacturation);
                this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdReafficherPlanFacturation);
                this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdDelOneLinePlanFacturation);
                this.panelButtonDatasPlanFacturationMission.Controls.Add(this.cmdAddOneLinePlanFacturation);
                this.panelButtonDatasPlanFacturationMission.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasPlanFacturationMission.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasPlanFacturationMission.Name = "panelButtonDatasPlanFacturationMission";
                this.panelButtonDatasPlanFacturationMission.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasPlanFacturationMission.TabIndex = 0;
                // 
                // cmdAideGridPlanFacturation
                // 
                this.cmdAideGridPlanFacturation.Location = new System.Drawing.Point(4, 96);
                this.cmdAideGridPlanFacturation.Name = "cmdAideGridPlanFacturation";
                this.cmdAideGridPlanFacturation.Size = new System.Drawing.Size(19, 19);
                this.cmdAideGridPlanFacturation.TabIndex = 145;
                this.cmdAideGridPlanFacturation.Text = "?";
                this.cmdAideGridPlanFacturation.UseVisualStyleBackColor = true;
                // 
                // cmdRazPlanFacturation
                // 
                this.cmdRazPlanFacturation.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazPlanFacturation.Location = new System.Drawing.Point(4, 73);
                this.cmdRazPlanFacturation.Name = "cmdRazPlanFacturation";
                this.cmdRazPlanFacturation.Size = new System.Drawing.Size(19, 19);
                this.cmdRazPlanFacturation.TabIndex = 3;
                this.cmdRazPlanFacturation.UseVisualStyleBackColor = true;
                // 
                // cmdReafficherPlanFacturation
                // 
                this.cmdReafficherPlanFacturation.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherPlanFacturation.Location = new System.Drawing.Point(4, 50);
                this.cmdReafficherPlanFacturation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherPlanFacturation.Name = "cmdReafficherPlanFacturation";
                this.cmdReafficherPlanFacturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherPlanFacturation.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherPlanFacturation.TabIndex = 2;
                this.cmdReafficherPlanFacturation.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLinePlanFacturation
                // 
                this.cmdDelOneLinePlanFacturation.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLinePlanFacturation.Location = new System.Drawing.Point(4, 28);
                this.cmdDelOneLinePlanFacturation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLinePlanFacturation.Name = "cmdDelOneLinePlanFacturation";
                this.cmdDelOneLinePlanFacturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLinePlanFacturation.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLinePlanFacturation.TabIndex = 1;
                this.cmdDelOneLinePlanFacturation.UseVisualStyleBackColor = true;
                // 
                // cmdAddOneLinePlanFacturation
                // 
                this.cmdAddOneLinePlanFacturation.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAddOneLinePlanFacturation.Location = new System.Drawing.Point(4, 6);
                this.cmdAddOneLinePlanFacturation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAddOneLinePlanFacturation.Name = "cmdAddOneLinePlanFacturation";
                this.cmdAddOneLinePlanFacturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAddOneLinePlanFacturation.Size = new System.Drawing.Size(19, 19);
                this.cmdAddOneLinePlanFacturation.TabIndex = 0;
                this.cmdAddOneLinePlanFacturation.UseVisualStyleBackColor = true;
                // 
                // TabPageGridFactActPrev
                // 
                this.TabPageGridFactActPrev.Controls.Add(this.panelDataGridFactActPrev);
                this.TabPageGridFactActPrev.Controls.Add(this.panelButtonDatasFactActPrev);
                this.TabPageGridFactActPrev.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridFactActPrev.Name = "TabPageGridFactActPrev";
                this.TabPageGridFactActPrev.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridFactActPrev.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridFactActPrev.TabIndex = 5;
                this.TabPageGridFactActPrev.Text = "Activités prévues - facturation";
                this.TabPageGridFactActPrev.UseVisualStyleBackColor = true;
                // 
                // panelDataGridFactActPrev
                // 
                this.panelDataGridFactActPrev.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridFactActPrev.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridFactActPrev.Name = "panelDataGridFactActPrev";
                this.panelDataGridFactActPrev.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridFactActPrev.TabIndex = 44;
                // 
                // panelButtonDatasFactActPrev
                // 
                this.panelButtonDatasFactActPrev.Controls.Add(this.cmdReafficherFactActPrev);
                this.panelButtonDatasFactActPrev.Controls.Add(this.cmdRazAllLinesFactActPrev);
                this.panelButtonDatasFactActPrev.Controls.Add(this.cmdDelOneLineFactActPrev);
                this.panelButtonDatasFactActPrev.Controls.Add(this.cmdAjoutOneLineFactActPrev);
                this.panelButtonDatasFactActPrev.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasFactActPrev.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasFactActPrev.Name = "panelButtonDatasFactActPrev";
                this.panelButtonDatasFactActPrev.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasFactActPrev.TabIndex = 43;
                // 
                // cmdRazAllLinesFactActPrev
                // 
                this.cmdRazAllLinesFactActPrev.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazAllLinesFactActPrev.Location = new System.Drawing.Point(4, 72);
                this.cmdRazAllLinesFactActPrev.Name = "cmdRazAllLinesFactActPrev";
                this.cmdRazAllLinesFactActPrev.Size = new System.Drawing.Size(19, 19);
                this.cmdRazAllLinesFactActPrev.TabIndex = 3;
                this.cmdRazAllLinesFactActPrev.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLineFactActPrev
                // 
                this.cmdDelOneLineFactActPrev.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLineFactActPrev.Location = new System.Drawing.Point(4, 28);
                this.cmdDelOneLineFactActPrev.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLineFactActPrev.Name = "cmdDelOneLineFactActPrev";
                this.cmdDelOneLineFactActPrev.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLineFactActPrev.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLineFactActPrev.TabIndex = 1;
                this.cmdDelOneLineFactActPrev.UseVisualStyleBackColor = true;
                // 
                // cmdAjoutOneLineFactActPrev
                // 
                this.cmdAjoutOneLineFactActPrev.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAjoutOneLineFactActPrev.Location = new System.Drawing.Point(4, 6);
                this.cmdAjoutOneLineFactActPrev.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAjoutOneLineFactActPrev.Name = "cmdAjoutOneLineFactActPrev";
                this.cmdAjoutOneLineFactActPrev.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAjoutOneLineFactActPrev.Size = new System.Drawing.Size(19, 19);
                this.cmdAjoutOneLineFactActPrev.TabIndex = 0;
                this.cmdAjoutOneLineFactActPrev.UseVisualStyleBackColor = true;
                // 
                // TabPageGridBudgetGlobalPriberel
                // 
                this.TabPageGridBudgetGlobalPriberel.Controls.Add(this.panelDataGridPriberelGlobal);
                this.TabPageGridBudgetGlobalPriberel.Controls.Add(this.panelButtonDatasPriberelGlobal);
                this.TabPageGridBudgetGlobalPriberel.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridBudgetGlobalPriberel.Name = "TabPageGridBudgetGlobalPriberel";
                this.TabPageGridBudgetGlobalPriberel.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridBudgetGlobalPriberel.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridBudgetGlobalPriberel.TabIndex = 1;
                this.TabPageGridBudgetGlobalPriberel.Text = "Budget - Budget des temps";
                this.TabPageGridBudgetGlobalPriberel.UseVisualStyleBackColor = true;
                // 
                // panelDataGridPriberelGlobal
                // 
                this.panelDataGridPriberelGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridPriberelGlobal.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridPriberelGlobal.Name = "panelDataGridPriberelGlobal";
                this.panelDataGridPriberelGlobal.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridPriberelGlobal.TabIndex = 37;
                // 
                // panelButtonDatasPriberelGlobal
                // 
                this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdReafficherBudgetGlobalPriberel);
                this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdRazPriberelGlobalPriberel);
                this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdDelOneLinePriberelGlobalPriberel);
                this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdAjoutOneLinePriberelGlobalPriberel);
                this.panelButtonDatasPriberelGlobal.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasPriberelGlobal.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasPriberelGlobal.Name = "panelButtonDatasPriberelGlobal";
                this.panelButtonDatasPriberelGlobal.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasPriberelGlobal.TabIndex = 36;
                // 
                // cmdReafficherBudgetGlobalPriberel
                // 
                this.cmdReafficherBudgetGlobalPriberel.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherBudgetGlobalPriberel.Location = new System.Drawing.Point(4, 50);
                this.cmdReafficherBudgetGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherBudgetGlobalPriberel.Name = "cmdReafficherBudgetGlobalPriberel";
                this.cmdReafficherBudgetGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherBudgetGlobalPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherBudgetGlobalPriberel.TabIndex = 2;
                this.cmdReafficherBudgetGlobalPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdRazPriberelGlobalPriberel
                // 
                this.cmdRazPriberelGlobalPriberel.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazPriberelGlobalPriberel.Location = new System.Drawing.Point(4, 71);
                this.cmdRazPriberelGlobalPriberel.Name = "cmdRazPriberelGlobalPriberel";
                this.cmdRazPriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdRazPriberelGlobalPriberel.TabIndex = 3;
                this.cmdRazPriberelGlobalPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLinePriberelGlobalPriberel
                // 
                this.cmdDelOneLinePriberelGlobalPriberel.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLinePriberelGlobalPriberel.Location = new System.Drawing.Point(4, 28);
                this.cmdDelOneLinePriberelGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLinePriberelGlobalPriberel.Name = "cmdDelOneLinePriberelGlobalPriberel";
                this.cmdDelOneLinePriberelGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLinePriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLinePriberelGlobalPriberel.TabIndex = 1;
                this.cmdDelOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdAjoutOneLinePriberelGlobalPriberel
                // 
                this.cmdAjoutOneLinePriberelGlobalPriberel.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAjoutOneLinePriberelGlobalPriberel.Location = new System.Drawing.Point(4, 6);
                this.cmdAjoutOneLinePriberelGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAjoutOneLinePriberelGlobalPriberel.Name = "cmdAjoutOneLinePriberelGlobalPriberel";
                this.cmdAjoutOneLinePriberelGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAjoutOneLinePriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdAjoutOneLinePriberelGlobalPriberel.TabIndex = 0;
                this.cmdAjoutOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
                // 
                // TabPageGridActivitesPriberel
                // 
                this.TabPageGridActivitesPriberel.Controls.Add(this.panelDataGridPriberelDetaille);
                this.TabPageGridActivitesPriberel.Controls.Add(this.panelButtonDatasPriberelDetaille);
                this.TabPageGridActivitesPriberel.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridActivitesPriberel.Name = "TabPageGridActivitesPriberel";
                this.TabPageGridActivitesPriberel.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridActivitesPriberel.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridActivitesPriberel.TabIndex = 2;
                this.TabPageGridActivitesPriberel.Text = "Liste des activités - budget des temps";
                this.TabPageGridActivitesPriberel.UseVisualStyleBackColor = true;
                // 
                // panelDataGridPriberelDetaille
                // 
                this.panelDataGridPriberelDetaille.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridPriberelDetaille.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridPriberelDetaille.Name = "panelDataGridPriberelDetaille";
                this.panelDataGridPriberelDetaille.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridPriberelDetaille.TabIndex = 37;
                // 
                // panelButtonDatasPriberelDetaille
                // 
                this.panelButtonDatasPriberelDetaille.Controls.Add(this.cmdReafficherActivitesPriberel);
                this.panelButtonDatasPriberelDetaille.Controls.Add(this.cmdRazActivitesPriberel);
                this.panelButtonDatasPriberelDetaille.Controls.Add(this.cmdDelOneLineActivitesPriberel);
                this.panelButtonDatasPriberelDetaille.Controls.Add(this.cmdAjoutOneLineActivitesPriberel);
                this.panelButtonDatasPriberelDetaille.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasPriberelDetaille.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasPriberelDetaille.Name = "panelButtonDatasPriberelDetaille";
                this.panelButtonDatasPriberelDetaille.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasPriberelDetaille.TabIndex = 36;
                // 
                // cmdReafficherActivitesPriberel
                // 
                this.cmdReafficherActivitesPriberel.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherActivitesPriberel.Location = new System.Drawing.Point(4, 50);
                this.cmdReafficherActivitesPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherActivitesPriberel.Name = "cmdReafficherActivitesPriberel";
                this.cmdReafficherActivitesPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherActivitesPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherActivitesPriberel.TabIndex = 6;
                this.cmdReafficherActivitesPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdRazActivitesPriberel
                // 
                this.cmdRazActivitesPriberel.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazActivitesPriberel.Location = new System.Drawing.Point(4, 72);
                this.cmdRazActivitesPriberel.Name = "cmdRazActivitesPriberel";
                this.cmdRazActivitesPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdRazActivitesPriberel.TabIndex = 5;
                this.cmdRazActivitesPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLineActivitesPriberel
                // 
                this.cmdDelOneLineActivitesPriberel.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLineActivitesPriberel.Location = new System.Drawing.Point(4, 28);
                this.cmdDelOneLineActivitesPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLineActivitesPriberel.Name = "cmdDelOneLineActivitesPriberel";
                this.cmdDelOneLineActivitesPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLineActivitesPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLineActivitesPriberel.TabIndex = 1;
                this.cmdDelOneLineActivitesPriberel.UseVisualStyleBackColor = true;
                // 
                // cmdAjoutOneLineActivitesPriberel
                // 
                this.cmdAjoutOneLineActivitesPriberel.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAjoutOneLineActivitesPriberel.Location = new System.Drawing.Point(4, 6);
                this.cmdAjoutOneLineActivitesPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAjoutOneLineActivitesPriberel.Name = "cmdAjoutOneLineActivitesPriberel";
                this.cmdAjoutOneLineActivitesPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAjoutOneLineActivitesPriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdAjoutOneLineActivitesPriberel.TabIndex = 0;
                this.cmdAjoutOneLineActivitesPriberel.UseVisualStyleBackColor = true;
                // 
                // TabPageGridActivitesLettMiss
                // 
                this.TabPageGridActivitesLettMiss.Controls.Add(this.panelDataGridActPrevLettMiss);
                this.TabPageGridActivitesLettMiss.Controls.Add(this.panelButtonDatasActPrevLettMiss);
                this.TabPageGridActivitesLettMiss.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridActivitesLettMiss.Name = "TabPageGridActivitesLettMiss";
                this.TabPageGridActivitesLettMiss.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridActivitesLettMiss.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridActivitesLettMiss.TabIndex = 3;
                this.TabPageGridActivitesLettMiss.Text = "Activités prévues - lettre de mission";
                this.TabPageGridActivitesLettMiss.UseVisualStyleBackColor = true;
                // 
                // panelDataGridActPrevLettMiss
                // 
                this.panelDataGridActPrevLettMiss.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridActPrevLettMiss.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridActPrevLettMiss.Name = "panelDataGridActPrevLettMiss";
                this.panelDataGridActPrevLettMiss.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridActPrevLettMiss.TabIndex = 37;
                // 
                // panelButtonDatasActPrevLettMiss
                // 
                this.panelButtonDatasActPrevLettMiss.Controls.Add(this.cmdReafficherActPrevLettMiss);
                this.panelButtonDatasActPrevLettMiss.Controls.Add(this.cmdRazActPrevLettMiss);
                this.panelButtonDatasActPrevLettMiss.Controls.Add(this.cmdDelOneLineActPrevLettMiss);
                this.panelButtonDatasActPrevLettMiss.Controls.Add(this.cmdAjoutOneLineActPrevLettMiss);
                this.panelButtonDatasActPrevLettMiss.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasActPrevLettMiss.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasActPrevLettMiss.Name = "panelButtonDatasActPrevLettMiss";
                this.panelButtonDatasActPrevLettMiss.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasActPrevLettMiss.TabIndex = 36;
                // 
                // cmdReafficherActPrevLettMiss
                // 
                this.cmdReafficherActPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherActPrevLettMiss.Location = new System.Drawing.Point(4, 50);
                this.cmdReafficherActPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherActPrevLettMiss.Name = "cmdReafficherActPrevLettMiss";
                this.cmdReafficherActPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherActPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherActPrevLettMiss.TabIndex = 7;
                this.cmdReafficherActPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdRazActPrevLettMiss
                // 
                this.cmdRazActPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazActPrevLettMiss.Location = new System.Drawing.Point(4, 72);
                this.cmdRazActPrevLettMiss.Name = "cmdRazActPrevLettMiss";
                this.cmdRazActPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdRazActPrevLettMiss.TabIndex = 6;
                this.cmdRazActPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLineActPrevLettMiss
                // 
                this.cmdDelOneLineActPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLineActPrevLettMiss.Location = new System.Drawing.Point(4, 28);
                this.cmdDelOneLineActPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLineActPrevLettMiss.Name = "cmdDelOneLineActPrevLettMiss";
                this.cmdDelOneLineActPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLineActPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLineActPrevLettMiss.TabIndex = 1;
                this.cmdDelOneLineActPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdAjoutOneLineActPrevLettMiss
                // 
                this.cmdAjoutOneLineActPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAjoutOneLineActPrevLettMiss.Location = new System.Drawing.Point(4, 6);
                this.cmdAjoutOneLineActPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAjoutOneLineActPrevLettMiss.Name = "cmdAjoutOneLineActPrevLettMiss";
                this.cmdAjoutOneLineActPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAjoutOneLineActPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdAjoutOneLineActPrevLettMiss.TabIndex = 0;
                this.cmdAjoutOneLineActPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // TabPageGridBudgetGlobalLettMiss
                // 
                this.TabPageGridBudgetGlobalLettMiss.Controls.Add(this.panelDataGridPriberelPrevLettMiss);
                this.TabPageGridBudgetGlobalLettMiss.Controls.Add(this.panelButtonDatasPriberelPrevuLettMiss);
                this.TabPageGridBudgetGlobalLettMiss.Location = new System.Drawing.Point(4, 22);
                this.TabPageGridBudgetGlobalLettMiss.Name = "TabPageGridBudgetGlobalLettMiss";
                this.TabPageGridBudgetGlobalLettMiss.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageGridBudgetGlobalLettMiss.Size = new System.Drawing.Size(771, 346);
                this.TabPageGridBudgetGlobalLettMiss.TabIndex = 4;
                this.TabPageGridBudgetGlobalLettMiss.Text = "Budget prévu - lettre de mission";
                this.TabPageGridBudgetGlobalLettMiss.UseVisualStyleBackColor = true;
                // 
                // panelDataGridPriberelPrevLettMiss
                // 
                this.panelDataGridPriberelPrevLettMiss.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelDataGridPriberelPrevLettMiss.Location = new System.Drawing.Point(33, 3);
                this.panelDataGridPriberelPrevLettMiss.Name = "panelDataGridPriberelPrevLettMiss";
                this.panelDataGridPriberelPrevLettMiss.Size = new System.Drawing.Size(735, 340);
                this.panelDataGridPriberelPrevLettMiss.TabIndex = 37;
                // 
                // panelButtonDatasPriberelPrevuLettMiss
                // 
                this.panelButtonDatasPriberelPrevuLettMiss.Controls.Add(this.cmdReafficherPriberelPrevLettMiss);
                this.panelButtonDatasPriberelPrevuLettMiss.Controls.Add(this.cmdRazPriberelPrevLettMiss);
                this.panelButtonDatasPriberelPrevuLettMiss.Controls.Add(this.cmdDelOneLinePriberelPrevLettMiss);
                this.panelButtonDatasPriberelPrevuLettMiss.Controls.Add(this.cmdAjoutOneLinePriberelPrevLettMiss);
                this.panelButtonDatasPriberelPrevuLettMiss.Dock = System.Windows.Forms.DockStyle.Left;
                this.panelButtonDatasPriberelPrevuLettMiss.Location = new System.Drawing.Point(3, 3);
                this.panelButtonDatasPriberelPrevuLettMiss.Name = "panelButtonDatasPriberelPrevuLettMiss";
                this.panelButtonDatasPriberelPrevuLettMiss.Size = new System.Drawing.Size(30, 340);
                this.panelButtonDatasPriberelPrevuLettMiss.TabIndex = 36;
                // 
                // cmdReafficherPriberelPrevLettMiss
                // 
                this.cmdReafficherPriberelPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherPriberelPrevLettMiss.Location = new System.Drawing.Point(4, 49);
                this.cmdReafficherPriberelPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherPriberelPrevLettMiss.Name = "cmdReafficherPriberelPrevLettMiss";
                this.cmdReafficherPriberelPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherPriberelPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherPriberelPrevLettMiss.TabIndex = 2;
                this.cmdReafficherPriberelPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdRazPriberelPrevLettMiss
                // 
                this.cmdRazPriberelPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.SupprCroixRouge));
                this.cmdRazPriberelPrevLettMiss.Location = new System.Drawing.Point(4, 70);
                this.cmdRazPriberelPrevLettMiss.Name = "cmdRazPriberelPrevLettMiss";
                this.cmdRazPriberelPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdRazPriberelPrevLettMiss.TabIndex = 3;
                this.cmdRazPriberelPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdDelOneLinePriberelPrevLettMiss
                // 
                this.cmdDelOneLinePriberelPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.Supprimer));
                this.cmdDelOneLinePriberelPrevLettMiss.Location = new System.Drawing.Point(4, 27);
                this.cmdDelOneLinePriberelPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdDelOneLinePriberelPrevLettMiss.Name = "cmdDelOneLinePriberelPrevLettMiss";
                this.cmdDelOneLinePriberelPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdDelOneLinePriberelPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdDelOneLinePriberelPrevLettMiss.TabIndex = 1;
                this.cmdDelOneLinePriberelPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // cmdAjoutOneLinePriberelPrevLettMiss
                // 
                this.cmdAjoutOneLinePriberelPrevLettMiss.Image = ((System.Drawing.Image)(EnumResources.Ajouter));
                this.cmdAjoutOneLinePriberelPrevLettMiss.Location = new System.Drawing.Point(4, 6);
                this.cmdAjoutOneLinePriberelPrevLettMiss.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAjoutOneLinePriberelPrevLettMiss.Name = "cmdAjoutOneLinePriberelPrevLettMiss";
                this.cmdAjoutOneLinePriberelPrevLettMiss.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAjoutOneLinePriberelPrevLettMiss.Size = new System.Drawing.Size(19, 19);
                this.cmdAjoutOneLinePriberelPrevLettMiss.TabIndex = 0;
                this.cmdAjoutOneLinePriberelPrevLettMiss.UseVisualStyleBackColor = true;
                // 
                // panelAttributs
                // 
                this.panelAttributs.Controls.Add(this.TabControlAttributs);
                this.panelAttributs.Dock = System.Windows.Forms.DockStyle.Top;
                this.panelAttributs.Location = new System.Drawing.Point(0, 0);
                this.panelAttributs.Name = "panelAttributs";
                this.panelAttributs.Size = new System.Drawing.Size(779, 250);
                this.panelAttributs.TabIndex = 0;
                // 
                // TabControlAttributs
                // 
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsModFact01);
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsModFact02);
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsModFact03);
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsModFact04);
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsRefActPrev01);
                this.TabControlAttributs.Controls.Add(this.TabPageAttributsPriberel01);
                this.TabControlAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
                this.TabControlAttributs.Location = new System.Drawing.Point(0, 0);
                this.TabControlAttributs.Name = "TabControlAttributs";
                this.TabControlAttributs.SelectedIndex = 0;
                this.TabControlAttributs.Size = new System.Drawing.Size(779, 250);
                this.TabControlAttributs.TabIndex = 0;
                // 
                // TabPageAttributsModFact01
                // 
                this.TabPageAttributsModFact01.Controls.Add(this.panelJourFactModeDelaiReglt);
                this.TabPageAttributsModFact01.Controls.Add(this.PanelDateReglement);
                this.TabPageAttributsModFact01.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsModFact01.Name = "TabPageAttributsModFact01";
                this.TabPageAttributsModFact01.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageAttributsModFact01.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsModFact01.TabIndex = 0;
                this.TabPageAttributsModFact01.Text = "Règlement";
                this.TabPageAttributsModFact01.UseVisualStyleBackColor = true;
                // 
                // panelJourFactModeDelaiReglt
                // 
                this.panelJourFactModeDelaiReglt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcDelaiReglement);
                this.panelJourFactModeDelaiReglt.Controls.Add(this.Label7);
                this.panelJourFactModeDelaiReglt.Controls.Add(this.txtJourFacturation);
                this.panelJourFactModeDelaiReglt.Controls.Add(this.Label10);
                this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcModeReglement);
                this.panelJourFactModeDelaiReglt.Controls.Add(this.Label9);
                this.panelJourFactModeDelaiReglt.Location = new System.Drawing.Point(18, 14);
                this.panelJourFactModeDelaiReglt.Name = "panelJourFactModeDelaiReglt";
                this.panelJourFactModeDelaiReglt.Size = new System.Drawing.Size(711, 57);
                this.panelJourFactModeDelaiReglt.TabIndex = 128;
                // 
                // dbcDelaiReglement
                // 
                this.dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.dbcDelaiReglement.FormattingEnabled = true;
                this.dbcDelaiReglement.Location = new System.Drawing.Point(491, 5);
                this.dbcDelaiReglement.Name = "dbcDelaiReglement";
                this.dbcDelaiReglement.Size = new System.Drawing.Size(204, 21);
                this.dbcDelaiReglement.TabIndex = 58;
                // 
                // Label7
                // 
                this.Label7.BackColor = System.Drawing.SystemColors.Control;
                this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label7.Location = new System.Drawing.Point(350, 6);
                this.Label7.Name = "Label7";
                this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label7.Size = new System.Drawing.Size(135, 20);
                this.Label7.TabIndex = 55;
                this.Label7.Text = "Délai de règlement";
                // 
                // txtJourFacturation
                // 
                this.txtJourFacturation.Location = new System.Drawing.Point(148, 5);
                this.txtJourFacturation.Mask = "99";
                this.txtJourFacturation.Name = "txtJourFacturation";
                this.txtJourFacturation.Size = new System.Drawing.Size(119, 20);
                this.txtJourFacturation.TabIndex = 56;
                // 
                // Label10
                // 
                this.Label10.BackColor = System.Drawing.SystemColors.Control;
                this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label10.Location = new System.Drawing.Point(7, 5);
                this.Label10.Name = "Label10";
                this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label10.Size = new System.Drawing.Size(139, 20);
                this.Label10.TabIndex = 53;
                this.Label10.Text = "Jour de facturation";
                // 
                // dbcModeReglement
                // 
                this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.dbcModeReglement.FormattingEnabled = true;
                this.dbcModeReglement.Location = new System.Drawing.Point(148, 31);
                this.dbcModeReglement.Name = "dbcModeReglement";
                this.dbcModeReglement.Size = new System.Drawing.Size(204, 21);
                this.dbcModeReglement.TabIndex = 57;
                // 
                // Label9
                // 
                this.Label9.BackColor = System.Drawing.SystemColors.Control;
                this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label9.Location = new System.Drawing.Point(7, 31);
                this.Label9.Name = "Label9";
                this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label9.Size = new System.Drawing.Size(135, 20);
                this.Label9.TabIndex = 54;
                this.Label9.Text = "Mode de règlement";
                // 
                // PanelDateReglement
                // 
                this.PanelDateReglement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.PanelDateReglement.Controls.Add(this.txtJourDateReglement);
                this.PanelDateReglement.Controls.Add(this.Label13);
                this.PanelDateReglement.Controls.Add(this.grpImpressionFactures);
                this.PanelDateReglement.Location = new System.Drawing.Point(18, 84);
                this.PanelDateReglement.Name = "PanelDateReglement";
                this.PanelDateReglement.Size = new System.Drawing.Size(711, 114);
                this.PanelDateReglement.TabIndex = 127;
                // 
                // txtJourDateReglement
                // 
                this.txtJourDateReglement.Location = new System.Drawing.Point(523, 42);
                this.txtJourDateReglement.Mask = "99";
                this.txtJourDateReglement.Name = "txtJourDateReglement";
                this.txtJourDateReglement.Size = new System.Drawing.Size(28, 20);
                this.txtJourDateReglement.TabIndex = 53;
                // 
                // Label13
                // 
                this.Label13.BackColor = System.Drawing.SystemColors.Control;
                this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label13.Location = new System.Drawing.Point(474, 42);
                this.Label13.Name = "Label13";
                this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label13.Size = new System.Drawing.Size(43, 20);
                this.Label13.TabIndex = 127;
                this.Label13.Text = "Jour (*)";
                // 
                // grpImpressionFactures
                // 
                this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant20);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant10);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltIndefini);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltDateDeFacture);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltDeCeMois);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant);
                this.grpImpressionFactures.Controls.Add(this.optDateRgltFinDeMois);
                this.grpImpressionFactures.Location = new System.Drawing.Point(14, 3);
                this.grpImpressionFactures.Name = "grpImpressionFactures";
                this.grpImpressionFactures.Size = new System.Drawing.Size(392, 103);
                this.grpImpressionFactures.TabIndex = 53;
                this.grpImpressionFactures.TabStop = false;
                this.grpImpressionFactures.Text = "Date de règlement";
                // 
                // optDateRgltMoisSuivant20
                // 
                this.optDateRgltMoisSuivant20.AutoSize = true;
                this.optDateRgltMoisSuivant20.Location = new System.Drawing.Point(11, 78);
                this.optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
                this.optDateRgltMoisSuivant20.Size = new System.Drawing.Size(128, 17);
                this.optDateRgltMoisSuivant20.TabIndex = 3;
                this.optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
                this.optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
                // 
                // optDateRgltMoisSuivant10
                // 
                this.optDateRgltMoisSuivant10.AutoSize = true;
                this.optDateRgltMoisSuivant10.Location = new System.Drawing.Point(11, 57);
                this.optDateRgltMoisSuivant10.Name = "optDateRgltMoisSuivant10";
                this.optDateRgltMoisSuivant10.Size = new System.Drawing.Size(128, 17);
                this.optDateRgltMoisSuivant10.TabIndex = 2;
                this.optDateRgltMoisSuivant10.Text = "Le 10 du mois suivant";
                this.optDateRgltMoisSuivant10.UseVisualStyleBackColor = true;
                // 
                // optDateRgltIndefini
                // 
                this.optDateRgltIndefini.AutoSize = true;
                this.optDateRgltIndefini.Checked = true;
                this.optDateRgltIndefini.Location = new System.Drawing.Point(201, 60);
                this.optDateRgltIndefini.Name = "optDateRgltIndefini";
                this.optDateRgltIndefini.Size = new System.Drawing.Size(59, 17);
                this.optDateRgltIndefini.TabIndex = 6;
                this.optDateRgltIndefini.TabStop = true;
                this.optDateRgltIndefini.Text = "Indéfini";
                this.optDateRgltIndefini.UseVisualStyleBackColor = true;
                // 
                // optDateRgltDateDeFacture
                // 
                this.optDateRgltDateDeFacture.AutoSize = true;
                this.optDateRgltDateDeFacture.Location = new System.Drawing.Point(201, 39);
                this.optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
                this.optDateRgltDateDeFacture.Size = new System.Drawing.Size(158, 17);
                this.optDateRgltDateDeFacture.TabIndex = 5;
                this.optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
                this.optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
                // 
                // optDateRgltDeCeMois
                // 
                this.optDateRgltDeCeMois.AutoSize = true;
                this.optDateRgltDeCeMois.Location = new System.Drawing.Point(201, 19);
                this.optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
                this.optDateRgltDeCeMois.Size = new System.Drawing.Size(117, 17);
                this.optDateRgltDeCeMois.TabIndex = 4;
                this.optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
                this.optDateRgltDeCeMois.UseVisualStyleBackColor = true;
                // 
                // optDateRgltMoisSuivant
                // 
                this.optDateRgltMoisSuivant.AutoSize = true;
                this.optDateRgltMoisSuivant.Location = new System.Drawing.Point(11, 38);
                this.optDateRgltMoisSuivant.Name = "optDateRgltMoisSuivant";
                this.optDateRgltMoisSuivant.Size = new System.Drawing.Size(139, 17);
                this.optDateRgltMoisSuivant.TabIndex = 1;
                this.optDateRgltMoisSuivant.Text = "Le xx du mois suivant (*)";
                this.optDateRgltMoisSuivant.UseVisualStyleBackColor = true;
                // 
                // optDateRgltFinDeMois
                // 
                this.optDateRgltFinDeMois.AutoSize = true;
                this.optDateRgltFinDeMois.Location = new System.Drawing.Point(11, 19);
                this.optDateRgltFinDeMois.Name = "optDateRgltFinDeMois";
                this.optDateRgltFinDeMois.Size = new System.Drawing.Size(78, 17);
                this.optDateRgltFinDeMois.TabIndex = 0;
                this.optDateRgltFinDeMois.Text = "Fin de mois";
                this.optDateRgltFinDeMois.UseVisualStyleBackColor = true;
                // 
                // TabPageAttributsModFact02
                // 
                this.TabPageAttributsModFact02.Controls.Add(this.PanelEcheancier);
                this.TabPageAttributsModFact02.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsModFact02.Name = "TabPageAttributsModFact02";
                this.TabPageAttributsModFact02.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsModFact02.TabIndex = 2;
                this.TabPageAttributsModFact02.Text = "Echéance";
                this.TabPageAttributsModFact02.UseVisualStyleBackColor = true;
                // 
                // PanelEcheancier
                // 
                this.PanelEcheancier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.PanelEcheancier.Controls.Add(this.txtNombreEcheances);
                this.PanelEcheancier.Controls.Add(this.Label21);
                this.PanelEcheancier.Controls.Add(this.txtSemainesJoursIntervalle);
                this.PanelEcheancier.Controls.Add(this.Label20);
                this.PanelEcheancier.Controls.Add(this.dbcTypeEcheance);
                this.PanelEcheancier.Controls.Add(this.Label19);
                this.PanelEcheancier.Location = new System.Drawing.Point(20, 14);
                this.PanelEcheancier.Name = "PanelEcheancier";
                this.PanelEcheancier.Size = new System.Drawing.Size(640, 78);
                this.PanelEcheancier.TabIndex = 0;
                // 
                // txtNombreEcheances
                // 
                this.txtNombreEcheances.Location = new System.Drawing.Point(153, 46);
                this.txtNombreEcheances.Mask = "99";
                this.txtNombreEcheances.Name = "txtNombreEcheances";
                this.txtNombreEcheances.Size = new System.Drawing.Size(44, 20);
                this.txtNombreEcheances.TabIndex = 5;
                // 
                // Label21
                // 
                this.Label21.BackColor = System.Drawing.SystemColors.Control;
                this.Label21.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label21.Location = new System.Drawing.Point(8, 46);
                this.Label21.Name = "Label21";
                this.Label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label21.Size = new System.Drawing.Size(131, 20);
                this.Label21.TabIndex = 4;
                this.Label21.Text = "Nombre d\'échéances";
                // 
                // txtSemainesJoursIntervalle
                // 
                this.txtSemainesJoursIntervalle.Location = new System.Drawing.Point(583, 13);
                this.txtSemainesJoursIntervalle.Mask = "99";
                this.txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
                this.txtSemainesJoursIntervalle.Size = new System.Drawing.Size(28, 20);
                this.txtSemainesJoursIntervalle.TabIndex = 3;
                // 
                // Label20
                // 
                this.Label20.BackColor = System.Drawing.SystemColors.Control;
                this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label20.Location = new System.Drawing.Point(398, 14);
                this.Label20.Name = "Label20";
                this.Label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label20.Size = new System.Drawing.Size(179, 20);
                this.Label20.TabIndex = 2;
                this.Label20.Text = "Semaines / jours d\'intervalle  (**)";
                // 
                // dbcTypeEcheance
                // 
                this.dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.dbcTypeEcheance.FormattingEnabled = true;
                this.dbcTypeEcheance.Location = new System.Drawing.Point(153, 13);
                this.dbcTypeEcheance.Name = "dbcTypeEcheance";
                this.dbcTypeEcheance.Size = new System.Drawing.Size(204, 21);
                this.dbcTypeEcheance.TabIndex = 1;
                // 
                // Label19
                // 
                this.Label19.BackColor = System.Drawing.SystemColors.Control;
                this.Label19.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label19.Location = new System.Drawing.Point(8, 14);
                this.Label19.Name = "Label19";
                this.Label19.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label19.Size = new System.Drawing.Size(135, 20);
                this.Label19.TabIndex = 0;
                this.Label19.Text = "Type d\'échéance (**)";
                // 
                // TabPageAttributsModFact03
                // 
                this.TabPageAttributsModFact03.Controls.Add(this.cmdChoixPiedFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.cmdChoixLibelleFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.cmdChoixTitreFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.cmdChoixCommentaireFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.txtPiedFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.Label18);
                this.TabPageAttributsModFact03.Controls.Add(this.txtLibelleFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.Label17);
                this.TabPageAttributsModFact03.Controls.Add(this.txtTitreFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.Label16);
                this.TabPageAttributsModFact03.Controls.Add(this.txtCommentaireFactureModele);
                this.TabPageAttributsModFact03.Controls.Add(this.Label15);
                this.TabPageAttributsModFact03.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsModFact03.Name = "TabPageAttributsModFact03";
                this.TabPageAttributsModFact03.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageAttributsModFact03.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsModFact03.TabIndex = 1;
                this.TabPageAttributsModFact03.Text = "Libellés";
                this.TabPageAttributsModFact03.UseVisualStyleBackColor = true;
                // 
                // cmdChoixPiedFactureModele
                // 
                this.cmdChoixPiedFactureModele.BackColor = System.Drawing.SystemColors.Control;
                this.cmdChoixPiedFactureModele.Cursor = System.Windows.Forms.Cursors.Default;
                this.cmdChoixPiedFactureModele.ForeColor = System.Drawing.SystemColors.ControlText;
                this.cmdChoixPiedFactureModele.Location = new System.Drawing.Point(739, 181);
                this.cmdChoixPiedFactureModele.Name = "cmdChoixPiedFactureModele";
                this.cmdChoixPiedFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdChoixPiedFactureModele.Size = new System.Drawing.Size(24, 19);
                this.cmdChoixPiedFactureModele.TabIndex = 112;
                this.cmdChoixPiedFactureModele.Text = "...";
                this.cmdChoixPiedFactureModele.UseVisualStyleBackColor = false;
                // 
                // cmdChoixLibelleFactureModele
                // 
                this.cmdChoixLibelleFactureModele.BackColor = System.Drawing.SystemColors.Control;
                this.cmdChoixLibelleFactureModele.Cursor = System.Windows.Forms.Cursors.Default;
                this.cmdChoixLibelleFactureModele.ForeColor = System.Drawing.SystemColors.ControlText;
                this.cmdChoixLibelleFactureModele.Location = new System.Drawing.Point(739, 128);
                this.cmdChoixLibelleFactureModele.Name = "cmdChoixLibelleFactureModele";
                this.cmdChoixLibelleFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdChoixLibelleFactureModele.Size = new System.Drawing.Size(24, 19);
                this.cmdChoixLibelleFactureModele.TabIndex = 111;
                this.cmdChoixLibelleFactureModele.Text = "...";
                this.cmdChoixLibelleFactureModele.UseVisualStyleBackColor = false;
                // 
                // cmdChoixTitreFactureModele
                // 
                this.cmdChoixTitreFactureModele.BackColor = System.Drawing.SystemColors.Control;
                this.cmdChoixTitreFactureModele.Cursor = System.Windows.Forms.Cursors.Default;
                this.cmdChoixTitreFactureModele.ForeColor = System.Drawing.SystemColors.ControlText;
                this.cmdChoixTitreFactureModele.Location = new System.Drawing.Point(739, 74);
                this.cmdChoixTitreFactureModele.Name = "cmdChoixTitreFactureModele";
                this.cmdChoixTitreFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdChoixTitreFactureModele.Size = new System.Drawing.Size(24, 19);
                this.cmdChoixTitreFactureModele.TabIndex = 110;
                this.cmdChoixTitreFactureModele.Text = "...";
                this.cmdChoixTitreFactureModele.UseVisualStyleBackColor = false;
                // 
                // cmdChoixCommentaireFactureModele
                // 
                this.cmdChoixCommentaireFactureModele.BackColor = System.Drawing.SystemColors.Control;
                this.cmdChoixCommentaireFactureModele.Cursor = System.Windows.Forms.Cursors.Default;
                this.cmdChoixCommentaireFactureModele.ForeColor = System.Drawing.SystemColors.ControlText;
                this.cmdChoixCommentaireFactureModele.Location = new System.Drawing.Point(739, 24);
                this.cmdChoixCommentaireFactureModele.Name = "cmdChoixCommentaireFactureModele";
                this.cmdChoixCommentaireFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdChoixCommentaireFactureModele.Size = new System.Drawing.Size(24, 19);
                this.cmdChoixCommentaireFactureModele.TabIndex = 109;
                this.cmdChoixCommentaireFactureModele.Text = "...";
                this.cmdChoixCommentaireFactureModele.UseVisualStyleBackColor = false;
                // 
                // txtPiedFactureModele
                // 
                this.txtPiedFactureModele.AcceptsReturn = true;
                this.txtPiedFactureModele.BackColor = System.Drawing.SystemColors.Window;
                this.txtPiedFactureModele.Cursor = System.Windows.Forms.Cursors.IBeam;
                this.txtPiedFactureModele.ForeColor = System.Drawing.SystemColors.WindowText;
                this.txtPiedFactureModele.Location = new System.Drawing.Point(156, 169);
                this.txtPiedFactureModele.MaxLength = 0;
                this.txtPiedFactureModele.Multiline = true;
                this.txtPiedFactureModele.Name = "txtPiedFactureModele";
                this.txtPiedFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.txtPiedFactureModele.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.txtPiedFactureModele.Size = new System.Drawing.Size(569, 50);
                this.txtPiedFactureModele.TabIndex = 7;
                // 
                // Label18
                // 
                this.Label18.BackColor = System.Drawing.SystemColors.Control;
                this.Label18.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label18.Location = new System.Drawing.Point(9, 172);
                this.Label18.Name = "Label18";
                this.Label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label18.Size = new System.Drawing.Size(123, 19);
                this.Label18.TabIndex = 6;
                this.Label18.Text = "Pied facture";
                // 
                // txtLibelleFactureModele
                // 
                this.txtLibelleFactureModele.AcceptsReturn = true;
                this.txtLibelleFactureModele.BackColor = System.Drawing.SystemColors.Window;
                this.txtLibelleFactureModele.Cursor = System.Windows.Forms.Cursors.IBeam;
                this.txtLibelleFactureModele.ForeColor = System.Drawing.SystemColors.WindowText;
                this.txtLibelleFactureModele.Location = new System.Drawing.Point(156, 115);
                this.txtLibelleFactureModele.MaxLength = 0;
                this.txtLibelleFactureModele.Multiline = true;
                this.txtLibelleFactureModele.Name = "txtLibelleFactureModele";
                this.txtLibelleFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.txtLibelleFactureModele.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.txtLibelleFactureModele.Size = new System.Drawing.Size(569, 50);
                this.txtLibelleFactureModele.TabIndex = 5;
                // 
                // Label17
                // 
                this.Label17.BackColor = System.Drawing.SystemColors.Control;
                this.Label17.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label17.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label17.Location = new System.Drawing.Point(9, 118);
                this.Label17.Name = "Label17";
                this.Label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label17.Size = new System.Drawing.Size(123, 19);
                this.Label17.TabIndex = 4;
                this.Label17.Text = "Libellé facture";
                // 
                // txtTitreFactureModele
                // 
                this.txtTitreFactureModele.AcceptsReturn = true;
                this.txtTitreFactureModele.BackColor = System.Drawing.SystemColors.Window;
                this.txtTitreFactureModele.Cursor = System.Windows.Forms.Cursors.IBeam;
                this.txtTitreFactureModele.ForeColor = System.Drawing.SystemColors.WindowText;
                this.txtTitreFactureModele.Location = new System.Drawing.Point(156, 60);
                this.txtTitreFactureModele.MaxLength = 0;
                this.txtTitreFactureModele.Multiline = true;
                this.txtTitreFactureModele.Name = "txtTitreFactureModele";
                this.txtTitreFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.txtTitreFactureModele.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.txtTitreFactureModele.Size = new System.Drawing.Size(569, 50);
                this.txtTitreFactureModele.TabIndex = 3;
                // 
                // Label16
                // 
                this.Label16.BackColor = System.Drawing.SystemColors.Control;
                this.Label16.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label16.Location = new System.Drawing.Point(9, 63);
                this.Label16.Name = "Label16";
                this.Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label16.Size = new System.Drawing.Size(126, 19);
                this.Label16.TabIndex = 2;
                this.Label16.Text = "Titre de la facture";
                // 
                // txtCommentaireFactureModele
                // 
                this.txtCommentaireFactureModele.AcceptsReturn = true;
                this.txtCommentaireFactureModele.BackColor = System.Drawing.SystemColors.Window;
                this.txtCommentaireFactureModele.Cursor = System.Windows.Forms.Cursors.IBeam;
                this.txtCommentaireFactureModele.ForeColor = System.Drawing.SystemColors.WindowText;
                this.txtCommentaireFactureModele.Location = new System.Drawing.Point(156, 6);
                this.txtCommentaireFactureModele.MaxLength = 0;
                this.txtCommentaireFactureModele.Multiline = true;
                this.txtCommentaireFactureModele.Name = "txtCommentaireFactureModele";
                this.txtCommentaireFactureModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.txtCommentaireFactureModele.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.txtCommentaireFactureModele.Size = new System.Drawing.Size(569, 50);
                this.txtCommentaireFactureModele.TabIndex = 1;
                // 
                // Label15
                // 
                this.Label15.BackColor = System.Drawing.SystemColors.Control;
                this.Label15.Cursor = System.Windows.Forms.Cursors.Default;
                this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Label15.Location = new System.Drawing.Point(9, 9);
                this.Label15.Name = "Label15";
                this.Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.Label15.Size = new System.Drawing.Size(144, 22);
                this.Label15.TabIndex = 0;
                this.Label15.Text = "Commentaire facture";
                // 
                // TabPageAttributsModFact04
                // 
                this.TabPageAttributsModFact04.Controls.Add(this.dbcModeValorisation);
                this.TabPageAttributsModFact04.Controls.Add(this.lblDbcModeValorisationLM);
                this.TabPageAttributsModFact04.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsModFact04.Name = "TabPageAttributsModFact04";
                this.TabPageAttributsModFact04.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageAttributsModFact04.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsModFact04.TabIndex = 5;
                this.TabPageAttributsModFact04.Text = "Valorisation";
                this.TabPageAttributsModFact04.UseVisualStyleBackColor = true;
                // 
                // dbcModeValorisation
                // 
                this.dbcModeValorisation.FormattingEnabled = true;
                this.dbcModeValorisation.Location = new System.Drawing.Point(184, 23);
                this.dbcModeValorisation.Name = "dbcModeValorisation";
                this.dbcModeValorisation.Size = new System.Drawing.Size(275, 21);
                this.dbcModeValorisation.TabIndex = 1;
                // 
                // lblDbcModeValorisationLM
                // 
                this.lblDbcModeValorisationLM.BackColor = System.Drawing.SystemColors.Control;
                this.lblDbcModeValorisationLM.Cursor = System.Windows.Forms.Cursors.Default;
                this.lblDbcModeValorisationLM.ForeColor = System.Drawing.SystemColors.ControlText;
                this.lblDbcModeValorisationLM.Location = new System.Drawing.Point(39, 26);
                this.lblDbcModeValorisationLM.Name = "lblDbcModeValorisationLM";
                this.lblDbcModeValorisationLM.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.lblDbcModeValorisationLM.Size = new System.Drawing.Size(121, 20);
                this.lblDbcModeValorisationLM.TabIndex = 0;
                this.lblDbcModeValorisationLM.Text = "Mode de valorisation";
                // 
                // TabPageAttributsRefActPrev01
                // 
                this.TabPageAttributsRefActPrev01.Controls.Add(this.grpReferentielFactActPrev);
                this.TabPageAttributsRefActPrev01.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsRefActPrev01.Name = "TabPageAttributsRefActPrev01";
                this.TabPageAttributsRefActPrev01.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageAttributsRefActPrev01.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsRefActPrev01.TabIndex = 4;
                this.TabPageAttributsRefActPrev01.Text = "Référentiel : activités prévues";
                this.TabPageAttributsRefActPrev01.UseVisualStyleBackColor = true;
                // 
                // grpReferentielFactActPrev
                // 
                this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevBudget);
                this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevLettreMission);
                this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevMission);
                this.grpReferentielFactActPrev.Location = new System.Drawing.Point(33, 22);
                this.grpReferentielFactActPrev.Name = "grpReferentielFactActPrev";
                this.grpReferentielFactActPrev.Size = new System.Drawing.Size(290, 86);
                this.grpReferentielFactActPrev.TabIndex = 0;
                this.grpReferentielFactActPrev.TabStop = false;
                this.grpReferentielFactActPrev.Text = "Référentiel : activités prévues";
                // 
                // chkRefActPrevBudget
                // 
                this.chkRefActPrevBudget.AutoSize = true;
                this.chkRefActPrevBudget.Location = new System.Drawing.Point(14, 58);
                this.chkRefActPrevBudget.Name = "chkRefActPrevBudget";
                this.chkRefActPrevBudget.Size = new System.Drawing.Size(153, 17);
                this.chkRefActPrevBudget.TabIndex = 2;
                this.chkRefActPrevBudget.Text = "Activités du budget détaillé";
                this.chkRefActPrevBudget.UseVisualStyleBackColor = true;
                // 
                // chkRefActPrevLettreMission
                // 
                this.chkRefActPrevLettreMission.AutoSize = true;
                this.chkRefActPrevLettreMission.Location = new System.Drawing.Point(14, 38);
                this.chkRefActPrevLettreMission.Name = "chkRefActPrevLettreMission";
                this.chkRefActPrevLettreMission.Size = new System.Drawing.Size(211, 17);
                this.chkRefActPrevLettreMission.TabIndex = 1;
                this.chkRefActPrevLettreMission.Text = "Activités prévues de la lettre de mission";
                this.chkRefActPrevLettreMission.UseVisualStyleBackColor = true;
                // 
                // chkRefActPrevMission
                // 
                this.chkRefActPrevMission.AutoSize = true;
                this.chkRefActPrevMission.Location = new System.Drawing.Point(14, 18);
                this.chkRefActPrevMission.Name = "chkRefActPrevMission";
                this.chkRefActPrevMission.Size = new System.Drawing.Size(170, 17);
                this.chkRefActPrevMission.TabIndex = 0;
                this.chkRefActPrevMission.Text = "Activités prévues de la mission";
                this.chkRefActPrevMission.UseVisualStyleBackColor = true;
                // 
                // TabPageAttributsPriberel01
                // 
                this.TabPageAttributsPriberel01.Controls.Add(this.cmdAideChkBudgetRecondDecalerOneYear);
                this.TabPageAttributsPriberel01.Controls.Add(this.chkBudgetRecondDecalerOneYear);
                this.TabPageAttributsPriberel01.Controls.Add(this.cmdAideTxtHeuresTotalesBudget);
                this.TabPageAttributsPriberel01.Controls.Add(this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth);
                this.TabPageAttributsPriberel01.Controls.Add(this.txtHeuresTotalesBudget);
                this.TabPageAttributsPriberel01.Controls.Add(this.lblTxtHeuresTotalesBudget);
                this.TabPageAttributsPriberel01.Controls.Add(this.chkBudgetPriseEnCompteCongesPayesAllMonth);
                this.TabPageAttributsPriberel01.Controls.Add(this.txtDureeModeleInMonths);
                this.TabPageAttributsPriberel01.Controls.Add(this.lblTxtDureeModeleMois);
                this.TabPageAttributsPriberel01.Controls.Add(this.Label6);
                this.TabPageAttributsPriberel01.Controls.Add(this.dbcTypeBudgetMission);
                this.TabPageAttributsPriberel01.Location = new System.Drawing.Point(4, 22);
                this.TabPageAttributsPriberel01.Name = "TabPageAttributsPriberel01";
                this.TabPageAttributsPriberel01.Padding = new System.Windows.Forms.Padding(3);
                this.TabPageAttributsPriberel01.Size = new System.Drawing.Size(771, 224);
                this.TabPageAttributsPriberel01.TabIndex = 3;
                this.TabPageAttributsPriberel01.Text = "Budgets des temps";
                this.TabPageAttributsPriberel01.UseVisualStyleBackColor = true;
                // 
                // cmdAideChkBudgetRecondDecalerOneYear
                // 
                this.cmdAideChkBudgetRecondDecalerOneYear.Location = new System.Drawing.Point(490, 119);
                this.cmdAideChkBudgetRecondDecalerOneYear.Name = "cmdAideChkBudgetRecondDecalerOneYear";
                this.cmdAideChkBudgetRecondDecalerOneYear.Size = new System.Drawing.Size(24, 19);
                this.cmdAideChkBudgetRecondDecalerOneYear.TabIndex = 10;
                this.cmdAideChkBudgetRecondDecalerOneYear.Text = "?";
                this.cmdAideChkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
                // 
                // chkBudgetRecondDecalerOneYear
                // 
                this.chkBudgetRecondDecalerOneYear.AutoSize = true;
                this.chkBudgetRecondDecalerOneYear.Location = new System.Drawing.Point(46, 121);
                this.chkBudgetRecondDecalerOneYear.Name = "chkBudgetRecondDecalerOneYear";
                this.chkBudgetRecondDecalerOneYear.Size = new System.Drawing.Size(414, 17);
                this.chkBudgetRecondDecalerOneYear.TabIndex = 9;
                this.chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
                this.chkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
                // 
                // cmdAideTxtHeuresTotalesBudget
                // 
                this.cmdAideTxtHeuresTotalesBudget.Location = new System.Drawing.Point(368, 70);
                this.cmdAideTxtHeuresTotalesBudget.Name = "cmdAideTxtHeuresTotalesBudget";
                this.cmdAideTxtHeuresTotalesBudget.Size = new System.Drawing.Size(24, 19);
                this.cmdAideTxtHeuresTotalesBudget.TabIndex = 6;
                this.cmdAideTxtHeuresTotalesBudget.Text = "?";
                this.cmdAideTxtHeuresTotalesBudget.UseVisualStyleBackColor = true;
                // 
                // cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth
                // 
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Location = new System.Drawing.Point(368, 96);
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Name = "cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth";
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Size = new System.Drawing.Size(24, 19);
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.TabIndex = 8;
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Text = "?";
                this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.UseVisualStyleBackColor = true;
                // 
                // txtHeuresTotalesBudget
                // 
                this.txtHeuresTotalesBudget.Location = new System.Drawing.Point(279, 70);
                this.txtHeuresTotalesBudget.Mask = "0000:00";
                this.txtHeuresTotalesBudget.Name = "txtHeuresTotalesBudget";
                this.txtHeuresTotalesBudget.Size = new System.Drawing.Size(72, 20);
                this.txtHeuresTotalesBudget.TabIndex = 5;
                this.txtHeuresTotalesBudget.ValidatingType = typeof(System.DateTime);
                // 
                // lblTxtHeuresTotalesBudget
                // 
                this.lblTxtHeuresTotalesBudget.BackColor = System.Drawing.SystemColors.Control;
                this.lblTxtHeuresTotalesBudget.Cursor = System.Windows.Forms.Cursors.Default;
                this.lblTxtHeuresTotalesBudget.ForeColor = System.Drawing.SystemColors.ControlText;
                this.lblTxtHeuresTotalesBudget.Location = new System.Drawing.Point(14, 75);
                this.lblTxtHeuresTotalesBudget.Name = "lblTxtHeuresTotalesBudget";
                this.lblTxtHeuresTotalesBudget.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.lblTxtHeuresTotalesBudget.Size = new System.Drawing.Size(250, 20);
                this.lblTxtHeuresTotalesBudget.TabIndex = 4;
                this.lblTxtHeuresTotalesBudget.Text = "Nombre d\'heures total du budget";
                // 
                // chkBudgetPriseEnCompteCongesPayesAllMonth
                // 
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.AutoSize = true;
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.Checked = true;
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.CheckState = System.Windows.Forms.CheckState.Checked;
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.Location = new System.Drawing.Point(46, 98);
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.Name = "chkBudgetPriseEnCompteCongesPayesAllMonth";
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.Size = new System.Drawing.Size(218, 17);
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.TabIndex = 7;
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.Text = "Prise en compte des périodes de congés";
                this.chkBudgetPriseEnCompteCongesPayesAllMonth.UseVisualStyleBackColor = true;
                // 
                // txtDureeModeleInMonths
                // 
                this.txtDureeModeleInMonths.Location = new System.Drawing.Point(279, 44);
                this.txtDureeModeleInMonths.Mask = "99";
                this.txtDureeModeleInMonths.Name = "txtDureeModeleInMonths";
                this.txtDureeModeleInMonths.Size = new System.Drawing.Size(27, 20);
                this.txtDureeModeleInMonths.TabIndex = 3;
                // 
                // lblTxtDureeModeleMois
                // 
                this.lblTxtDureeModeleMois.BackColor = System.Drawing.SystemColors.Control;
                this.lblTxtDureeModeleMois.Cursor = System.Windows.Forms.Cursors.Default;
                this.lblTxtDureeModeleMois.ForeColor = System.Drawing.SystemColors.ControlText;
                this.lblTxtDureeModeleMois.Location = new System.Drawing.Point(14, 47);
                this.lblTxtDureeModeleMois.Name = "lblTxtDureeModeleMois";
                this.lblTxtDureeModeleMois.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.lblTxtDureeModeleMois.Size = new System.Drawing.Size(259, 20);
                this.lblTxtDureeModeleMois.TabIndex = 2;
                this.lblTxtDureeModeleMois.Text = "Durée modèle pour les budgets (mois)";
                // 
                // Label6
                // 
                this.Label6.AutoSize = true;
                this.Label6.Location = new System.Drawing.Point(14, 17);
                this.Label6.Name = "Label6";
                this.Label6.Size = new System.Drawing.Size(134, 13);
                this.Label6.TabIndex = 0;
                this.Label6.Text = "Type de gestion du budget";
                // 
                // dbcTypeBudgetMission
                // 
                this.dbcTypeBudgetMission.FormattingEnabled = true;
                this.dbcTypeBudgetMission.Location = new System.Drawing.Point(279, 17);
                this.dbcTypeBudgetMission.Name = "dbcTypeBudgetMission";
                this.dbcTypeBudgetMission.Size = new System.Drawing.Size(257, 21);
                this.dbcTypeBudgetMission.TabIndex = 1;
                // 
                // panelBarreOutilsAndSplitContainer
                // 
                this.panelBarreOutilsAndSplitContainer.Controls.Add(this.SplitContainerTrvAndGrids);
                this.panelBarreOutilsAndSplitContainer.Controls.Add(this.panelBarreOutilsModFact);
                this.panelBarreOutilsAndSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelBarreOutilsAndSplitContainer.Location = new System.Drawing.Point(0, 24);
                this.panelBarreOutilsAndSplitContainer.Name = "panelBarreOutilsAndSplitContainer";
                this.panelBarreOutilsAndSplitContainer.Size = new System.Drawing.Size(982, 649);
                this.panelBarreOutilsAndSplitContainer.TabIndex = 11;
                // 
                // panelBarreOutilsModFact
                // 
                this.panelBarreOutilsModFact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panelBarreOutilsModFact.Controls.Add(this.cmdGraphiqueModeleHeuresMois);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdOuvrirAbsences);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdModifPriberelAndMissions);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdPeriodicitePriberel);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdReafficherModeles);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdPlanifierTachesCollabo);
                this.panelBarreOutilsModFact.Controls.Add(this.cmdAddOneModele);
                this.panelBarreOutilsModFact.Dock = System.Windows.Forms.DockStyle.Top;
                this.panelBarreOutilsModFact.Location = new System.Drawing.Point(0, 0);
                this.panelBarreOutilsModFact.Name = "panelBarreOutilsModFact";
                this.panelBarreOutilsModFact.Size = new System.Drawing.Size(982, 27);
                this.panelBarreOutilsModFact.TabIndex = 0;
                // 
                // cmdGraphiqueModeleHeuresMois
                // 
                this.cmdGraphiqueModeleHeuresMois.Image = ((System.Drawing.Image)(EnumResources.graphique));
                this.cmdGraphiqueModeleHeuresMois.Location = new System.Drawing.Point(164, 3);
                this.cmdGraphiqueModeleHeuresMois.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdGraphiqueModeleHeuresMois.Name = "cmdGraphiqueModeleHeuresMois";
                this.cmdGraphiqueModeleHeuresMois.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdGraphiqueModeleHeuresMois.Size = new System.Drawing.Size(19, 19);
                this.cmdGraphiqueModeleHeuresMois.TabIndex = 11;
                this.cmdGraphiqueModeleHeuresMois.UseVisualStyleBackColor = true;
                // 
                // cmdOuvrirAbsences
                // 
                this.cmdOuvrirAbsences.Image = ((System.Drawing.Image)(EnumResources.Absences));
                this.cmdOuvrirAbsences.Location = new System.Drawing.Point(116, 3);
                this.cmdOuvrirAbsences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
                this.cmdOuvrirAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdOuvrirAbsences.Size = new System.Drawing.Size(19, 19);
                this.cmdOuvrirAbsences.TabIndex = 4;
                this.cmdOuvrirAbsences.UseVisualStyleBackColor = true;
                // 
                // cmdModifPriberelAndMissions
                // 
                this.cmdModifPriberelAndMissions.Image = ((System.Drawing.Image)(EnumResources.RectangleAndRed));
                this.cmdModifPriberelAndMissions.Location = new System.Drawing.Point(68, 3);
                this.cmdModifPriberelAndMissions.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdModifPriberelAndMissions.Name = "cmdModifPriberelAndMissions";
                this.cmdModifPriberelAndMissions.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdModifPriberelAndMissions.Size = new System.Drawing.Size(19, 19);
                this.cmdModifPriberelAndMissions.TabIndex = 2;
                this.cmdModifPriberelAndMissions.UseVisualStyleBackColor = true;
                // 
                // cmdPeriodicitePriberel
                // 
                this.cmdPeriodicitePriberel.Image = ((System.Drawing.Image)(EnumResources.horizontal));
                this.cmdPeriodicitePriberel.Location = new System.Drawing.Point(44, 3);
                this.cmdPeriodicitePriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdPeriodicitePriberel.Name = "cmdPeriodicitePriberel";
                this.cmdPeriodicitePriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdPeriodicitePriberel.Size = new System.Drawing.Size(19, 19);
                this.cmdPeriodicitePriberel.TabIndex = 1;
                this.cmdPeriodicitePriberel.UseVisualStyleBackColor = true;
                // 
                // cmdReafficherModeles
                // 
                this.cmdReafficherModeles.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherModeles.Location = new System.Drawing.Point(140, 3);
                this.cmdReafficherModeles.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherModeles.Name = "cmdReafficherModeles";
                this.cmdReafficherModeles.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherModeles.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherModeles.TabIndex = 5;
                this.cmdReafficherModeles.UseVisualStyleBackColor = true;
                // 
                // cmdPlanifierTachesCollabo
                // 
                this.cmdPlanifierTachesCollabo.Image = ((System.Drawing.Image)(EnumResources.agenda));
                this.cmdPlanifierTachesCollabo.Location = new System.Drawing.Point(92, 3);
                this.cmdPlanifierTachesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdPlanifierTachesCollabo.Name = "cmdPlanifierTachesCollabo";
                this.cmdPlanifierTachesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdPlanifierTachesCollabo.Size = new System.Drawing.Size(19, 19);
                this.cmdPlanifierTachesCollabo.TabIndex = 3;
                this.cmdPlanifierTachesCollabo.UseVisualStyleBackColor = true;
                // 
                // cmdAddOneModele
                // 
                this.cmdAddOneModele.Image = ((System.Drawing.Image)(EnumResources.Ajout03));
                this.cmdAddOneModele.Location = new System.Drawing.Point(20, 3);
                this.cmdAddOneModele.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdAddOneModele.Name = "cmdAddOneModele";
                this.cmdAddOneModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdAddOneModele.Size = new System.Drawing.Size(19, 19);
                this.cmdAddOneModele.TabIndex = 0;
                this.cmdAddOneModele.UseVisualStyleBackColor = true;
                // 
                // cmdReafficherFactActPrev
                // 
                this.cmdReafficherFactActPrev.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
                this.cmdReafficherFactActPrev.Location = new System.Drawing.Point(4, 50);
                this.cmdReafficherFactActPrev.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
                this.cmdReafficherFactActPrev.Name = "cmdReafficherFactActPrev";
                this.cmdReafficherFactActPrev.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.cmdReafficherFactActPrev.Size = new System.Drawing.Size(19, 19);
                this.cmdReafficherFactActPrev.TabIndex = 2;
                this.cmdReafficherFactActPrev.UseVisualStyleBackColor = true;
                // 
                // FrmModeleBudget01
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(982, 673);
                this.Controls.Add(this.panelBarreOutilsAndSplitContainer);
                this.Controls.Add(this.MenuStrip1);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "FrmModeleBudget01";
                this.Text = "Sage Budgets des temps Experts - Modèles de budget";
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.MenuStrip1.ResumeLayout(false);
                this.MenuStrip1.PerformLayout();
                this.SplitContainerTrvAndGrids.Panel1.ResumeLayout(false);
                this.SplitContainerTrvAndGrids.Panel2.ResumeLayout(false);
                this.SplitContainerTrvAndGrids.ResumeLayout(false);
                this.panelGridAllTableauxModele.ResumeLayout(false);
                this.TabControlGrids.ResumeLayout(false);
                this.TabPageGridPlanFacturation.ResumeLayout(false);
                this.panelButtonDatasPlanFacturationMission.ResumeLayout(false);
                this.TabPageGridFactActPrev.ResumeLayout(false);
                this.panelButtonDatasFactActPrev.ResumeLayout(false);
                this.TabPageGridBudgetGlobalPriberel.ResumeLayout(false);
                this.panelButtonDatasPriberelGlobal.ResumeLayout(false);
                this.TabPageGridActivitesPriberel.ResumeLayout(false);
                this.panelButtonDatasPriberelDetaille.ResumeLayout(false);
                this.TabPageGridActivitesLettMiss.ResumeLayout(false);
                this.panelButtonDatasActPrevLettMiss.ResumeLayout(false);
                this.TabPageGridBudgetGlobalLettMiss.ResumeLayout(false);
                this.panelButtonDatasPriberelPrevuLettMiss.ResumeLayout(false);
                this.panelAttributs.ResumeLayout(false);
                this.TabControlAttributs.ResumeLayout(false);
                this.TabPageAttributsModFact01.ResumeLayout(false);
                this.panelJourFactModeDelaiReglt.ResumeLayout(false);
                this.panelJourFactModeDelaiReglt.PerformLayout();
                this.PanelDateReglement.ResumeLayout(false);
                this.PanelDateReglement.PerformLayout();
                this.grpImpressionFactures.ResumeLayout(false);
                this.grpImpressionFactures.PerformLayout();
                this.TabPageAttributsModFact02.ResumeLayout(false);
                this.PanelEcheancier.ResumeLayout(false);
                this.PanelEcheancier.PerformLayout();
                this.TabPageAttributsModFact03.ResumeLayout(false);
                this.TabPageAttributsModFact03.PerformLayout();
                this.TabPageAttributsModFact04.ResumeLayout(false);
                this.TabPageAttributsRefActPrev01.ResumeLayout(false);
                this.grpReferentielFactActPrev.ResumeLayout(false);
                this.grpReferentielFactActPrev.PerformLayout();
                this.TabPageAttributsPriberel01.ResumeLayout(false);
                this.TabPageAttributsPriberel01.PerformLayout();
                this.panelBarreOutilsAndSplitContainer.ResumeLayout(false);
                this.panelBarreOutilsModFact.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        #endregion
    }
}
