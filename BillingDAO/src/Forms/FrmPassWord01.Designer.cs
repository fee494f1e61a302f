namespace BillingDAO.Forms
{
    partial class FrmPassWord01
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
			this.txtPassWord = new System.Windows.Forms.TextBox();
			this.lblPassWord = new System.Windows.Forms.Label();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(243, 103);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 74;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(77, 103);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 73;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// Panel3
			// 
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.txtPassWord);
			this.Panel3.Controls.Add(this.lblPassWord);
			this.Panel3.Location = new System.Drawing.Point(19, 14);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(394, 74);
			this.Panel3.TabIndex = 72;
			// 
			// txtPassWord
			// 
			this.txtPassWord.Location = new System.Drawing.Point(57, 35);
			this.txtPassWord.Name = "txtPassWord";
			this.txtPassWord.Size = new System.Drawing.Size(216, 20);
			this.txtPassWord.TabIndex = 4;
			this.txtPassWord.UseSystemPasswordChar = true;
			// 
			// lblPassWord
			// 
			this.lblPassWord.AutoSize = true;
			this.lblPassWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPassWord.Location = new System.Drawing.Point(3, 9);
			this.lblPassWord.Name = "lblPassWord";
			this.lblPassWord.Size = new System.Drawing.Size(121, 13);
			this.lblPassWord.TabIndex = 0;
			this.lblPassWord.Text = "Sélection du produit";
			// 
			// FrmPassWord01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 146);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.Panel3);
			this.Name = "FrmPassWord01";
			this.Text = "Mot de passe";
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.Panel Panel3;
		internal System.Windows.Forms.TextBox txtPassWord;
		internal System.Windows.Forms.Label lblPassWord;
	}
}
