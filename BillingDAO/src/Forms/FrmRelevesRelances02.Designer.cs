namespace BillingDAO.Forms
{
    partial class FrmRelevesRelances02
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelHautForm = new System.Windows.Forms.Panel();
            this.txtTerCodeDossier = new System.Windows.Forms.TextBox();
            this.txtTerLibelleDossier = new System.Windows.Forms.TextBox();
            this.txtTerCompteClient = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelValiderAnnuler = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.panelDataGridDetail = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelHautForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelValiderAnnuler.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelHautForm);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(760, 402);
            this.splitContainer1.SplitterDistance = 34;
            this.splitContainer1.TabIndex = 6;
            // 
            // panelHautForm
            // 
            this.panelHautForm.Controls.Add(this.txtTerCodeDossier);
            this.panelHautForm.Controls.Add(this.txtTerLibelleDossier);
            this.panelHautForm.Controls.Add(this.txtTerCompteClient);
            this.panelHautForm.Controls.Add(this.Label2);
            this.panelHautForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHautForm.Location = new System.Drawing.Point(0, 0);
            this.panelHautForm.Name = "panelHautForm";
            this.panelHautForm.Size = new System.Drawing.Size(760, 34);
            this.panelHautForm.TabIndex = 6;
            // 
            // txtTerCodeDossier
            // 
            this.txtTerCodeDossier.AcceptsReturn = true;
            this.txtTerCodeDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerCodeDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTerCodeDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerCodeDossier.Location = new System.Drawing.Point(420, 9);
            this.txtTerCodeDossier.MaxLength = 0;
            this.txtTerCodeDossier.Name = "txtTerCodeDossier";
            this.txtTerCodeDossier.ReadOnly = true;
            this.txtTerCodeDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTerCodeDossier.Size = new System.Drawing.Size(81, 20);
            this.txtTerCodeDossier.TabIndex = 96;
            // 
            // txtTerLibelleDossier
            // 
            this.txtTerLibelleDossier.AcceptsReturn = true;
            this.txtTerLibelleDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerLibelleDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTerLibelleDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerLibelleDossier.Location = new System.Drawing.Point(208, 9);
            this.txtTerLibelleDossier.MaxLength = 0;
            this.txtTerLibelleDossier.Name = "txtTerLibelleDossier";
            this.txtTerLibelleDossier.ReadOnly = true;
            this.txtTerLibelleDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTerLibelleDossier.Size = new System.Drawing.Size(206, 20);
            this.txtTerLibelleDossier.TabIndex = 95;
            // 
            // txtTerCompteClient
            // 
            this.txtTerCompteClient.AcceptsReturn = true;
            this.txtTerCompteClient.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerCompteClient.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTerCompteClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerCompteClient.Location = new System.Drawing.Point(103, 9);
            this.txtTerCompteClient.MaxLength = 0;
            this.txtTerCompteClient.Name = "txtTerCompteClient";
            this.txtTerCompteClient.ReadOnly = true;
            this.txtTerCompteClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTerCompteClient.Size = new System.Drawing.Size(99, 20);
            this.txtTerCompteClient.TabIndex = 93;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(12, 12);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(85, 19);
            this.Label2.TabIndex = 94;
            this.Label2.Text = "Compte client";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panelDataGridDetail);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelValiderAnnuler);
            this.splitContainer2.Size = new System.Drawing.Size(760, 364);
            this.splitContainer2.SplitterDistance = 306;
            this.splitContainer2.TabIndex = 0;
            // 
            // panelValiderAnnuler
            // 
            this.panelValiderAnnuler.Controls.Add(this.cmdAnnuler);
            this.panelValiderAnnuler.Controls.Add(this.cmdValider);
            this.panelValiderAnnuler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelValiderAnnuler.Location = new System.Drawing.Point(0, 0);
            this.panelValiderAnnuler.Name = "panelValiderAnnuler";
            this.panelValiderAnnuler.Size = new System.Drawing.Size(760, 54);
            this.panelValiderAnnuler.TabIndex = 5;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(409, 14);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 67;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(243, 14);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 66;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // panelDataGridDetail
            // 
            this.panelDataGridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridDetail.Location = new System.Drawing.Point(0, 0);
            this.panelDataGridDetail.Name = "panelDataGridDetail";
            this.panelDataGridDetail.Size = new System.Drawing.Size(760, 306);
            this.panelDataGridDetail.TabIndex = 4;
            // 
            // FrmRelevesRelances02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 402);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmRelevesRelances02";
            this.Text = "Détail des factures : pour un dossier";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelHautForm.ResumeLayout(false);
            this.panelHautForm.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panelValiderAnnuler.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BillingDAO.Libraries.CustomDataGridView dtgGrid;
        public string gszNoCompteForDetail;
        public string gszNomDossierForDetail;
        public string gszCodeDossierForDetail;
        public int glNoEnregTrr;
        public bool gbValider;
        public double? gvlfMontantLignesSelectionnees;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.Panel panelHautForm;
        public System.Windows.Forms.TextBox txtTerCodeDossier;
        public System.Windows.Forms.TextBox txtTerLibelleDossier;
        public System.Windows.Forms.TextBox txtTerCompteClient;
        public System.Windows.Forms.Label Label2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        internal System.Windows.Forms.Panel panelDataGridDetail;
        internal System.Windows.Forms.Panel panelValiderAnnuler;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        private System.Windows.Forms.ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ContextMenuStrip contextMenuChkBoxDeverrouillerFrm = new System.Windows.Forms.ContextMenuStrip();
    }
}
