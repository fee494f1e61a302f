using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmVoirCompteClient01 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form.
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            this.panelDataGrid = new System.Windows.Forms.Panel();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExerciceSvtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExercicePcdtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGrandLivreClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalanceAgeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerLesEnvoisParMailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnvoyerParMailLeReleveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerLeReleveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleveDuClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDateDeMiseAJourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToutesEcrituresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrip01 = new System.Windows.Forms.MenuStrip();
            this.mnuStrip01.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Dock = DockStyle.Fill;
            this.panelDataGrid.Location = new System.Drawing.Point(0, 24);
            this.panelDataGrid.Name = "panelDataGrid";
            this.panelDataGrid.Size = new System.Drawing.Size(892, 527);
            this.panelDataGrid.TabIndex = 5;
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuExerciceSvtToolStripMenuItem
            // 
            this.mnuExerciceSvtToolStripMenuItem.Name = "mnuExerciceSvtToolStripMenuItem";
            this.mnuExerciceSvtToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuExerciceSvtToolStripMenuItem.Text = "Exercice suivant";
            // 
            // mnuExercicePcdtToolStripMenuItem
            // 
            this.mnuExercicePcdtToolStripMenuItem.Name = "mnuExercicePcdtToolStripMenuItem";
            this.mnuExercicePcdtToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuExercicePcdtToolStripMenuItem.Text = "Exercice précédent";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuGrandLivreClientToolStripMenuItem
            // 
            this.mnuGrandLivreClientToolStripMenuItem.Name = "mnuGrandLivreClientToolStripMenuItem";
            this.mnuGrandLivreClientToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuGrandLivreClientToolStripMenuItem.Text = "Grand livre client";
            // 
            // mnuBalanceAgeeToolStripMenuItem
            // 
            this.mnuBalanceAgeeToolStripMenuItem.Name = "mnuBalanceAgeeToolStripMenuItem";
            this.mnuBalanceAgeeToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuBalanceAgeeToolStripMenuItem.Text = "Balance agée client";
            // 
            // mnuImprimerLesEnvoisParMailToolStripMenuItem
            // 
            this.mnuImprimerLesEnvoisParMailToolStripMenuItem.Name = "mnuImprimerLesEnvoisParMailToolStripMenuItem";
            this.mnuImprimerLesEnvoisParMailToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.mnuImprimerLesEnvoisParMailToolStripMenuItem.Text = "Imprimer les envois par mail";
            // 
            // mnuEnvoyerParMailLeReleveToolStripMenuItem
            // 
            this.mnuEnvoyerParMailLeReleveToolStripMenuItem.Name = "mnuEnvoyerParMailLeReleveToolStripMenuItem";
            this.mnuEnvoyerParMailLeReleveToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.mnuEnvoyerParMailLeReleveToolStripMenuItem.Text = "Envoyer par mail";
            // 
            // mnuImprimerLeReleveToolStripMenuItem
            // 
            this.mnuImprimerLeReleveToolStripMenuItem.Name = "mnuImprimerLeReleveToolStripMenuItem";
            this.mnuImprimerLeReleveToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.mnuImprimerLeReleveToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuReleveDuClientToolStripMenuItem
            // 
            this.mnuReleveDuClientToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuImprimerLeReleveToolStripMenuItem, this.mnuEnvoyerParMailLeReleveToolStripMenuItem, this.mnuImprimerLesEnvoisParMailToolStripMenuItem });
            this.mnuReleveDuClientToolStripMenuItem.Name = "mnuReleveDuClientToolStripMenuItem";
            this.mnuReleveDuClientToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuReleveDuClientToolStripMenuItem.Text = "Relevé du client";
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuDateDeMiseAJourToolStripMenuItem
            // 
            this.mnuDateDeMiseAJourToolStripMenuItem.Name = "mnuDateDeMiseAJourToolStripMenuItem";
            this.mnuDateDeMiseAJourToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuDateDeMiseAJourToolStripMenuItem.Text = "Date de mise à jour";
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            this.ToolStripSeparator4.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            this.mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            this.mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // TraitementToolStripMenuItem
            // 
            this.TraitementToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExporterVersExcelToolStripMenuItem, this.ToolStripSeparator4, this.mnuDateDeMiseAJourToolStripMenuItem, this.ToolStripSeparator3, this.mnuReleveDuClientToolStripMenuItem, this.mnuBalanceAgeeToolStripMenuItem, this.mnuGrandLivreClientToolStripMenuItem, this.ToolStripSeparator1, this.mnuExercicePcdtToolStripMenuItem, this.mnuExerciceSvtToolStripMenuItem, this.ToolStripSeparator2, this.mnuToutesEcrituresToolStripMenuItem });
            this.TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
            this.TraitementToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementToolStripMenuItem.Text = "Traitements";
            // 
            // mnuToutesEcrituresToolStripMenuItem
            // 
            this.mnuToutesEcrituresToolStripMenuItem.CheckOnClick = true;
            this.mnuToutesEcrituresToolStripMenuItem.Name = "mnuToutesEcrituresToolStripMenuItem";
            this.mnuToutesEcrituresToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mnuToutesEcrituresToolStripMenuItem.Text = "Toutes les écritures";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // mnuFichierStripMenuItem
            // 
            this.mnuFichierStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuFermerToolStripMenuItem });
            this.mnuFichierStripMenuItem.Name = "mnuFichierStripMenuItem";
            this.mnuFichierStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.mnuFichierStripMenuItem.Text = "Fichier";
            // 
            // mnuStrip01
            // 
            this.mnuStrip01.Items.AddRange(new ToolStripItem[] { this.mnuFichierStripMenuItem, this.TraitementToolStripMenuItem });
            this.mnuStrip01.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip01.Name = "mnuStrip01";
            this.mnuStrip01.Size = new System.Drawing.Size(892, 24);
            this.mnuStrip01.TabIndex = 4;
            this.mnuStrip01.Text = "mnuStrip01";
            // 
            // FrmVoirCompteClient01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 551);
            this.Controls.Add(this.panelDataGrid);
            this.Controls.Add(this.mnuStrip01);
            this.Name = "FrmVoirCompteClient01";
            this.Text = "Voir le compte client";
            this.mnuStrip01.ResumeLayout(false);
            this.mnuStrip01.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal Panel panelDataGrid;
        internal ToolStripSeparator ToolStripSeparator2;
        internal ToolStripMenuItem mnuExerciceSvtToolStripMenuItem;
        internal ToolStripMenuItem mnuExercicePcdtToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripMenuItem mnuGrandLivreClientToolStripMenuItem;
        internal ToolStripMenuItem mnuBalanceAgeeToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerLesEnvoisParMailToolStripMenuItem;
        internal ToolStripMenuItem mnuEnvoyerParMailLeReleveToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerLeReleveToolStripMenuItem;
        internal ToolStripMenuItem mnuReleveDuClientToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripMenuItem mnuDateDeMiseAJourToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator4;
        internal ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;
        internal ToolStripMenuItem TraitementToolStripMenuItem;
        internal ToolStripMenuItem mnuToutesEcrituresToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem mnuFichierStripMenuItem;
        internal MenuStrip mnuStrip01;
    }
}
