namespace BillingDAO.Forms
{
    partial class FrmFacturationAnp01 : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelForGrid0022 = new System.Windows.Forms.Panel();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNePasPreparerLesFacturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreparerLesFacturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherDejaFactureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherNePasFacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherFacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherDejaFactureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherNePasFacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherFacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherAllLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            // panelForGrid0022
            // 
            this.panelForGrid0022.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid0022.Location = new System.Drawing.Point(0, 24);
            this.panelForGrid0022.Name = "panelForGrid0022";
            this.panelForGrid0022.Size = new System.Drawing.Size(719, 370);
            this.panelForGrid0022.TabIndex = 19;
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            this.mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            this.mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // mnuNePasPreparerLesFacturesToolStripMenuItem
            // 
            this.mnuNePasPreparerLesFacturesToolStripMenuItem.Name = "mnuNePasPreparerLesFacturesToolStripMenuItem";
            this.mnuNePasPreparerLesFacturesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuNePasPreparerLesFacturesToolStripMenuItem.Text = "Ne pas préparer les factures";
            // 
            // mnuPreparerLesFacturesToolStripMenuItem
            // 
            this.mnuPreparerLesFacturesToolStripMenuItem.Name = "mnuPreparerLesFacturesToolStripMenuItem";
            this.mnuPreparerLesFacturesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuPreparerLesFacturesToolStripMenuItem.Text = "Préparer les factures";
            // 
            // mnuDecocherDejaFactureToolStripMenuItem
            // 
            this.mnuDecocherDejaFactureToolStripMenuItem.Name = "mnuDecocherDejaFactureToolStripMenuItem";
            this.mnuDecocherDejaFactureToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuDecocherDejaFactureToolStripMenuItem.Text = "Déjà facturé";
            // 
            // mnuDecocherNePasFacturerToolStripMenuItem
            // 
            this.mnuDecocherNePasFacturerToolStripMenuItem.Name = "mnuDecocherNePasFacturerToolStripMenuItem";
            this.mnuDecocherNePasFacturerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuDecocherNePasFacturerToolStripMenuItem.Text = "Ne pas facturer";
            // 
            // mnuDecocherFacturerToolStripMenuItem
            // 
            this.mnuDecocherFacturerToolStripMenuItem.Name = "mnuDecocherFacturerToolStripMenuItem";
            this.mnuDecocherFacturerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuDecocherFacturerToolStripMenuItem.Text = "Facturer";
            // 
            // mnuDecocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuDecocherToutesLesLignesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDecocherFacturerToolStripMenuItem,
            this.mnuDecocherNePasFacturerToolStripMenuItem,
            this.mnuDecocherDejaFactureToolStripMenuItem});
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // 
            // mnuCocherDejaFactureToolStripMenuItem
            // 
            this.mnuCocherDejaFactureToolStripMenuItem.Name = "mnuCocherDejaFactureToolStripMenuItem";
            this.mnuCocherDejaFactureToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuCocherDejaFactureToolStripMenuItem.Text = "Déjà facturé";
            // 
            // mnuCocherNePasFacturerToolStripMenuItem
            // 
            this.mnuCocherNePasFacturerToolStripMenuItem.Name = "mnuCocherNePasFacturerToolStripMenuItem";
            this.mnuCocherNePasFacturerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuCocherNePasFacturerToolStripMenuItem.Text = "Ne pas facturer";
            // 
            // mnuCocherFacturerToolStripMenuItem
            // 
            this.mnuCocherFacturerToolStripMenuItem.Name = "mnuCocherFacturerToolStripMenuItem";
            this.mnuCocherFacturerToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.mnuCocherFacturerToolStripMenuItem.Text = "Facturer";
            // 
            // mnuCocherAllLinesToolStripMenuItem
            // 
            this.mnuCocherAllLinesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCocherFacturerToolStripMenuItem,
            this.mnuCocherNePasFacturerToolStripMenuItem,
            this.mnuCocherDejaFactureToolStripMenuItem});
            this.mnuCocherAllLinesToolStripMenuItem.Name = "mnuCocherAllLinesToolStripMenuItem";
            this.mnuCocherAllLinesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuCocherAllLinesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // mnuTraitementsToolStripMenuItem
            // 
            this.mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCocherAllLinesToolStripMenuItem,
            this.mnuDecocherToutesLesLignesToolStripMenuItem,
            this.mnuPreparerLesFacturesToolStripMenuItem,
            this.mnuNePasPreparerLesFacturesToolStripMenuItem,
            this.mnuExporterVersExcelToolStripMenuItem});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 394);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(719, 31);
            this.panelCompteur01.TabIndex = 20;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(719, 24);
            this.MenuStrip1.TabIndex = 18;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FrmFacturationAnp01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 425);
            this.Controls.Add(this.panelForGrid0022);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmFacturationAnp01";
            this.Text = "Saisie des temps : état des activités non prévues/exceptionnelles";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelForGrid0022;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuNePasPreparerLesFacturesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuPreparerLesFacturesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherDejaFactureToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherNePasFacturerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherFacturerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherDejaFactureToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherNePasFacturerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherFacturerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCocherAllLinesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
    }
}
