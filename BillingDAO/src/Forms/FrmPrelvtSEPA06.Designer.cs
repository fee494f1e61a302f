namespace BillingDAO.Forms
{
    partial class FrmPrelvtSEPA06
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Panel panelGrid01;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.MenuStrip mnuStrip01;
        internal System.Windows.Forms.ToolStripMenuItem TraitementToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerLeMandatSEPAToolStripMenuItem;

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
            this.panelGrid01 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.mnuStrip01 = new System.Windows.Forms.MenuStrip();
            this.TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerLeMandatSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01.SuspendLayout();
            this.mnuStrip01.SuspendLayout();
            this.SuspendLayout();
            //
            // panelGrid01
            //
            this.panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid01.Location = new System.Drawing.Point(0, 24);
            this.panelGrid01.Name = "panelGrid01";
            this.panelGrid01.Size = new System.Drawing.Size(882, 420);
            this.panelGrid01.TabIndex = 10;
            //
            // panelCompteur01
            //
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 444);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(882, 31);
            this.panelCompteur01.TabIndex = 11;
            //
            // lblCompteur01
            //
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(9, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 3;
            this.lblCompteur01.Text = "lblCompteur01";
            //
            // mnuStrip01
            //
            this.mnuStrip01.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TraitementToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem});
            this.mnuStrip01.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip01.Name = "mnuStrip01";
            this.mnuStrip01.Size = new System.Drawing.Size(882, 24);
            this.mnuStrip01.TabIndex = 9;
            this.mnuStrip01.Text = "mnuStrip01";
            //
            // TraitementToolStripMenuItem
            //
            this.TraitementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
            this.TraitementToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.TraitementToolStripMenuItem.Text = "Fichier";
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
            this.mnuCocherToutesLesLignesToolStripMenuItem,
            this.mnuDecocherToutesLesLignesToolStripMenuItem,
            this.mnuImprimerLeMandatSEPAToolStripMenuItem});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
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
            // mnuImprimerLeMandatSEPAToolStripMenuItem
            //
            this.mnuImprimerLeMandatSEPAToolStripMenuItem.Name = "mnuImprimerLeMandatSEPAToolStripMenuItem";
            this.mnuImprimerLeMandatSEPAToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuImprimerLeMandatSEPAToolStripMenuItem.Text = "Imprimer le mandat SEPA";
            //
            // FrmPrelvtSEPA06
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 475);
            this.Controls.Add(this.panelGrid01);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.mnuStrip01);
            this.Name = "FrmPrelvtSEPA06";
            this.Text = "Impression du mandat SEPA : sélection des dossiers";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.mnuStrip01.ResumeLayout(false);
            this.mnuStrip01.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
