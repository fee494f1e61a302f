using System.Diagnostics;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmModeleDevis01
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        // Remarque : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            TraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuMajDatasModelesDevisToolStripMenuItem = new ToolStripMenuItem();
            mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem = new ToolStripMenuItem();
            mnuMajDatasModelesDevisMajPrestToolStripMenuItem = new ToolStripMenuItem();
            mnuMajDatasModelesDevisSupprPrestToolStripMenuItem = new ToolStripMenuItem();
            mnuRechPrestationsNonEligiblesToolStripMenuItem = new ToolStripMenuItem();
            mnuCocherToutesLesLignesToolStripMenuItem = new ToolStripMenuItem();
            mnuDecocherToutesLesLignesToolStripMenuItem = new ToolStripMenuItem();
            panelForGrid002 = new Panel();
            panelCompteur01 = new Panel();
            lblCompteur01 = new Label();
            MenuStrip1.SuspendLayout();
            panelCompteur01.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem });
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new System.Drawing.Size(592, 24);
            MenuStrip1.TabIndex = 17;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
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
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuMajDatasModelesDevisToolStripMenuItem, mnuRechPrestationsNonEligiblesToolStripMenuItem, mnuCocherToutesLesLignesToolStripMenuItem, mnuDecocherToutesLesLignesToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuMajDatasModelesDevisToolStripMenuItem
            // 
            mnuMajDatasModelesDevisToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem, mnuMajDatasModelesDevisMajPrestToolStripMenuItem, mnuMajDatasModelesDevisSupprPrestToolStripMenuItem });
            mnuMajDatasModelesDevisToolStripMenuItem.Name = "mnuMajDatasModelesDevisToolStripMenuItem";
            mnuMajDatasModelesDevisToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            mnuMajDatasModelesDevisToolStripMenuItem.Text = "Mettre à jour les modèles de devis";
            // 
            // mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem
            // 
            mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem.Name = "mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem";
            mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem.Text = "Ajout de prestations";
            // 
            // mnuMajDatasModelesDevisMajPrestToolStripMenuItem
            // 
            mnuMajDatasModelesDevisMajPrestToolStripMenuItem.Name = "mnuMajDatasModelesDevisMajPrestToolStripMenuItem";
            mnuMajDatasModelesDevisMajPrestToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            mnuMajDatasModelesDevisMajPrestToolStripMenuItem.Text = "Mise à jour des prestations";
            // 
            // mnuMajDatasModelesDevisSupprPrestToolStripMenuItem
            // 
            mnuMajDatasModelesDevisSupprPrestToolStripMenuItem.Name = "mnuMajDatasModelesDevisSupprPrestToolStripMenuItem";
            mnuMajDatasModelesDevisSupprPrestToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            mnuMajDatasModelesDevisSupprPrestToolStripMenuItem.Text = "Supprimer une prestation";
            // 
            // mnuRechPrestationsNonEligiblesToolStripMenuItem
            // 
            mnuRechPrestationsNonEligiblesToolStripMenuItem.Name = "mnuRechPrestationsNonEligiblesToolStripMenuItem";
            mnuRechPrestationsNonEligiblesToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            mnuRechPrestationsNonEligiblesToolStripMenuItem.Text = "Rechercher les prestations non éligibles";
            // 
            // mnuCocherToutesLesLignesToolStripMenuItem
            // 
            mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // mnuDecocherToutesLesLignesToolStripMenuItem
            // 
            mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // 
            // panelForGrid002
            // 
            panelForGrid002.Dock = DockStyle.Fill;
            panelForGrid002.Location = new System.Drawing.Point(0, 0);
            panelForGrid002.Name = "panelForGrid002";
            panelForGrid002.Size = new System.Drawing.Size(592, 642);
            panelForGrid002.TabIndex = 18;
            // 
            // panelCompteur01
            // 
            panelCompteur01.Controls.Add(lblCompteur01);
            panelCompteur01.Dock = DockStyle.Bottom;
            panelCompteur01.Location = new System.Drawing.Point(0, 642);
            panelCompteur01.Name = "panelCompteur01";
            panelCompteur01.Size = new System.Drawing.Size(592, 31);
            panelCompteur01.TabIndex = 19;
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
            // FrmModeleDevis01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(592, 673);
            Controls.Add(MenuStrip1);
            Controls.Add(panelForGrid002);
            Controls.Add(panelCompteur01);
            Name = "FrmModeleDevis01";
            Text = "Mise à jour des données des modèles de devis";
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            panelCompteur01.ResumeLayout(false);
            panelCompteur01.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private CustomDataGridView dtgGrid;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuMajDatasModelesDevisToolStripMenuItem;
        internal ToolStripMenuItem mnuMajDatasModelesDevisAjoutPrestToolStripMenuItem;
        internal ToolStripMenuItem mnuMajDatasModelesDevisMajPrestToolStripMenuItem;
        internal ToolStripMenuItem mnuMajDatasModelesDevisSupprPrestToolStripMenuItem;
        internal ToolStripMenuItem mnuRechPrestationsNonEligiblesToolStripMenuItem;
        internal ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal Panel panelForGrid002;
        internal Panel panelCompteur01;
        internal Label lblCompteur01;
    }
}
