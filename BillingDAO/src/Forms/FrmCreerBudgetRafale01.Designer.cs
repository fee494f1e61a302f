namespace BillingDAO.Forms
{
    partial class FrmCreerBudgetRafale01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelForGrid333 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreerLesBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForGrid333
            // 
            this.panelForGrid333.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid333.Location = new System.Drawing.Point(0, 24);
            this.panelForGrid333.Name = "panelForGrid333";
            this.panelForGrid333.Size = new System.Drawing.Size(891, 449);
            this.panelForGrid333.TabIndex = 25;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 473);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(891, 31);
            this.panelCompteur01.TabIndex = 26;
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(891, 24);
            this.MenuStrip1.TabIndex = 24;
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
            this.mnuCocherToutesLesLignesToolStripMenuItem,
            this.mnuDecocherToutesLesLignesToolStripMenuItem,
            this.mnuCreerLesBudgets,
            this.mnuExporterVersExcelToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuCocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            this.mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // mnuDecocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // 
            // mnuCreerLesBudgets
            // 
            this.mnuCreerLesBudgets.Name = "mnuCreerLesBudgets";
            this.mnuCreerLesBudgets.Size = new System.Drawing.Size(211, 22);
            this.mnuCreerLesBudgets.Text = "Créer les budgets";
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            this.mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            this.mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // FrmCreerBudgetRafale01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 504);
            this.Controls.Add(this.panelForGrid333);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmCreerBudgetRafale01";
            this.Text = "Création des budgets des temps - Sélection des dossiers";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel panelForGrid333;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCreerLesBudgets;
        internal System.Windows.Forms.ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;
    }
}
