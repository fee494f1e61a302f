using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmRecondBudget04 : System.Windows.Forms.Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            panelCompteur01 = new System.Windows.Forms.Panel();
            lblCompteur01 = new System.Windows.Forms.Label();
            panelForGrid555 = new System.Windows.Forms.Panel();
            MenuStrip1 = new System.Windows.Forms.MenuStrip();
            FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuReconduireBudgets = new System.Windows.Forms.ToolStripMenuItem();
            mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panelCompteur01.SuspendLayout();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panelCompteur01
            // 
            panelCompteur01.Controls.Add(lblCompteur01);
            panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelCompteur01.Location = new System.Drawing.Point(0, 468);
            panelCompteur01.Name = "panelCompteur01";
            panelCompteur01.Size = new System.Drawing.Size(896, 31);
            panelCompteur01.TabIndex = 29;
            // 
            // lblCompteur01
            // 
            lblCompteur01.AutoSize = true;
            lblCompteur01.Location = new System.Drawing.Point(12, 9);
            lblCompteur01.Name = "lblCompteur01";
            lblCompteur01.Size = new System.Drawing.Size(74, 13);
            lblCompteur01.TabIndex = 0;
            lblCompteur01.Text = "lblCompteur01";
            // 
            // panelForGrid555
            //
            panelForGrid555.Dock = System.Windows.Forms.DockStyle.Fill;
            panelForGrid555.Location = new System.Drawing.Point(0, 24);
            panelForGrid555.Name = "panelForGrid555";
            panelForGrid555.Size = new System.Drawing.Size(896, 475);
            panelForGrid555.TabIndex = 28;
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem });
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new System.Drawing.Size(896, 24);
            MenuStrip1.TabIndex = 27;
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
            // TraitementsToolStripMenuItem
            // 
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuCocherToutesLesLignesToolStripMenuItem, mnuDecocherToutesLesLignesToolStripMenuItem, mnuReconduireBudgets, mnuExporterVersExcelToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuCocherToutesLesLignesToolStripMenuItem
            // 
            mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // mnuDecocherToutesLesLignesToolStripMenuItem
            // 
            mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // 
            // mnuReconduireBudgets
            // 
            mnuReconduireBudgets.Name = "mnuReconduireBudgets";
            mnuReconduireBudgets.Size = new System.Drawing.Size(211, 22);
            mnuReconduireBudgets.Text = "Reconduire les budgets";
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // FrmRecondBudget04
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(896, 499);
            Controls.Add(panelCompteur01);
            Controls.Add(panelForGrid555);
            Controls.Add(MenuStrip1);
            Name = "FrmRecondBudget04";
            Text = "Reconduction des budgets";
            panelCompteur01.ResumeLayout(false);
            panelCompteur01.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelForGrid555;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireBudgets;
        internal System.Windows.Forms.ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;
    }
}
