namespace BillingDAO.Forms
{
    partial class FrmTorsania01
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button cmdFermer;
        public System.Windows.Forms.Button cmdLancer;
        public System.Windows.Forms.TextBox txtCodeEntite;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.TextBox txtPathNameBddMdb;
        public System.Windows.Forms.Button cmdChoixBaseMdb;
        public System.Windows.Forms.TextBox txtDateFin;
        public System.Windows.Forms.TextBox txtDateDebut;
        public System.Windows.Forms.Label lblTableACopier;
        public System.Windows.Forms.Label lblPathMdb;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Button cmdTesterZoneLibre;
        public System.Windows.Forms.GroupBox Frame2;
        public System.Windows.Forms.CheckBox chkTesterAvecDossiersArchives;
        public System.Windows.Forms.ToolTip ToolTip1;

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
            this.cmdFermer = new System.Windows.Forms.Button();
            this.cmdLancer = new System.Windows.Forms.Button();
            this.txtCodeEntite = new System.Windows.Forms.TextBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.txtPathNameBddMdb = new System.Windows.Forms.TextBox();
            this.cmdChoixBaseMdb = new System.Windows.Forms.Button();
            this.txtDateFin = new System.Windows.Forms.TextBox();
            this.txtDateDebut = new System.Windows.Forms.TextBox();
            this.lblTableACopier = new System.Windows.Forms.Label();
            this.lblPathMdb = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmdTesterZoneLibre = new System.Windows.Forms.Button();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.chkTesterAvecDossiersArchives = new System.Windows.Forms.CheckBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip();
            this.Frame1.SuspendLayout();
            this.Frame2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdFermer
            // 
            this.cmdFermer.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFermer.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdFermer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdFermer.Location = new System.Drawing.Point(500, 277);
            this.cmdFermer.Name = "cmdFermer";
            this.cmdFermer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdFermer.Size = new System.Drawing.Size(89, 25);
            this.cmdFermer.TabIndex = 7;
            this.cmdFermer.Text = "&Fermer";
            this.cmdFermer.UseVisualStyleBackColor = false;
            // 
            // cmdLancer
            // 
            this.cmdLancer.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLancer.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLancer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLancer.Location = new System.Drawing.Point(360, 80);
            this.cmdLancer.Name = "cmdLancer";
            this.cmdLancer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLancer.Size = new System.Drawing.Size(89, 25);
            this.cmdLancer.TabIndex = 14;
            this.cmdLancer.Text = "&Mettre à jour";
            this.cmdLancer.UseVisualStyleBackColor = false;
            // 
            // txtCodeEntite
            // 
            this.txtCodeEntite.AcceptsReturn = true;
            this.txtCodeEntite.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeEntite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeEntite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeEntite.Location = new System.Drawing.Point(120, 56);
            this.txtCodeEntite.MaxLength = 0;
            this.txtCodeEntite.Name = "txtCodeEntite";
            this.txtCodeEntite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeEntite.Size = new System.Drawing.Size(145, 20);
            this.txtCodeEntite.TabIndex = 11;
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.cmdLancer);
            this.Frame1.Controls.Add(this.txtCodeEntite);
            this.Frame1.Controls.Add(this.txtPathNameBddMdb);
            this.Frame1.Controls.Add(this.cmdChoixBaseMdb);
            this.Frame1.Controls.Add(this.txtDateFin);
            this.Frame1.Controls.Add(this.txtDateDebut);
            this.Frame1.Controls.Add(this.lblTableACopier);
            this.Frame1.Controls.Add(this.lblPathMdb);
            this.Frame1.Controls.Add(this.Label2);
            this.Frame1.Controls.Add(this.Label1);
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.Location = new System.Drawing.Point(20, 14);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new System.Windows.Forms.Padding(0);
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(569, 153);
            this.Frame1.TabIndex = 8;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "Envoi des données vers la base Access";
            // 
            // txtPathNameBddMdb
            // 
            this.txtPathNameBddMdb.AcceptsReturn = true;
            this.txtPathNameBddMdb.BackColor = System.Drawing.SystemColors.Window;
            this.txtPathNameBddMdb.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPathNameBddMdb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathNameBddMdb.Location = new System.Drawing.Point(120, 32);
            this.txtPathNameBddMdb.MaxLength = 0;
            this.txtPathNameBddMdb.Name = "txtPathNameBddMdb";
            this.txtPathNameBddMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathNameBddMdb.Size = new System.Drawing.Size(385, 20);
            this.txtPathNameBddMdb.TabIndex = 10;
            // 
            // cmdChoixBaseMdb
            // 
            this.cmdChoixBaseMdb.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixBaseMdb.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixBaseMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChoixBaseMdb.Location = new System.Drawing.Point(512, 32);
            this.cmdChoixBaseMdb.Name = "cmdChoixBaseMdb";
            this.cmdChoixBaseMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChoixBaseMdb.Size = new System.Drawing.Size(24, 19);
            this.cmdChoixBaseMdb.TabIndex = 9;
            this.cmdChoixBaseMdb.Text = "...";
            this.cmdChoixBaseMdb.UseVisualStyleBackColor = false;
            // 
            // txtDateFin
            // 
            this.txtDateFin.AcceptsReturn = true;
            this.txtDateFin.BackColor = System.Drawing.SystemColors.Window;
            this.txtDateFin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDateFin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDateFin.Location = new System.Drawing.Point(120, 120);
            this.txtDateFin.MaxLength = 0;
            this.txtDateFin.Name = "txtDateFin";
            this.txtDateFin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDateFin.Size = new System.Drawing.Size(129, 20);
            this.txtDateFin.TabIndex = 5;
            // 
            // txtDateDebut
            // 
            this.txtDateDebut.AcceptsReturn = true;
            this.txtDateDebut.BackColor = System.Drawing.SystemColors.Window;
            this.txtDateDebut.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDateDebut.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDateDebut.Location = new System.Drawing.Point(120, 96);
            this.txtDateDebut.MaxLength = 0;
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDateDebut.Size = new System.Drawing.Size(129, 20);
            this.txtDateDebut.TabIndex = 2;
            // 
            // lblTableACopier
            // 
            this.lblTableACopier.BackColor = System.Drawing.SystemColors.Control;
            this.lblTableACopier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTableACopier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTableACopier.Location = new System.Drawing.Point(24, 56);
            this.lblTableACopier.Name = "lblTableACopier";
            this.lblTableACopier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTableACopier.Size = new System.Drawing.Size(89, 17);
            this.lblTableACopier.TabIndex = 13;
            this.lblTableACopier.Text = "Code de l'entité";
            // 
            // lblPathMdb
            // 
            this.lblPathMdb.BackColor = System.Drawing.SystemColors.Control;
            this.lblPathMdb.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPathMdb.Location = new System.Drawing.Point(24, 32);
            this.lblPathMdb.Name = "lblPathMdb";
            this.lblPathMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPathMdb.Size = new System.Drawing.Size(81, 17);
            this.lblPathMdb.TabIndex = 12;
            this.lblPathMdb.Text = "Base access";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(24, 120);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(89, 17);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Date fin";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(24, 96);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(89, 17);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Date début";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(16, 55);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(343, 28);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "Cliquer sur le bouton tester recherche et affiche les dossiers\r\nqui ont la zone libre 1 du DP non renseignée.";
            // 
            // cmdTesterZoneLibre
            // 
            this.cmdTesterZoneLibre.BackColor = System.Drawing.SystemColors.Control;
            this.cmdTesterZoneLibre.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdTesterZoneLibre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTesterZoneLibre.Location = new System.Drawing.Point(286, 19);
            this.cmdTesterZoneLibre.Name = "cmdTesterZoneLibre";
            this.cmdTesterZoneLibre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdTesterZoneLibre.Size = new System.Drawing.Size(73, 25);
            this.cmdTesterZoneLibre.TabIndex = 8;
            this.cmdTesterZoneLibre.Text = "&Tester";
            this.cmdTesterZoneLibre.UseVisualStyleBackColor = false;
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.Control;
            this.Frame2.Controls.Add(this.Label3);
            this.Frame2.Controls.Add(this.cmdTesterZoneLibre);
            this.Frame2.Controls.Add(this.chkTesterAvecDossiersArchives);
            this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame2.Location = new System.Drawing.Point(20, 190);
            this.Frame2.Name = "Frame2";
            this.Frame2.Padding = new System.Windows.Forms.Padding(0);
            this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame2.Size = new System.Drawing.Size(373, 101);
            this.Frame2.TabIndex = 9;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Tester zone libre 1";
            // 
            // chkTesterAvecDossiersArchives
            // 
            this.chkTesterAvecDossiersArchives.BackColor = System.Drawing.SystemColors.Control;
            this.chkTesterAvecDossiersArchives.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTesterAvecDossiersArchives.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTesterAvecDossiersArchives.Location = new System.Drawing.Point(16, 24);
            this.chkTesterAvecDossiersArchives.Name = "chkTesterAvecDossiersArchives";
            this.chkTesterAvecDossiersArchives.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTesterAvecDossiersArchives.Size = new System.Drawing.Size(249, 17);
            this.chkTesterAvecDossiersArchives.TabIndex = 7;
            this.chkTesterAvecDossiersArchives.Text = "Prendre en compte les dossiers archivés";
            this.chkTesterAvecDossiersArchives.UseVisualStyleBackColor = false;
            // 
            // FrmTorsania01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 317);
            this.Controls.Add(this.cmdFermer);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.Frame2);
            this.Name = "FrmTorsania01";
            this.Text = "Mettre à jour les bases Access : TORSANIA";
            this.Frame1.ResumeLayout(false);
            this.Frame1.PerformLayout();
            this.Frame2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
