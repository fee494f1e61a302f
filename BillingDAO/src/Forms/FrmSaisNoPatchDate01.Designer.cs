namespace BillingDAO.Forms
{
    partial class FrmSaisNoPatchDate01
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.TextBox txtPathPatchDest;
        public System.Windows.Forms.Label lblPathPatchDest;
        public System.Windows.Forms.Label lblPathPatchOrig;
        public System.Windows.Forms.TextBox txtPreRequis;
        public System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.CheckBox chkFormat7z;
        internal System.Windows.Forms.CheckBox chkAvecFichierStrCls;
        public System.Windows.Forms.TextBox txtDescriptif;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.TextBox txtVersionCoala;
        public System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutFichier;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtNumeroPatch;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.TextBox txtPathPatchOrig;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpControls;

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
            this.txtPathPatchDest = new System.Windows.Forms.TextBox();
            this.lblPathPatchDest = new System.Windows.Forms.Label();
            this.lblPathPatchOrig = new System.Windows.Forms.Label();
            this.txtPreRequis = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.chkFormat7z = new System.Windows.Forms.CheckBox();
            this.chkAvecFichierStrCls = new System.Windows.Forms.CheckBox();
            this.txtDescriptif = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtVersionCoala = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtDateDebutFichier = new System.Windows.Forms.MaskedTextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtNumeroPatch = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtPathPatchOrig = new System.Windows.Forms.TextBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpControls = new System.Windows.Forms.GroupBox();
            this.grpControls.SuspendLayout();
            this.SuspendLayout();
            //
            // txtPathPatchDest
            //
            this.txtPathPatchDest.AcceptsReturn = true;
            this.txtPathPatchDest.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchDest.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchDest.Enabled = false;
            this.txtPathPatchDest.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchDest.Location = new System.Drawing.Point(133, 37);
            this.txtPathPatchDest.MaxLength = 0;
            this.txtPathPatchDest.Name = "txtPathPatchDest";
            this.txtPathPatchDest.ReadOnly = true;
            this.txtPathPatchDest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchDest.Size = new System.Drawing.Size(249, 20);
            this.txtPathPatchDest.TabIndex = 10;
            //
            // lblPathPatchDest
            //
            this.lblPathPatchDest.BackColor = System.Drawing.SystemColors.Control;
            this.lblPathPatchDest.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathPatchDest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPathPatchDest.Location = new System.Drawing.Point(12, 40);
            this.lblPathPatchDest.Name = "lblPathPatchDest";
            this.lblPathPatchDest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPathPatchDest.Size = new System.Drawing.Size(128, 19);
            this.lblPathPatchDest.TabIndex = 9;
            this.lblPathPatchDest.Text = "Emplacement patch";
            //
            // lblPathPatchOrig
            //
            this.lblPathPatchOrig.BackColor = System.Drawing.SystemColors.Control;
            this.lblPathPatchOrig.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathPatchOrig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPathPatchOrig.Location = new System.Drawing.Point(12, 12);
            this.lblPathPatchOrig.Name = "lblPathPatchOrig";
            this.lblPathPatchOrig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPathPatchOrig.Size = new System.Drawing.Size(130, 19);
            this.lblPathPatchOrig.TabIndex = 7;
            this.lblPathPatchOrig.Text = "Répertoire version";
            //
            // txtPreRequis
            //
            this.txtPreRequis.AcceptsReturn = true;
            this.txtPreRequis.BackColor = System.Drawing.SystemColors.Window;
            this.txtPreRequis.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPreRequis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPreRequis.Location = new System.Drawing.Point(111, 131);
            this.txtPreRequis.MaxLength = 0;
            this.txtPreRequis.Name = "txtPreRequis";
            this.txtPreRequis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPreRequis.Size = new System.Drawing.Size(173, 20);
            this.txtPreRequis.TabIndex = 9;
            //
            // Label4
            //
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(15, 131);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(90, 19);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "Pre-requis";
            //
            // chkFormat7z
            //
            this.chkFormat7z.AutoSize = true;
            this.chkFormat7z.Location = new System.Drawing.Point(18, 176);
            this.chkFormat7z.Name = "chkFormat7z";
            this.chkFormat7z.Size = new System.Drawing.Size(72, 17);
            this.chkFormat7z.TabIndex = 11;
            this.chkFormat7z.Text = "Format 7z";
            this.chkFormat7z.UseVisualStyleBackColor = true;
            //
            // chkAvecFichierStrCls
            //
            this.chkAvecFichierStrCls.AutoSize = true;
            this.chkAvecFichierStrCls.Location = new System.Drawing.Point(17, 153);
            this.chkAvecFichierStrCls.Name = "chkAvecFichierStrCls";
            this.chkAvecFichierStrCls.Size = new System.Drawing.Size(126, 17);
            this.chkAvecFichierStrCls.TabIndex = 10;
            this.chkAvecFichierStrCls.Text = "Avec le fichier str_cls";
            this.chkAvecFichierStrCls.UseVisualStyleBackColor = true;
            //
            // txtDescriptif
            //
            this.txtDescriptif.AcceptsReturn = true;
            this.txtDescriptif.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescriptif.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDescriptif.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDescriptif.Location = new System.Drawing.Point(110, 105);
            this.txtDescriptif.MaxLength = 0;
            this.txtDescriptif.Name = "txtDescriptif";
            this.txtDescriptif.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDescriptif.Size = new System.Drawing.Size(173, 20);
            this.txtDescriptif.TabIndex = 7;
            //
            // Label3
            //
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(14, 105);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(90, 19);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Descriptif";
            //
            // txtVersionCoala
            //
            this.txtVersionCoala.AcceptsReturn = true;
            this.txtVersionCoala.BackColor = System.Drawing.SystemColors.Window;
            this.txtVersionCoala.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVersionCoala.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVersionCoala.Location = new System.Drawing.Point(213, 79);
            this.txtVersionCoala.MaxLength = 0;
            this.txtVersionCoala.Name = "txtVersionCoala";
            this.txtVersionCoala.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVersionCoala.Size = new System.Drawing.Size(71, 20);
            this.txtVersionCoala.TabIndex = 5;
            //
            // Label2
            //
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(15, 79);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(192, 19);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Version Sage Production Experts";
            //
            // txtDateDebutFichier
            //
            this.txtDateDebutFichier.Location = new System.Drawing.Point(212, 48);
            this.txtDateDebutFichier.Mask = "00/00/0000";
            this.txtDateDebutFichier.Name = "txtDateDebutFichier";
            this.txtDateDebutFichier.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutFichier.TabIndex = 3;
            this.txtDateDebutFichier.ValidatingType = typeof(System.DateTime);
            //
            // Label1
            //
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(15, 51);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(167, 19);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Date début pour les fichiers";
            //
            // txtNumeroPatch
            //
            this.txtNumeroPatch.AcceptsReturn = true;
            this.txtNumeroPatch.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumeroPatch.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumeroPatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNumeroPatch.Location = new System.Drawing.Point(212, 19);
            this.txtNumeroPatch.MaxLength = 0;
            this.txtNumeroPatch.Name = "txtNumeroPatch";
            this.txtNumeroPatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumeroPatch.Size = new System.Drawing.Size(71, 20);
            this.txtNumeroPatch.TabIndex = 1;
            //
            // Label5
            //
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(15, 22);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(151, 19);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Numéro de patch";
            //
            // txtPathPatchOrig
            //
            this.txtPathPatchOrig.AcceptsReturn = true;
            this.txtPathPatchOrig.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathPatchOrig.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathPatchOrig.Enabled = false;
            this.txtPathPatchOrig.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathPatchOrig.Location = new System.Drawing.Point(133, 9);
            this.txtPathPatchOrig.MaxLength = 0;
            this.txtPathPatchOrig.Name = "txtPathPatchOrig";
            this.txtPathPatchOrig.ReadOnly = true;
            this.txtPathPatchOrig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathPatchOrig.Size = new System.Drawing.Size(249, 20);
            this.txtPathPatchOrig.TabIndex = 8;
            //
            // cmdAnnuler
            //
            this.cmdAnnuler.Location = new System.Drawing.Point(218, 288);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 13;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            //
            // cmdValider
            //
            this.cmdValider.Location = new System.Drawing.Point(78, 288);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 12;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            //
            // grpControls
            //
            this.grpControls.Controls.Add(this.txtPreRequis);
            this.grpControls.Controls.Add(this.Label4);
            this.grpControls.Controls.Add(this.chkFormat7z);
            this.grpControls.Controls.Add(this.chkAvecFichierStrCls);
            this.grpControls.Controls.Add(this.txtDescriptif);
            this.grpControls.Controls.Add(this.Label3);
            this.grpControls.Controls.Add(this.txtVersionCoala);
            this.grpControls.Controls.Add(this.Label2);
            this.grpControls.Controls.Add(this.txtDateDebutFichier);
            this.grpControls.Controls.Add(this.Label1);
            this.grpControls.Controls.Add(this.txtNumeroPatch);
            this.grpControls.Controls.Add(this.Label5);
            this.grpControls.Location = new System.Drawing.Point(12, 75);
            this.grpControls.Name = "grpControls";
            this.grpControls.Size = new System.Drawing.Size(368, 203);
            this.grpControls.TabIndex = 11;
            this.grpControls.TabStop = false;
            this.grpControls.Text = "Constitution du patch";
            //
            // FrmSaisNoPatchDate01
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 327);
            this.Controls.Add(this.txtPathPatchDest);
            this.Controls.Add(this.lblPathPatchDest);
            this.Controls.Add(this.lblPathPatchOrig);
            this.Controls.Add(this.txtPathPatchOrig);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpControls);
            this.Name = "FrmSaisNoPatchDate01";
            this.Text = "Création d'un patch";
            this.grpControls.ResumeLayout(false);
            this.grpControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
