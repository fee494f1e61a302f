using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmRecondBudget05 : System.Windows.Forms.Form
	{
		//Form remplace la méthode 'Dispose' pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Requise par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			cmdAnnuler = new System.Windows.Forms.Button();
			cmdValider = new System.Windows.Forms.Button();
			grpOrigData = new System.Windows.Forms.GroupBox();
			optTempsSaisisBudgetes = new System.Windows.Forms.RadioButton();
			optTempsSaisis = new System.Windows.Forms.RadioButton();
			optBudgetExistant = new System.Windows.Forms.RadioButton();
			grpTypeGestionBudgetMission = new System.Windows.Forms.GroupBox();
			optTypeGestionBudgetMissionDetaille = new System.Windows.Forms.RadioButton();
			optTypeGestionBudgetMissionGlobal = new System.Windows.Forms.RadioButton();
			Label3 = new System.Windows.Forms.Label();
			cmdAideDbcAnneeReconduction = new System.Windows.Forms.Button();
			dbcAnneeReconduction = new System.Windows.Forms.ComboBox();
			lblDbcAnneeReconduction = new System.Windows.Forms.Label();
			grpOrigData.SuspendLayout();
			grpTypeGestionBudgetMission.SuspendLayout();
			SuspendLayout();
			cmdAnnuler.Location = new System.Drawing.Point(171, 283);
			cmdAnnuler.Name = "cmdAnnuler";
			cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			cmdAnnuler.TabIndex = 29;
			cmdAnnuler.Text = "&Annuler";
			cmdAnnuler.UseVisualStyleBackColor = true;
			cmdValider.Location = new System.Drawing.Point(30, 283);
			cmdValider.Name = "cmdValider";
			cmdValider.Size = new System.Drawing.Size(115, 29);
			cmdValider.TabIndex = 28;
			cmdValider.Text = "&Valider";
			cmdValider.UseVisualStyleBackColor = true;
			grpOrigData.Controls.Add(optTempsSaisisBudgetes);
			grpOrigData.Controls.Add(optTempsSaisis);
			grpOrigData.Controls.Add(optBudgetExistant);
			grpOrigData.Location = new System.Drawing.Point(42, 46);
			grpOrigData.Name = "grpOrigData";
			grpOrigData.Size = new System.Drawing.Size(234, 99);
			grpOrigData.TabIndex = 26;
			grpOrigData.TabStop = false;
			grpOrigData.Text = "Origine des données";
			optTempsSaisisBudgetes.AutoSize = true;
			System.Drawing.Point point = new System.Drawing.Point(11, 65);
			optTempsSaisisBudgetes.Location = point;
			optTempsSaisisBudgetes.Name = "optTempsSaisisBudgetes";
			System.Drawing.Size size = new System.Drawing.Size(144, 17);
			optTempsSaisisBudgetes.Size = size;
			optTempsSaisisBudgetes.TabIndex = 2;
			optTempsSaisisBudgetes.Text = "Temps saisis et budgétés";
			optTempsSaisisBudgetes.UseVisualStyleBackColor = true;
			optTempsSaisis.AutoSize = true;
			point = new System.Drawing.Point(11, 42);
			optTempsSaisis.Location = point;
			optTempsSaisis.Name = "optTempsSaisis";
			size = new System.Drawing.Size(85, 17);
			optTempsSaisis.Size = size;
			optTempsSaisis.TabIndex = 1;
			optTempsSaisis.Text = "Temps saisis";
			optTempsSaisis.UseVisualStyleBackColor = true;
			optBudgetExistant.AutoSize = true;
			optBudgetExistant.Checked = true;
			point = new System.Drawing.Point(11, 19);
			optBudgetExistant.Location = point;
			optBudgetExistant.Name = "optBudgetExistant";
			size = new System.Drawing.Size(98, 17);
			optBudgetExistant.Size = size;
			optBudgetExistant.TabIndex = 0;
			optBudgetExistant.TabStop = true;
			optBudgetExistant.Text = "Budget existant";
			optBudgetExistant.UseVisualStyleBackColor = true;
			grpTypeGestionBudgetMission.Controls.Add(optTypeGestionBudgetMissionDetaille);
			grpTypeGestionBudgetMission.Controls.Add(optTypeGestionBudgetMissionGlobal);
			grpTypeGestionBudgetMission.Location = new System.Drawing.Point(42, 157);
			grpTypeGestionBudgetMission.Name = "grpTypeGestionBudgetMission";
			grpTypeGestionBudgetMission.Size = new System.Drawing.Size(234, 72);
			grpTypeGestionBudgetMission.TabIndex = 27;
			grpTypeGestionBudgetMission.TabStop = false;
			grpTypeGestionBudgetMission.Text = "Type de gestion du budget des temps";
			optTypeGestionBudgetMissionDetaille.AutoSize = true;
			point = new System.Drawing.Point(11, 42);
			optTypeGestionBudgetMissionDetaille.Location = point;
			optTypeGestionBudgetMissionDetaille.Name = "optTypeGestionBudgetMissionDetaille";
			size = new System.Drawing.Size(60, 17);
			optTypeGestionBudgetMissionDetaille.Size = size;
			optTypeGestionBudgetMissionDetaille.TabIndex = 1;
			optTypeGestionBudgetMissionDetaille.Text = "Détaillé";
			optTypeGestionBudgetMissionDetaille.UseVisualStyleBackColor = true;
			optTypeGestionBudgetMissionGlobal.AutoSize = true;
			optTypeGestionBudgetMissionGlobal.Checked = true;
			point = new System.Drawing.Point(11, 19);
			optTypeGestionBudgetMissionGlobal.Location = point;
			optTypeGestionBudgetMissionGlobal.Name = "optTypeGestionBudgetMissionGlobal";
			size = new System.Drawing.Size(55, 17);
			optTypeGestionBudgetMissionGlobal.Size = size;
			optTypeGestionBudgetMissionGlobal.TabIndex = 0;
			optTypeGestionBudgetMissionGlobal.TabStop = true;
			optTypeGestionBudgetMissionGlobal.Text = "Global";
			optTypeGestionBudgetMissionGlobal.UseVisualStyleBackColor = true;
			Label3.AutoSize = true;
			Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Label3.Location = new System.Drawing.Point(42, 242);
			Label3.Name = "Label3";
			size = new System.Drawing.Size(222, 28);
			Label3.Size = size;
			Label3.TabIndex = 30;
			Label3.Text = "Seules les missions ayant leur budget clôturé \r\nseront reconduites.";
			cmdAideDbcAnneeReconduction.Location = new System.Drawing.Point(284, 10);
			cmdAideDbcAnneeReconduction.Name = "cmdAideDbcAnneeReconduction";
			size = new System.Drawing.Size(19, 19);
			cmdAideDbcAnneeReconduction.Size = size;
			cmdAideDbcAnneeReconduction.TabIndex = 25;
			cmdAideDbcAnneeReconduction.Text = "?";
			cmdAideDbcAnneeReconduction.UseVisualStyleBackColor = true;
			dbcAnneeReconduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dbcAnneeReconduction.FormattingEnabled = true;
			point = new System.Drawing.Point(171, 10);
			dbcAnneeReconduction.Location = point;
			dbcAnneeReconduction.Name = "dbcAnneeReconduction";
			size = new System.Drawing.Size(105, 21);
			dbcAnneeReconduction.Size = size;
			dbcAnneeReconduction.TabIndex = 24;
			lblDbcAnneeReconduction.AutoSize = true;
			point = new System.Drawing.Point(45, 13);
			lblDbcAnneeReconduction.Location = point;
			lblDbcAnneeReconduction.Name = "lblDbcAnneeReconduction";
			size = new System.Drawing.Size(100, 13);
			lblDbcAnneeReconduction.Size = size;
			lblDbcAnneeReconduction.TabIndex = 23;
			lblDbcAnneeReconduction.Text = "Année à reconduire";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			size = new System.Drawing.Size(332, 323);
			ClientSize = size;
			Controls.Add(cmdAnnuler);
			Controls.Add(cmdValider);
			Controls.Add(grpOrigData);
			Controls.Add(grpTypeGestionBudgetMission);
			Controls.Add(Label3);
			Controls.Add(cmdAideDbcAnneeReconduction);
			Controls.Add(dbcAnneeReconduction);
			Controls.Add(lblDbcAnneeReconduction);
			Name = "FrmRecondBudget05";
			Text = "Reconduction des budgets du dossier";
			grpOrigData.ResumeLayout(false);
			grpOrigData.PerformLayout();
			grpTypeGestionBudgetMission.ResumeLayout(false);
			grpTypeGestionBudgetMission.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		internal System.Windows.Forms.Button cmdAnnuler;
		internal System.Windows.Forms.Button cmdValider;
		internal System.Windows.Forms.GroupBox grpOrigData;
		internal System.Windows.Forms.RadioButton optTempsSaisisBudgetes;
		internal System.Windows.Forms.RadioButton optTempsSaisis;
		internal System.Windows.Forms.RadioButton optBudgetExistant;
		internal System.Windows.Forms.GroupBox grpTypeGestionBudgetMission;
		internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionDetaille;
		internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionGlobal;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Button cmdAideDbcAnneeReconduction;
		internal System.Windows.Forms.ComboBox dbcAnneeReconduction;
		internal System.Windows.Forms.Label lblDbcAnneeReconduction;
	}
}
