using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutCalendrierCld01 : Form
    {

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Requis par le concepteur Windows Form
        private System.ComponentModel.IContainer components;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            cmdAnnuler = new Button();
            cmdValider = new Button();
            Panel3 = new Panel();
            lblCodeActivite = new Label();
            txtNomCalendrierToAdd = new TextBox();
            Label19 = new Label();
            dbcSemaineType = new ComboBox();
            Label20 = new Label();
            Panel3.SuspendLayout();
            SuspendLayout();
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(246, 135);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 5;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(78, 135);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 4;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            Panel3.BorderStyle = BorderStyle.FixedSingle;
            Panel3.Controls.Add(lblCodeActivite);
            Panel3.Controls.Add(txtNomCalendrierToAdd);
            Panel3.Controls.Add(Label19);
            Panel3.Controls.Add(dbcSemaineType);
            Panel3.Controls.Add(Label20);
            Panel3.Location = new System.Drawing.Point(15, 12);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(418, 107);
            Panel3.TabIndex = 3;
            // 
            // lblCodeActivite
            // 
            lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            lblCodeActivite.Cursor = Cursors.Default;
            lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCodeActivite.Location = new System.Drawing.Point(12, 69);
            lblCodeActivite.Name = "lblCodeActivite";
            lblCodeActivite.RightToLeft = RightToLeft.No;
            lblCodeActivite.Size = new System.Drawing.Size(111, 20);
            lblCodeActivite.TabIndex = 164;
            lblCodeActivite.Text = "Nom calendrier";
            // 
            // txtNomCalendrierToAdd
            // 
            txtNomCalendrierToAdd.AcceptsReturn = true;
            txtNomCalendrierToAdd.BackColor = System.Drawing.SystemColors.Window;
            txtNomCalendrierToAdd.Cursor = Cursors.IBeam;
            txtNomCalendrierToAdd.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomCalendrierToAdd.Location = new System.Drawing.Point(133, 66);
            txtNomCalendrierToAdd.MaxLength = 0;
            txtNomCalendrierToAdd.Name = "txtNomCalendrierToAdd";
            txtNomCalendrierToAdd.RightToLeft = RightToLeft.No;
            txtNomCalendrierToAdd.Size = new System.Drawing.Size(257, 20);
            txtNomCalendrierToAdd.TabIndex = 1;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(12, 34);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(71, 13);
            Label19.TabIndex = 3;
            Label19.Text = "Semaine type";
            // 
            // dbcSemaineType
            // 
            dbcSemaineType.FormattingEnabled = true;
            dbcSemaineType.Location = new System.Drawing.Point(133, 31);
            dbcSemaineType.Name = "dbcSemaineType";
            dbcSemaineType.Size = new System.Drawing.Size(257, 21);
            dbcSemaineType.TabIndex = 0;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label20.Location = new System.Drawing.Point(3, 9);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(223, 13);
            Label20.TabIndex = 0;
            Label20.Text = "Création d'un nouveau calendrier type";
            // 
            // FrmAjoutCalendrierCld01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(449, 177);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Controls.Add(Panel3);
            Name = "FrmAjoutCalendrierCld01";
            Text = "Paramètres d'un nouveau calendrier";
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel3;
        public System.Windows.Forms.Label lblCodeActivite;
        public System.Windows.Forms.TextBox txtNomCalendrierToAdd;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ComboBox dbcSemaineType;
        internal System.Windows.Forms.Label Label20;
    }
}
