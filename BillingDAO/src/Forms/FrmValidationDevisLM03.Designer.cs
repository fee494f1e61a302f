namespace BillingDAO.Forms
{
	partial class FrmValidationDevisLM03
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.grpChoixTraitement = new System.Windows.Forms.GroupBox();
			this.optSelectionnerPropagerLibelle = new System.Windows.Forms.RadioButton();
			this.dbcChoixLibelle = new System.Windows.Forms.ComboBox();
			this.optSelectionnerLibelle = new System.Windows.Forms.RadioButton();
			this.optPropagerLibelle = new System.Windows.Forms.RadioButton();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.grpChoixTraitement.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpChoixTraitement
			// 
			this.grpChoixTraitement.Controls.Add(this.optSelectionnerPropagerLibelle);
			this.grpChoixTraitement.Controls.Add(this.dbcChoixLibelle);
			this.grpChoixTraitement.Controls.Add(this.optSelectionnerLibelle);
			this.grpChoixTraitement.Controls.Add(this.optPropagerLibelle);
			this.grpChoixTraitement.Location = new System.Drawing.Point(12, 11);
			this.grpChoixTraitement.Name = "grpChoixTraitement";
			this.grpChoixTraitement.Size = new System.Drawing.Size(408, 119);
			this.grpChoixTraitement.TabIndex = 3;
			this.grpChoixTraitement.TabStop = false;
			this.grpChoixTraitement.Text = "Traitement";
			// 
			// optSelectionnerPropagerLibelle
			// 
			this.optSelectionnerPropagerLibelle.AutoSize = true;
			this.optSelectionnerPropagerLibelle.Location = new System.Drawing.Point(11, 42);
			this.optSelectionnerPropagerLibelle.Name = "optSelectionnerPropagerLibelle";
			this.optSelectionnerPropagerLibelle.Size = new System.Drawing.Size(318, 17);
			this.optSelectionnerPropagerLibelle.TabIndex = 1;
			this.optSelectionnerPropagerLibelle.Text = "Sélectionner et propager un libellé sur les règles de même type";
			this.optSelectionnerPropagerLibelle.UseVisualStyleBackColor = true;
			// 
			// dbcChoixLibelle
			// 
			this.dbcChoixLibelle.FormattingEnabled = true;
			this.dbcChoixLibelle.Location = new System.Drawing.Point(55, 88);
			this.dbcChoixLibelle.Name = "dbcChoixLibelle";
			this.dbcChoixLibelle.Size = new System.Drawing.Size(257, 21);
			this.dbcChoixLibelle.TabIndex = 3;
			this.dbcChoixLibelle.Visible = false;
			// 
			// optSelectionnerLibelle
			// 
			this.optSelectionnerLibelle.AutoSize = true;
			this.optSelectionnerLibelle.Location = new System.Drawing.Point(11, 65);
			this.optSelectionnerLibelle.Name = "optSelectionnerLibelle";
			this.optSelectionnerLibelle.Size = new System.Drawing.Size(233, 17);
			this.optSelectionnerLibelle.TabIndex = 2;
			this.optSelectionnerLibelle.Text = "Sélectionner un libellé pour la ligne courante";
			this.optSelectionnerLibelle.UseVisualStyleBackColor = true;
			// 
			// optPropagerLibelle
			// 
			this.optPropagerLibelle.AutoSize = true;
			this.optPropagerLibelle.Checked = true;
			this.optPropagerLibelle.Location = new System.Drawing.Point(11, 19);
			this.optPropagerLibelle.Name = "optPropagerLibelle";
			this.optPropagerLibelle.Size = new System.Drawing.Size(337, 17);
			this.optPropagerLibelle.TabIndex = 0;
			this.optPropagerLibelle.TabStop = true;
			this.optPropagerLibelle.Text = "Propager le libellé de la ligne courante sur les règles de même type";
			this.optPropagerLibelle.UseVisualStyleBackColor = true;
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(235, 136);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 5;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(67, 136);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 4;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// FrmValidationDevisLM03
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 177);
			this.Controls.Add(this.grpChoixTraitement);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Name = "FrmValidationDevisLM03";
			this.Text = "Libellé de la règle de facturation";
			this.grpChoixTraitement.ResumeLayout(false);
			this.grpChoixTraitement.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
		internal System.Windows.Forms.GroupBox grpChoixTraitement;
		internal System.Windows.Forms.RadioButton optSelectionnerPropagerLibelle;
		internal System.Windows.Forms.ComboBox dbcChoixLibelle;
		internal System.Windows.Forms.RadioButton optSelectionnerLibelle;
		internal System.Windows.Forms.RadioButton optPropagerLibelle;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
	}
}
