namespace BillingDAO.Forms
{
    partial class FrmRecondBudget03
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelForGrid222;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireBudgets;
        internal System.Windows.Forms.ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;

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
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelForGrid222 = new System.Windows.Forms.Panel();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReconduireBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 509);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(909, 31);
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
            // panelForGrid222
            // 
            this.panelForGrid222.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid222.Location = new System.Drawing.Point(0, 24);
            this.panelForGrid222.Name = "panelForGrid222";
            this.panelForGrid222.Size = new System.Drawing.Size(909, 516);
            this.panelForGrid222.TabIndex = 25;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(909, 24);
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
            this.mnuReconduireBudgets,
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
            // mnuReconduireBudgets
            // 
            this.mnuReconduireBudgets.Name = "mnuReconduireBudgets";
            this.mnuReconduireBudgets.Size = new System.Drawing.Size(211, 22);
            this.mnuReconduireBudgets.Text = "Reconduire les budgets";
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            this.mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            this.mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // FrmRecondBudget03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 540);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelForGrid222);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmRecondBudget03";
            this.Text = "Reconduction des budgets globaux";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
