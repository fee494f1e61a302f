using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace BillingDAO.Forms
{
	partial class FrmInstanceSqlPortable01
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstanceSqlPortable01));

			this.grpDefinitionInstance = new System.Windows.Forms.GroupBox();
			this.cmdAideTxtDataBaseName = new System.Windows.Forms.Button();
			this.cmdAideChkCreateDatabaseWithCreateDataBase = new System.Windows.Forms.Button();
			this.cmdAideTxtPassWordSaSql = new System.Windows.Forms.Button();
			this.chkCreateDatabaseWithCreateDataBase = new System.Windows.Forms.CheckBox();
			this.txtDataBaseName = new System.Windows.Forms.TextBox();
			this.lblTxtDataBaseName = new System.Windows.Forms.Label();
			this.txtPassWordSaSql = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtInstanceNameSqlAutre = new System.Windows.Forms.TextBox();
			this.lblTxtInstanceNameSqlAutre = new System.Windows.Forms.Label();
			this.lblFormulaire = new System.Windows.Forms.Label();
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.cmdAideForNewInstancePortable = new System.Windows.Forms.Button();
			this.grpDefinitionInstance.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDefinitionInstance
			// 
			this.grpDefinitionInstance.Controls.Add(this.cmdAideTxtDataBaseName);
			this.grpDefinitionInstance.Controls.Add(this.cmdAideChkCreateDatabaseWithCreateDataBase);
			this.grpDefinitionInstance.Controls.Add(this.cmdAideTxtPassWordSaSql);
			this.grpDefinitionInstance.Controls.Add(this.chkCreateDatabaseWithCreateDataBase);
			this.grpDefinitionInstance.Controls.Add(this.txtDataBaseName);
			this.grpDefinitionInstance.Controls.Add(this.lblTxtDataBaseName);
			this.grpDefinitionInstance.Controls.Add(this.txtPassWordSaSql);
			this.grpDefinitionInstance.Controls.Add(this.Label2);
			this.grpDefinitionInstance.Controls.Add(this.txtInstanceNameSqlAutre);
			this.grpDefinitionInstance.Controls.Add(this.lblTxtInstanceNameSqlAutre);
			this.grpDefinitionInstance.Location = new System.Drawing.Point(18, 200);
			this.grpDefinitionInstance.Name = "grpDefinitionInstance";
			this.grpDefinitionInstance.Size = new System.Drawing.Size(639, 132);
			this.grpDefinitionInstance.TabIndex = 8;
			this.grpDefinitionInstance.TabStop = false;
			this.grpDefinitionInstance.Text = "Définition de l\'instance SQL Server du portable";
			// 
			// cmdAideTxtDataBaseName
			// 
			this.cmdAideTxtDataBaseName.Location = new System.Drawing.Point(438, 78);
			this.cmdAideTxtDataBaseName.Name = "cmdAideTxtDataBaseName";
			this.cmdAideTxtDataBaseName.Size = new System.Drawing.Size(24, 19);
			this.cmdAideTxtDataBaseName.TabIndex = 7;
			this.cmdAideTxtDataBaseName.Text = "?";
			this.cmdAideTxtDataBaseName.UseVisualStyleBackColor = true;
			// 
			// cmdAideChkCreateDatabaseWithCreateDataBase
			// 
			this.cmdAideChkCreateDatabaseWithCreateDataBase.Location = new System.Drawing.Point(438, 101);
			this.cmdAideChkCreateDatabaseWithCreateDataBase.Name = "cmdAideChkCreateDatabaseWithCreateDataBase";
			this.cmdAideChkCreateDatabaseWithCreateDataBase.Size = new System.Drawing.Size(24, 19);
			this.cmdAideChkCreateDatabaseWithCreateDataBase.TabIndex = 9;
			this.cmdAideChkCreateDatabaseWithCreateDataBase.Text = "?";
			this.cmdAideChkCreateDatabaseWithCreateDataBase.UseVisualStyleBackColor = true;
			// 
			// cmdAideTxtPassWordSaSql
			// 
			this.cmdAideTxtPassWordSaSql.Location = new System.Drawing.Point(529, 52);
			this.cmdAideTxtPassWordSaSql.Name = "cmdAideTxtPassWordSaSql";
			this.cmdAideTxtPassWordSaSql.Size = new System.Drawing.Size(24, 19);
			this.cmdAideTxtPassWordSaSql.TabIndex = 4;
			this.cmdAideTxtPassWordSaSql.Text = "?";
			this.cmdAideTxtPassWordSaSql.UseVisualStyleBackColor = true;
			// 
			// chkCreateDatabaseWithCreateDataBase
			// 
			this.chkCreateDatabaseWithCreateDataBase.AutoSize = true;
			this.chkCreateDatabaseWithCreateDataBase.Location = new System.Drawing.Point(54, 103);
			this.chkCreateDatabaseWithCreateDataBase.Name = "chkCreateDatabaseWithCreateDataBase";
			this.chkCreateDatabaseWithCreateDataBase.Size = new System.Drawing.Size(333, 17);
			this.chkCreateDatabaseWithCreateDataBase.TabIndex = 8;
			this.chkCreateDatabaseWithCreateDataBase.Text = "Créer la base données sans utiliser l\'attachement d\'une base vide";
			this.chkCreateDatabaseWithCreateDataBase.UseVisualStyleBackColor = true;
			// 
			// txtDataBaseName
			// 
			this.txtDataBaseName.AcceptsReturn = true;
			this.txtDataBaseName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDataBaseName.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDataBaseName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDataBaseName.Location = new System.Drawing.Point(190, 77);
			this.txtDataBaseName.MaxLength = 0;
			this.txtDataBaseName.Name = "txtDataBaseName";
			this.txtDataBaseName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDataBaseName.Size = new System.Drawing.Size(117, 20);
			this.txtDataBaseName.TabIndex = 6;
			// 
			// lblTxtDataBaseName
			// 
			this.lblTxtDataBaseName.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtDataBaseName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtDataBaseName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtDataBaseName.Location = new System.Drawing.Point(17, 80);
			this.lblTxtDataBaseName.Name = "lblTxtDataBaseName";
			this.lblTxtDataBaseName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtDataBaseName.Size = new System.Drawing.Size(167, 19);
			this.lblTxtDataBaseName.TabIndex = 5;
			this.lblTxtDataBaseName.Text = "Nom de la base de données";
			// 
			// txtPassWordSaSql
			// 
			this.txtPassWordSaSql.AcceptsReturn = true;
			this.txtPassWordSaSql.BackColor = System.Drawing.SystemColors.Window;
			this.txtPassWordSaSql.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPassWordSaSql.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPassWordSaSql.Location = new System.Drawing.Point(190, 52);
			this.txtPassWordSaSql.MaxLength = 0;
			this.txtPassWordSaSql.Name = "txtPassWordSaSql";
			this.txtPassWordSaSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPassWordSaSql.Size = new System.Drawing.Size(314, 20);
			this.txtPassWordSaSql.TabIndex = 3;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(17, 52);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(177, 19);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Mot de passe de l\'utilisateur \'sa\'";
			// 
			// txtInstanceNameSqlAutre
			// 
			this.txtInstanceNameSqlAutre.AcceptsReturn = true;
			this.txtInstanceNameSqlAutre.BackColor = System.Drawing.SystemColors.Window;
			this.txtInstanceNameSqlAutre.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtInstanceNameSqlAutre.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtInstanceNameSqlAutre.Location = new System.Drawing.Point(190, 26);
			this.txtInstanceNameSqlAutre.MaxLength = 0;
			this.txtInstanceNameSqlAutre.Name = "txtInstanceNameSqlAutre";
			this.txtInstanceNameSqlAutre.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInstanceNameSqlAutre.Size = new System.Drawing.Size(314, 20);
			this.txtInstanceNameSqlAutre.TabIndex = 1;
			// 
			// lblTxtInstanceNameSqlAutre
			// 
			this.lblTxtInstanceNameSqlAutre.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtInstanceNameSqlAutre.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtInstanceNameSqlAutre.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtInstanceNameSqlAutre.Location = new System.Drawing.Point(17, 26);
			this.lblTxtInstanceNameSqlAutre.Name = "lblTxtInstanceNameSqlAutre";
			this.lblTxtInstanceNameSqlAutre.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtInstanceNameSqlAutre.Size = new System.Drawing.Size(177, 19);
			this.lblTxtInstanceNameSqlAutre.TabIndex = 0;
			this.lblTxtInstanceNameSqlAutre.Text = "Nom de l\'instance SQL Server";
			// 
			// lblFormulaire
			// 
			this.lblFormulaire.BackColor = System.Drawing.SystemColors.Control;
			this.lblFormulaire.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFormulaire.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFormulaire.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFormulaire.Location = new System.Drawing.Point(18, 17);
			this.lblFormulaire.Name = "lblFormulaire";
			this.lblFormulaire.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFormulaire.Size = new System.Drawing.Size(639, 160);
			this.lblFormulaire.TabIndex = 7;
			this.lblFormulaire.Text = resources.GetString("lblFormulaire.Text");
			// 
			// cmdAnnuler
			// 
			this.cmdAnnuler.Location = new System.Drawing.Point(357, 347);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 10;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			// 
			// cmdValider
			// 
			this.cmdValider.Location = new System.Drawing.Point(189, 347);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 9;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			// 
			// cmdAideForNewInstancePortable
			// 
			this.cmdAideForNewInstancePortable.Location = new System.Drawing.Point(623, 148);
			this.cmdAideForNewInstancePortable.Name = "cmdAideForNewInstancePortable";
			this.cmdAideForNewInstancePortable.Size = new System.Drawing.Size(24, 19);
			this.cmdAideForNewInstancePortable.TabIndex = 11;
			this.cmdAideForNewInstancePortable.Text = "?";
			this.cmdAideForNewInstancePortable.UseVisualStyleBackColor = true;
			// 
			// FrmInstanceSqlPortable01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 393);
			this.Controls.Add(this.grpDefinitionInstance);
			this.Controls.Add(this.lblFormulaire);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Controls.Add(this.cmdAideForNewInstancePortable);
			this.Name = "FrmInstanceSqlPortable01";
			this.Text = "Installation de l\'instance Sql Server du portable";
			this.grpDefinitionInstance.ResumeLayout(false);
			this.grpDefinitionInstance.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		internal System.Windows.Forms.GroupBox grpDefinitionInstance;
		internal System.Windows.Forms.Button cmdAideTxtDataBaseName;
		internal System.Windows.Forms.Button cmdAideChkCreateDatabaseWithCreateDataBase;
		internal System.Windows.Forms.Button cmdAideTxtPassWordSaSql;
		internal System.Windows.Forms.CheckBox chkCreateDatabaseWithCreateDataBase;
		public System.Windows.Forms.TextBox txtDataBaseName;
		public System.Windows.Forms.Label lblTxtDataBaseName;
		public System.Windows.Forms.TextBox txtPassWordSaSql;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.TextBox txtInstanceNameSqlAutre;
		public System.Windows.Forms.Label lblTxtInstanceNameSqlAutre;
		public System.Windows.Forms.Label lblFormulaire;
		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.Button cmdAideForNewInstancePortable;
	}
}
