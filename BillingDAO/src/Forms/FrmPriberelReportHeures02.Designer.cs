using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelReportHeures02
    {
        private IContainer components;
        internal Panel panelForGrid333;
        internal Panel panelCompteur01;
        internal Label lblCompteur01;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuReporterLeBudget;
        internal ToolStripMenuItem mnuAffecterCollabToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelForGrid333 = new Panel();
            panelCompteur01 = new Panel();
            lblCompteur01 = new Label();
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            TraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuReporterLeBudget = new ToolStripMenuItem();
            mnuAffecterCollabToolStripMenuItem = new ToolStripMenuItem();
            panelCompteur01.SuspendLayout();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            //
            // panelForGrid333
            //
            panelForGrid333.Dock = DockStyle.Fill;
            panelForGrid333.Location = new Point(0, 24);
            panelForGrid333.Name = "panelForGrid333";
            panelForGrid333.Size = new Size(671, 368);
            panelForGrid333.TabIndex = 28;
            //
            // panelCompteur01
            //
            panelCompteur01.Controls.Add(lblCompteur01);
            panelCompteur01.Dock = DockStyle.Bottom;
            panelCompteur01.Location = new Point(0, 392);
            panelCompteur01.Name = "panelCompteur01";
            panelCompteur01.Size = new Size(671, 31);
            panelCompteur01.TabIndex = 29;
            //
            // lblCompteur01
            //
            lblCompteur01.AutoSize = true;
            lblCompteur01.Location = new Point(12, 9);
            lblCompteur01.Name = "lblCompteur01";
            lblCompteur01.Size = new Size(74, 13);
            lblCompteur01.TabIndex = 0;
            lblCompteur01.Text = "lblCompteur01";
            //
            // MenuStrip1
            //
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(671, 24);
            MenuStrip1.TabIndex = 27;
            MenuStrip1.Text = "MenuStrip1";
            //
            // FichierToolStripMenuItem
            //
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new Size(54, 20);
            FichierToolStripMenuItem.Text = "Fichier";
            //
            // mnuFermerToolStripMenuItem
            //
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new Size(111, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";
            //
            // TraitementsToolStripMenuItem
            //
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuReporterLeBudget, mnuAffecterCollabToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new Size(80, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            //
            // mnuReporterLeBudget
            //
            mnuReporterLeBudget.Name = "mnuReporterLeBudget";
            mnuReporterLeBudget.Size = new Size(206, 22);
            mnuReporterLeBudget.Text = "Reporter le budget";
            //
            // mnuAffecterCollabToolStripMenuItem
            //
            mnuAffecterCollabToolStripMenuItem.Name = "mnuAffecterCollabToolStripMenuItem";
            mnuAffecterCollabToolStripMenuItem.Size = new Size(206, 22);
            mnuAffecterCollabToolStripMenuItem.Text = "Affecter un collaborateur";
            //
            // FrmPriberelReportHeures02
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(671, 423);
            Controls.Add(panelForGrid333);
            Controls.Add(panelCompteur01);
            Controls.Add(MenuStrip1);
            Name = "FrmPriberelReportHeures02";
            Text = "Report du budget de la mission sur plusieurs collaborateurs";
            panelCompteur01.ResumeLayout(false);
            panelCompteur01.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
