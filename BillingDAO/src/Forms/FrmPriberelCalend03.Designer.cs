namespace BillingDAO.Forms
{
    public partial class FrmPriberelCalend03
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGrid012 = new System.Windows.Forms.Panel();
            this.cmdAffecterTpsAdm = new System.Windows.Forms.Button();
            this.cmdAideTxtTempsAdministratifMensuelSem = new System.Windows.Forms.Button();
            this.cmdAffecterHeuresSemaine = new System.Windows.Forms.Button();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtTempsAdministratifMensuelSem = new System.Windows.Forms.TextBox();
            this.cmdEffacerLaSemaine = new System.Windows.Forms.Button();
            this.cmdNouvelleSemaine = new System.Windows.Forms.Button();
            this.dbcSemaineType = new System.Windows.Forms.ComboBox();
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.Label19 = new System.Windows.Forms.Label();
            this.mnuModifNomSemaineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterHeuresCalendriersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupprimerSemaineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNouvelleSemaineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panelChoixCollabo.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid012
            // 
            this.panelGrid012.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid012.Location = new System.Drawing.Point(0, 62);
            this.panelGrid012.Name = "panelGrid012";
            this.panelGrid012.Size = new System.Drawing.Size(743, 400);
            this.panelGrid012.TabIndex = 5;
            // 
            // cmdAffecterTpsAdm
            // 
            this.cmdAffecterTpsAdm.Location = new System.Drawing.Point(361, 8);
            this.cmdAffecterTpsAdm.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAffecterTpsAdm.Name = "cmdAffecterTpsAdm";
            this.cmdAffecterTpsAdm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAffecterTpsAdm.Size = new System.Drawing.Size(19, 19);
            this.cmdAffecterTpsAdm.TabIndex = 3;
            this.cmdAffecterTpsAdm.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtTempsAdministratifMensuelSem
            // 
            this.cmdAideTxtTempsAdministratifMensuelSem.Location = new System.Drawing.Point(706, 11);
            this.cmdAideTxtTempsAdministratifMensuelSem.Name = "cmdAideTxtTempsAdministratifMensuelSem";
            this.cmdAideTxtTempsAdministratifMensuelSem.Size = new System.Drawing.Size(24, 19);
            this.cmdAideTxtTempsAdministratifMensuelSem.TabIndex = 6;
            this.cmdAideTxtTempsAdministratifMensuelSem.Text = "?";
            this.cmdAideTxtTempsAdministratifMensuelSem.UseVisualStyleBackColor = true;
            // 
            // cmdAffecterHeuresSemaine
            // 
            this.cmdAffecterHeuresSemaine.Location = new System.Drawing.Point(338, 8);
            this.cmdAffecterHeuresSemaine.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAffecterHeuresSemaine.Name = "cmdAffecterHeuresSemaine";
            this.cmdAffecterHeuresSemaine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAffecterHeuresSemaine.Size = new System.Drawing.Size(19, 19);
            this.cmdAffecterHeuresSemaine.TabIndex = 2;
            this.cmdAffecterHeuresSemaine.UseVisualStyleBackColor = true;
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(409, 11);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(224, 20);
            this.lblCodeActivite.TabIndex = 162;
            this.lblCodeActivite.Text = "Temps administratif hebdomadaire (5 jours)";
            // 
            // txtTempsAdministratifMensuelSem
            // 
            this.txtTempsAdministratifMensuelSem.AcceptsReturn = true;
            this.txtTempsAdministratifMensuelSem.BackColor = System.Drawing.SystemColors.Window;
            this.txtTempsAdministratifMensuelSem.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTempsAdministratifMensuelSem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTempsAdministratifMensuelSem.Location = new System.Drawing.Point(639, 11);
            this.txtTempsAdministratifMensuelSem.MaxLength = 0;
            this.txtTempsAdministratifMensuelSem.Name = "txtTempsAdministratifMensuelSem";
            this.txtTempsAdministratifMensuelSem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTempsAdministratifMensuelSem.Size = new System.Drawing.Size(61, 20);
            this.txtTempsAdministratifMensuelSem.TabIndex = 5;
            // 
            // cmdEffacerLaSemaine
            // 
            this.cmdEffacerLaSemaine.Location = new System.Drawing.Point(384, 8);
            this.cmdEffacerLaSemaine.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEffacerLaSemaine.Name = "cmdEffacerLaSemaine";
            this.cmdEffacerLaSemaine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEffacerLaSemaine.Size = new System.Drawing.Size(19, 19);
            this.cmdEffacerLaSemaine.TabIndex = 4;
            this.cmdEffacerLaSemaine.UseVisualStyleBackColor = true;
            // 
            // cmdNouvelleSemaine
            // 
            this.cmdNouvelleSemaine.Location = new System.Drawing.Point(316, 8);
            this.cmdNouvelleSemaine.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdNouvelleSemaine.Name = "cmdNouvelleSemaine";
            this.cmdNouvelleSemaine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNouvelleSemaine.Size = new System.Drawing.Size(19, 19);
            this.cmdNouvelleSemaine.TabIndex = 1;
            this.cmdNouvelleSemaine.UseVisualStyleBackColor = true;
            // 
            // dbcSemaineType
            // 
            this.dbcSemaineType.FormattingEnabled = true;
            this.dbcSemaineType.Location = new System.Drawing.Point(108, 8);
            this.dbcSemaineType.Name = "dbcSemaineType";
            this.dbcSemaineType.Size = new System.Drawing.Size(199, 21);
            this.dbcSemaineType.TabIndex = 0;
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoixCollabo.Controls.Add(this.cmdAffecterTpsAdm);
            this.panelChoixCollabo.Controls.Add(this.cmdAideTxtTempsAdministratifMensuelSem);
            this.panelChoixCollabo.Controls.Add(this.cmdAffecterHeuresSemaine);
            this.panelChoixCollabo.Controls.Add(this.lblCodeActivite);
            this.panelChoixCollabo.Controls.Add(this.txtTempsAdministratifMensuelSem);
            this.panelChoixCollabo.Controls.Add(this.cmdEffacerLaSemaine);
            this.panelChoixCollabo.Controls.Add(this.cmdNouvelleSemaine);
            this.panelChoixCollabo.Controls.Add(this.dbcSemaineType);
            this.panelChoixCollabo.Controls.Add(this.Label19);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Location = new System.Drawing.Point(0, 24);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            this.panelChoixCollabo.Size = new System.Drawing.Size(743, 38);
            this.panelChoixCollabo.TabIndex = 4;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(10, 11);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(71, 13);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "Semaine type";
            // 
            // mnuModifNomSemaineToolStripMenuItem
            // 
            this.mnuModifNomSemaineToolStripMenuItem.Name = "mnuModifNomSemaineToolStripMenuItem";
            this.mnuModifNomSemaineToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuModifNomSemaineToolStripMenuItem.Text = "Modifier le nom de la semaine";
            // 
            // mnuAffecterLesTempsAdministratifsToolStripMenuItem
            // 
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Name = "mnuAffecterLesTempsAdministratifsToolStripMenuItem";
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Text = "Affecter les temps administratifs";
            // 
            // mnuAffecterHeuresCalendriersToolStripMenuItem
            // 
            this.mnuAffecterHeuresCalendriersToolStripMenuItem.Name = "mnuAffecterHeuresCalendriersToolStripMenuItem";
            this.mnuAffecterHeuresCalendriersToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuAffecterHeuresCalendriersToolStripMenuItem.Text = "Affecter les heures";
            // 
            // mnuSupprimerSemaineToolStripMenuItem
            // 
            this.mnuSupprimerSemaineToolStripMenuItem.Name = "mnuSupprimerSemaineToolStripMenuItem";
            this.mnuSupprimerSemaineToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuSupprimerSemaineToolStripMenuItem.Text = "Supprimer la semaine type";
            // 
            // mnuNouvelleSemaineToolStripMenuItem
            // 
            this.mnuNouvelleSemaineToolStripMenuItem.Name = "mnuNouvelleSemaineToolStripMenuItem";
            this.mnuNouvelleSemaineToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuNouvelleSemaineToolStripMenuItem.Text = "Nouvelle semaine type";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNouvelleSemaineToolStripMenuItem,
            this.mnuSupprimerSemaineToolStripMenuItem,
            this.mnuAffecterHeuresCalendriersToolStripMenuItem,
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem,
            this.mnuModifNomSemaineToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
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
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(743, 24);
            this.MenuStrip1.TabIndex = 3;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FrmPriberelCalend03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 462);
            this.Controls.Add(this.panelGrid012);
            this.Controls.Add(this.panelChoixCollabo);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmPriberelCalend03";
            this.Text = "FrmPriberelCalend03";
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelChoixCollabo.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Panel panelGrid012;
        internal System.Windows.Forms.Button cmdAffecterTpsAdm;
        internal System.Windows.Forms.Button cmdAideTxtTempsAdministratifMensuelSem;
        internal System.Windows.Forms.Button cmdAffecterHeuresSemaine;
        public System.Windows.Forms.Label lblCodeActivite;
        public System.Windows.Forms.TextBox txtTempsAdministratifMensuelSem;
        internal System.Windows.Forms.Button cmdEffacerLaSemaine;
        internal System.Windows.Forms.Button cmdNouvelleSemaine;
        internal System.Windows.Forms.ComboBox dbcSemaineType;
        internal System.Windows.Forms.Panel panelChoixCollabo;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ToolStripMenuItem mnuModifNomSemaineToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterLesTempsAdministratifsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterHeuresCalendriersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupprimerSemaineToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuNouvelleSemaineToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.MenuStrip MenuStrip1;

        #endregion
    }
}
