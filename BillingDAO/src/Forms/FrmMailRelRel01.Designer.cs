namespace BillingDAO.Forms
{
    partial class FrmMailRelRel01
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
            this.chkDmaVisualiserMailRelRelAvantEnvoi = new System.Windows.Forms.CheckBox();
            this.chkDmaAccuseLectureMailRelRel = new System.Windows.Forms.CheckBox();
            this.chkDmaPrioriteHauteMailRelRel = new System.Windows.Forms.CheckBox();
            this.grpParametresEnvoiMail = new System.Windows.Forms.GroupBox();
            this.chkDmaAccuseReceptionMailRelRel = new System.Windows.Forms.CheckBox();
            this.txtObjetMail = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtTailleCaracteres = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.dbcPoliceCaractères = new System.Windows.Forms.ComboBox();
            this.txtCorpsMail = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cmdReinitialiser = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtPathBaseFileSignature = new System.Windows.Forms.TextBox();
            this.cmdEmplacementFileSignature = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.grpParametresEnvoiMail.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDmaVisualiserMailRelRelAvantEnvoi
            // 
            this.chkDmaVisualiserMailRelRelAvantEnvoi.AutoSize = true;
            this.chkDmaVisualiserMailRelRelAvantEnvoi.Location = new System.Drawing.Point(439, 17);
            this.chkDmaVisualiserMailRelRelAvantEnvoi.Name = "chkDmaVisualiserMailRelRelAvantEnvoi";
            this.chkDmaVisualiserMailRelRelAvantEnvoi.Size = new System.Drawing.Size(161, 17);
            this.chkDmaVisualiserMailRelRelAvantEnvoi.TabIndex = 3;
            this.chkDmaVisualiserMailRelRelAvantEnvoi.Text = "Visualiser le mail avant envoi";
            this.chkDmaVisualiserMailRelRelAvantEnvoi.UseVisualStyleBackColor = true;
            // 
            // chkDmaAccuseLectureMailRelRel
            // 
            this.chkDmaAccuseLectureMailRelRel.AutoSize = true;
            this.chkDmaAccuseLectureMailRelRel.Location = new System.Drawing.Point(171, 17);
            this.chkDmaAccuseLectureMailRelRel.Name = "chkDmaAccuseLectureMailRelRel";
            this.chkDmaAccuseLectureMailRelRel.Size = new System.Drawing.Size(112, 17);
            this.chkDmaAccuseLectureMailRelRel.TabIndex = 1;
            this.chkDmaAccuseLectureMailRelRel.Text = "Accusé de lecture";
            this.chkDmaAccuseLectureMailRelRel.UseVisualStyleBackColor = true;
            // 
            // chkDmaPrioriteHauteMailRelRel
            // 
            this.chkDmaPrioriteHauteMailRelRel.AutoSize = true;
            this.chkDmaPrioriteHauteMailRelRel.Location = new System.Drawing.Point(321, 17);
            this.chkDmaPrioriteHauteMailRelRel.Name = "chkDmaPrioriteHauteMailRelRel";
            this.chkDmaPrioriteHauteMailRelRel.Size = new System.Drawing.Size(88, 17);
            this.chkDmaPrioriteHauteMailRelRel.TabIndex = 2;
            this.chkDmaPrioriteHauteMailRelRel.Text = "Priorité haute";
            this.chkDmaPrioriteHauteMailRelRel.UseVisualStyleBackColor = true;
            // 
            // grpParametresEnvoiMail
            // 
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaVisualiserMailRelRelAvantEnvoi);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaAccuseLectureMailRelRel);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaAccuseReceptionMailRelRel);
            this.grpParametresEnvoiMail.Controls.Add(this.chkDmaPrioriteHauteMailRelRel);
            this.grpParametresEnvoiMail.Location = new System.Drawing.Point(23, 14);
            this.grpParametresEnvoiMail.Name = "grpParametresEnvoiMail";
            this.grpParametresEnvoiMail.Size = new System.Drawing.Size(719, 41);
            this.grpParametresEnvoiMail.TabIndex = 3;
            this.grpParametresEnvoiMail.TabStop = false;
            this.grpParametresEnvoiMail.Text = "Paramètres d\'envoi du mail";
            // 
            // chkDmaAccuseReceptionMailRelRel
            // 
            this.chkDmaAccuseReceptionMailRelRel.AutoSize = true;
            this.chkDmaAccuseReceptionMailRelRel.Location = new System.Drawing.Point(18, 17);
            this.chkDmaAccuseReceptionMailRelRel.Name = "chkDmaAccuseReceptionMailRelRel";
            this.chkDmaAccuseReceptionMailRelRel.Size = new System.Drawing.Size(124, 17);
            this.chkDmaAccuseReceptionMailRelRel.TabIndex = 0;
            this.chkDmaAccuseReceptionMailRelRel.Text = "Accusé de réception";
            this.chkDmaAccuseReceptionMailRelRel.UseVisualStyleBackColor = true;
            // 
            // txtObjetMail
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
            // Label1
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
            // txtTailleCaracteres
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
            // Label7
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
            // dbcPoliceCaractères
            // 
            this.dbcPoliceCaractères.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcPoliceCaractères.FormattingEnabled = true;
            this.dbcPoliceCaractères.Location = new System.Drawing.Point(158, 6);
            this.dbcPoliceCaractères.Name = "dbcPoliceCaractères";
            this.dbcPoliceCaractères.Size = new System.Drawing.Size(223, 21);
            this.dbcPoliceCaractères.TabIndex = 1;
            // 
            // txtCorpsMail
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
            // Label2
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
            // Label9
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
            // Panel3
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
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Panel3);
            this.Panel1.Controls.Add(this.cmdReinitialiser);
            this.Panel1.Controls.Add(this.txtCorpsMail);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.txtObjetMail);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(23, 147);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(719, 273);
            this.Panel1.TabIndex = 5;
            // 
            // cmdReinitialiser
            // 
            this.cmdReinitialiser.Location = new System.Drawing.Point(10, 103);
            this.cmdReinitialiser.Name = "cmdReinitialiser";
            this.cmdReinitialiser.Size = new System.Drawing.Size(102, 29);
            this.cmdReinitialiser.TabIndex = 4;
            this.cmdReinitialiser.Text = "Réinitialiser";
            this.cmdReinitialiser.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(15, 21);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(640, 29);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Il est conseillé de saisir un chemin UNC (exemple : \\\\serveur\\partage\\signature.html) " +
    "pour que le fichier soit accessible depuis tous les postes clients.";
            // 
            // txtPathBaseFileSignature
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
            // cmdEmplacementFileSignature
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
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtPathBaseFileSignature);
            this.GroupBox1.Controls.Add(this.cmdEmplacementFileSignature);
            this.GroupBox1.Location = new System.Drawing.Point(23, 59);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(719, 80);
            this.GroupBox1.TabIndex = 4;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Chemin + nom du fichier de signature du mail";
            // 
            // FrmMailRelRel01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 434);
            this.Controls.Add(this.grpParametresEnvoiMail);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.GroupBox1);
            this.Name = "FrmMailRelRel01";
            this.Text = "FrmMailRelRel01";
            this.grpParametresEnvoiMail.ResumeLayout(false);
            this.grpParametresEnvoiMail.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.CheckBox chkDmaVisualiserMailRelRelAvantEnvoi;
        internal System.Windows.Forms.CheckBox chkDmaAccuseLectureMailRelRel;
        internal System.Windows.Forms.CheckBox chkDmaPrioriteHauteMailRelRel;
        internal System.Windows.Forms.GroupBox grpParametresEnvoiMail;
        internal System.Windows.Forms.CheckBox chkDmaAccuseReceptionMailRelRel;
        public System.Windows.Forms.TextBox txtObjetMail;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox txtTailleCaracteres;
        public System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox dbcPoliceCaractères;
        public System.Windows.Forms.TextBox txtCorpsMail;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button cmdReinitialiser;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.TextBox txtPathBaseFileSignature;
        public System.Windows.Forms.Button cmdEmplacementFileSignature;
        internal System.Windows.Forms.GroupBox GroupBox1;

        #endregion Code généré par le Concepteur Windows Form
    }
}
