namespace BillingDAO.Forms
{
    partial class FrmFactureModif02
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFactureModif02));
            this.panelGrid001 = new System.Windows.Forms.Panel();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdFiltrerDatas = new System.Windows.Forms.Button();
            this.cmdVoirCompteClient = new System.Windows.Forms.Button();
            this.cmdImprimerLignesProd = new System.Windows.Forms.Button();
            this.cmdExportExcelLignesProd = new System.Windows.Forms.Button();
            this.cmdReafficherLignesProd = new System.Windows.Forms.Button();
            this.panelGridButtonsCpteur = new System.Windows.Forms.Panel();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoirLeCompteClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFiltrerDonneesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAideProLfa = new System.Windows.Forms.Button();
            this.panelCompteur01.SuspendLayout();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.panelGridButtonsCpteur.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid001
            // 
            this.panelGrid001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid001.Location = new System.Drawing.Point(23, 0);
            this.panelGrid001.Name = "panelGrid001";
            this.panelGrid001.Size = new System.Drawing.Size(861, 457);
            this.panelGrid001.TabIndex = 44;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 457);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(884, 31);
            this.panelCompteur01.TabIndex = 43;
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
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAideProLfa);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdFiltrerDatas);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdVoirCompteClient);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdImprimerLignesProd);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdExportExcelLignesProd);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdReafficherLignesProd);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(23, 457);
            this.panelBoutonsDataGrid.TabIndex = 42;
            // 
            // cmdFiltrerDatas
            // 
            this.cmdFiltrerDatas.Image = ((System.Drawing.Image)(EnumResources.Filtre));
            this.cmdFiltrerDatas.Location = new System.Drawing.Point(1, 108);
            this.cmdFiltrerDatas.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdFiltrerDatas.Name = "cmdFiltrerDatas";
            this.cmdFiltrerDatas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdFiltrerDatas.Size = new System.Drawing.Size(19, 19);
            this.cmdFiltrerDatas.TabIndex = 153;
            this.cmdFiltrerDatas.UseVisualStyleBackColor = true;
            // 
            // cmdVoirCompteClient
            // 
            this.cmdVoirCompteClient.Image = ((System.Drawing.Image)(EnumResources.Paye2Bis));
            this.cmdVoirCompteClient.Location = new System.Drawing.Point(1, 86);
            this.cmdVoirCompteClient.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdVoirCompteClient.Name = "cmdVoirCompteClient";
            this.cmdVoirCompteClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdVoirCompteClient.Size = new System.Drawing.Size(19, 19);
            this.cmdVoirCompteClient.TabIndex = 152;
            this.cmdVoirCompteClient.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerLignesProd
            // 
            this.cmdImprimerLignesProd.Image = ((System.Drawing.Image)(EnumResources.imprimante));
            this.cmdImprimerLignesProd.Location = new System.Drawing.Point(1, 64);
            this.cmdImprimerLignesProd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdImprimerLignesProd.Name = "cmdImprimerLignesProd";
            this.cmdImprimerLignesProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdImprimerLignesProd.Size = new System.Drawing.Size(19, 19);
            this.cmdImprimerLignesProd.TabIndex = 151;
            this.cmdImprimerLignesProd.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelLignesProd
            // 
            this.cmdExportExcelLignesProd.Image = ((System.Drawing.Image)(EnumResources.ExcelSmall));
            this.cmdExportExcelLignesProd.Location = new System.Drawing.Point(1, 42);
            this.cmdExportExcelLignesProd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdExportExcelLignesProd.Name = "cmdExportExcelLignesProd";
            this.cmdExportExcelLignesProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExportExcelLignesProd.Size = new System.Drawing.Size(19, 19);
            this.cmdExportExcelLignesProd.TabIndex = 6;
            this.cmdExportExcelLignesProd.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherLignesProd
            // 
            this.cmdReafficherLignesProd.Image = ((System.Drawing.Image)(EnumResources.ReinialiserCalendar));
            this.cmdReafficherLignesProd.Location = new System.Drawing.Point(1, 20);
            this.cmdReafficherLignesProd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherLignesProd.Name = "cmdReafficherLignesProd";
            this.cmdReafficherLignesProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherLignesProd.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherLignesProd.TabIndex = 5;
            this.cmdReafficherLignesProd.UseVisualStyleBackColor = true;
            // 
            // panelGridButtonsCpteur
            // 
            this.panelGridButtonsCpteur.Controls.Add(this.panelGrid001);
            this.panelGridButtonsCpteur.Controls.Add(this.panelBoutonsDataGrid);
            this.panelGridButtonsCpteur.Controls.Add(this.panelCompteur01);
            this.panelGridButtonsCpteur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridButtonsCpteur.Location = new System.Drawing.Point(0, 24);
            this.panelGridButtonsCpteur.Name = "panelGridButtonsCpteur";
            this.panelGridButtonsCpteur.Size = new System.Drawing.Size(884, 488);
            this.panelGridButtonsCpteur.TabIndex = 45;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichierToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem,
            this.mnuParametresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(884, 24);
            this.MenuStrip1.TabIndex = 46;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // mnuFichierToolStripMenuItem
            // 
            this.mnuFichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.mnuFichierToolStripMenuItem.Name = "mnuFichierToolStripMenuItem";
            this.mnuFichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.mnuFichierToolStripMenuItem.Text = "Fichier";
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
            this.mnuImprimerToolStripMenuItem,
            this.mnuExportExcelToolStripMenuItem,
            this.mnuVoirLeCompteClientToolStripMenuItem,
            this.mnuFiltrerDonneesToolStripMenuItem});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuImprimerToolStripMenuItem
            // 
            this.mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            this.mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuImprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuExportExcelToolStripMenuItem
            // 
            this.mnuExportExcelToolStripMenuItem.Name = "mnuExportExcelToolStripMenuItem";
            this.mnuExportExcelToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuExportExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // mnuVoirLeCompteClientToolStripMenuItem
            // 
            this.mnuVoirLeCompteClientToolStripMenuItem.Name = "mnuVoirLeCompteClientToolStripMenuItem";
            this.mnuVoirLeCompteClientToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuVoirLeCompteClientToolStripMenuItem.Text = "Voir le compte client";
            // 
            // mnuFiltrerDonneesToolStripMenuItem
            // 
            this.mnuFiltrerDonneesToolStripMenuItem.Name = "mnuFiltrerDonneesToolStripMenuItem";
            this.mnuFiltrerDonneesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mnuFiltrerDonneesToolStripMenuItem.Text = "Filtrer les données affichées";
            // 
            // mnuParametresToolStripMenuItem
            // 
            this.mnuParametresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.mnuParametresToolStripMenuItem.Name = "mnuParametresToolStripMenuItem";
            this.mnuParametresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.mnuParametresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // cmdAideProLfa
            // 
            this.cmdAideProLfa.Location = new System.Drawing.Point(1, 130);
            this.cmdAideProLfa.Name = "cmdAideProLfa";
            this.cmdAideProLfa.Size = new System.Drawing.Size(19, 19);
            this.cmdAideProLfa.TabIndex = 154;
            this.cmdAideProLfa.Text = "?";
            this.cmdAideProLfa.UseVisualStyleBackColor = true;
            // 
            // FrmFactureModif02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 512);
            this.Controls.Add(this.panelGridButtonsCpteur);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFactureModif02";
            this.Text = "Détail de la ligne de facture";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.panelGridButtonsCpteur.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel panelGrid001;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdExportExcelLignesProd;
        internal System.Windows.Forms.Button cmdReafficherLignesProd;
        internal System.Windows.Forms.Button cmdImprimerLignesProd;
        internal System.Windows.Forms.Panel panelGridButtonsCpteur;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem mnuFichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuImprimerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuExportExcelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuParametresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.Button cmdVoirCompteClient;
        internal System.Windows.Forms.Button cmdFiltrerDatas;
        internal System.Windows.Forms.ToolStripMenuItem mnuVoirLeCompteClientToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFiltrerDonneesToolStripMenuItem;
        internal System.Windows.Forms.Button cmdAideProLfa;
    }
}
