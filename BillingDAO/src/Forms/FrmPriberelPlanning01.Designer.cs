namespace BillingDAO.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FrmPriberelPlanning01 : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPriberelPlanning01));
			Label19 = new System.Windows.Forms.Label();
			dbcCollaborateur = new System.Windows.Forms.ComboBox();
			panelChoixCollabo = new System.Windows.Forms.Panel();
			cmdEtatsPlannings = new System.Windows.Forms.Button();
			cmdPlanChargeCollabo = new System.Windows.Forms.Button();
			cmdCalendPlanning = new System.Windows.Forms.Button();
			cmdEtatsBudgets = new System.Windows.Forms.Button();
			cmdOuvrirAbsences = new System.Windows.Forms.Button();
			cmdAlertesCollabo = new System.Windows.Forms.Button();
			cmdAideDbcCollaborateur = new System.Windows.Forms.Button();
			cmdMoisSvt = new System.Windows.Forms.Button();
			cmdMoisPcdt = new System.Windows.Forms.Button();
			cmdPlanningCollabo = new System.Windows.Forms.Button();
			lblDbcMoisPlanning = new System.Windows.Forms.Label();
			dbcMoisPlanning = new System.Windows.Forms.ComboBox();
			panelGrid012 = new System.Windows.Forms.Panel();
			MenuStrip1 = new System.Windows.Forms.MenuStrip();
			FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprimerLePlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprLesActiviteRestantaPlanifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprLesActivitesReporteesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprAbsencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprCollabAvecPlanningDetailleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuImprCollabAvecPlanningGlobalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			mnuPlanDeChargeCollaborateurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuEtatsPlanningCollabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuEtatsBudgetsDesTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuReporterLesActivitesDuMoisCourantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuDecloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuOuvrirPlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuOuvrirLesAlertesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuCalendrierPlanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuOuvrirLesAbsencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			panelGridAndDbCombo = new System.Windows.Forms.Panel();
			ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			panelChoixCollabo.SuspendLayout();
			MenuStrip1.SuspendLayout();
			panelGridAndDbCombo.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label19
			// 
			Label19.AutoSize = true;
			Label19.Location = new System.Drawing.Point(10, 11);
			Label19.Name = "Label19";
			Label19.Size = new System.Drawing.Size(69, 13);
			Label19.TabIndex = 0;
			Label19.Text = "Collaborateur";
			// 
			// dbcCollaborateur
			// 
			dbcCollaborateur.FormattingEnabled = true;
			dbcCollaborateur.Location = new System.Drawing.Point(108, 8);
			dbcCollaborateur.Name = "dbcCollaborateur";
			dbcCollaborateur.Size = new System.Drawing.Size(199, 21);
			dbcCollaborateur.TabIndex = 1;
			// 
			// panelChoixCollabo
			// 
			panelChoixCollabo.Controls.Add(cmdEtatsPlannings);
			panelChoixCollabo.Controls.Add(cmdPlanChargeCollabo);
			panelChoixCollabo.Controls.Add(cmdCalendPlanning);
			panelChoixCollabo.Controls.Add(cmdEtatsBudgets);
			panelChoixCollabo.Controls.Add(cmdOuvrirAbsences);
			panelChoixCollabo.Controls.Add(cmdAlertesCollabo);
			panelChoixCollabo.Controls.Add(cmdAideDbcCollaborateur);
			panelChoixCollabo.Controls.Add(cmdMoisSvt);
			panelChoixCollabo.Controls.Add(cmdMoisPcdt);
			panelChoixCollabo.Controls.Add(cmdPlanningCollabo);
			panelChoixCollabo.Controls.Add(lblDbcMoisPlanning);
			panelChoixCollabo.Controls.Add(dbcMoisPlanning);
			panelChoixCollabo.Controls.Add(dbcCollaborateur);
			panelChoixCollabo.Controls.Add(Label19);
			panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
			panelChoixCollabo.Location = new System.Drawing.Point(0, 0);
			panelChoixCollabo.Name = "panelChoixCollabo";
			panelChoixCollabo.Size = new System.Drawing.Size(924, 42);
			panelChoixCollabo.TabIndex = 6;
			// 
			// cmdEtatsPlannings
			// 
			cmdEtatsPlannings.Image = global::BillingDAO.EnumResources.RectangleTiretsFull;
			cmdEtatsPlannings.Location = new System.Drawing.Point(420, 8);
			cmdEtatsPlannings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdEtatsPlannings.Name = "cmdEtatsPlannings";
			cmdEtatsPlannings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdEtatsPlannings.Size = new System.Drawing.Size(19, 19);
			cmdEtatsPlannings.TabIndex = 7;
            cmdEtatsPlannings.UseVisualStyleBackColor = true;
            // 
            // cmdPlanChargeCollabo
            // 
            cmdPlanChargeCollabo.Image = global::BillingDAO.EnumResources.Collabo;
			cmdPlanChargeCollabo.Location = new System.Drawing.Point(442, 8);
			cmdPlanChargeCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
			cmdPlanChargeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdPlanChargeCollabo.Size = new System.Drawing.Size(19, 19);
			cmdPlanChargeCollabo.TabIndex = 8;
            cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdCalendPlanning
            // 
            cmdCalendPlanning.Image = global::BillingDAO.EnumResources.tableau;
			cmdCalendPlanning.Location = new System.Drawing.Point(354, 8);
			cmdCalendPlanning.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdCalendPlanning.Name = "cmdCalendPlanning";
			cmdCalendPlanning.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdCalendPlanning.Size = new System.Drawing.Size(19, 19);
			cmdCalendPlanning.TabIndex = 4;
            cmdCalendPlanning.UseVisualStyleBackColor = true;
            // 
            // cmdEtatsBudgets
            // 
            cmdEtatsBudgets.Image = global::BillingDAO.EnumResources.RectangleTirets;
			cmdEtatsBudgets.Location = new System.Drawing.Point(398, 8);
			cmdEtatsBudgets.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdEtatsBudgets.Name = "cmdEtatsBudgets";
			cmdEtatsBudgets.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdEtatsBudgets.Size = new System.Drawing.Size(19, 19);
			cmdEtatsBudgets.TabIndex = 6;
            cmdEtatsBudgets.UseVisualStyleBackColor = true;
            // 
            // cmdOuvrirAbsences
            // 
            cmdOuvrirAbsences.Image = global::BillingDAO.EnumResources.Absences;
			cmdOuvrirAbsences.Location = new System.Drawing.Point(332, 8);
			cmdOuvrirAbsences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
			cmdOuvrirAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdOuvrirAbsences.Size = new System.Drawing.Size(19, 19);
			cmdOuvrirAbsences.TabIndex = 3;
            cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            // 
            // cmdAlertesCollabo
            // 
            cmdAlertesCollabo.Image = global::BillingDAO.EnumResources.alert;
			cmdAlertesCollabo.Location = new System.Drawing.Point(376, 8);
			cmdAlertesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdAlertesCollabo.Name = "cmdAlertesCollabo";
			cmdAlertesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdAlertesCollabo.Size = new System.Drawing.Size(19, 19);
			cmdAlertesCollabo.TabIndex = 5;
            cmdAlertesCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcCollaborateur
            // 
            cmdAideDbcCollaborateur.Location = new System.Drawing.Point(464, 8);
			cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
			cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 19);
			cmdAideDbcCollaborateur.TabIndex = 9;
			cmdAideDbcCollaborateur.Text = "?";
            cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdMoisSvt.Location = new System.Drawing.Point(835, 3);
            cmdMoisSvt.Name = "cmdMoisSvt";
            cmdMoisSvt.Size = new System.Drawing.Size(35, 27);
            cmdMoisSvt.TabIndex = 13;
            cmdMoisSvt.Text = ">";
            cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdMoisPcdt.Location = new System.Drawing.Point(618, 3);
			cmdMoisPcdt.Name = "cmdMoisPcdt";
			cmdMoisPcdt.Size = new System.Drawing.Size(35, 27);
			cmdMoisPcdt.TabIndex = 11;
			cmdMoisPcdt.Text = "<";
            cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdPlanningCollabo
            // 
            cmdPlanningCollabo.Image = global::BillingDAO.EnumResources.Planning;
			cmdPlanningCollabo.Location = new System.Drawing.Point(310, 8);
			cmdPlanningCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			cmdPlanningCollabo.Name = "cmdPlanningCollabo";
			cmdPlanningCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdPlanningCollabo.Size = new System.Drawing.Size(19, 19);
			cmdPlanningCollabo.TabIndex = 2;
            cmdPlanningCollabo.UseVisualStyleBackColor = true;
            // 
            // lblDbcMoisPlanning
            // 
            lblDbcMoisPlanning.AutoSize = true;
			lblDbcMoisPlanning.Location = new System.Drawing.Point(515, 11);
			lblDbcMoisPlanning.Name = "lblDbcMoisPlanning";
			lblDbcMoisPlanning.Size = new System.Drawing.Size(87, 13);
			lblDbcMoisPlanning.TabIndex = 10;
			lblDbcMoisPlanning.Text = "Mois du planning";
			// 
			// dbcMoisPlanning
			// 
			dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dbcMoisPlanning.FormattingEnabled = true;
			dbcMoisPlanning.Location = new System.Drawing.Point(659, 8);
			dbcMoisPlanning.Name = "dbcMoisPlanning";
			dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
			dbcMoisPlanning.TabIndex = 12;
			// 
			// panelGrid012
			// 
			panelGrid012.Dock = System.Windows.Forms.DockStyle.Fill;
			panelGrid012.Location = new System.Drawing.Point(0, 42);
			panelGrid012.Name = "panelGrid012";
			panelGrid012.Size = new System.Drawing.Size(924, 435);
			panelGrid012.TabIndex = 7;
			// 
			// MenuStrip1
			// 
			MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FichierToolStripMenuItem, mnuTraitementsToolStripMenuItem, ParamètresToolStripMenuItem });
			MenuStrip1.Location = new System.Drawing.Point(0, 0);
			MenuStrip1.Name = "MenuStrip1";
			MenuStrip1.Size = new System.Drawing.Size(924, 24);
			MenuStrip1.TabIndex = 8;
			MenuStrip1.Text = "MenuStrip1";
			// 
			// FichierToolStripMenuItem
			// 
			FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFermerToolStripMenuItem });
			FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
			FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			FichierToolStripMenuItem.Text = "Fichier";
			// 
			// mnuFermerToolStripMenuItem
			// 
			mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
			mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			mnuFermerToolStripMenuItem.Text = "Fermer";
			// 
			// mnuTraitementsToolStripMenuItem
			// 
			mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuImprimerToolStripMenuItem, mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem, mnuReporterLesActivitesDuMoisCourantToolStripMenuItem, mnuDecloturerLesActivitesToolStripMenuItem, ToolStripSeparator1, mnuOuvrirPlanningToolStripMenuItem, mnuOuvrirLesAlertesToolStripMenuItem, mnuCalendrierPlanningToolStripMenuItem, mnuOuvrirLesAbsencesToolStripMenuItem });
			mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
			mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
			mnuTraitementsToolStripMenuItem.Text = "Traitements";
			// 
			// mnuImprimerToolStripMenuItem
			// 
			mnuImprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuImprimerLePlanningToolStripMenuItem, mnuImprLesActiviteRestantaPlanifierToolStripMenuItem, mnuImprLesActivitesReporteesToolStripMenuItem, mnuImprAbsencesToolStripMenuItem, mnuImprCollabAvecPlanningDetailleToolStripMenuItem, mnuImprCollabAvecPlanningGlobalToolStripMenuItem, ToolStripSeparator2, mnuPlanDeChargeCollaborateurToolStripMenuItem, mnuEtatsPlanningCollabToolStripMenuItem, mnuEtatsBudgetsDesTempsToolStripMenuItem });
			mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
			mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuImprimerToolStripMenuItem.Text = "Imprimer";
			// 
			// mnuImprimerLePlanningToolStripMenuItem
			// 
			mnuImprimerLePlanningToolStripMenuItem.Name = "mnuImprimerLePlanningToolStripMenuItem";
			mnuImprimerLePlanningToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprimerLePlanningToolStripMenuItem.Text = "Le planning";
			// 
			// mnuImprLesActiviteRestantaPlanifierToolStripMenuItem
			// 
			mnuImprLesActiviteRestantaPlanifierToolStripMenuItem.Name = "mnuImprLesActiviteRestantaPlanifierToolStripMenuItem";
			mnuImprLesActiviteRestantaPlanifierToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprLesActiviteRestantaPlanifierToolStripMenuItem.Text = "Les activités restant à planifier";
			// 
			// mnuImprLesActivitesReporteesToolStripMenuItem
			// 
			mnuImprLesActivitesReporteesToolStripMenuItem.Name = "mnuImprLesActivitesReporteesToolStripMenuItem";
			mnuImprLesActivitesReporteesToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprLesActivitesReporteesToolStripMenuItem.Text = "Les activités reportées";
			// 
			// mnuImprAbsencesToolStripMenuItem
			// 
			mnuImprAbsencesToolStripMenuItem.Name = "mnuImprAbsencesToolStripMenuItem";
			mnuImprAbsencesToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprAbsencesToolStripMenuItem.Text = "Les absences";
			// 
			// mnuImprCollabAvecPlanningDetailleToolStripMenuItem
			// 
			mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Name = "mnuImprCollabAvecPlanningDetailleToolStripMenuItem";
			mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Text = "Collaborateurs avec planning détaillé";
			// 
			// mnuImprCollabAvecPlanningGlobalToolStripMenuItem
			// 
			mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Name = "mnuImprCollabAvecPlanningGlobalToolStripMenuItem";
			mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Text = "Collaborateurs avec planning global";
			// 
			// ToolStripSeparator2
			// 
			ToolStripSeparator2.Name = "ToolStripSeparator2";
			ToolStripSeparator2.Size = new System.Drawing.Size(266, 6);
			// 
			// mnuPlanDeChargeCollaborateurToolStripMenuItem
			// 
			mnuPlanDeChargeCollaborateurToolStripMenuItem.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem";
			mnuPlanDeChargeCollaborateurToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuPlanDeChargeCollaborateurToolStripMenuItem.Text = "Plan de charge collaborateur";
			// 
			// mnuEtatsPlanningCollabToolStripMenuItem
			// 
			mnuEtatsPlanningCollabToolStripMenuItem.Name = "mnuEtatsPlanningCollabToolStripMenuItem";
			mnuEtatsPlanningCollabToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";
			// 
			// mnuEtatsBudgetsDesTempsToolStripMenuItem
			// 
			mnuEtatsBudgetsDesTempsToolStripMenuItem.Name = "mnuEtatsBudgetsDesTempsToolStripMenuItem";
			mnuEtatsBudgetsDesTempsToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			mnuEtatsBudgetsDesTempsToolStripMenuItem.Text = "Etats budgets des temps";
			// 
			// mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem
			// 
			mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem.Name = "mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem";
			mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem.Text = "Clôturer les activités";
			// 
			// mnuReporterLesActivitesDuMoisCourantToolStripMenuItem
			// 
			mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Name = "mnuReporterLesActivitesDuMoisCourantToolStripMenuItem";
			mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Text = "Reporter les activités";
			// 
			// mnuDecloturerLesActivitesToolStripMenuItem
			// 
			mnuDecloturerLesActivitesToolStripMenuItem.Name = "mnuDecloturerLesActivitesToolStripMenuItem";
			mnuDecloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuDecloturerLesActivitesToolStripMenuItem.Text = "Déclôturer les activités";
			// 
			// mnuOuvrirPlanningToolStripMenuItem
			// 
			mnuOuvrirPlanningToolStripMenuItem.Name = "mnuOuvrirPlanningToolStripMenuItem";
			mnuOuvrirPlanningToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuOuvrirPlanningToolStripMenuItem.Text = "Ouvrir le planning";
			// 
			// mnuOuvrirLesAlertesToolStripMenuItem
			// 
			mnuOuvrirLesAlertesToolStripMenuItem.Name = "mnuOuvrirLesAlertesToolStripMenuItem";
			mnuOuvrirLesAlertesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuOuvrirLesAlertesToolStripMenuItem.Text = "Ouvrir les alertes";
			// 
			// mnuCalendrierPlanningToolStripMenuItem
			// 
			mnuCalendrierPlanningToolStripMenuItem.Name = "mnuCalendrierPlanningToolStripMenuItem";
			mnuCalendrierPlanningToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuCalendrierPlanningToolStripMenuItem.Text = "Calendriers et plannings";
			// 
			// mnuOuvrirLesAbsencesToolStripMenuItem
			// 
			mnuOuvrirLesAbsencesToolStripMenuItem.Name = "mnuOuvrirLesAbsencesToolStripMenuItem";
			mnuOuvrirLesAbsencesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			mnuOuvrirLesAbsencesToolStripMenuItem.Text = "Ouvrir les absences";
			// 
			// ParamètresToolStripMenuItem
			// 
			ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuChoixDesCouleursToolStripMenuItem });
			ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
			ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
			ParamètresToolStripMenuItem.Text = "Paramètres";
			// 
			// mnuChoixDesCouleursToolStripMenuItem
			// 
			mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
			mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
			// 
			// panelGridAndDbCombo
			// 
			panelGridAndDbCombo.Controls.Add(panelGrid012);
			panelGridAndDbCombo.Controls.Add(panelChoixCollabo);
			panelGridAndDbCombo.Dock = System.Windows.Forms.DockStyle.Fill;
			panelGridAndDbCombo.Location = new System.Drawing.Point(0, 24);
			panelGridAndDbCombo.Name = "panelGridAndDbCombo";
			panelGridAndDbCombo.Size = new System.Drawing.Size(924, 477);
			panelGridAndDbCombo.TabIndex = 9;
			// 
			// ToolStripSeparator1
			// 
			ToolStripSeparator1.Name = "ToolStripSeparator1";
			ToolStripSeparator1.Size = new System.Drawing.Size(198, 6);
			// 
			// FrmPriberelPlanning01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(924, 501);
			this.Controls.Add(panelGridAndDbCombo);
			this.Controls.Add(MenuStrip1);
			this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.MainMenuStrip = MenuStrip1;
			this.Name = "FrmPriberelPlanning01";
			this.Text = "Planning collaborateur : affecter les temps";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			panelChoixCollabo.ResumeLayout(false);
			panelChoixCollabo.PerformLayout();
			MenuStrip1.ResumeLayout(false);
			MenuStrip1.PerformLayout();
			panelGridAndDbCombo.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        internal System.Windows.Forms.Label Label19;
		internal System.Windows.Forms.ComboBox dbcCollaborateur;
		internal System.Windows.Forms.Panel panelChoixCollabo;
		internal System.Windows.Forms.Panel panelGrid012;
		internal System.Windows.Forms.Label lblDbcMoisPlanning;
		internal System.Windows.Forms.ComboBox dbcMoisPlanning;
		internal System.Windows.Forms.Button cmdPlanningCollabo;
		internal System.Windows.Forms.Button cmdMoisPcdt;
		internal System.Windows.Forms.Button cmdMoisSvt;
		internal System.Windows.Forms.MenuStrip MenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
		internal System.Windows.Forms.Panel panelGridAndDbCombo;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprimerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprLesActiviteRestantaPlanifierToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuReporterLesActivitesDuMoisCourantToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprLesActivitesReporteesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuDecloturerLesActivitesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirPlanningToolStripMenuItem;
		internal System.Windows.Forms.Button cmdAideDbcCollaborateur;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningGlobalToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprCollabAvecPlanningDetailleToolStripMenuItem;
		internal System.Windows.Forms.Button cmdAlertesCollabo;
		internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirLesAlertesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuImprAbsencesToolStripMenuItem;
		internal System.Windows.Forms.Button cmdOuvrirAbsences;
		internal System.Windows.Forms.ToolStripMenuItem mnuOuvrirLesAbsencesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		internal System.Windows.Forms.ToolStripMenuItem mnuEtatsPlanningCollabToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuEtatsBudgetsDesTempsToolStripMenuItem;
		internal System.Windows.Forms.Button cmdEtatsBudgets;
        internal System.Windows.Forms.Button cmdCalendPlanning;
        internal System.Windows.Forms.ToolStripMenuItem mnuCalendrierPlanningToolStripMenuItem;
        internal System.Windows.Forms.Button cmdPlanChargeCollabo;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerLePlanningToolStripMenuItem;
        internal System.Windows.Forms.Button cmdEtatsPlannings;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
    }
}
