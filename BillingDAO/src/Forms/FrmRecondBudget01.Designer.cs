using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmRecondBudget01 : Form
    {

        //Form remplace Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpOrigData = new System.Windows.Forms.GroupBox();
            this.optTempsSaisisBudgetes = new System.Windows.Forms.RadioButton();
            this.optTempsSaisis = new System.Windows.Forms.RadioButton();
            this.optBudgetExistant = new System.Windows.Forms.RadioButton();
            this.grpOrigData.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(166, 129);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(25, 129);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpOrigData
            // 
            this.grpOrigData.Controls.Add(this.optTempsSaisisBudgetes);
            this.grpOrigData.Controls.Add(this.optTempsSaisis);
            this.grpOrigData.Controls.Add(this.optBudgetExistant);
            this.grpOrigData.Location = new System.Drawing.Point(49, 13);
            this.grpOrigData.Name = "grpOrigData";
            this.grpOrigData.Size = new System.Drawing.Size(207, 99);
            this.grpOrigData.TabIndex = 3;
            this.grpOrigData.TabStop = false;
            this.grpOrigData.Text = "Origine des données";
            // 
            // optTempsSaisisBudgetes
            // 
            this.optTempsSaisisBudgetes.AutoSize = true;
            this.optTempsSaisisBudgetes.Location = new System.Drawing.Point(11, 65);
            this.optTempsSaisisBudgetes.Name = "optTempsSaisisBudgetes";
            this.optTempsSaisisBudgetes.Size = new System.Drawing.Size(144, 17);
            this.optTempsSaisisBudgetes.TabIndex = 2;
            this.optTempsSaisisBudgetes.Text = "Temps saisis et budgétés";
            this.optTempsSaisisBudgetes.UseVisualStyleBackColor = true;
            // 
            // optTempsSaisis
            // 
            this.optTempsSaisis.AutoSize = true;
            this.optTempsSaisis.Location = new System.Drawing.Point(11, 42);
            this.optTempsSaisis.Name = "optTempsSaisis";
            this.optTempsSaisis.Size = new System.Drawing.Size(85, 17);
            this.optTempsSaisis.TabIndex = 1;
            this.optTempsSaisis.Text = "Temps saisis";
            this.optTempsSaisis.UseVisualStyleBackColor = true;
            // 
            // optBudgetExistant
            // 
            this.optBudgetExistant.AutoSize = true;
            this.optBudgetExistant.Checked = true;
            this.optBudgetExistant.Location = new System.Drawing.Point(11, 19);
            this.optBudgetExistant.Name = "optBudgetExistant";
            this.optBudgetExistant.Size = new System.Drawing.Size(98, 17);
            this.optBudgetExistant.TabIndex = 0;
            this.optBudgetExistant.TabStop = true;
            this.optBudgetExistant.Text = "Budget existant";
            this.optBudgetExistant.UseVisualStyleBackColor = true;
            // 
            // FrmRecondBudget01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 170);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpOrigData);
            this.Name = "FrmRecondBudget01";
            this.Text = "Reconduction des budgets de la mission";
            this.grpOrigData.ResumeLayout(false);
            this.grpOrigData.PerformLayout();
            this.ResumeLayout(false);

        }
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal GroupBox grpOrigData;
        internal RadioButton optTempsSaisisBudgetes;
        internal RadioButton optTempsSaisis;
        internal RadioButton optBudgetExistant;
    }
}
