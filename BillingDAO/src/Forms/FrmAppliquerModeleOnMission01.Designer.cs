using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAppliquerModeleOnMission01 : Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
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
        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.lblDateFinBudget = new System.Windows.Forms.Label();
            this.txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
            this.lblDateDebutBudget = new System.Windows.Forms.Label();
            this.txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
            this.txtDureeModele = new System.Windows.Forms.TextBox();
            this.chkAvecListeActivitesBudget = new System.Windows.Forms.CheckBox();
            this.chkAvecAttributsDuBudget = new System.Windows.Forms.CheckBox();
            this.dbcModeleMission = new System.Windows.Forms.ComboBox();
            this.lblTxtDureeModele = new System.Windows.Forms.Label();
            this.lblModeleMission = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(247, 224);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(79, 224);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.lblDateFinBudget);
            this.Panel3.Controls.Add(this.txtDateFinBudget);
            this.Panel3.Controls.Add(this.lblDateDebutBudget);
            this.Panel3.Controls.Add(this.txtDateDebutBudget);
            this.Panel3.Controls.Add(this.txtDureeModele);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesBudget);
            this.Panel3.Controls.Add(this.chkAvecAttributsDuBudget);
            this.Panel3.Controls.Add(this.dbcModeleMission);
            this.Panel3.Controls.Add(this.lblTxtDureeModele);
            this.Panel3.Controls.Add(this.lblModeleMission);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new System.Drawing.Point(17, 12);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(418, 195);
            this.Panel3.TabIndex = 3;
            // 
            // lblDateFinBudget
            // 
            this.lblDateFinBudget.AutoSize = true;
            this.lblDateFinBudget.Location = new System.Drawing.Point(33, 162);
            this.lblDateFinBudget.Name = "lblDateFinBudget";
            this.lblDateFinBudget.Size = new System.Drawing.Size(80, 13);
            this.lblDateFinBudget.TabIndex = 9;
            this.lblDateFinBudget.Text = "Date fin budget";
            // 
            // txtDateFinBudget
            // 
            this.txtDateFinBudget.Location = new System.Drawing.Point(181, 159);
            this.txtDateFinBudget.Mask = "00/00/0000";
            this.txtDateFinBudget.Name = "txtDateFinBudget";
            this.txtDateFinBudget.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinBudget.TabIndex = 10;
            this.txtDateFinBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblDateDebutBudget
            // 
            this.lblDateDebutBudget.AutoSize = true;
            this.lblDateDebutBudget.Location = new System.Drawing.Point(33, 137);
            this.lblDateDebutBudget.Name = "lblDateDebutBudget";
            this.lblDateDebutBudget.Size = new System.Drawing.Size(96, 13);
            this.lblDateDebutBudget.TabIndex = 7;
            this.lblDateDebutBudget.Text = "Date début budget";
            // 
            // txtDateDebutBudget
            // 
            this.txtDateDebutBudget.Location = new System.Drawing.Point(181, 134);
            this.txtDateDebutBudget.Mask = "00/00/0000";
            this.txtDateDebutBudget.Name = "txtDateDebutBudget";
            this.txtDateDebutBudget.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutBudget.TabIndex = 8;
            this.txtDateDebutBudget.ValidatingType = typeof(System.DateTime);
            // 
            // txtDureeModele
            // 
            this.txtDureeModele.AcceptsReturn = true;
            this.txtDureeModele.BackColor = System.Drawing.SystemColors.Window;
            this.txtDureeModele.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDureeModele.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDureeModele.Location = new System.Drawing.Point(291, 60);
            this.txtDureeModele.MaxLength = 0;
            this.txtDureeModele.Name = "txtDureeModele";
            this.txtDureeModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDureeModele.Size = new System.Drawing.Size(53, 20);
            this.txtDureeModele.TabIndex = 4;
            // 
            // chkAvecListeActivitesBudget
            // 
            this.chkAvecListeActivitesBudget.AutoSize = true;
            this.chkAvecListeActivitesBudget.Checked = true;
            this.chkAvecListeActivitesBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesBudget.Location = new System.Drawing.Point(20, 108);
            this.chkAvecListeActivitesBudget.Name = "chkAvecListeActivitesBudget";
            this.chkAvecListeActivitesBudget.Size = new System.Drawing.Size(248, 17);
            this.chkAvecListeActivitesBudget.TabIndex = 6;
            this.chkAvecListeActivitesBudget.Text = "Avec les activités budget des temps du modèle";
            this.chkAvecListeActivitesBudget.UseVisualStyleBackColor = true;
            // 
            // chkAvecAttributsDuBudget
            // 
            this.chkAvecAttributsDuBudget.AutoSize = true;
            this.chkAvecAttributsDuBudget.Checked = true;
            this.chkAvecAttributsDuBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecAttributsDuBudget.Location = new System.Drawing.Point(20, 86);
            this.chkAvecAttributsDuBudget.Name = "chkAvecAttributsDuBudget";
            this.chkAvecAttributsDuBudget.Size = new System.Drawing.Size(246, 17);
            this.chkAvecAttributsDuBudget.TabIndex = 5;
            this.chkAvecAttributsDuBudget.Text = "Avec les attributs budget des temps du modèle";
            this.chkAvecAttributsDuBudget.UseVisualStyleBackColor = true;
            // 
            // dbcModeleMission
            // 
            this.dbcModeleMission.FormattingEnabled = true;
            this.dbcModeleMission.Location = new System.Drawing.Point(139, 34);
            this.dbcModeleMission.Name = "dbcModeleMission";
            this.dbcModeleMission.Size = new System.Drawing.Size(257, 21);
            this.dbcModeleMission.TabIndex = 2;
            // 
            // lblTxtDureeModele
            // 
            this.lblTxtDureeModele.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDureeModele.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDureeModele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new System.Drawing.Point(17, 63);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDureeModele.Size = new System.Drawing.Size(272, 20);
            this.lblTxtDureeModele.TabIndex = 3;
            this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            // 
            // lblModeleMission
            // 
            this.lblModeleMission.BackColor = System.Drawing.SystemColors.Control;
            this.lblModeleMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblModeleMission.Location = new System.Drawing.Point(17, 37);
            this.lblModeleMission.Name = "lblModeleMission";
            this.lblModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblModeleMission.Size = new System.Drawing.Size(135, 20);
            this.lblModeleMission.TabIndex = 1;
            this.lblModeleMission.Text = "Nom modèle";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(104, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Import du modèle";
            // 
            // FrmAppliquerModeleOnMission01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 265);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmAppliquerModeleOnMission01";
            this.Text = "FrmAppliquerModeleOnMission01";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Label lblDateFinBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateFinBudget;
        internal System.Windows.Forms.Label lblDateDebutBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutBudget;
        public System.Windows.Forms.TextBox txtDureeModele;
        internal System.Windows.Forms.CheckBox chkAvecListeActivitesBudget;
        internal System.Windows.Forms.CheckBox chkAvecAttributsDuBudget;
        internal System.Windows.Forms.ComboBox dbcModeleMission;
        public System.Windows.Forms.Label lblTxtDureeModele;
        public System.Windows.Forms.Label lblModeleMission;
        internal System.Windows.Forms.Label Label20;
    }
}
