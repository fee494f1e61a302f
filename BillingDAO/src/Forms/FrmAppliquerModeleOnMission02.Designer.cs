using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAppliquerModeleOnMission02
    {
        private System.ComponentModel.IContainer components;
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal Panel Panel3;
        internal CheckBox chkAvecReferentielActivitesPrevuesFacturation;
        internal CheckBox chkAvecListeActivitesPrevuesFacturation;
        public TextBox txtDureeModele;
        internal CheckBox chkAvecPlanFacturation;
        internal CheckBox chkAvecAttributsFacturation;
        internal ComboBox dbcModeleMission;
        public Label lblTxtDureeModele;
        public Label lblModeleMission;
        internal Label Label20;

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
            this.cmdAnnuler = new Button();
            this.cmdValider = new Button();
            this.Panel3 = new Panel();
            this.chkAvecReferentielActivitesPrevuesFacturation = new CheckBox();
            this.chkAvecListeActivitesPrevuesFacturation = new CheckBox();
            this.txtDureeModele = new TextBox();
            this.chkAvecPlanFacturation = new CheckBox();
            this.chkAvecAttributsFacturation = new CheckBox();
            this.dbcModeleMission = new ComboBox();
            this.lblTxtDureeModele = new Label();
            this.lblModeleMission = new Label();
            this.Label20 = new Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new Point(258, 205);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new Point(90, 205);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.chkAvecReferentielActivitesPrevuesFacturation);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesPrevuesFacturation);
            this.Panel3.Controls.Add(this.txtDureeModele);
            this.Panel3.Controls.Add(this.chkAvecPlanFacturation);
            this.Panel3.Controls.Add(this.chkAvecAttributsFacturation);
            this.Panel3.Controls.Add(this.dbcModeleMission);
            this.Panel3.Controls.Add(this.lblTxtDureeModele);
            this.Panel3.Controls.Add(this.lblModeleMission);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new Point(14, 10);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new Size(458, 180);
            this.Panel3.TabIndex = 3;
            // 
            // chkAvecReferentielActivitesPrevuesFacturation
            // 
            this.chkAvecReferentielActivitesPrevuesFacturation.AutoSize = true;
            this.chkAvecReferentielActivitesPrevuesFacturation.Checked = true;
            this.chkAvecReferentielActivitesPrevuesFacturation.CheckState = CheckState.Checked;
            this.chkAvecReferentielActivitesPrevuesFacturation.Location = new Point(33, 151);
            this.chkAvecReferentielActivitesPrevuesFacturation.Name = "chkAvecReferentielActivitesPrevuesFacturation";
            this.chkAvecReferentielActivitesPrevuesFacturation.Size = new Size(325, 17);
            this.chkAvecReferentielActivitesPrevuesFacturation.TabIndex = 8;
            this.chkAvecReferentielActivitesPrevuesFacturation.Text = "Avec le référentiel des activités prévues - facturation du modèle";
            this.chkAvecReferentielActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecListeActivitesPrevuesFacturation
            // 
            this.chkAvecListeActivitesPrevuesFacturation.AutoSize = true;
            this.chkAvecListeActivitesPrevuesFacturation.Checked = true;
            this.chkAvecListeActivitesPrevuesFacturation.CheckState = CheckState.Checked;
            this.chkAvecListeActivitesPrevuesFacturation.Location = new Point(33, 129);
            this.chkAvecListeActivitesPrevuesFacturation.Name = "chkAvecListeActivitesPrevuesFacturation";
            this.chkAvecListeActivitesPrevuesFacturation.Size = new Size(297, 17);
            this.chkAvecListeActivitesPrevuesFacturation.TabIndex = 7;
            this.chkAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
            this.chkAvecListeActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // txtDureeModele
            // 
            this.txtDureeModele.AcceptsReturn = true;
            this.txtDureeModele.BackColor = SystemColors.Window;
            this.txtDureeModele.Cursor = Cursors.IBeam;
            this.txtDureeModele.ForeColor = SystemColors.WindowText;
            this.txtDureeModele.Location = new Point(291, 60);
            this.txtDureeModele.MaxLength = 0;
            this.txtDureeModele.Name = "txtDureeModele";
            this.txtDureeModele.RightToLeft = RightToLeft.No;
            this.txtDureeModele.Size = new Size(53, 20);
            this.txtDureeModele.TabIndex = 4;
            // 
            // chkAvecPlanFacturation
            // 
            this.chkAvecPlanFacturation.AutoSize = true;
            this.chkAvecPlanFacturation.Checked = true;
            this.chkAvecPlanFacturation.CheckState = CheckState.Checked;
            this.chkAvecPlanFacturation.Location = new Point(33, 106);
            this.chkAvecPlanFacturation.Name = "chkAvecPlanFacturation";
            this.chkAvecPlanFacturation.Size = new Size(205, 17);
            this.chkAvecPlanFacturation.TabIndex = 6;
            this.chkAvecPlanFacturation.Text = "Avec le plan de facturation du modèle";
            this.chkAvecPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecAttributsFacturation
            // 
            this.chkAvecAttributsFacturation.AutoSize = true;
            this.chkAvecAttributsFacturation.Checked = true;
            this.chkAvecAttributsFacturation.CheckState = CheckState.Checked;
            this.chkAvecAttributsFacturation.Location = new Point(33, 84);
            this.chkAvecAttributsFacturation.Name = "chkAvecAttributsFacturation";
            this.chkAvecAttributsFacturation.Size = new Size(227, 17);
            this.chkAvecAttributsFacturation.TabIndex = 5;
            this.chkAvecAttributsFacturation.Text = "Avec les attributs de facturation du modèle";
            this.chkAvecAttributsFacturation.UseVisualStyleBackColor = true;
            // 
            // dbcModeleMission
            // 
            this.dbcModeleMission.FormattingEnabled = true;
            this.dbcModeleMission.Location = new Point(139, 34);
            this.dbcModeleMission.Name = "dbcModeleMission";
            this.dbcModeleMission.Size = new Size(257, 21);
            this.dbcModeleMission.TabIndex = 2;
            // 
            // lblTxtDureeModele
            // 
            this.lblTxtDureeModele.BackColor = SystemColors.Control;
            this.lblTxtDureeModele.Cursor = Cursors.Default;
            this.lblTxtDureeModele.ForeColor = SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new Point(17, 63);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = RightToLeft.No;
            this.lblTxtDureeModele.Size = new Size(272, 20);
            this.lblTxtDureeModele.TabIndex = 3;
            this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            // 
            // lblModeleMission
            // 
            this.lblModeleMission.BackColor = SystemColors.Control;
            this.lblModeleMission.Cursor = Cursors.Default;
            this.lblModeleMission.ForeColor = SystemColors.ControlText;
            this.lblModeleMission.Location = new Point(17, 37);
            this.lblModeleMission.Name = "lblModeleMission";
            this.lblModeleMission.RightToLeft = RightToLeft.No;
            this.lblModeleMission.Size = new Size(135, 20);
            this.lblModeleMission.TabIndex = 1;
            this.lblModeleMission.Text = "Nom modèle";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.Label20.Location = new Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new Size(104, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Import du modèle";
            // 
            // FrmAppliquerModeleOnMission02
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(487, 245);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmAppliquerModeleOnMission02";
            this.Text = "FrmAppliquerModeleOnMission02";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
