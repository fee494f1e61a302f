using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmFermetureFacturation01
        : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.Button cmdValider;
        public System.Windows.Forms.Button cmdNon;
        public System.Windows.Forms.CheckBox chkMajTransfertMissions;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.CheckBox chkMajBulletinsLignesComptables;
        public System.Windows.Forms.CheckBox chkMajSaisieDecentralisee;
        public System.Windows.Forms.CheckBox chkMajFichiersSaisieTP;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label lblCompteur;
        public System.Windows.Forms.Button cmdAnnuler;
        public System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Panel Panel1;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFermetureFacturation01));
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            cmdValider = new System.Windows.Forms.Button();
            cmdNon = new System.Windows.Forms.Button();
            chkMajTransfertMissions = new System.Windows.Forms.CheckBox();
            Frame1 = new System.Windows.Forms.GroupBox();
            Label5 = new System.Windows.Forms.Label();
            chkMajBulletinsLignesComptables = new System.Windows.Forms.CheckBox();
            chkMajSaisieDecentralisee = new System.Windows.Forms.CheckBox();
            chkMajFichiersSaisieTP = new System.Windows.Forms.CheckBox();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            lblCompteur = new System.Windows.Forms.Label();
            cmdAnnuler = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            Panel1 = new System.Windows.Forms.Panel();
            Frame1.SuspendLayout();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cmdValider
            // 
            cmdValider.BackColor = System.Drawing.SystemColors.Control;
            cmdValider.Cursor = System.Windows.Forms.Cursors.Default;
            cmdValider.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdValider.Location = new System.Drawing.Point(118, 39);
            cmdValider.Name = "cmdValider";
            cmdValider.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdValider.Size = new System.Drawing.Size(89, 25);
            cmdValider.TabIndex = 5;
            cmdValider.Text = "&Oui";
            cmdValider.UseVisualStyleBackColor = false;
            // 
            // cmdNon
            // 
            cmdNon.BackColor = System.Drawing.SystemColors.Control;
            cmdNon.Cursor = System.Windows.Forms.Cursors.Default;
            cmdNon.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdNon.Location = new System.Drawing.Point(243, 39);
            cmdNon.Name = "cmdNon";
            cmdNon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdNon.Size = new System.Drawing.Size(89, 25);
            cmdNon.TabIndex = 6;
            cmdNon.Text = "&Non";
            cmdNon.UseVisualStyleBackColor = false;
            // 
            // chkMajTransfertMissions
            // 
            chkMajTransfertMissions.BackColor = System.Drawing.SystemColors.Control;
            chkMajTransfertMissions.Checked = true;
            chkMajTransfertMissions.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMajTransfertMissions.Cursor = System.Windows.Forms.Cursors.Default;
            chkMajTransfertMissions.ForeColor = System.Drawing.SystemColors.ControlText;
            chkMajTransfertMissions.Location = new System.Drawing.Point(23, 100);
            chkMajTransfertMissions.Name = "chkMajTransfertMissions";
            chkMajTransfertMissions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkMajTransfertMissions.Size = new System.Drawing.Size(345, 17);
            chkMajTransfertMissions.TabIndex = 1;
            chkMajTransfertMissions.Text = "Des changements de mission";
            chkMajTransfertMissions.UseVisualStyleBackColor = false;
            // 
            // Frame1
            // 
            Frame1.BackColor = System.Drawing.SystemColors.Control;
            Frame1.Controls.Add(Label5);
            Frame1.Controls.Add(chkMajBulletinsLignesComptables);
            Frame1.Controls.Add(chkMajSaisieDecentralisee);
            Frame1.Controls.Add(chkMajFichiersSaisieTP);
            Frame1.Controls.Add(Label4);
            Frame1.Controls.Add(Label3);
            Frame1.Controls.Add(chkMajTransfertMissions);
            Frame1.Controls.Add(Label2);
            Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            Frame1.Location = new System.Drawing.Point(31, 14);
            Frame1.Name = "Frame1";
            Frame1.Padding = new System.Windows.Forms.Padding(0);
            Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Frame1.Size = new System.Drawing.Size(573, 259);
            Frame1.TabIndex = 13;
            Frame1.TabStop = false;
            Frame1.Text = "Mise à jour...";
            // 
            // Label5
            // 
            Label5.BackColor = System.Drawing.SystemColors.Control;
            Label5.Cursor = System.Windows.Forms.Cursors.Default;
            Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            Label5.Location = new System.Drawing.Point(47, 213);
            Label5.Name = "Label5";
            Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label5.Size = new System.Drawing.Size(483, 33);
            Label5.TabIndex = 14;
            Label5.Text = "Attention ! Ce traitement peut demander beaucoup de temps. Pour un traitement individuel, lancer le menu \"Outils / Mise à jour / Mise à jour des bulletins et lignes comptables\".";
            // 
            // chkMajBulletinsLignesComptables
            // 
            chkMajBulletinsLignesComptables.AutoSize = true;
            chkMajBulletinsLignesComptables.Checked = true;
            chkMajBulletinsLignesComptables.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMajBulletinsLignesComptables.Location = new System.Drawing.Point(23, 193);
            chkMajBulletinsLignesComptables.Name = "chkMajBulletinsLignesComptables";
            chkMajBulletinsLignesComptables.Size = new System.Drawing.Size(185, 17);
            chkMajBulletinsLignesComptables.TabIndex = 13;
            chkMajBulletinsLignesComptables.Text = "Des bulletins et lignes comptables";
            chkMajBulletinsLignesComptables.UseVisualStyleBackColor = true;
            // 
            // chkMajSaisieDecentralisee
            // 
            chkMajSaisieDecentralisee.BackColor = System.Drawing.SystemColors.Control;
            chkMajSaisieDecentralisee.Checked = true;
            chkMajSaisieDecentralisee.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMajSaisieDecentralisee.Cursor = System.Windows.Forms.Cursors.Default;
            chkMajSaisieDecentralisee.ForeColor = System.Drawing.SystemColors.ControlText;
            chkMajSaisieDecentralisee.Location = new System.Drawing.Point(23, 148);
            chkMajSaisieDecentralisee.Name = "chkMajSaisieDecentralisee";
            chkMajSaisieDecentralisee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkMajSaisieDecentralisee.Size = new System.Drawing.Size(329, 17);
            chkMajSaisieDecentralisee.TabIndex = 12;
            chkMajSaisieDecentralisee.Text = "Des bases des saisies décentralisées de temps";
            chkMajSaisieDecentralisee.UseVisualStyleBackColor = false;
            // 
            // chkMajFichiersSaisieTP
            // 
            chkMajFichiersSaisieTP.BackColor = System.Drawing.SystemColors.Control;
            chkMajFichiersSaisieTP.Checked = true;
            chkMajFichiersSaisieTP.CheckState = System.Windows.Forms.CheckState.Checked;
            chkMajFichiersSaisieTP.Cursor = System.Windows.Forms.Cursors.Default;
            chkMajFichiersSaisieTP.ForeColor = System.Drawing.SystemColors.ControlText;
            chkMajFichiersSaisieTP.Location = new System.Drawing.Point(23, 28);
            chkMajFichiersSaisieTP.Name = "chkMajFichiersSaisieTP";
            chkMajFichiersSaisieTP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkMajFichiersSaisieTP.Size = new System.Drawing.Size(345, 17);
            chkMajFichiersSaisieTP.TabIndex = 11;
            chkMajFichiersSaisieTP.Text = "Des données nécessaires à la saisie des temps";
            chkMajFichiersSaisieTP.UseVisualStyleBackColor = false;
            // 
            // Label4
            // 
            Label4.BackColor = System.Drawing.SystemColors.Control;
            Label4.Cursor = System.Windows.Forms.Cursors.Default;
            Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            Label4.Location = new System.Drawing.Point(47, 168);
            Label4.Name = "Label4";
            Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label4.Size = new System.Drawing.Size(457, 22);
            Label4.TabIndex = 9;
            Label4.Text = "A lancer si : des lignes de temps ont été modifiées ou supprimées en saisie centralisée.";
            //
            // Label3
            //
            Label3.BackColor = System.Drawing.SystemColors.Control;
            Label3.Cursor = System.Windows.Forms.Cursors.Default;
            Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            Label3.Location = new System.Drawing.Point(47, 120);
            Label3.Name = "Label3";
            Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label3.Size = new System.Drawing.Size(489, 25);
            Label3.TabIndex = 8;
            Label3.Text = "A lancer si : un nouveau transfert de mission d'un groupe de facturation vers un autre a été réalisé.";
            // 
            // Label2
            // 
            Label2.BackColor = System.Drawing.SystemColors.Control;
            Label2.Cursor = System.Windows.Forms.Cursors.Default;
            Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            Label2.Location = new System.Drawing.Point(47, 48);
            Label2.Name = "Label2";
            Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label2.Size = new System.Drawing.Size(481, 49);
            Label2.TabIndex = 7;
            Label2.Text = resources.GetString("Label2.Text");
            // 
            // lblCompteur
            // 
            lblCompteur.BackColor = System.Drawing.SystemColors.Control;
            lblCompteur.Cursor = System.Windows.Forms.Cursors.Default;
            lblCompteur.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCompteur.Location = new System.Drawing.Point(40, 369);
            lblCompteur.Name = "lblCompteur";
            lblCompteur.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCompteur.Size = new System.Drawing.Size(529, 25);
            lblCompteur.TabIndex = 14;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.BackColor = System.Drawing.SystemColors.Control;
            cmdAnnuler.Cursor = System.Windows.Forms.Cursors.Default;
            cmdAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdAnnuler.Location = new System.Drawing.Point(364, 39);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAnnuler.Size = new System.Drawing.Size(89, 25);
            cmdAnnuler.TabIndex = 11;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.SystemColors.Control;
            Label1.Cursor = System.Windows.Forms.Cursors.Default;
            Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            Label1.Location = new System.Drawing.Point(9, 11);
            Label1.Name = "Label1";
            Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label1.Size = new System.Drawing.Size(265, 17);
            Label1.TabIndex = 4;
            Label1.Text = "Voulez-vous lancer les traitements de mise à jour ?";
            // 
            // Panel1
            // 
            Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel1.Controls.Add(cmdValider);
            Panel1.Controls.Add(cmdAnnuler);
            Panel1.Controls.Add(cmdNon);
            Panel1.Controls.Add(Label1);
            Panel1.Location = new System.Drawing.Point(31, 288);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(573, 78);
            Panel1.TabIndex = 15;
            // 
            // FrmFermetureFacturation01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(635, 409);
            Controls.Add(Frame1);
            Controls.Add(lblCompteur);
            Controls.Add(Panel1);
            Name = "FrmFermetureFacturation01";
            Text = "Fermeture de la facturation";
            Frame1.ResumeLayout(false);
            Frame1.PerformLayout();
            Panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
