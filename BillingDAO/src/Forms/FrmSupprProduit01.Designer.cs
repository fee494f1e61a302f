namespace BillingDAO.Forms
{
	partial class FrmSupprProduit01
	{
		private System.ComponentModel.IContainer components = null;

		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdSupprimer;
		internal System.Windows.Forms.Panel Panel3;
		internal System.Windows.Forms.Label Label19;
		internal System.Windows.Forms.ComboBox dbcProduitSuppr;
		internal System.Windows.Forms.Label Label20;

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
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdSupprimer = new System.Windows.Forms.Button();
			this.Panel3 = new System.Windows.Forms.Panel();
			this.Label19 = new System.Windows.Forms.Label();
			this.dbcProduitSuppr = new System.Windows.Forms.ComboBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(244, 96);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 71;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdSupprimer
			// 
			this.cmdSupprimer.Location = new System.Drawing.Point(78, 96);
			this.cmdSupprimer.Name = "cmdSupprimer";
			this.cmdSupprimer.Size = new System.Drawing.Size(115, 29);
			this.cmdSupprimer.TabIndex = 70;
			this.cmdSupprimer.Text = "Supprimer";
			this.cmdSupprimer.UseVisualStyleBackColor = true;
			// 
			// Panel3
			// 
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.Label19);
			this.Panel3.Controls.Add(this.dbcProduitSuppr);
			this.Panel3.Controls.Add(this.Label20);
			this.Panel3.Location = new System.Drawing.Point(20, 7);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(394, 74);
			this.Panel3.TabIndex = 69;
			// 
			// Label19
			// 
			this.Label19.AutoSize = true;
			this.Label19.Location = new System.Drawing.Point(22, 34);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(40, 13);
			this.Label19.TabIndex = 3;
			this.Label19.Text = "Produit";
			// 
			// dbcProduitSuppr
			// 
			this.dbcProduitSuppr.FormattingEnabled = true;
			this.dbcProduitSuppr.Location = new System.Drawing.Point(81, 31);
			this.dbcProduitSuppr.Name = "dbcProduitSuppr";
			this.dbcProduitSuppr.Size = new System.Drawing.Size(257, 21);
			this.dbcProduitSuppr.TabIndex = 2;
			// 
			// Label20
			// 
			this.Label20.AutoSize = true;
			this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label20.Location = new System.Drawing.Point(3, 9);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(121, 13);
			this.Label20.TabIndex = 0;
			this.Label20.Text = "Sélection du produit";
			// 
			// FrmSupprProduit01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(435, 132);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdSupprimer);
			this.Controls.Add(this.Panel3);
			this.Name = "FrmSupprProduit01";
			this.Text = "Supprimer un produit";
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
