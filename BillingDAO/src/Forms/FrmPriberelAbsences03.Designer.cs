using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAbsences03 : System.Windows.Forms.Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            txtDureeTotalNonTravaillee = new System.Windows.Forms.TextBox();
            dbcPremMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            dbcPremMotifAbsenceCode = new System.Windows.Forms.ComboBox();
            Label18 = new System.Windows.Forms.Label();
            lblCodeActivite = new System.Windows.Forms.Label();
            txtPremDureeNonTravaillee = new System.Windows.Forms.TextBox();
            grpDeuxMotifAbsence = new System.Windows.Forms.GroupBox();
            dbcDeuxMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            dbcDeuxMotifAbsenceCode = new System.Windows.Forms.ComboBox();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            txtDeuxDureeNonTravaillee = new System.Windows.Forms.TextBox();
            grpPremMotifAbsence = new System.Windows.Forms.GroupBox();
            lblLibelleActivite = new System.Windows.Forms.Label();
            txtTroisDureeNonTravaillee = new System.Windows.Forms.TextBox();
            cmdEffacer = new System.Windows.Forms.Button();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            Panel1 = new System.Windows.Forms.Panel();
            lblJourAbsence = new System.Windows.Forms.Label();
            txtJourAbsence = new System.Windows.Forms.TextBox();
            grpTroisMotifAbsence = new System.Windows.Forms.GroupBox();
            dbcTroisMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            Label5 = new System.Windows.Forms.Label();
            dbcTroisMotifAbsenceCode = new System.Windows.Forms.ComboBox();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            grpDeuxMotifAbsence.SuspendLayout();
            grpPremMotifAbsence.SuspendLayout();
            Panel1.SuspendLayout();
            grpTroisMotifAbsence.SuspendLayout();
            SuspendLayout();
            // 
            // txtDureeTotalNonTravaillee
            // 
            txtDureeTotalNonTravaillee.AcceptsReturn = true;
            txtDureeTotalNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            txtDureeTotalNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDureeTotalNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDureeTotalNonTravaillee.Location = new System.Drawing.Point(198, 38);
            txtDureeTotalNonTravaillee.MaxLength = 0;
            txtDureeTotalNonTravaillee.Name = "txtDureeTotalNonTravaillee";
            txtDureeTotalNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDureeTotalNonTravaillee.Size = new System.Drawing.Size(61, 20);
            txtDureeTotalNonTravaillee.TabIndex = 3;
            // 
            // dbcPremMotifAbsenceLibelle
            // 
            dbcPremMotifAbsenceLibelle.FormattingEnabled = true;
            dbcPremMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 73);
            dbcPremMotifAbsenceLibelle.Name = "dbcPremMotifAbsenceLibelle";
            dbcPremMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            dbcPremMotifAbsenceLibelle.TabIndex = 5;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(15, 76);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(117, 13);
            Label7.TabIndex = 4;
            Label7.Text = "Motif d'absence : libellé";
            // 
            // dbcPremMotifAbsenceCode
            // 
            dbcPremMotifAbsenceCode.FormattingEnabled = true;
            dbcPremMotifAbsenceCode.Location = new System.Drawing.Point(174, 46);
            dbcPremMotifAbsenceCode.Name = "dbcPremMotifAbsenceCode";
            dbcPremMotifAbsenceCode.Size = new System.Drawing.Size(360, 21);
            dbcPremMotifAbsenceCode.TabIndex = 3;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new System.Drawing.Point(15, 49);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(115, 13);
            Label18.TabIndex = 2;
            Label18.Text = "Motif d'absence : code";
            // 
            // lblCodeActivite
            // 
            lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCodeActivite.Location = new System.Drawing.Point(15, 20);
            lblCodeActivite.Name = "lblCodeActivite";
            lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCodeActivite.Size = new System.Drawing.Size(148, 20);
            lblCodeActivite.TabIndex = 0;
            lblCodeActivite.Text = "Durée non travaillée";
            // 
            // txtPremDureeNonTravaillee
            // 
            txtPremDureeNonTravaillee.AcceptsReturn = true;
            txtPremDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            txtPremDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtPremDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            txtPremDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            txtPremDureeNonTravaillee.MaxLength = 0;
            txtPremDureeNonTravaillee.Name = "txtPremDureeNonTravaillee";
            txtPremDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtPremDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            txtPremDureeNonTravaillee.TabIndex = 1;
            // 
            // grpDeuxMotifAbsence
            // 
            grpDeuxMotifAbsence.Controls.Add(dbcDeuxMotifAbsenceLibelle);
            grpDeuxMotifAbsence.Controls.Add(Label6);
            grpDeuxMotifAbsence.Controls.Add(dbcDeuxMotifAbsenceCode);
            grpDeuxMotifAbsence.Controls.Add(Label1);
            grpDeuxMotifAbsence.Controls.Add(Label2);
            grpDeuxMotifAbsence.Controls.Add(txtDeuxDureeNonTravaillee);
            grpDeuxMotifAbsence.Location = new System.Drawing.Point(24, 198);
            grpDeuxMotifAbsence.Name = "grpDeuxMotifAbsence";
            grpDeuxMotifAbsence.Size = new System.Drawing.Size(550, 104);
            grpDeuxMotifAbsence.TabIndex = 5;
            grpDeuxMotifAbsence.TabStop = false;
            grpDeuxMotifAbsence.Text = "Deuxième motif d'absence";
            // 
            // dbcDeuxMotifAbsenceLibelle
            // 
            dbcDeuxMotifAbsenceLibelle.FormattingEnabled = true;
            dbcDeuxMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 73);
            dbcDeuxMotifAbsenceLibelle.Name = "dbcDeuxMotifAbsenceLibelle";
            dbcDeuxMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            dbcDeuxMotifAbsenceLibelle.TabIndex = 5;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(15, 76);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(117, 13);
            Label6.TabIndex = 4;
            Label6.Text = "Motif d'absence : libellé";
            // 
            // dbcDeuxMotifAbsenceCode
            // 
            dbcDeuxMotifAbsenceCode.FormattingEnabled = true;
            dbcDeuxMotifAbsenceCode.Location = new System.Drawing.Point(174, 46);
            dbcDeuxMotifAbsenceCode.Name = "dbcDeuxMotifAbsenceCode";
            dbcDeuxMotifAbsenceCode.Size = new System.Drawing.Size(360, 21);
            dbcDeuxMotifAbsenceCode.TabIndex = 3;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(15, 49);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(115, 13);
            Label1.TabIndex = 2;
            Label1.Text = "Motif d'absence : code";
            // 
            // Label2
            // 
            Label2.BackColor = System.Drawing.SystemColors.Control;
            Label2.Cursor = System.Windows.Forms.Cursors.Default;
            Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            Label2.Location = new System.Drawing.Point(15, 20);
            Label2.Name = "Label2";
            Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label2.Size = new System.Drawing.Size(148, 20);
            Label2.TabIndex = 0;
            Label2.Text = "Durée non travaillée";
            // 
            // txtDeuxDureeNonTravaillee
            // 
            txtDeuxDureeNonTravaillee.AcceptsReturn = true;
            txtDeuxDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            txtDeuxDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDeuxDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDeuxDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            txtDeuxDureeNonTravaillee.MaxLength = 0;
            txtDeuxDureeNonTravaillee.Name = "txtDeuxDureeNonTravaillee";
            txtDeuxDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDeuxDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            txtDeuxDureeNonTravaillee.TabIndex = 1;
            // 
            // grpPremMotifAbsence
            // 
            grpPremMotifAbsence.Controls.Add(dbcPremMotifAbsenceLibelle);
            grpPremMotifAbsence.Controls.Add(Label7);
            grpPremMotifAbsence.Controls.Add(dbcPremMotifAbsenceCode);
            grpPremMotifAbsence.Controls.Add(Label18);
            grpPremMotifAbsence.Controls.Add(lblCodeActivite);
            grpPremMotifAbsence.Controls.Add(txtPremDureeNonTravaillee);
            grpPremMotifAbsence.Location = new System.Drawing.Point(24, 75);
            grpPremMotifAbsence.Name = "grpPremMotifAbsence";
            grpPremMotifAbsence.Size = new System.Drawing.Size(550, 105);
            grpPremMotifAbsence.TabIndex = 4;
            grpPremMotifAbsence.TabStop = false;
            grpPremMotifAbsence.Text = "Premier motif d'absence";
            // 
            // lblLibelleActivite
            // 
            lblLibelleActivite.BackColor = System.Drawing.SystemColors.Control;
            lblLibelleActivite.Cursor = System.Windows.Forms.Cursors.Default;
            lblLibelleActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLibelleActivite.Location = new System.Drawing.Point(39, 41);
            lblLibelleActivite.Name = "lblLibelleActivite";
            lblLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLibelleActivite.Size = new System.Drawing.Size(148, 20);
            lblLibelleActivite.TabIndex = 2;
            lblLibelleActivite.Text = "Durée totale non travaillée";
            // 
            // txtTroisDureeNonTravaillee
            // 
            txtTroisDureeNonTravaillee.AcceptsReturn = true;
            txtTroisDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            txtTroisDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtTroisDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            txtTroisDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            txtTroisDureeNonTravaillee.MaxLength = 0;
            txtTroisDureeNonTravaillee.Name = "txtTroisDureeNonTravaillee";
            txtTroisDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtTroisDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            txtTroisDureeNonTravaillee.TabIndex = 1;
            // 
            // cmdEffacer
            // 
            cmdEffacer.Location = new System.Drawing.Point(112, 472);
            cmdEffacer.Name = "cmdEffacer";
            cmdEffacer.Size = new System.Drawing.Size(115, 29);
            cmdEffacer.TabIndex = 5;
            cmdEffacer.Text = "Effacer";
            cmdEffacer.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(395, 472);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 7;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(253, 472);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 6;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(lblJourAbsence);
            Panel1.Controls.Add(txtJourAbsence);
            Panel1.Controls.Add(grpTroisMotifAbsence);
            Panel1.Controls.Add(grpDeuxMotifAbsence);
            Panel1.Controls.Add(grpPremMotifAbsence);
            Panel1.Controls.Add(lblLibelleActivite);
            Panel1.Controls.Add(txtDureeTotalNonTravaillee);
            Panel1.Location = new System.Drawing.Point(17, 15);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(600, 435);
            Panel1.TabIndex = 4;
            // 
            // lblJourAbsence
            // 
            lblJourAbsence.BackColor = System.Drawing.SystemColors.Control;
            lblJourAbsence.Cursor = System.Windows.Forms.Cursors.Default;
            lblJourAbsence.ForeColor = System.Drawing.SystemColors.ControlText;
            lblJourAbsence.Location = new System.Drawing.Point(39, 15);
            lblJourAbsence.Name = "lblJourAbsence";
            lblJourAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblJourAbsence.Size = new System.Drawing.Size(148, 20);
            lblJourAbsence.TabIndex = 0;
            lblJourAbsence.Text = "Jour de l'absence";
            // 
            // txtJourAbsence
            // 
            txtJourAbsence.AcceptsReturn = true;
            txtJourAbsence.BackColor = System.Drawing.SystemColors.Window;
            txtJourAbsence.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtJourAbsence.ForeColor = System.Drawing.SystemColors.WindowText;
            txtJourAbsence.Location = new System.Drawing.Point(198, 12);
            txtJourAbsence.MaxLength = 0;
            txtJourAbsence.Name = "txtJourAbsence";
            txtJourAbsence.ReadOnly = true;
            txtJourAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtJourAbsence.Size = new System.Drawing.Size(94, 20);
            txtJourAbsence.TabIndex = 1;
            // 
            // grpTroisMotifAbsence
            // 
            grpTroisMotifAbsence.Controls.Add(dbcTroisMotifAbsenceLibelle);
            grpTroisMotifAbsence.Controls.Add(Label5);
            grpTroisMotifAbsence.Controls.Add(dbcTroisMotifAbsenceCode);
            grpTroisMotifAbsence.Controls.Add(Label3);
            grpTroisMotifAbsence.Controls.Add(Label4);
            grpTroisMotifAbsence.Controls.Add(txtTroisDureeNonTravaillee);
            grpTroisMotifAbsence.Location = new System.Drawing.Point(24, 318);
            grpTroisMotifAbsence.Name = "grpTroisMotifAbsence";
            grpTroisMotifAbsence.Size = new System.Drawing.Size(550, 102);
            grpTroisMotifAbsence.TabIndex = 6;
            grpTroisMotifAbsence.TabStop = false;
            grpTroisMotifAbsence.Text = "Troisième motif d'absence";
            // 
            // dbcTroisMotifAbsenceLibelle
            // 
            dbcTroisMotifAbsenceLibelle.FormattingEnabled = true;
            dbcTroisMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 73);
            dbcTroisMotifAbsenceLibelle.Name = "dbcTroisMotifAbsenceLibelle";
            dbcTroisMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            dbcTroisMotifAbsenceLibelle.TabIndex = 5;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(15, 76);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(117, 13);
            Label5.TabIndex = 4;
            Label5.Text = "Motif d'absence : libellé";
            // 
            // dbcTroisMotifAbsenceCode
            // 
            dbcTroisMotifAbsenceCode.FormattingEnabled = true;
            dbcTroisMotifAbsenceCode.Location = new System.Drawing.Point(174, 46);
            dbcTroisMotifAbsenceCode.Name = "dbcTroisMotifAbsenceCode";
            dbcTroisMotifAbsenceCode.Size = new System.Drawing.Size(360, 21);
            dbcTroisMotifAbsenceCode.TabIndex = 3;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(15, 49);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(115, 13);
            Label3.TabIndex = 2;
            Label3.Text = "Motif d'absence : code";
            // 
            // Label4
            // 
            Label4.BackColor = System.Drawing.SystemColors.Control;
            Label4.Cursor = System.Windows.Forms.Cursors.Default;
            Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            Label4.Location = new System.Drawing.Point(15, 20);
            Label4.Name = "Label4";
            Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label4.Size = new System.Drawing.Size(148, 20);
            Label4.TabIndex = 0;
            Label4.Text = "Durée non travaillée";
            // 
            // FrmPriberelAbsences03
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(634, 517);
            Controls.Add(cmdEffacer);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Controls.Add(Panel1);
            Name = "FrmPriberelAbsences03";
            Text = "Saisie des motifs d'absences";
            grpDeuxMotifAbsence.ResumeLayout(false);
            grpDeuxMotifAbsence.PerformLayout();
            grpPremMotifAbsence.ResumeLayout(false);
            grpPremMotifAbsence.PerformLayout();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            grpTroisMotifAbsence.ResumeLayout(false);
            grpTroisMotifAbsence.PerformLayout();
            ResumeLayout(false);
        }

        public TextBox txtDureeTotalNonTravaillee;
        internal ComboBox dbcPremMotifAbsenceLibelle;
        internal Label Label7;
        internal ComboBox dbcPremMotifAbsenceCode;
        internal Label Label18;
        public Label lblCodeActivite;
        public TextBox txtPremDureeNonTravaillee;
        internal GroupBox grpDeuxMotifAbsence;
        internal ComboBox dbcDeuxMotifAbsenceLibelle;
        internal Label Label6;
        internal ComboBox dbcDeuxMotifAbsenceCode;
        internal Label Label1;
        public Label Label2;
        public TextBox txtDeuxDureeNonTravaillee;
        internal GroupBox grpPremMotifAbsence;
        public Label lblLibelleActivite;
        public TextBox txtTroisDureeNonTravaillee;
        internal Button cmdEffacer;
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal Panel Panel1;

        public Label lblJourAbsence;


        public TextBox txtJourAbsence;

        internal GroupBox grpTroisMotifAbsence;
        internal ComboBox dbcTroisMotifAbsenceLibelle;
        internal Label Label5;
        internal ComboBox dbcTroisMotifAbsenceCode;
        internal Label Label3;
        public Label Label4;

    }
}
