
namespace BillingDAO.Forms
{
    public partial class FrmAjoutSemaineTypeCld01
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
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtModeGestionTemps = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtFirstDayOfWeek = new System.Windows.Forms.TextBox();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtNomSemaineType = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(244, 137);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(76, 137);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.Label2);
            this.Panel3.Controls.Add(this.txtModeGestionTemps);
            this.Panel3.Controls.Add(this.Label1);
            this.Panel3.Controls.Add(this.txtFirstDayOfWeek);
            this.Panel3.Controls.Add(this.lblCodeActivite);
            this.Panel3.Controls.Add(this.txtNomSemaineType);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new System.Drawing.Point(12, 12);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(418, 119);
            this.Panel3.TabIndex = 3;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(3, 89);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(169, 20);
            this.Label2.TabIndex = 168;
            this.Label2.Text = "Mode de gestion des temps";
            // 
            // txtModeGestionTemps
            // 
            this.txtModeGestionTemps.AcceptsReturn = true;
            this.txtModeGestionTemps.BackColor = System.Drawing.SystemColors.Window;
            this.txtModeGestionTemps.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtModeGestionTemps.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtModeGestionTemps.Location = new System.Drawing.Point(178, 86);
            this.txtModeGestionTemps.MaxLength = 0;
            this.txtModeGestionTemps.Name = "txtModeGestionTemps";
            this.txtModeGestionTemps.ReadOnly = true;
            this.txtModeGestionTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtModeGestionTemps.Size = new System.Drawing.Size(214, 20);
            this.txtModeGestionTemps.TabIndex = 2;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(3, 63);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(169, 20);
            this.Label1.TabIndex = 166;
            this.Label1.Text = "1er jour de la semaine ";
            // 
            // txtFirstDayOfWeek
            // 
            this.txtFirstDayOfWeek.AcceptsReturn = true;
            this.txtFirstDayOfWeek.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirstDayOfWeek.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstDayOfWeek.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFirstDayOfWeek.Location = new System.Drawing.Point(178, 60);
            this.txtFirstDayOfWeek.MaxLength = 0;
            this.txtFirstDayOfWeek.Name = "txtFirstDayOfWeek";
            this.txtFirstDayOfWeek.ReadOnly = true;
            this.txtFirstDayOfWeek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstDayOfWeek.Size = new System.Drawing.Size(214, 20);
            this.txtFirstDayOfWeek.TabIndex = 1;
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(3, 37);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(169, 20);
            this.lblCodeActivite.TabIndex = 164;
            this.lblCodeActivite.Text = "Nom semaine type";
            // 
            // txtNomSemaineType
            // 
            this.txtNomSemaineType.AcceptsReturn = true;
            this.txtNomSemaineType.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomSemaineType.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomSemaineType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomSemaineType.Location = new System.Drawing.Point(178, 34);
            this.txtNomSemaineType.MaxLength = 0;
            this.txtNomSemaineType.Name = "txtNomSemaineType";
            this.txtNomSemaineType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomSemaineType.Size = new System.Drawing.Size(214, 20);
            this.txtNomSemaineType.TabIndex = 0;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(219, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Création d\'une nouvelle semaine type";
            // 
            // FrmAjoutSemaineTypeCld01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 178);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmAjoutSemaineTypeCld01";
            this.Text = "Paramètres d\'une nouvelle semaine type";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel3;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtModeGestionTemps;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtFirstDayOfWeek;
        public System.Windows.Forms.Label lblCodeActivite;
        public System.Windows.Forms.TextBox txtNomSemaineType;
        internal System.Windows.Forms.Label Label20;
    }
}
