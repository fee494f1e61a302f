using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmRechDossiersInexistDP01 : Form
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
            this.cmdRechercher = new System.Windows.Forms.Button();
            this.chkArchiverDossiers = new System.Windows.Forms.CheckBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.grpStatutArchiveDossier = new System.Windows.Forms.GroupBox();
            this.optStatutArchDossTous = new System.Windows.Forms.RadioButton();
            this.optStatutArchDossArchive = new System.Windows.Forms.RadioButton();
            this.optStatutArchDossNonArchive = new System.Windows.Forms.RadioButton();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.grpStatutArchiveDossier.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(241, 223);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 76;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdRechercher
            // 
            this.cmdRechercher.Location = new System.Drawing.Point(75, 223);
            this.cmdRechercher.Name = "cmdRechercher";
            this.cmdRechercher.Size = new System.Drawing.Size(115, 29);
            this.cmdRechercher.TabIndex = 75;
            this.cmdRechercher.Text = "Rechercher";
            this.cmdRechercher.UseVisualStyleBackColor = true;
            // 
            // chkArchiverDossiers
            // 
            this.chkArchiverDossiers.AutoSize = true;
            this.chkArchiverDossiers.Location = new System.Drawing.Point(241, 106);
            this.chkArchiverDossiers.Name = "chkArchiverDossiers";
            this.chkArchiverDossiers.Size = new System.Drawing.Size(175, 17);
            this.chkArchiverDossiers.TabIndex = 74;
            this.chkArchiverDossiers.Text = "Archiver les dossiers concernés";
            this.chkArchiverDossiers.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(32, 21);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(313, 13);
            this.Label16.TabIndex = 73;
            this.Label16.Text = "A la fin du traitement, la liste des dossiers concernés est affichée.";
            // 
            // grpStatutArchiveDossier
            // 
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossTous);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossArchive);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossNonArchive);
            this.grpStatutArchiveDossier.Location = new System.Drawing.Point(25, 31);
            this.grpStatutArchiveDossier.Name = "grpStatutArchiveDossier";
            this.grpStatutArchiveDossier.Size = new System.Drawing.Size(135, 92);
            this.grpStatutArchiveDossier.TabIndex = 71;
            this.grpStatutArchiveDossier.TabStop = false;
            this.grpStatutArchiveDossier.Text = "Statut du dossier";
            // 
            // optStatutArchDossTous
            // 
            this.optStatutArchDossTous.AutoSize = true;
            this.optStatutArchDossTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchDossTous.Name = "optStatutArchDossTous";
            this.optStatutArchDossTous.Size = new System.Drawing.Size(106, 17);
            this.optStatutArchDossTous.TabIndex = 2;
            this.optStatutArchDossTous.TabStop = true;
            this.optStatutArchDossTous.Text = "Tous les dossiers";
            this.optStatutArchDossTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossArchive
            // 
            this.optStatutArchDossArchive.AutoSize = true;
            this.optStatutArchDossArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchDossArchive.Name = "optStatutArchDossArchive";
            this.optStatutArchDossArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchDossArchive.TabIndex = 1;
            this.optStatutArchDossArchive.TabStop = true;
            this.optStatutArchDossArchive.Text = "Archivé";
            this.optStatutArchDossArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossNonArchive
            // 
            this.optStatutArchDossNonArchive.AutoSize = true;
            this.optStatutArchDossNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchDossNonArchive.Name = "optStatutArchDossNonArchive";
            this.optStatutArchDossNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchDossNonArchive.TabIndex = 0;
            this.optStatutArchDossNonArchive.TabStop = true;
            this.optStatutArchDossNonArchive.Text = "Non archivé";
            this.optStatutArchDossNonArchive.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.grpStatutArchiveDossier);
            this.GroupBox1.Location = new System.Drawing.Point(18, 55);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(192, 143);
            this.GroupBox1.TabIndex = 77;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Filtrer les dossiers recherchés";
            // 
            // FrmRechDossiersInexistDP01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 272);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdRechercher);
            this.Controls.Add(this.chkArchiverDossiers);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.GroupBox1);
            this.Name = "FrmRechDossiersInexistDP01";
            this.Text = "Rechercher les dossiers inexistants comme DP";
            this.grpStatutArchiveDossier.ResumeLayout(false);
            this.grpStatutArchiveDossier.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal Button cmdAnnuler;
        internal Button cmdRechercher;
        internal CheckBox chkArchiverDossiers;
        internal Label Label16;
        internal GroupBox grpStatutArchiveDossier;
        internal RadioButton optStatutArchDossTous;
        internal RadioButton optStatutArchDossArchive;
        internal RadioButton optStatutArchDossNonArchive;
        internal GroupBox GroupBox1;
    }
}
