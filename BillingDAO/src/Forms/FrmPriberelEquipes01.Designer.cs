using System.Windows.Forms;
namespace BillingDAO.Forms
{
    partial class FrmPriberelEquipes01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdEtatsPlannings = new System.Windows.Forms.Button();
            this.cmdModifPriberelAndMissions = new System.Windows.Forms.Button();
            this.cmdPlanningCollabo = new System.Windows.Forms.Button();
            this.cmdCalendPlanning = new System.Windows.Forms.Button();
            this.cmdGraphiqueCollab = new System.Windows.Forms.Button();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.lblDbcMois = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.cmdPlanChargeCollabo = new System.Windows.Forms.Button();
            this.cmdEtatsBudgets = new System.Windows.Forms.Button();
            this.cmdOuvrirAbsences = new System.Windows.Forms.Button();
            this.panelChoixDossier = new System.Windows.Forms.Panel();
            this.cmdAlertesCollabo = new System.Windows.Forms.Button();
            this.cmdAideDbcMoisPlanning = new System.Windows.Forms.Button();
            this.cmdPlanifierTachesCollabo = new System.Windows.Forms.Button();
            this.SplitContainerTreeView = new System.Windows.Forms.SplitContainer();
            this.trvEquipesColl = new System.Windows.Forms.TreeView();
            this.TabControlGrids = new System.Windows.Forms.TabControl();
            this.TabPageEquActPlan = new System.Windows.Forms.TabPage();
            this.TabPageEquCongesRtt = new System.Windows.Forms.TabPage();
            this.TabPageCollaborateur = new System.Windows.Forms.TabPage();
            this.SplitContainerGridsCollabo = new System.Windows.Forms.SplitContainer();
            this.panelGridActivitesBuaGrid = new System.Windows.Forms.Panel();
            this.panelGridActivitesBuaTitre = new System.Windows.Forms.Panel();
            this.lblTitreListeActivitesBua = new System.Windows.Forms.Label();
            this.panelActivitesTacTagGrid = new System.Windows.Forms.Panel();
            this.panelActivitesTacTagTitre = new System.Windows.Forms.Panel();
            this.lblTitreListeActivitesTacTag = new System.Windows.Forms.Label();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerLePlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprLesActivitesReporteesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprAbsencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprActEvtEEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEtatsPlanningsCollabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitActivitesBuaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuaCloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuaReporterLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuaDecloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActivitesPlanifieesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTacTagReporterLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOuvrirPlanningCollaboToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModeAffichagePlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalendrierPlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlertesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReafficherEquipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifPriberelAndMissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelChoixDossier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTreeView)).BeginInit();
            this.SplitContainerTreeView.Panel1.SuspendLayout();
            this.SplitContainerTreeView.Panel2.SuspendLayout();
            this.SplitContainerTreeView.SuspendLayout();
            this.TabControlGrids.SuspendLayout();
            this.TabPageCollaborateur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerGridsCollabo)).BeginInit();
            this.SplitContainerGridsCollabo.Panel1.SuspendLayout();
            this.SplitContainerGridsCollabo.Panel2.SuspendLayout();
            this.SplitContainerGridsCollabo.SuspendLayout();
            this.panelGridActivitesBuaTitre.SuspendLayout();
            this.panelActivitesTacTagTitre.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // cmdEtatsPlannings
            // 
            this.cmdEtatsPlannings.Location = new System.Drawing.Point(178, 7);
            this.cmdEtatsPlannings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEtatsPlannings.Name = "cmdEtatsPlannings";
            this.cmdEtatsPlannings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEtatsPlannings.Size = new System.Drawing.Size(19, 19);
            this.cmdEtatsPlannings.TabIndex = 7;
            this.cmdEtatsPlannings.UseVisualStyleBackColor = true;
            // 
            // cmdModifPriberelAndMissions
            // 
            this.cmdModifPriberelAndMissions.Location = new System.Drawing.Point(21, 7);
            this.cmdModifPriberelAndMissions.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdModifPriberelAndMissions.Name = "cmdModifPriberelAndMissions";
            this.cmdModifPriberelAndMissions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdModifPriberelAndMissions.Size = new System.Drawing.Size(19, 19);
            this.cmdModifPriberelAndMissions.TabIndex = 0;
            this.cmdModifPriberelAndMissions.UseVisualStyleBackColor = true;
            // 
            // cmdPlanningCollabo
            // 
            this.cmdPlanningCollabo.Location = new System.Drawing.Point(44, 7);
            this.cmdPlanningCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanningCollabo.Name = "cmdPlanningCollabo";
            this.cmdPlanningCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanningCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanningCollabo.TabIndex = 1;
            this.cmdPlanningCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdCalendPlanning
            // 
            this.cmdCalendPlanning.Location = new System.Drawing.Point(110, 7);
            this.cmdCalendPlanning.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdCalendPlanning.Name = "cmdCalendPlanning";
            this.cmdCalendPlanning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCalendPlanning.Size = new System.Drawing.Size(19, 19);
            this.cmdCalendPlanning.TabIndex = 4;
            this.cmdCalendPlanning.UseVisualStyleBackColor = true;
            // 
            // cmdGraphiqueCollab
            // 
            this.cmdGraphiqueCollab.Location = new System.Drawing.Point(224, 7);
            this.cmdGraphiqueCollab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdGraphiqueCollab.Name = "cmdGraphiqueCollab";
            this.cmdGraphiqueCollab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdGraphiqueCollab.Size = new System.Drawing.Size(19, 19);
            this.cmdGraphiqueCollab.TabIndex = 9;
            this.cmdGraphiqueCollab.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisSvt.Location = new System.Drawing.Point(566, 2);
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.Size = new System.Drawing.Size(27, 27);
            this.cmdMoisSvt.TabIndex = 14;
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisPcdt.Location = new System.Drawing.Point(352, 2);
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.Size = new System.Drawing.Size(27, 27);
            this.cmdMoisPcdt.TabIndex = 12;
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // lblDbcMois
            // 
            this.lblDbcMois.AutoSize = true;
            this.lblDbcMois.Location = new System.Drawing.Point(303, 10);
            this.lblDbcMois.Name = "lblDbcMois";
            this.lblDbcMois.Size = new System.Drawing.Size(29, 13);
            this.lblDbcMois.TabIndex = 11;
            this.lblDbcMois.Text = "Mois";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(390, 7);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 13;
            // 
            // cmdPlanChargeCollabo
            // 
            this.cmdPlanChargeCollabo.Location = new System.Drawing.Point(201, 7);
            this.cmdPlanChargeCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
            this.cmdPlanChargeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanChargeCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanChargeCollabo.TabIndex = 8;
            this.cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdEtatsBudgets
            // 
            this.cmdEtatsBudgets.Location = new System.Drawing.Point(156, 7);
            this.cmdEtatsBudgets.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEtatsBudgets.Name = "cmdEtatsBudgets";
            this.cmdEtatsBudgets.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEtatsBudgets.Size = new System.Drawing.Size(19, 19);
            this.cmdEtatsBudgets.TabIndex = 6;
            this.cmdEtatsBudgets.UseVisualStyleBackColor = true;
            // 
            // cmdOuvrirAbsences
            // 
            this.cmdOuvrirAbsences.Location = new System.Drawing.Point(88, 7);
            this.cmdOuvrirAbsences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            this.cmdOuvrirAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOuvrirAbsences.Size = new System.Drawing.Size(19, 19);
            this.cmdOuvrirAbsences.TabIndex = 3;
            this.cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            // 
            // panelChoixDossier
            // 
            this.panelChoixDossier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoixDossier.Controls.Add(this.cmdEtatsPlannings);
            this.panelChoixDossier.Controls.Add(this.cmdModifPriberelAndMissions);
            this.panelChoixDossier.Controls.Add(this.cmdPlanningCollabo);
            this.panelChoixDossier.Controls.Add(this.cmdCalendPlanning);
            this.panelChoixDossier.Controls.Add(this.cmdGraphiqueCollab);
            this.panelChoixDossier.Controls.Add(this.cmdMoisSvt);
            this.panelChoixDossier.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixDossier.Controls.Add(this.lblDbcMois);
            this.panelChoixDossier.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixDossier.Controls.Add(this.cmdPlanChargeCollabo);
            this.panelChoixDossier.Controls.Add(this.cmdEtatsBudgets);
            this.panelChoixDossier.Controls.Add(this.cmdOuvrirAbsences);
            this.panelChoixDossier.Controls.Add(this.cmdAlertesCollabo);
            this.panelChoixDossier.Controls.Add(this.cmdAideDbcMoisPlanning);
            this.panelChoixDossier.Controls.Add(this.cmdPlanifierTachesCollabo);
            this.panelChoixDossier.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixDossier.Location = new System.Drawing.Point(0, 24);
            this.panelChoixDossier.Name = "panelChoixDossier";
            this.panelChoixDossier.Size = new System.Drawing.Size(905, 37);
            this.panelChoixDossier.TabIndex = 5;
            // 
            // cmdAlertesCollabo
            // 
            this.cmdAlertesCollabo.Location = new System.Drawing.Point(133, 7);
            this.cmdAlertesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAlertesCollabo.Name = "cmdAlertesCollabo";
            this.cmdAlertesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAlertesCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdAlertesCollabo.TabIndex = 5;
            this.cmdAlertesCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcMoisPlanning
            // 
            this.cmdAideDbcMoisPlanning.Location = new System.Drawing.Point(248, 7);
            this.cmdAideDbcMoisPlanning.Name = "cmdAideDbcMoisPlanning";
            this.cmdAideDbcMoisPlanning.Size = new System.Drawing.Size(24, 19);
            this.cmdAideDbcMoisPlanning.TabIndex = 10;
            this.cmdAideDbcMoisPlanning.Text = "?";
            this.cmdAideDbcMoisPlanning.UseVisualStyleBackColor = true;
            // 
            // cmdPlanifierTachesCollabo
            // 
            this.cmdPlanifierTachesCollabo.Location = new System.Drawing.Point(66, 7);
            this.cmdPlanifierTachesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanifierTachesCollabo.Name = "cmdPlanifierTachesCollabo";
            this.cmdPlanifierTachesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanifierTachesCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanifierTachesCollabo.TabIndex = 2;
            this.cmdPlanifierTachesCollabo.UseVisualStyleBackColor = true;
            // 
            // SplitContainerTreeView
            // 
            this.SplitContainerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerTreeView.Location = new System.Drawing.Point(0, 24);
            this.SplitContainerTreeView.Name = "SplitContainerTreeView";
            // 
            // SplitContainerTreeView.Panel1
            // 
            this.SplitContainerTreeView.Panel1.Controls.Add(this.trvEquipesColl);
            // 
            // SplitContainerTreeView.Panel2
            // 
            this.SplitContainerTreeView.Panel2.Controls.Add(this.TabControlGrids);
            this.SplitContainerTreeView.Size = new System.Drawing.Size(905, 560);
            this.SplitContainerTreeView.SplitterDistance = 180;
            this.SplitContainerTreeView.TabIndex = 6;
            // 
            // trvEquipesColl
            // 
            this.trvEquipesColl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvEquipesColl.Location = new System.Drawing.Point(0, 0);
            this.trvEquipesColl.Name = "trvEquipesColl";
            this.trvEquipesColl.Size = new System.Drawing.Size(180, 560);
            this.trvEquipesColl.TabIndex = 0;
            // 
            // TabControlGrids
            // 
            this.TabControlGrids.Controls.Add(this.TabPageEquActPlan);
            this.TabControlGrids.Controls.Add(this.TabPageEquCongesRtt);
            this.TabControlGrids.Controls.Add(this.TabPageCollaborateur);
            this.TabControlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlGrids.Location = new System.Drawing.Point(0, 0);
            this.TabControlGrids.Name = "TabControlGrids";
            this.TabControlGrids.SelectedIndex = 0;
            this.TabControlGrids.Size = new System.Drawing.Size(721, 560);
            this.TabControlGrids.TabIndex = 0;
            // 
            // TabPageEquActPlan
            // 
            this.TabPageEquActPlan.Location = new System.Drawing.Point(4, 22);
            this.TabPageEquActPlan.Name = "TabPageEquActPlan";
            this.TabPageEquActPlan.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEquActPlan.Size = new System.Drawing.Size(713, 534);
            this.TabPageEquActPlan.TabIndex = 0;
            this.TabPageEquActPlan.Text = "Activités planifiées";
            this.TabPageEquActPlan.UseVisualStyleBackColor = true;
            // 
            // TabPageEquCongesRtt
            // 
            this.TabPageEquCongesRtt.Location = new System.Drawing.Point(4, 22);
            this.TabPageEquCongesRtt.Name = "TabPageEquCongesRtt";
            this.TabPageEquCongesRtt.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEquCongesRtt.Size = new System.Drawing.Size(713, 497);
            this.TabPageEquCongesRtt.TabIndex = 1;
            this.TabPageEquCongesRtt.Text = "Congés payés et RTT";
            this.TabPageEquCongesRtt.UseVisualStyleBackColor = true;
            // 
            // TabPageCollaborateur
            // 
            this.TabPageCollaborateur.Controls.Add(this.SplitContainerGridsCollabo);
            this.TabPageCollaborateur.Location = new System.Drawing.Point(4, 22);
            this.TabPageCollaborateur.Name = "TabPageCollaborateur";
            this.TabPageCollaborateur.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageCollaborateur.Size = new System.Drawing.Size(713, 534);
            this.TabPageCollaborateur.TabIndex = 2;
            this.TabPageCollaborateur.Text = "Collaborateur";
            this.TabPageCollaborateur.UseVisualStyleBackColor = true;
            // 
            // SplitContainerGridsCollabo
            // 
            this.SplitContainerGridsCollabo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerGridsCollabo.Location = new System.Drawing.Point(3, 3);
            this.SplitContainerGridsCollabo.Name = "SplitContainerGridsCollabo";
            this.SplitContainerGridsCollabo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerGridsCollabo.Panel1
            // 
            this.SplitContainerGridsCollabo.Panel1.Controls.Add(this.panelGridActivitesBuaGrid);
            this.SplitContainerGridsCollabo.Panel1.Controls.Add(this.panelGridActivitesBuaTitre);
            // 
            // SplitContainerGridsCollabo.Panel2
            // 
            this.SplitContainerGridsCollabo.Panel2.Controls.Add(this.panelActivitesTacTagGrid);
            this.SplitContainerGridsCollabo.Panel2.Controls.Add(this.panelActivitesTacTagTitre);
            this.SplitContainerGridsCollabo.Size = new System.Drawing.Size(707, 528);
            this.SplitContainerGridsCollabo.SplitterDistance = 254;
            this.SplitContainerGridsCollabo.TabIndex = 0;
            // 
            // panelGridActivitesBuaGrid
            // 
            this.panelGridActivitesBuaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridActivitesBuaGrid.Location = new System.Drawing.Point(0, 40);
            this.panelGridActivitesBuaGrid.Name = "panelGridActivitesBuaGrid";
            this.panelGridActivitesBuaGrid.Size = new System.Drawing.Size(707, 214);
            this.panelGridActivitesBuaGrid.TabIndex = 1;
            // 
            // panelGridActivitesBuaTitre
            // 
            this.panelGridActivitesBuaTitre.Controls.Add(this.lblTitreListeActivitesBua);
            this.panelGridActivitesBuaTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGridActivitesBuaTitre.Location = new System.Drawing.Point(0, 0);
            this.panelGridActivitesBuaTitre.Name = "panelGridActivitesBuaTitre";
            this.panelGridActivitesBuaTitre.Size = new System.Drawing.Size(707, 40);
            this.panelGridActivitesBuaTitre.TabIndex = 0;
            // 
            // lblTitreListeActivitesBua
            // 
            this.lblTitreListeActivitesBua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitreListeActivitesBua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitreListeActivitesBua.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreListeActivitesBua.Location = new System.Drawing.Point(0, 0);
            this.lblTitreListeActivitesBua.Name = "lblTitreListeActivitesBua";
            this.lblTitreListeActivitesBua.Size = new System.Drawing.Size(707, 40);
            this.lblTitreListeActivitesBua.TabIndex = 1;
            this.lblTitreListeActivitesBua.Text = "Label41";
            this.lblTitreListeActivitesBua.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelActivitesTacTagGrid
            // 
            this.panelActivitesTacTagGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActivitesTacTagGrid.Location = new System.Drawing.Point(0, 40);
            this.panelActivitesTacTagGrid.Name = "panelActivitesTacTagGrid";
            this.panelActivitesTacTagGrid.Size = new System.Drawing.Size(707, 230);
            this.panelActivitesTacTagGrid.TabIndex = 2;
            // 
            // panelActivitesTacTagTitre
            // 
            this.panelActivitesTacTagTitre.Controls.Add(this.lblTitreListeActivitesTacTag);
            this.panelActivitesTacTagTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActivitesTacTagTitre.Location = new System.Drawing.Point(0, 0);
            this.panelActivitesTacTagTitre.Name = "panelActivitesTacTagTitre";
            this.panelActivitesTacTagTitre.Size = new System.Drawing.Size(707, 40);
            this.panelActivitesTacTagTitre.TabIndex = 1;
            // 
            // lblTitreListeActivitesTacTag
            // 
            this.lblTitreListeActivitesTacTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitreListeActivitesTacTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitreListeActivitesTacTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreListeActivitesTacTag.Location = new System.Drawing.Point(0, 0);
            this.lblTitreListeActivitesTacTag.Name = "lblTitreListeActivitesTacTag";
            this.lblTitreListeActivitesTacTag.Size = new System.Drawing.Size(707, 40);
            this.lblTitreListeActivitesTacTag.TabIndex = 1;
            this.lblTitreListeActivitesTacTag.Text = "Label41";
            this.lblTitreListeActivitesTacTag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(905, 24);
            this.MenuStrip1.TabIndex = 4;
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
            // mnuTraitementsToolStripMenuItem
            // 
            this.mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprimerToolStripMenuItem,
            this.mnuTraitActivitesBuaToolStripMenuItem1,
            this.mnuActivitesPlanifieesToolStripMenuItem1,
            this.mnuModeAffichagePlanningToolStripMenuItem,
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem,
            this.mnuCalendrierPlanningToolStripMenuItem,
            this.mnuAlertesToolStripMenuItem,
            this.mnuReafficherEquipesToolStripMenuItem,
            this.mnuModifPriberelAndMissionsToolStripMenuItem});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuImprimerToolStripMenuItem
            // 
            this.mnuImprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprimerLePlanningToolStripMenuItem,
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem,
            this.mnuImprLesActivitesReporteesToolStripMenuItem,
            this.mnuImprAbsencesToolStripMenuItem,
            this.mnuImprActEvtEEToolStripMenuItem,
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem,
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem,
            this.ToolStripSeparator1,
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem,
            this.mnuEtatsPlanningsCollabToolStripMenuItem,
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem});
            this.mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            this.mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuImprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuImprimerLePlanningToolStripMenuItem
            // 
            this.mnuImprimerLePlanningToolStripMenuItem.Name = "mnuImprimerLePlanningToolStripMenuItem";
            this.mnuImprimerLePlanningToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprimerLePlanningToolStripMenuItem.Text = "Le planning";
            // 
            // mnuImprActivitesRestantAPlanifierToolStripMenuItem
            // 
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Name = "mnuImprActivitesRestantAPlanifierToolStripMenuItem";
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Text = "Les activités restant à planifier";
            // 
            // mnuImprLesActivitesReporteesToolStripMenuItem
            // 
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Name = "mnuImprLesActivitesReporteesToolStripMenuItem";
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Text = "Les activités reportées";
            // 
            // mnuImprAbsencesToolStripMenuItem
            // 
            this.mnuImprAbsencesToolStripMenuItem.Name = "mnuImprAbsencesToolStripMenuItem";
            this.mnuImprAbsencesToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprAbsencesToolStripMenuItem.Text = "Les absences";
            // 
            // mnuImprActEvtEEToolStripMenuItem
            // 
            this.mnuImprActEvtEEToolStripMenuItem.Name = "mnuImprActEvtEEToolStripMenuItem";
            this.mnuImprActEvtEEToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprActEvtEEToolStripMenuItem.Text = "Les activités - évènements Espace Expert";
            // 
            // mnuImprCollabAvecPlanningDetailleToolStripMenuItem
            // 
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Name = "mnuImprCollabAvecPlanningDetailleToolStripMenuItem";
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Text = "Collaborateurs avec planning détaillé";
            // 
            // mnuImprCollabAvecPlanningGlobalToolStripMenuItem
            // 
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Name = "mnuImprCollabAvecPlanningGlobalToolStripMenuItem";
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Text = "Collaborateurs avec planning global";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(284, 6);
            // 
            // mnuPlanDeChargeCollaborateurToolStripMenuItem
            // 
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem";
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Text = "Plan de charge collaborateur";
            // 
            // mnuEtatsPlanningsCollabToolStripMenuItem
            // 
            this.mnuEtatsPlanningsCollabToolStripMenuItem.Name = "mnuEtatsPlanningsCollabToolStripMenuItem";
            this.mnuEtatsPlanningsCollabToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuEtatsPlanningsCollabToolStripMenuItem.Text = "Etats plannings collaborateurs";
            // 
            // mnuEtatsBudgetsDesTempsToolStripMenuItem
            // 
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Name = "mnuEtatsBudgetsDesTempsToolStripMenuItem";
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Text = "Etats budgets des temps";
            // 
            // mnuTraitActivitesBuaToolStripMenuItem1
            // 
            this.mnuTraitActivitesBuaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuaCloturerLesActivitesToolStripMenuItem,
            this.mnuBuaReporterLesActivitesToolStripMenuItem,
            this.mnuBuaDecloturerLesActivitesToolStripMenuItem});
            this.mnuTraitActivitesBuaToolStripMenuItem1.Name = "mnuTraitActivitesBuaToolStripMenuItem1";
            this.mnuTraitActivitesBuaToolStripMenuItem1.Size = new System.Drawing.Size(284, 22);
            this.mnuTraitActivitesBuaToolStripMenuItem1.Text = "Activités à affecter";
            // 
            // mnuBuaCloturerLesActivitesToolStripMenuItem
            // 
            this.mnuBuaCloturerLesActivitesToolStripMenuItem.Name = "mnuBuaCloturerLesActivitesToolStripMenuItem";
            this.mnuBuaCloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.mnuBuaCloturerLesActivitesToolStripMenuItem.Text = "Clôturer les activités";
            // 
            // mnuBuaReporterLesActivitesToolStripMenuItem
            // 
            this.mnuBuaReporterLesActivitesToolStripMenuItem.Name = "mnuBuaReporterLesActivitesToolStripMenuItem";
            this.mnuBuaReporterLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.mnuBuaReporterLesActivitesToolStripMenuItem.Text = "Reporter les activités";
            // 
            // mnuBuaDecloturerLesActivitesToolStripMenuItem
            // 
            this.mnuBuaDecloturerLesActivitesToolStripMenuItem.Name = "mnuBuaDecloturerLesActivitesToolStripMenuItem";
            this.mnuBuaDecloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.mnuBuaDecloturerLesActivitesToolStripMenuItem.Text = "Déclôturer les activités";
            // 
            // mnuActivitesPlanifieesToolStripMenuItem1
            // 
            this.mnuActivitesPlanifieesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTacTagReporterLesActivitesToolStripMenuItem,
            this.mnuOuvrirPlanningCollaboToolStripMenuItem});
            this.mnuActivitesPlanifieesToolStripMenuItem1.Name = "mnuActivitesPlanifieesToolStripMenuItem1";
            this.mnuActivitesPlanifieesToolStripMenuItem1.Size = new System.Drawing.Size(284, 22);
            this.mnuActivitesPlanifieesToolStripMenuItem1.Text = "Activités planifiées";
            // 
            // mnuTacTagReporterLesActivitesToolStripMenuItem
            // 
            this.mnuTacTagReporterLesActivitesToolStripMenuItem.Name = "mnuTacTagReporterLesActivitesToolStripMenuItem";
            this.mnuTacTagReporterLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.mnuTacTagReporterLesActivitesToolStripMenuItem.Text = "Reporter les activités";
            // 
            // mnuOuvrirPlanningCollaboToolStripMenuItem
            // 
            this.mnuOuvrirPlanningCollaboToolStripMenuItem.Name = "mnuOuvrirPlanningCollaboToolStripMenuItem";
            this.mnuOuvrirPlanningCollaboToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.mnuOuvrirPlanningCollaboToolStripMenuItem.Text = "Ouvrir le planning";
            // 
            // mnuModeAffichagePlanningToolStripMenuItem
            // 
            this.mnuModeAffichagePlanningToolStripMenuItem.Name = "mnuModeAffichagePlanningToolStripMenuItem";
            this.mnuModeAffichagePlanningToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuModeAffichagePlanningToolStripMenuItem.Text = "Mode d\'affichage du planning";
            // 
            // mnuAffecterReporterCloturerLesActivitesToolStripMenuItem
            // 
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Name = "mnuAffecterReporterCloturerLesActivitesToolStripMenuItem";
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Text = "Affecter / reporter / clôturer les activités";
            // 
            // mnuCalendrierPlanningToolStripMenuItem
            // 
            this.mnuCalendrierPlanningToolStripMenuItem.Name = "mnuCalendrierPlanningToolStripMenuItem";
            this.mnuCalendrierPlanningToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuCalendrierPlanningToolStripMenuItem.Text = "Calendriers et plannings";
            // 
            // mnuAlertesToolStripMenuItem
            // 
            this.mnuAlertesToolStripMenuItem.Name = "mnuAlertesToolStripMenuItem";
            this.mnuAlertesToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuAlertesToolStripMenuItem.Text = "Alertes";
            // 
            // mnuReafficherEquipesToolStripMenuItem
            // 
            this.mnuReafficherEquipesToolStripMenuItem.Name = "mnuReafficherEquipesToolStripMenuItem";
            this.mnuReafficherEquipesToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuReafficherEquipesToolStripMenuItem.Text = "Réafficher les équipes";
            // 
            // mnuModifPriberelAndMissionsToolStripMenuItem
            // 
            this.mnuModifPriberelAndMissionsToolStripMenuItem.Name = "mnuModifPriberelAndMissionsToolStripMenuItem";
            this.mnuModifPriberelAndMissionsToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuModifPriberelAndMissionsToolStripMenuItem.Text = "Modifier les budgets et les missions";
            // 
            // FrmPriberelEquipes01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 584);
            this.Controls.Add(this.panelChoixDossier);
            this.Controls.Add(this.SplitContainerTreeView);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmPriberelEquipes01";
            this.Text = "FrmPriberelEquipes01";
            this.panelChoixDossier.ResumeLayout(false);
            this.panelChoixDossier.PerformLayout();
            this.SplitContainerTreeView.Panel1.ResumeLayout(false);
            this.SplitContainerTreeView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTreeView)).EndInit();
            this.SplitContainerTreeView.ResumeLayout(false);
            this.TabControlGrids.ResumeLayout(false);
            this.TabPageCollaborateur.ResumeLayout(false);
            this.SplitContainerGridsCollabo.Panel1.ResumeLayout(false);
            this.SplitContainerGridsCollabo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerGridsCollabo)).EndInit();
            this.SplitContainerGridsCollabo.ResumeLayout(false);
            this.panelGridActivitesBuaTitre.ResumeLayout(false);
            this.panelActivitesTacTagTitre.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
    internal System.Windows.Forms.Button cmdEtatsPlannings;
    internal System.Windows.Forms.Button cmdModifPriberelAndMissions;
    internal System.Windows.Forms.Button cmdPlanningCollabo;
    internal System.Windows.Forms.Button cmdCalendPlanning;
    internal System.Windows.Forms.Button cmdGraphiqueCollab;
    internal System.Windows.Forms.Button cmdMoisSvt;
    internal System.Windows.Forms.Button cmdMoisPcdt;
    internal System.Windows.Forms.Label lblDbcMois;
    internal System.Windows.Forms.ComboBox dbcMoisPlanning;
    internal System.Windows.Forms.Button cmdPlanChargeCollabo;
    internal System.Windows.Forms.Button cmdEtatsBudgets;
    internal System.Windows.Forms.Button cmdOuvrirAbsences;
    internal System.Windows.Forms.Panel panelChoixDossier;
    internal System.Windows.Forms.Button cmdAlertesCollabo;
    internal System.Windows.Forms.Button cmdAideDbcMoisPlanning;
    internal System.Windows.Forms.Button cmdPlanifierTachesCollabo;
    internal System.Windows.Forms.SplitContainer SplitContainerTreeView;
    internal System.Windows.Forms.TreeView trvEquipesColl;
    internal System.Windows.Forms.TabControl TabControlGrids;
    internal System.Windows.Forms.TabPage TabPageEquActPlan;
    internal System.Windows.Forms.TabPage TabPageEquCongesRtt;
    internal System.Windows.Forms.TabPage TabPageCollaborateur;
    internal System.Windows.Forms.SplitContainer SplitContainerGridsCollabo;
    internal System.Windows.Forms.Panel panelGridActivitesBuaGrid;
    internal System.Windows.Forms.Panel panelGridActivitesBuaTitre;
    internal System.Windows.Forms.Label lblTitreListeActivitesBua;
    internal System.Windows.Forms.Panel panelActivitesTacTagGrid;
    internal System.Windows.Forms.Panel panelActivitesTacTagTitre;
    internal System.Windows.Forms.Label lblTitreListeActivitesTacTag;
    internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
    internal System.Windows.Forms.MenuStrip MenuStrip1;
    internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprimerToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprimerLePlanningToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprActivitesRestantAPlanifierToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprLesActivitesReporteesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprAbsencesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprActEvtEEToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningDetailleToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningGlobalToolStripMenuItem;
    internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
    internal System.Windows.Forms.ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuEtatsPlanningsCollabToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuEtatsBudgetsDesTempsToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuTraitActivitesBuaToolStripMenuItem1;
    internal System.Windows.Forms.ToolStripMenuItem mnuBuaCloturerLesActivitesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuBuaReporterLesActivitesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuBuaDecloturerLesActivitesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuActivitesPlanifieesToolStripMenuItem1;
    internal System.Windows.Forms.ToolStripMenuItem mnuTacTagReporterLesActivitesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirPlanningCollaboToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuModeAffichagePlanningToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuAffecterReporterCloturerLesActivitesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuCalendrierPlanningToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuAlertesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuReafficherEquipesToolStripMenuItem;
    internal System.Windows.Forms.ToolStripMenuItem mnuModifPriberelAndMissionsToolStripMenuItem;
    #endregion
    }
}
