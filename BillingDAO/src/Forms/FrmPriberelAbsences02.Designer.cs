namespace BillingDAO.Forms
{
    #region Usings

    using System.Windows.Forms;

    #endregion

    public partial class FrmPriberelAbsences02 : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Composants IU

        internal Button cmdEffacer;
        internal Button cmdAnnuler;
        public Label lblLibelleActivite;
        public TextBox txtDureeTotalNonTravaillee;
        internal ComboBox dbcPremMotifAbsenceLibelle;
        internal Label Label18;
        public Label lblCodeActivite;
        public TextBox txtPremDureeNonTravaillee;
        internal GroupBox grpPremMotifAbsence;
        internal ComboBox dbcDeuxMotifAbsenceLibelle;
        internal Label Label1;
        public Label Label2;
        public TextBox txtDeuxDureeNonTravaillee;
        internal GroupBox grpDeuxMotifAbsence;
        internal ComboBox dbcTroisMotifAbsenceLibelle;
        internal Label Label3;
        public Label Label4;
        public TextBox txtTroisDureeNonTravaillee;
        public Label lblJourAbsence;
        public TextBox txtJourAbsence;
        internal GroupBox grpTroisMotifAbsence;
        internal Button cmdValider;
        internal Panel Panel1;

        #endregion

        #region Cuisine Interne

        private void InitializeComponent()
        {
            this.cmdEffacer = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.lblLibelleActivite = new System.Windows.Forms.Label();
            this.txtDureeTotalNonTravaillee = new System.Windows.Forms.TextBox();
            this.dbcPremMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtPremDureeNonTravaillee = new System.Windows.Forms.TextBox();
            this.grpPremMotifAbsence = new System.Windows.Forms.GroupBox();
            this.dbcDeuxMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtDeuxDureeNonTravaillee = new System.Windows.Forms.TextBox();
            this.grpDeuxMotifAbsence = new System.Windows.Forms.GroupBox();
            this.dbcTroisMotifAbsenceLibelle = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtTroisDureeNonTravaillee = new System.Windows.Forms.TextBox();
            this.lblJourAbsence = new System.Windows.Forms.Label();
            this.txtJourAbsence = new System.Windows.Forms.TextBox();
            this.grpTroisMotifAbsence = new System.Windows.Forms.GroupBox();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.grpPremMotifAbsence.SuspendLayout();
            this.grpDeuxMotifAbsence.SuspendLayout();
            this.grpTroisMotifAbsence.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdEffacer
            // 
            this.cmdEffacer.Location = new System.Drawing.Point(116, 386);
            this.cmdEffacer.Name = "cmdEffacer";
            this.cmdEffacer.Size = new System.Drawing.Size(115, 29);
            this.cmdEffacer.TabIndex = 5;
            this.cmdEffacer.Text = "Effacer";
            this.cmdEffacer.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(399, 386);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 7;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // lblLibelleActivite
            // 
            this.lblLibelleActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblLibelleActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLibelleActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLibelleActivite.Location = new System.Drawing.Point(39, 41);
            this.lblLibelleActivite.Name = "lblLibelleActivite";
            this.lblLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLibelleActivite.Size = new System.Drawing.Size(148, 20);
            this.lblLibelleActivite.TabIndex = 2;
            this.lblLibelleActivite.Text = "Durée totale non travaillée";
            // 
            // txtDureeTotalNonTravaillee
            // 
            this.txtDureeTotalNonTravaillee.AcceptsReturn = true;
            this.txtDureeTotalNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            this.txtDureeTotalNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDureeTotalNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDureeTotalNonTravaillee.Location = new System.Drawing.Point(198, 38);
            this.txtDureeTotalNonTravaillee.MaxLength = 0;
            this.txtDureeTotalNonTravaillee.Name = "txtDureeTotalNonTravaillee";
            this.txtDureeTotalNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDureeTotalNonTravaillee.Size = new System.Drawing.Size(61, 20);
            this.txtDureeTotalNonTravaillee.TabIndex = 3;
            // 
            // dbcPremMotifAbsenceLibelle
            // 
            this.dbcPremMotifAbsenceLibelle.FormattingEnabled = true;
            this.dbcPremMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 46);
            this.dbcPremMotifAbsenceLibelle.Name = "dbcPremMotifAbsenceLibelle";
            this.dbcPremMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            this.dbcPremMotifAbsenceLibelle.TabIndex = 3;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(15, 49);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(82, 13);
            this.Label18.TabIndex = 2;
            this.Label18.Text = "Motif d\'absence";
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(15, 20);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(148, 20);
            this.lblCodeActivite.TabIndex = 0;
            this.lblCodeActivite.Text = "Durée non travaillée";
            // 
            // txtPremDureeNonTravaillee
            // 
            this.txtPremDureeNonTravaillee.AcceptsReturn = true;
            this.txtPremDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            this.txtPremDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPremDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPremDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            this.txtPremDureeNonTravaillee.MaxLength = 0;
            this.txtPremDureeNonTravaillee.Name = "txtPremDureeNonTravaillee";
            this.txtPremDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPremDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            this.txtPremDureeNonTravaillee.TabIndex = 1;
            // 
            // grpPremMotifAbsence
            // 
            this.grpPremMotifAbsence.Controls.Add(this.dbcPremMotifAbsenceLibelle);
            this.grpPremMotifAbsence.Controls.Add(this.Label18);
            this.grpPremMotifAbsence.Controls.Add(this.lblCodeActivite);
            this.grpPremMotifAbsence.Controls.Add(this.txtPremDureeNonTravaillee);
            this.grpPremMotifAbsence.Location = new System.Drawing.Point(24, 75);
            this.grpPremMotifAbsence.Name = "grpPremMotifAbsence";
            this.grpPremMotifAbsence.Size = new System.Drawing.Size(550, 79);
            this.grpPremMotifAbsence.TabIndex = 4;
            this.grpPremMotifAbsence.TabStop = false;
            this.grpPremMotifAbsence.Text = "Premier motif d\'absence";
            // 
            // dbcDeuxMotifAbsenceLibelle
            // 
            this.dbcDeuxMotifAbsenceLibelle.FormattingEnabled = true;
            this.dbcDeuxMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 46);
            this.dbcDeuxMotifAbsenceLibelle.Name = "dbcDeuxMotifAbsenceLibelle";
            this.dbcDeuxMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            this.dbcDeuxMotifAbsenceLibelle.TabIndex = 3;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(15, 49);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(82, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Motif d\'absence";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(15, 20);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(148, 20);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Durée non travaillée";
            // 
            // txtDeuxDureeNonTravaillee
            // 
            this.txtDeuxDureeNonTravaillee.AcceptsReturn = true;
            this.txtDeuxDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeuxDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDeuxDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDeuxDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            this.txtDeuxDureeNonTravaillee.MaxLength = 0;
            this.txtDeuxDureeNonTravaillee.Name = "txtDeuxDureeNonTravaillee";
            this.txtDeuxDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDeuxDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            this.txtDeuxDureeNonTravaillee.TabIndex = 1;
            // 
            // grpDeuxMotifAbsence
            // 
            this.grpDeuxMotifAbsence.Controls.Add(this.dbcDeuxMotifAbsenceLibelle);
            this.grpDeuxMotifAbsence.Controls.Add(this.Label1);
            this.grpDeuxMotifAbsence.Controls.Add(this.Label2);
            this.grpDeuxMotifAbsence.Controls.Add(this.txtDeuxDureeNonTravaillee);
            this.grpDeuxMotifAbsence.Location = new System.Drawing.Point(24, 169);
            this.grpDeuxMotifAbsence.Name = "grpDeuxMotifAbsence";
            this.grpDeuxMotifAbsence.Size = new System.Drawing.Size(550, 79);
            this.grpDeuxMotifAbsence.TabIndex = 5;
            this.grpDeuxMotifAbsence.TabStop = false;
            this.grpDeuxMotifAbsence.Text = "Deuxième motif d\'absence";
            // 
            // dbcTroisMotifAbsenceLibelle
            // 
            this.dbcTroisMotifAbsenceLibelle.FormattingEnabled = true;
            this.dbcTroisMotifAbsenceLibelle.Location = new System.Drawing.Point(174, 46);
            this.dbcTroisMotifAbsenceLibelle.Name = "dbcTroisMotifAbsenceLibelle";
            this.dbcTroisMotifAbsenceLibelle.Size = new System.Drawing.Size(360, 21);
            this.dbcTroisMotifAbsenceLibelle.TabIndex = 3;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(15, 49);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(82, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Motif d\'absence";
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(15, 20);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(148, 20);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Durée non travaillée";
            // 
            // txtTroisDureeNonTravaillee
            // 
            this.txtTroisDureeNonTravaillee.AcceptsReturn = true;
            this.txtTroisDureeNonTravaillee.BackColor = System.Drawing.SystemColors.Window;
            this.txtTroisDureeNonTravaillee.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTroisDureeNonTravaillee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTroisDureeNonTravaillee.Location = new System.Drawing.Point(174, 20);
            this.txtTroisDureeNonTravaillee.MaxLength = 0;
            this.txtTroisDureeNonTravaillee.Name = "txtTroisDureeNonTravaillee";
            this.txtTroisDureeNonTravaillee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTroisDureeNonTravaillee.Size = new System.Drawing.Size(61, 20);
            this.txtTroisDureeNonTravaillee.TabIndex = 1;
            // 
            // lblJourAbsence
            // 
            this.lblJourAbsence.BackColor = System.Drawing.SystemColors.Control;
            this.lblJourAbsence.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblJourAbsence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJourAbsence.Location = new System.Drawing.Point(39, 15);
            this.lblJourAbsence.Name = "lblJourAbsence";
            this.lblJourAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblJourAbsence.Size = new System.Drawing.Size(148, 20);
            this.lblJourAbsence.TabIndex = 0;
            this.lblJourAbsence.Text = "Jour de l\'absence";
            // 
            // txtJourAbsence
            // 
            this.txtJourAbsence.AcceptsReturn = true;
            this.txtJourAbsence.BackColor = System.Drawing.SystemColors.Window;
            this.txtJourAbsence.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtJourAbsence.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtJourAbsence.Location = new System.Drawing.Point(198, 12);
            this.txtJourAbsence.MaxLength = 0;
            this.txtJourAbsence.Name = "txtJourAbsence";
            this.txtJourAbsence.ReadOnly = true;
            this.txtJourAbsence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtJourAbsence.Size = new System.Drawing.Size(94, 20);
            this.txtJourAbsence.TabIndex = 1;
            // 
            // grpTroisMotifAbsence
            // 
            this.grpTroisMotifAbsence.Controls.Add(this.dbcTroisMotifAbsenceLibelle);
            this.grpTroisMotifAbsence.Controls.Add(this.Label3);
            this.grpTroisMotifAbsence.Controls.Add(this.Label4);
            this.grpTroisMotifAbsence.Controls.Add(this.txtTroisDureeNonTravaillee);
            this.grpTroisMotifAbsence.Location = new System.Drawing.Point(24, 263);
            this.grpTroisMotifAbsence.Name = "grpTroisMotifAbsence";
            this.grpTroisMotifAbsence.Size = new System.Drawing.Size(550, 79);
            this.grpTroisMotifAbsence.TabIndex = 6;
            this.grpTroisMotifAbsence.TabStop = false;
            this.grpTroisMotifAbsence.Text = "Troisième motif d\'absence";
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(257, 386);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 6;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.lblJourAbsence);
            this.Panel1.Controls.Add(this.txtJourAbsence);
            this.Panel1.Controls.Add(this.grpTroisMotifAbsence);
            this.Panel1.Controls.Add(this.grpDeuxMotifAbsence);
            this.Panel1.Controls.Add(this.grpPremMotifAbsence);
            this.Panel1.Controls.Add(this.lblLibelleActivite);
            this.Panel1.Controls.Add(this.txtDureeTotalNonTravaillee);
            this.Panel1.Location = new System.Drawing.Point(17, 12);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(600, 355);
            this.Panel1.TabIndex = 4;
            // 
            // FrmPriberelAbsences02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 427);
            this.Controls.Add(this.cmdEffacer);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmPriberelAbsences02";
            this.Text = "Saisie des motifs d\'absences";
            this.grpPremMotifAbsence.ResumeLayout(false);
            this.grpPremMotifAbsence.PerformLayout();
            this.grpDeuxMotifAbsence.ResumeLayout(false);
            this.grpDeuxMotifAbsence.PerformLayout();
            this.grpTroisMotifAbsence.ResumeLayout(false);
            this.grpTroisMotifAbsence.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
