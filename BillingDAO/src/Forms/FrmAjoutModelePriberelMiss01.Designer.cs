namespace BillingDAO.Forms
{
    partial class FrmAjoutModelePriberelMiss01 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
            this.lblNomModele = new System.Windows.Forms.Label();
            this.lblDbcTypeBudgetMission = new System.Windows.Forms.Label();
            this.txtNomModele = new System.Windows.Forms.TextBox();
            this.lblTxtDureeModele = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtDureeModeleInMonths = new System.Windows.Forms.MaskedTextBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbcTypeBudgetMission
            // 
            this.dbcTypeBudgetMission.FormattingEnabled = true;
            this.dbcTypeBudgetMission.Location = new System.Drawing.Point(237, 69);
            this.dbcTypeBudgetMission.Name = "dbcTypeBudgetMission";
            this.dbcTypeBudgetMission.Size = new System.Drawing.Size(257, 21);
            this.dbcTypeBudgetMission.TabIndex = 4;
            // 
            // lblNomModele
            // 
            this.lblNomModele.BackColor = System.Drawing.SystemColors.Control;
            this.lblNomModele.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNomModele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNomModele.Location = new System.Drawing.Point(13, 46);
            this.lblNomModele.Name = "lblNomModele";
            this.lblNomModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNomModele.Size = new System.Drawing.Size(135, 20);
            this.lblNomModele.TabIndex = 1;
            this.lblNomModele.Text = "Nom du modèle";
            // 
            // lblDbcTypeBudgetMission
            // 
            this.lblDbcTypeBudgetMission.AutoSize = true;
            this.lblDbcTypeBudgetMission.Location = new System.Drawing.Point(13, 72);
            this.lblDbcTypeBudgetMission.Name = "lblDbcTypeBudgetMission";
            this.lblDbcTypeBudgetMission.Size = new System.Drawing.Size(134, 13);
            this.lblDbcTypeBudgetMission.TabIndex = 3;
            this.lblDbcTypeBudgetMission.Text = "Type de gestion du budget";
            // 
            // txtNomModele
            // 
            this.txtNomModele.AcceptsReturn = true;
            this.txtNomModele.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomModele.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomModele.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomModele.Location = new System.Drawing.Point(237, 43);
            this.txtNomModele.MaxLength = 0;
            this.txtNomModele.Name = "txtNomModele";
            this.txtNomModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomModele.Size = new System.Drawing.Size(188, 20);
            this.txtNomModele.TabIndex = 2;
            // 
            // lblTxtDureeModele
            // 
            this.lblTxtDureeModele.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDureeModele.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDureeModele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new System.Drawing.Point(13, 99);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDureeModele.Size = new System.Drawing.Size(216, 20);
            this.lblTxtDureeModele.TabIndex = 5;
            this.lblTxtDureeModele.Text = "Durée du modèle pour les budgets (mois)";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(13, 11);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(116, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Création du modèle";
            // 
            // txtDureeModeleInMonths
            // 
            this.txtDureeModeleInMonths.Location = new System.Drawing.Point(237, 96);
            this.txtDureeModeleInMonths.Mask = "99";
            this.txtDureeModeleInMonths.Name = "txtDureeModeleInMonths";
            this.txtDureeModeleInMonths.Size = new System.Drawing.Size(27, 20);
            this.txtDureeModeleInMonths.TabIndex = 6;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(299, 162);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(131, 162);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.dbcTypeBudgetMission);
            this.Panel1.Controls.Add(this.lblNomModele);
            this.Panel1.Controls.Add(this.lblDbcTypeBudgetMission);
            this.Panel1.Controls.Add(this.txtNomModele);
            this.Panel1.Controls.Add(this.lblTxtDureeModele);
            this.Panel1.Controls.Add(this.Label20);
            this.Panel1.Controls.Add(this.txtDureeModeleInMonths);
            this.Panel1.Location = new System.Drawing.Point(17, 12);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(515, 134);
            this.Panel1.TabIndex = 3;
            // 
            // FrmAjoutModelePriberelMiss01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 203);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmAjoutModelePriberelMiss01";
            this.Text = "Création d\'un modèle de mission / budget";
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.ComboBox dbcTypeBudgetMission;
        public System.Windows.Forms.Label lblNomModele;
        internal System.Windows.Forms.Label lblDbcTypeBudgetMission;
        public System.Windows.Forms.TextBox txtNomModele;
        public System.Windows.Forms.Label lblTxtDureeModele;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.MaskedTextBox txtDureeModeleInMonths;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel1;

    }
}
