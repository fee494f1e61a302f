using System.Windows.Forms;
using System.ComponentModel;

namespace BillingDAO.Forms
{
    partial class FrmMailFacture01
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMailFacture01));
            this.Label4 = new System.Windows.Forms.Label();
            this.cmdEmplacementFileSignature = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPathBaseFileSignature = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmdReinitialiser = new System.Windows.Forms.Button();
            this.txtCorpsMail = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtObjetMail = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.txtNomAvoir = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtNomFacture = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.dbcPoliceCaractères = new System.Windows.Forms.ComboBox();
            this.txtTailleCaracteres = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Label9 = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe = new System.Windows.Forms.CheckBox();
            this.chkDmaAccuseLectureMailFacture = new System.Windows.Forms.CheckBox();
            this.chkDmaAccuseReceptionMailFacture = new System.Windows.Forms.CheckBox();
            this.chkDmaPrioriteHauteMailFacture = new System.Windows.Forms.CheckBox();
            this.grpParametresEnvoiMail = new System.Windows.Forms.GroupBox();
            this.GroupBox1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.grpParametresEnvoiMail.SuspendLayout();
            this.SuspendLayout();
            //
            //Label4
            //
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(15, 21);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(640, 29);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Il est conseillé de saisir un chemin UNC (exemple : \\\\serveur\\partage\\signature." + "html) pour que le fichier soit accessible depuis tous les postes clients.";
            //
            //cmdEmplacementFileSignature
            //
            this.cmdEmplacementFileSignature.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEmplacementFileSignature.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdEmplacementFileSignature.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEmplacementFileSignature.Location = new System.Drawing.Point(678, 51);
            this.cmdEmplacementFileSignature.Name = "cmdEmplacementFileSignature";
            this.cmdEmplacementFileSignature.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEmplacementFileSignature.Size = new System.Drawing.Size(24, 19);
            this.cmdEmplacementFileSignature.TabIndex = 2;
            this.cmdEmplacementFileSignature.Text = "...";
            this.cmdEmplacementFileSignature.UseVisualStyleBackColor = false;
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtPathBaseFileSignature);
            this.GroupBox1.Controls.Add(this.cmdEmplacementFileSignature);
            this.GroupBox1.Location = new System.Drawing.Point(23, 54);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(719, 80);
            this.GroupBox1.TabIndex = 4;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Chemin + nom du fichier de signature du mail";
            //
            //txtPathBaseFileSignature
            //
            this.txtPathBaseFileSignature.AcceptsReturn = true;
            this.txtPathBaseFileSignature.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathBaseFileSignature.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathBaseFileSignature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathBaseFileSignature.Location = new System.Drawing.Point(122, 51);
            this.txtPathBaseFileSignature.MaxLength = 0;
            this.txtPathBaseFileSignature.Name = "txtPathBaseFileSignature";
            this.txtPathBaseFileSignature.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathBaseFileSignature.Size = new System.Drawing.Size(550, 20);
            this.txtPathBaseFileSignature.TabIndex = 1;
            //
            //Label3
            //
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(10, 310);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(661, 70);
            this.Label3.TabIndex = 7;
            this.Label3.Text = resources.GetString("Label3.Text");
            //
            //cmdReinitialiser
            //
            this.cmdReinitialiser.Location = new System.Drawing.Point(10, 103);
            this.cmdReinitialiser.Name = "cmdReinitialiser";
            this.cmdReinitialiser.Size = new System.Drawing.Size(102, 29);
            this.cmdReinitialiser.TabIndex = 4;
            this.cmdReinitialiser.Text = "Réinitialiser";
            this.cmdReinitialiser.UseVisualStyleBackColor = true;
            //
            //txtCorpsMail
            //
            this.txtCorpsMail.AcceptsReturn = true;
            this.txtCorpsMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorpsMail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCorpsMail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCorpsMail.Location = new System.Drawing.Point(121, 39);
            this.txtCorpsMail.MaxLength = 0;
            this.txtCorpsMail.Multiline = true;
            this.txtCorpsMail.Name = "txtCorpsMail";
            this.txtCorpsMail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCorpsMail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCorpsMail.Size = new System.Drawing.Size(550, 177);
            this.txtCorpsMail.TabIndex = 3;
            //
            //Label2
            //
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(7, 42);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(105, 19);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Corps du mail";
            //
            //txtObjetMail
            //
            this.txtObjetMail.AcceptsReturn = true;
            this.txtObjetMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtObjetMail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtObjetMail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtObjetMail.Location = new System.Drawing.Point(121, 13);
            this.txtObjetMail.MaxLength = 0;
            this.txtObjetMail.Name = "txtObjetMail";
            this.txtObjetMail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtObjetMail.Size = new System.Drawing.Size(550, 20);
            this.txtObjetMail.TabIndex = 1;
            //
            //Label1
            //
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(7, 16);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(129, 19);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Objet du mail";
            //
            //Panel2
            //
            this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel2.Controls.Add(this.txtNomAvoir);
            this.Panel2.Controls.Add(this.Label6);
            this.Panel2.Controls.Add(this.txtNomFacture);
            this.Panel2.Controls.Add(this.Label5);
            this.Panel2.Location = new System.Drawing.Point(10, 267);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(661, 31);
            this.Panel2.TabIndex = 6;
            //
            //txtNomAvoir
            //
            this.txtNomAvoir.AcceptsReturn = true;
            this.txtNomAvoir.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomAvoir.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomAvoir.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomAvoir.Location = new System.Drawing.Point(440, 5);
            this.txtNomAvoir.MaxLength = 0;
            this.txtNomAvoir.Name = "txtNomAvoir";
            this.txtNomAvoir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomAvoir.Size = new System.Drawing.Size(165, 20);
            this.txtNomAvoir.TabIndex = 3;
            //
            //Label6
            //
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(345, 8);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(89, 19);
            this.Label6.TabIndex = 2;
            this.Label6.Text = "Nom avoir";
            //
            //txtNomFacture
            //
            this.txtNomFacture.AcceptsReturn = true;
            this.txtNomFacture.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomFacture.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomFacture.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomFacture.Location = new System.Drawing.Point(137, 5);
            this.txtNomFacture.MaxLength = 0;
            this.txtNomFacture.Name = "txtNomFacture";
            this.txtNomFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomFacture.Size = new System.Drawing.Size(154, 20);
            this.txtNomFacture.TabIndex = 1;
            //
            //Label5
            //
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(27, 8);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(104, 19);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Nom facture";
            //
            //dbcPoliceCaractères
            //
            this.dbcPoliceCaractères.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcPoliceCaractères.FormattingEnabled = true;
            this.dbcPoliceCaractères.Location = new System.Drawing.Point(158, 6);
            this.dbcPoliceCaractères.Name = "dbcPoliceCaractères";
            this.dbcPoliceCaractères.Size = new System.Drawing.Size(223, 21);
            this.dbcPoliceCaractères.TabIndex = 1;
            //
            //txtTailleCaracteres
            //
            this.txtTailleCaracteres.AcceptsReturn = true;
            this.txtTailleCaracteres.BackColor = System.Drawing.SystemColors.Window;
            this.txtTailleCaracteres.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTailleCaracteres.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTailleCaracteres.Location = new System.Drawing.Point(559, 5);
            this.txtTailleCaracteres.MaxLength = 0;
            this.txtTailleCaracteres.Name = "txtTailleCaracteres";
            this.txtTailleCaracteres.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTailleCaracteres.Size = new System.Drawing.Size(51, 20);
            this.txtTailleCaracteres.TabIndex = 3;
            //
            //Label7
            //
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(424, 8);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(129, 19);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "Taille caractères (1-10)";
            //
            //Panel3
            //
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.txtTailleCaracteres);
            this.Panel3.Controls.Add(this.Label7);
            this.Panel3.Controls.Add(this.dbcPoliceCaractères);
            this.Panel3.Controls.Add(this.Label9);
            this.Panel3.Location = new System.Drawing.Point(10, 222);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(661, 31);
            this.Panel3.TabIndex = 5;
            //
            //Label9
            //
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(27, 9);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(125, 20);
            this.Label9.TabIndex = 0;
            this.Label9.Text = "Police (corps du mail)";
            //
            //Panel1
            //
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Panel3);
            this.Panel1.Controls.Add(this.Panel2);
            this.Panel1.Controls.Add(this.Label3);
            this.Panel1.Controls.Add(this.cmdReinitialiser);
            this.Panel1.Controls.Add(this.txtCorpsMail);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.txtObjetMail);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(23, 142);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(719, 389);
            this.Panel1.TabIndex = 5;
            //
            //chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe
            //
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.AutoSize = true;
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.Location = new System.Drawing.Point(439, 17);
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.Name = "chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe";
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.Size = new System.Drawing.Size(242, 17);
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.TabIndex = 3;
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.Text = "Visualiser le mail avant envoi depuis le groupe";
            this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe.UseVisualStyleBackColor = true;
            //
            //chkDmaAccuseLectureMailFacture
            //
            this.chkDmaAccuseLectureMailFacture.AutoSize = true;
            this.chkDmaAccuseLectureMailFacture.Location = new System.Drawing.Point(171, 17);
            this.chkDmaAccuseLectureMailFacture.Name = "chkDmaAccuseLectureMailFacture";
            this.chkDmaAccuseLectureMailFacture.Size = new System.Drawing.Size(112, 17);
            this.chkDmaAccuseLectureMailFacture.TabIndex = 1;
            this.chkDmaAccuseLectureMailFacture.Text = "Accusé de lecture";
            this.chkDmaAccuseLectureMailFacture.UseVisualStyleBackColor = true;
            //
            //chkDmaAccuseReceptionMailFacture
            //
            this.chkDmaAccuseReceptionMailFacture.AutoSize = true;
            this.chkDmaAccuseReceptionMailFacture.Location = new System.Drawing.Point(18, 17);
            this.chkDmaAccuseReceptionMailFacture.Name = "chkDmaAccuseReceptionMailFacture";
            this.chkDmaAccuseReceptionMailFacture.Size = new System.Drawing.Size(124, 17);
            this.chkDmaAccuseReceptionMailFacture.TabIndex = 0;
            this.chkDmaAccuseReceptionMailFacture.Text = "Accusé de réception";
            this.chkDmaAccuseReceptionMailFacture.UseVisualStyleBackColor = true;
            //
            //chkDmaPrioriteHauteMailFacture
            //
            this.chkDmaPrioriteHauteMailFacture.AutoSize = true;
            this.chkDmaPrioriteHauteMailFacture.Location = new System.Drawing.Point(321, 17);
            this.chkDmaPrioriteHauteMailFacture.Name = "chkDmaPrioriteHauteMailFacture";
            this.chkDmaPrioriteHauteMailFacture.Size = new System.Drawing.Size(88, 17);
            this.chkDmaPrioriteHauteMailFacture.TabIndex = 2;
            this.chkDmaPrioriteHauteMailFacture.Text = "Priorité haute";
            this.chkDmaPrioriteHauteMailFacture.UseVisualStyleBackColor = true;
            //
            //grpParametresEnvoiMail
            //
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaAccuseLectureMailFacture);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaAccuseReceptionMailFacture);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaPrioriteHauteMailFacture);
            this.grpParametresEnvoiMail.Location = new System.Drawing.Point(23, 9);
            this.grpParametresEnvoiMail.Name = "grpParametresEnvoiMail";
            this.grpParametresEnvoiMail.Size = new System.Drawing.Size(719, 41);
            this.grpParametresEnvoiMail.TabIndex = 3;
            this.grpParametresEnvoiMail.TabStop = false;
            this.grpParametresEnvoiMail.Text = "Paramètres d\'envoi du mail";
            //
            //FrmMailFacture01
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 540);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.grpParametresEnvoiMail);
            this.Name = "FrmMailFacture01";
            this.Text = "Envoi des factures par mail";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.grpParametresEnvoiMail.ResumeLayout(false);
            this.grpParametresEnvoiMail.PerformLayout();
            this.ResumeLayout(false);
        }
        public Label Label4;
        public Button cmdEmplacementFileSignature;
        internal GroupBox GroupBox1;
        public TextBox txtPathBaseFileSignature;
        public Label Label3;
        internal Button cmdReinitialiser;
        public TextBox txtCorpsMail;
        public Label Label2;
        public TextBox txtObjetMail;
        public Label Label1;
        internal Panel Panel2;
        public TextBox txtNomAvoir;
        public Label Label6;
        public TextBox txtNomFacture;
        public Label Label5;
        internal ComboBox dbcPoliceCaractères;
        public TextBox txtTailleCaracteres;
        public Label Label7;
        internal Panel Panel3;
        public Label Label9;
        internal Panel Panel1;
        internal CheckBox chkDmaVisualiserMailFactureAvantEnvoiDepuisGroupe;
        internal CheckBox chkDmaAccuseLectureMailFacture;
        internal CheckBox chkDmaAccuseReceptionMailFacture;
        internal CheckBox chkDmaPrioriteHauteMailFacture;
        internal GroupBox grpParametresEnvoiMail;
    }
}
