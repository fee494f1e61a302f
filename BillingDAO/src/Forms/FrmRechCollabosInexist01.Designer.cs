using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    partial class FrmRechCollabosInexist01 : Form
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
            this.chkArchiverCollabos = new System.Windows.Forms.CheckBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.grpStatutArchiveCollaborateur = new System.Windows.Forms.GroupBox();
            this.optStatutArchCollTous = new System.Windows.Forms.RadioButton();
            this.optStatutArchCollArchive = new System.Windows.Forms.RadioButton();
            this.optStatutArchCollNonArchive = new System.Windows.Forms.RadioButton();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.grpStatutArchiveCollaborateur.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(282, 200);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 81;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdRechercher
            // 
            this.cmdRechercher.Location = new System.Drawing.Point(136, 200);
            this.cmdRechercher.Name = "cmdRechercher";
            this.cmdRechercher.Size = new System.Drawing.Size(115, 29);
            this.cmdRechercher.TabIndex = 80;
            this.cmdRechercher.Text = "Rechercher";
            this.cmdRechercher.UseVisualStyleBackColor = true;
            // 
            // chkArchiverCollabos
            // 
            this.chkArchiverCollabos.AutoSize = true;
            this.chkArchiverCollabos.Location = new System.Drawing.Point(312, 105);
            this.chkArchiverCollabos.Name = "chkArchiverCollabos";
            this.chkArchiverCollabos.Size = new System.Drawing.Size(203, 17);
            this.chkArchiverCollabos.TabIndex = 79;
            this.chkArchiverCollabos.Text = "Archiver les collaborateurs concernés";
            this.chkArchiverCollabos.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(24, 24);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(341, 13);
            this.Label16.TabIndex = 78;
            this.Label16.Text = "A la fin du traitement, la liste des collaborateurs concernés est affichée.";
            // 
            // grpStatutArchiveCollaborateur
            // 
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollTous);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollArchive);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollNonArchive);
            this.grpStatutArchiveCollaborateur.Location = new System.Drawing.Point(19, 24);
            this.grpStatutArchiveCollaborateur.Name = "grpStatutArchiveCollaborateur";
            this.grpStatutArchiveCollaborateur.Size = new System.Drawing.Size(178, 92);
            this.grpStatutArchiveCollaborateur.TabIndex = 76;
            this.grpStatutArchiveCollaborateur.TabStop = false;
            this.grpStatutArchiveCollaborateur.Text = "Statut du collaborateur";
            // 
            // optStatutArchCollTous
            // 
            this.optStatutArchCollTous.AutoSize = true;
            this.optStatutArchCollTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchCollTous.Name = "optStatutArchCollTous";
            this.optStatutArchCollTous.Size = new System.Drawing.Size(134, 17);
            this.optStatutArchCollTous.TabIndex = 2;
            this.optStatutArchCollTous.TabStop = true;
            this.optStatutArchCollTous.Text = "Tous les collaborateurs";
            this.optStatutArchCollTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollArchive
            // 
            this.optStatutArchCollArchive.AutoSize = true;
            this.optStatutArchCollArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchCollArchive.Name = "optStatutArchCollArchive";
            this.optStatutArchCollArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchCollArchive.TabIndex = 1;
            this.optStatutArchCollArchive.TabStop = true;
            this.optStatutArchCollArchive.Text = "Archivé";
            this.optStatutArchCollArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollNonArchive
            // 
            this.optStatutArchCollNonArchive.AutoSize = true;
            this.optStatutArchCollNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchCollNonArchive.Name = "optStatutArchCollNonArchive";
            this.optStatutArchCollNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchCollNonArchive.TabIndex = 0;
            this.optStatutArchCollNonArchive.TabStop = true;
            this.optStatutArchCollNonArchive.Text = "Non archivé";
            this.optStatutArchCollNonArchive.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.grpStatutArchiveCollaborateur);
            this.GroupBox1.Location = new System.Drawing.Point(28, 48);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(250, 134);
            this.GroupBox1.TabIndex = 82;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Filtrer les collaborateurs recherchés";
            // 
            // FrmRechCollabosInexist01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 252);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdRechercher);
            this.Controls.Add(this.chkArchiverCollabos);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.GroupBox1);
            this.Name = "FrmRechCollabosInexist01";
            this.Text = "Rechercher les collaborateurs inexistants dans Sage Production Experts";
            this.grpStatutArchiveCollaborateur.ResumeLayout(false);
            this.grpStatutArchiveCollaborateur.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal Button cmdAnnuler;
        internal Button cmdRechercher;
        internal CheckBox chkArchiverCollabos;
        internal Label Label16;
        internal GroupBox grpStatutArchiveCollaborateur;
        internal RadioButton optStatutArchCollTous;
        internal RadioButton optStatutArchCollArchive;
        internal RadioButton optStatutArchCollNonArchive;
        internal GroupBox GroupBox1;
    }
}
