namespace BillingDAO.Forms
{
    partial class FrmPriberelPlanning08
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPriberelPlanning08));
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.cmdPlanningMultiColl = new System.Windows.Forms.Button();
            this.cmdPlanningCollabo = new System.Windows.Forms.Button();
            this.cmdCalendPlanning = new System.Windows.Forms.Button();
            this.cmdGraphiqueCollab = new System.Windows.Forms.Button();
            this.cmdPlanChargeCollabo = new System.Windows.Forms.Button();
            this.cmdEtatsBudgets = new System.Windows.Forms.Button();
            this.cmdOuvrirAbsences = new System.Windows.Forms.Button();
            this.cmdAlertesCollabo = new System.Windows.Forms.Button();
            this.cmdAideDbcCollaborateur = new System.Windows.Forms.Button();
            this.cmdPlanifierTachesCollabo = new System.Windows.Forms.Button();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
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
            this.mnuEtatsPlanningCollabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mnuOuvrirLesAlertesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlanningsMulticollaborateursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelGridActivitesBuaGrid = new System.Windows.Forms.Panel();
            this.panelGridActivitesBuaTitre = new System.Windows.Forms.Panel();
            this.lblTitreListeActivitesBua = new System.Windows.Forms.Label();
            this.panelActivitesTacTagGrid = new System.Windows.Forms.Panel();
            this.panelActivitesTacTagTitre = new System.Windows.Forms.Panel();
            this.lblTitreListeActivitesTacTag = new System.Windows.Forms.Label();
            this.cmdEtatsPlannings = new System.Windows.Forms.Button();
            this.panelChoixCollabo.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.panelGridActivitesBuaTitre.SuspendLayout();
            this.panelActivitesTacTagTitre.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.Controls.Add(this.cmdEtatsPlannings);
            this.panelChoixCollabo.Controls.Add(this.cmdPlanningMultiColl);
            this.panelChoixCollabo.Controls.Add(this.cmdPlanningCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdCalendPlanning);
            this.panelChoixCollabo.Controls.Add(this.cmdGraphiqueCollab);
            this.panelChoixCollabo.Controls.Add(this.cmdPlanChargeCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdEtatsBudgets);
            this.panelChoixCollabo.Controls.Add(this.cmdOuvrirAbsences);
            this.panelChoixCollabo.Controls.Add(this.cmdAlertesCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdAideDbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.cmdPlanifierTachesCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixCollabo.Controls.Add(this.Label1);
            this.panelChoixCollabo.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixCollabo.Controls.Add(this.dbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.Label19);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Location = new System.Drawing.Point(0, 24);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            this.panelChoixCollabo.Size = new System.Drawing.Size(906, 42);
            this.panelChoixCollabo.TabIndex = 9;
            // 
            // cmdPlanningMultiColl
            // 
            this.cmdPlanningMultiColl.Image = EnumResources.MultiCollabos;
            this.cmdPlanningMultiColl.Location = new System.Drawing.Point(486, 8);
            this.cmdPlanningMultiColl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanningMultiColl.Name = "cmdPlanningMultiColl";
            this.cmdPlanningMultiColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanningMultiColl.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanningMultiColl.TabIndex = 10;
            this.cmdPlanningMultiColl.UseVisualStyleBackColor = true;
            // 
            // cmdPlanningCollabo
            // 
            this.cmdPlanningCollabo.Image = EnumResources.Planning;
            this.cmdPlanningCollabo.Location = new System.Drawing.Point(315, 8);
            this.cmdPlanningCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanningCollabo.Name = "cmdPlanningCollabo";
            this.cmdPlanningCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanningCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanningCollabo.TabIndex = 2;
            this.cmdPlanningCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdCalendPlanning
            // 
            this.cmdCalendPlanning.Image = EnumResources.tableau;
            this.cmdCalendPlanning.Location = new System.Drawing.Point(378, 8);
            this.cmdCalendPlanning.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdCalendPlanning.Name = "cmdCalendPlanning";
            this.cmdCalendPlanning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCalendPlanning.Size = new System.Drawing.Size(19, 19);
            this.cmdCalendPlanning.TabIndex = 5;
            this.cmdCalendPlanning.UseVisualStyleBackColor = true;
            // 
            // cmdGraphiqueCollab
            // 
            this.cmdGraphiqueCollab.Image = EnumResources.graphique;
            this.cmdGraphiqueCollab.Location = new System.Drawing.Point(507, 8);
            this.cmdGraphiqueCollab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdGraphiqueCollab.Name = "cmdGraphiqueCollab";
            this.cmdGraphiqueCollab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdGraphiqueCollab.Size = new System.Drawing.Size(19, 19);
            this.cmdGraphiqueCollab.TabIndex = 11;
            this.cmdGraphiqueCollab.UseVisualStyleBackColor = true;
            // 
            // cmdPlanChargeCollabo
            // 
            this.cmdPlanChargeCollabo.Image = EnumResources.Collabo;
            this.cmdPlanChargeCollabo.Location = new System.Drawing.Point(465, 8);
            this.cmdPlanChargeCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
            this.cmdPlanChargeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanChargeCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanChargeCollabo.TabIndex = 9;
            this.cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdEtatsBudgets
            // 
            this.cmdEtatsBudgets.Image = EnumResources.RectangleTirets;
            this.cmdEtatsBudgets.Location = new System.Drawing.Point(421, 8);
            this.cmdEtatsBudgets.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEtatsBudgets.Name = "cmdEtatsBudgets";
            this.cmdEtatsBudgets.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEtatsBudgets.Size = new System.Drawing.Size(19, 19);
            this.cmdEtatsBudgets.TabIndex = 7;
            this.cmdEtatsBudgets.UseVisualStyleBackColor = true;
            // 
            // cmdOuvrirAbsences
            // 
            this.cmdOuvrirAbsences.Image = EnumResources.Absences;
            this.cmdOuvrirAbsences.Location = new System.Drawing.Point(357, 8);
            this.cmdOuvrirAbsences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            this.cmdOuvrirAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOuvrirAbsences.Size = new System.Drawing.Size(19, 19);
            this.cmdOuvrirAbsences.TabIndex = 4;
            this.cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            // 
            // cmdAlertesCollabo
            // 
            this.cmdAlertesCollabo.Image = EnumResources.alert;
            this.cmdAlertesCollabo.Location = new System.Drawing.Point(399, 8);
            this.cmdAlertesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAlertesCollabo.Name = "cmdAlertesCollabo";
            this.cmdAlertesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAlertesCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdAlertesCollabo.TabIndex = 6;
            this.cmdAlertesCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcCollaborateur
            // 
            this.cmdAideDbcCollaborateur.Location = new System.Drawing.Point(528, 8);
            this.cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
            this.cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 19);
            this.cmdAideDbcCollaborateur.TabIndex = 12;
            this.cmdAideDbcCollaborateur.Text = "?";
            this.cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
            // 
            // cmdPlanifierTachesCollabo
            // 
            this.cmdPlanifierTachesCollabo.Image = EnumResources.agenda;
            this.cmdPlanifierTachesCollabo.Location = new System.Drawing.Point(336, 8);
            this.cmdPlanifierTachesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPlanifierTachesCollabo.Name = "cmdPlanifierTachesCollabo";
            this.cmdPlanifierTachesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPlanifierTachesCollabo.Size = new System.Drawing.Size(19, 19);
            this.cmdPlanifierTachesCollabo.TabIndex = 3;
            this.cmdPlanifierTachesCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisSvt.Location = new System.Drawing.Point(859, 3);
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisSvt.TabIndex = 16;
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisPcdt.Location = new System.Drawing.Point(642, 3);
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisPcdt.TabIndex = 14;
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(607, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 13);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "Mois";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(683, 8);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 15;
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(108, 8);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(199, 21);
            this.dbcCollaborateur.TabIndex = 1;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(10, 11);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(69, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Collaborateur";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(906, 24);
            this.MenuStrip1.TabIndex = 10;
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
            this.mnuOuvrirLesAlertesToolStripMenuItem,
            this.mnuPlanningsMulticollaborateursToolStripMenuItem});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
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
            this.mnuEtatsPlanningCollabToolStripMenuItem,
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem});
            this.mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            this.mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuImprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuImprimerLePlanningToolStripMenuItem
            // 
            this.mnuImprimerLePlanningToolStripMenuItem.Name = "mnuImprimerLePlanningToolStripMenuItem";
            this.mnuImprimerLePlanningToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprimerLePlanningToolStripMenuItem.Text = "Le planning";
            // 
            // mnuImprActivitesRestantAPlanifierToolStripMenuItem
            // 
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Name = "mnuImprActivitesRestantAPlanifierToolStripMenuItem";
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprActivitesRestantAPlanifierToolStripMenuItem.Text = "Les activités restant à planifier";
            // 
            // mnuImprLesActivitesReporteesToolStripMenuItem
            // 
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Name = "mnuImprLesActivitesReporteesToolStripMenuItem";
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Text = "Les activités reportées";
            // 
            // mnuImprAbsencesToolStripMenuItem
            // 
            this.mnuImprAbsencesToolStripMenuItem.Name = "mnuImprAbsencesToolStripMenuItem";
            this.mnuImprAbsencesToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprAbsencesToolStripMenuItem.Text = "Les absences";
            // 
            // mnuImprActEvtEEToolStripMenuItem
            // 
            this.mnuImprActEvtEEToolStripMenuItem.Name = "mnuImprActEvtEEToolStripMenuItem";
            this.mnuImprActEvtEEToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprActEvtEEToolStripMenuItem.Text = "Les activités - évènements Espace Expert";
            // 
            // mnuImprCollabAvecPlanningDetailleToolStripMenuItem
            // 
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Name = "mnuImprCollabAvecPlanningDetailleToolStripMenuItem";
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Text = "Collaborateurs avec planning détaillé";
            // 
            // mnuImprCollabAvecPlanningGlobalToolStripMenuItem
            // 
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Name = "mnuImprCollabAvecPlanningGlobalToolStripMenuItem";
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Text = "Collaborateurs avec planning global";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(283, 6);
            // 
            // mnuPlanDeChargeCollaborateurToolStripMenuItem
            // 
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem";
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Text = "Plan de charge collaborateur";
            // 
            // mnuEtatsPlanningCollabToolStripMenuItem
            // 
            this.mnuEtatsPlanningCollabToolStripMenuItem.Name = "mnuEtatsPlanningCollabToolStripMenuItem";
            this.mnuEtatsPlanningCollabToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";
            // 
            // mnuEtatsBudgetsDesTempsToolStripMenuItem
            // 
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Name = "mnuEtatsBudgetsDesTempsToolStripMenuItem";
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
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
            this.mnuModeAffichagePlanningToolStripMenuItem.Text = "Mode d'affichage du planning";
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
            // mnuOuvrirLesAlertesToolStripMenuItem
            // 
            this.mnuOuvrirLesAlertesToolStripMenuItem.Name = "mnuOuvrirLesAlertesToolStripMenuItem";
            this.mnuOuvrirLesAlertesToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuOuvrirLesAlertesToolStripMenuItem.Text = "Alertes";
            // 
            // mnuPlanningsMulticollaborateursToolStripMenuItem
            // 
            this.mnuPlanningsMulticollaborateursToolStripMenuItem.Name = "mnuPlanningsMulticollaborateursToolStripMenuItem";
            this.mnuPlanningsMulticollaborateursToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.mnuPlanningsMulticollaborateursToolStripMenuItem.Text = "Plannings multi-collaborateurs";
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 66);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.panelGridActivitesBuaGrid);
            this.SplitContainer1.Panel1.Controls.Add(this.panelGridActivitesBuaTitre);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.panelActivitesTacTagGrid);
            this.SplitContainer1.Panel2.Controls.Add(this.panelActivitesTacTagTitre);
            this.SplitContainer1.Size = new System.Drawing.Size(906, 521);
            this.SplitContainer1.SplitterDistance = 254;
            this.SplitContainer1.TabIndex = 11;
            // 
            // panelGridActivitesBuaGrid
            // 
            this.panelGridActivitesBuaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridActivitesBuaGrid.Location = new System.Drawing.Point(0, 40);
            this.panelGridActivitesBuaGrid.Name = "panelGridActivitesBuaGrid";
            this.panelGridActivitesBuaGrid.Size = new System.Drawing.Size(906, 214);
            this.panelGridActivitesBuaGrid.TabIndex = 1;
            // 
            // panelGridActivitesBuaTitre
            // 
            this.panelGridActivitesBuaTitre.Controls.Add(this.lblTitreListeActivitesBua);
            this.panelGridActivitesBuaTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGridActivitesBuaTitre.Location = new System.Drawing.Point(0, 0);
            this.panelGridActivitesBuaTitre.Name = "panelGridActivitesBuaTitre";
            this.panelGridActivitesBuaTitre.Size = new System.Drawing.Size(906, 40);
            this.panelGridActivitesBuaTitre.TabIndex = 0;
            // 
            // lblTitreListeActivitesBua
            // 
            this.lblTitreListeActivitesBua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitreListeActivitesBua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitreListeActivitesBua.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreListeActivitesBua.Location = new System.Drawing.Point(0, 0);
            this.lblTitreListeActivitesBua.Name = "lblTitreListeActivitesBua";
            this.lblTitreListeActivitesBua.Size = new System.Drawing.Size(906, 40);
            this.lblTitreListeActivitesBua.TabIndex = 2;
            this.lblTitreListeActivitesBua.Text = "Label41";
            this.lblTitreListeActivitesBua.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelActivitesTacTagGrid
            // 
            this.panelActivitesTacTagGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActivitesTacTagGrid.Location = new System.Drawing.Point(0, 40);
            this.panelActivitesTacTagGrid.Name = "panelActivitesTacTagGrid";
            this.panelActivitesTacTagGrid.Size = new System.Drawing.Size(906, 223);
            this.panelActivitesTacTagGrid.TabIndex = 1;
            // 
            // panelActivitesTacTagTitre
            // 
            this.panelActivitesTacTagTitre.Controls.Add(this.lblTitreListeActivitesTacTag);
            this.panelActivitesTacTagTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActivitesTacTagTitre.Location = new System.Drawing.Point(0, 0);
            this.panelActivitesTacTagTitre.Name = "panelActivitesTacTagTitre";
            this.panelActivitesTacTagTitre.Size = new System.Drawing.Size(906, 40);
            this.panelActivitesTacTagTitre.TabIndex = 0;
            // 
            // lblTitreListeActivitesTacTag
            // 
            this.lblTitreListeActivitesTacTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitreListeActivitesTacTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitreListeActivitesTacTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreListeActivitesTacTag.Location = new System.Drawing.Point(0, 0);
            this.lblTitreListeActivitesTacTag.Name = "lblTitreListeActivitesTacTag";
            this.lblTitreListeActivitesTacTag.Size = new System.Drawing.Size(906, 40);
            this.lblTitreListeActivitesTacTag.TabIndex = 2;
            this.lblTitreListeActivitesTacTag.Text = "Label41";
            this.lblTitreListeActivitesTacTag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdEtatsPlannings
            // 
            this.cmdEtatsPlannings.Image = EnumResources.RectangleTiretsFull;
            this.cmdEtatsPlannings.Location = new System.Drawing.Point(443, 8);
            this.cmdEtatsPlannings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEtatsPlannings.Name = "cmdEtatsPlannings";
            this.cmdEtatsPlannings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEtatsPlannings.Size = new System.Drawing.Size(19, 19);
            this.cmdEtatsPlannings.TabIndex = 8;
            this.cmdEtatsPlannings.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelPlanning08
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 587);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.panelChoixCollabo);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPriberelPlanning08";
            this.Text = "Sage Budgets des temps Experts - Planning collaborateur";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelChoixCollabo.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.panelGridActivitesBuaTitre.ResumeLayout(false);
            this.panelActivitesTacTagTitre.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Panel panelChoixCollabo;
        internal System.Windows.Forms.Button cmdMoisSvt;
        internal System.Windows.Forms.Button cmdMoisPcdt;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox dbcMoisPlanning;
        internal System.Windows.Forms.ComboBox dbcCollaborateur;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprActivitesRestantAPlanifierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprLesActivitesReporteesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprAbsencesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningDetailleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningGlobalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirLesAlertesToolStripMenuItem;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        internal System.Windows.Forms.Panel panelGridActivitesBuaTitre;
        internal System.Windows.Forms.Panel panelActivitesTacTagTitre;
        internal System.Windows.Forms.Label lblTitreListeActivitesBua;
        internal System.Windows.Forms.Label lblTitreListeActivitesTacTag;
        internal System.Windows.Forms.Panel panelGridActivitesBuaGrid;
        internal System.Windows.Forms.Panel panelActivitesTacTagGrid;
        internal System.Windows.Forms.ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem mnuEtatsBudgetsDesTempsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitActivitesBuaToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem mnuBuaCloturerLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuBuaReporterLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuBuaDecloturerLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuActivitesPlanifieesToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem mnuTacTagReporterLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirPlanningCollaboToolStripMenuItem;
        internal System.Windows.Forms.Button cmdPlanningCollabo;
        internal System.Windows.Forms.Button cmdCalendPlanning;
        internal System.Windows.Forms.Button cmdGraphiqueCollab;
        internal System.Windows.Forms.Button cmdPlanChargeCollabo;
        internal System.Windows.Forms.Button cmdEtatsBudgets;
        internal System.Windows.Forms.Button cmdOuvrirAbsences;
        internal System.Windows.Forms.Button cmdAlertesCollabo;
        internal System.Windows.Forms.Button cmdAideDbcCollaborateur;
        internal System.Windows.Forms.Button cmdPlanifierTachesCollabo;
        internal System.Windows.Forms.Button cmdPlanningMultiColl;
        internal System.Windows.Forms.ToolStripMenuItem mnuPlanningsMulticollaborateursToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterReporterCloturerLesActivitesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuModeAffichagePlanningToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCalendrierPlanningToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerLePlanningToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprActEvtEEToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEtatsPlanningCollabToolStripMenuItem;
        internal System.Windows.Forms.Button cmdEtatsPlannings;
    }
}
