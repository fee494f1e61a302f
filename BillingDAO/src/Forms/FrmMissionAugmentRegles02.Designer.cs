namespace BillingDAO.Forms
{
    public partial class FrmMissionAugmentRegles02
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuExportExcelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem MnuFixerAugmentationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.Panel panelGrid015;
        internal System.Windows.Forms.Panel panelDataGridRegles;
        internal System.Windows.Forms.Panel panelButtonDatasSaisieTemps;
        internal System.Windows.Forms.Button cmdImprimerRegle;
        internal System.Windows.Forms.Button cmdExportExcelRegle;
        internal System.Windows.Forms.Button cmdReafficherRegle;
        internal System.Windows.Forms.Button cmdDelOneLineRegle;
        internal System.Windows.Forms.Button cmdAddOneLineRegle;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem MnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.Button cmdAideGridPlanFacturation;
        private System.Windows.Forms.ToolStripMenuItem MnuGererLesLignesToolStripMenuItem;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFixerAugmentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGrid015 = new System.Windows.Forms.Panel();
            this.panelDataGridRegles = new System.Windows.Forms.Panel();
            this.panelButtonDatasSaisieTemps = new System.Windows.Forms.Panel();
            this.cmdAideGridPlanFacturation = new System.Windows.Forms.Button();
            this.cmdImprimerRegle = new System.Windows.Forms.Button();
            this.cmdExportExcelRegle = new System.Windows.Forms.Button();
            this.cmdReafficherRegle = new System.Windows.Forms.Button();
            this.cmdDelOneLineRegle = new System.Windows.Forms.Button();
            this.cmdAddOneLineRegle = new System.Windows.Forms.Button();
            this.MnuGererLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1.SuspendLayout();
            this.panelGrid015.SuspendLayout();
            this.panelButtonDatasSaisieTemps.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(816, 24);
            this.MenuStrip1.TabIndex = 11;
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
            this.mnuImprimerToolStripMenuItem,
            this.mnuExportExcelToolStripMenuItem,
            this.MnuFixerAugmentationToolStripMenuItem,
            this.mnuCocherToutesLesLignesToolStripMenuItem,
            this.MnuDecocherToutesLesLignesToolStripMenuItem,
            this.MnuGererLesLignesToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuImprimerToolStripMenuItem
            // 
            this.mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            this.mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuImprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuExportExcelToolStripMenuItem
            // 
            this.mnuExportExcelToolStripMenuItem.Name = "mnuExportExcelToolStripMenuItem";
            this.mnuExportExcelToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuExportExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // MnuFixerAugmentationToolStripMenuItem
            // 
            this.MnuFixerAugmentationToolStripMenuItem.Name = "MnuFixerAugmentationToolStripMenuItem";
            this.MnuFixerAugmentationToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.MnuFixerAugmentationToolStripMenuItem.Text = "Fixer une augmentation";
            // 
            // mnuCocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            this.mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // MnuDecocherToutesLesLignesToolStripMenuItem
            // 
            this.MnuDecocherToutesLesLignesToolStripMenuItem.Name = "MnuDecocherToutesLesLignesToolStripMenuItem";
            this.MnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.MnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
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
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // panelGrid015
            // 
            this.panelGrid015.Controls.Add(this.panelDataGridRegles);
            this.panelGrid015.Controls.Add(this.panelButtonDatasSaisieTemps);
            this.panelGrid015.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid015.Location = new System.Drawing.Point(0, 24);
            this.panelGrid015.Name = "panelGrid015";
            this.panelGrid015.Size = new System.Drawing.Size(816, 435);
            this.panelGrid015.TabIndex = 12;
            // 
            // panelDataGridRegles
            // 
            this.panelDataGridRegles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridRegles.Location = new System.Drawing.Point(30, 0);
            this.panelDataGridRegles.Name = "panelDataGridRegles";
            this.panelDataGridRegles.Size = new System.Drawing.Size(786, 435);
            this.panelDataGridRegles.TabIndex = 3;
            // 
            // panelButtonDatasSaisieTemps
            // 
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdAideGridPlanFacturation);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdImprimerRegle);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdExportExcelRegle);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdReafficherRegle);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdDelOneLineRegle);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdAddOneLineRegle);
            this.panelButtonDatasSaisieTemps.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasSaisieTemps.Location = new System.Drawing.Point(0, 0);
            this.panelButtonDatasSaisieTemps.Name = "panelButtonDatasSaisieTemps";
            this.panelButtonDatasSaisieTemps.Size = new System.Drawing.Size(30, 435);
            this.panelButtonDatasSaisieTemps.TabIndex = 2;
            // 
            // cmdAideGridPlanFacturation
            // 
            this.cmdAideGridPlanFacturation.Location = new System.Drawing.Point(4, 116);
            this.cmdAideGridPlanFacturation.Name = "cmdAideGridPlanFacturation";
            this.cmdAideGridPlanFacturation.Size = new System.Drawing.Size(19, 19);
            this.cmdAideGridPlanFacturation.TabIndex = 151;
            this.cmdAideGridPlanFacturation.Text = "?";
            this.cmdAideGridPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerRegle
            // 
            this.cmdImprimerRegle.Image = global::BillingDAO.EnumResources.imprimante;
            this.cmdImprimerRegle.Location = new System.Drawing.Point(4, 94);
            this.cmdImprimerRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdImprimerRegle.Name = "cmdImprimerRegle";
            this.cmdImprimerRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdImprimerRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdImprimerRegle.TabIndex = 150;
            this.cmdImprimerRegle.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelRegle
            // 
            this.cmdExportExcelRegle.Image = global::BillingDAO.EnumResources.ExcelSmall;
            this.cmdExportExcelRegle.Location = new System.Drawing.Point(4, 72);
            this.cmdExportExcelRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdExportExcelRegle.Name = "cmdExportExcelRegle";
            this.cmdExportExcelRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExportExcelRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdExportExcelRegle.TabIndex = 4;
            this.cmdExportExcelRegle.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherRegle
            // 
            this.cmdReafficherRegle.Image = global::BillingDAO.EnumResources.ReinialiserCalendar;
            this.cmdReafficherRegle.Location = new System.Drawing.Point(4, 50);
            this.cmdReafficherRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherRegle.Name = "cmdReafficherRegle";
            this.cmdReafficherRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherRegle.TabIndex = 2;
            this.cmdReafficherRegle.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineRegle
            // 
            this.cmdDelOneLineRegle.Image = global::BillingDAO.EnumResources.Supprimer;
            this.cmdDelOneLineRegle.Location = new System.Drawing.Point(4, 28);
            this.cmdDelOneLineRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineRegle.Name = "cmdDelOneLineRegle";
            this.cmdDelOneLineRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineRegle.TabIndex = 1;
            this.cmdDelOneLineRegle.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineRegle
            // 
            this.cmdAddOneLineRegle.Image = global::BillingDAO.EnumResources.Ajouter;
            this.cmdAddOneLineRegle.Location = new System.Drawing.Point(4, 6);
            this.cmdAddOneLineRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAddOneLineRegle.Name = "cmdAddOneLineRegle";
            this.cmdAddOneLineRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddOneLineRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdAddOneLineRegle.TabIndex = 0;
            this.cmdAddOneLineRegle.UseVisualStyleBackColor = true;
            // 
            // MnuGererLesLignesToolStripMenuItem
            // 
            this.MnuGererLesLignesToolStripMenuItem.Name = "MnuGererLesLignesToolStripMenuItem";
            this.MnuGererLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.MnuGererLesLignesToolStripMenuItem.Text = "Gérer les lignes...";
            // 
            // FrmMissionAugmentRegles02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 459);
            this.Controls.Add(this.panelGrid015);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmMissionAugmentRegles02";
            this.Text = "Missions : augmentation des honoraires";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.panelGrid015.ResumeLayout(false);
            this.panelButtonDatasSaisieTemps.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
