using System.Data;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    [DesignerGenerated()]
    public partial class FrmModeleDevis02 : System.Windows.Forms.Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModeleDevis02));
            lblTexteExplicatif = new System.Windows.Forms.Label();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            chkSupprPrestations = new System.Windows.Forms.CheckBox();
            chkSupprDimTrav = new System.Windows.Forms.CheckBox();
            chkSupprQualitat = new System.Windows.Forms.CheckBox();
            chkSupprMissionsModelesWithoutDatas = new System.Windows.Forms.CheckBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTexteExplicatif
            // 
            lblTexteExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTexteExplicatif.Location = new System.Drawing.Point(11, 11);
            lblTexteExplicatif.Name = "lblTexteExplicatif";
            lblTexteExplicatif.Size = new System.Drawing.Size(355, 54);
            lblTexteExplicatif.TabIndex = 5;
            lblTexteExplicatif.Text = "Ce traitement met à jour les modèles de devis sélectionnés à" + "\r\n" + "partir des données de la bibliothèque d'activités.";
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(198, 299);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 9;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(50, 299);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 8;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label1.Location = new System.Drawing.Point(15, 19);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(300, 67);
            Label1.TabIndex = 0;
            Label1.Text = resources.GetString("Label1.Text");
            // 
            // chkSupprPrestations
            // 
            chkSupprPrestations.AutoSize = true;
            chkSupprPrestations.Location = new System.Drawing.Point(32, 97);
            chkSupprPrestations.Name = "chkSupprPrestations";
            chkSupprPrestations.Size = new System.Drawing.Size(78, 17);
            chkSupprPrestations.TabIndex = 1;
            chkSupprPrestations.Text = "Prestations";
            chkSupprPrestations.UseVisualStyleBackColor = true;
            // 
            // chkSupprDimTrav
            // 
            chkSupprDimTrav.AutoSize = true;
            chkSupprDimTrav.Location = new System.Drawing.Point(32, 120);
            chkSupprDimTrav.Name = "chkSupprDimTrav";
            chkSupprDimTrav.Size = new System.Drawing.Size(156, 17);
            chkSupprDimTrav.TabIndex = 2;
            chkSupprDimTrav.Text = "Dimensionnement du travail";
            chkSupprDimTrav.UseVisualStyleBackColor = true;
            // 
            // chkSupprQualitat
            // 
            chkSupprQualitat.AutoSize = true;
            chkSupprQualitat.Location = new System.Drawing.Point(32, 143);
            chkSupprQualitat.Name = "chkSupprQualitat";
            chkSupprQualitat.Size = new System.Drawing.Size(108, 17);
            chkSupprQualitat.TabIndex = 3;
            chkSupprQualitat.Text = "Critères qualitatifs";
            chkSupprQualitat.UseVisualStyleBackColor = true;
            // 
            // chkSupprMissionsModelesWithoutDatas
            // 
            chkSupprMissionsModelesWithoutDatas.AutoSize = true;
            chkSupprMissionsModelesWithoutDatas.Location = new System.Drawing.Point(26, 259);
            chkSupprMissionsModelesWithoutDatas.Name = "chkSupprMissionsModelesWithoutDatas";
            chkSupprMissionsModelesWithoutDatas.Size = new System.Drawing.Size(301, 30);
            chkSupprMissionsModelesWithoutDatas.TabIndex = 7;
            chkSupprMissionsModelesWithoutDatas.Text = "Supprimer les missions des modèles n\'ayant ni prestations, " + "\r\n" + "ni règles de facturation" + "";
            chkSupprMissionsModelesWithoutDatas.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(chkSupprPrestations);
            GroupBox1.Controls.Add(chkSupprDimTrav);
            GroupBox1.Controls.Add(chkSupprQualitat);
            GroupBox1.Location = new System.Drawing.Point(11, 76);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(356, 166);
            GroupBox1.TabIndex = 6;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Suppression...";
            // 
            // FrmModeleDevis02
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(379, 339);
            Controls.Add(lblTexteExplicatif);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Controls.Add(chkSupprMissionsModelesWithoutDatas);
            Controls.Add(GroupBox1);
            Name = "FrmModeleDevis02";
            Text = "Mettre à jour les données des modèles de devis";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblTexteExplicatif;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.CheckBox chkSupprPrestations;
        internal System.Windows.Forms.CheckBox chkSupprDimTrav;
        internal System.Windows.Forms.CheckBox chkSupprQualitat;
        internal System.Windows.Forms.CheckBox chkSupprMissionsModelesWithoutDatas;
        internal System.Windows.Forms.GroupBox GroupBox1;
    }
}
