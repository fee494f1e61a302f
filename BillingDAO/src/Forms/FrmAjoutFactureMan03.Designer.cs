using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutFactureMan03 : System.Windows.Forms.Form
    {
        // *** Public declarations ***
        public BillingDAO.ConstantsTypes.StruFactureMan gStrFactureMan;
        public bool gbValidateResFrm; // Variable recevant si je valide le formulaire
        /// <summary>
        /// Nullable. This form assigns it only after a successful validation and does not reset it
        /// on load.
        /// </summary>
        public int? gvlFacNoEnregResFrm; // Retour le numéro de la facture

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grpDatasPHFAddFactMan = new System.Windows.Forms.GroupBox();
            LabelDateAvoir = new System.Windows.Forms.Label();
            TxtDateFactureAvoir = new System.Windows.Forms.MaskedTextBox();
            TxtDateFactureVente = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            TxtMontantHTFactureVente = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            TxtNumeroFactureVente = new System.Windows.Forms.TextBox();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            panelButtonsValiderAnnulerAddFactMan = new System.Windows.Forms.Panel();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            TxtNomDossier = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            TxtGroupeFacturation = new System.Windows.Forms.TextBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            TxtEntiteFacturation = new System.Windows.Forms.TextBox();
            TxtExplicationAvoir = new System.Windows.Forms.TextBox();
            grpDatasPHFAddFactMan.SuspendLayout();
            GroupBox2.SuspendLayout();
            panelButtonsValiderAnnulerAddFactMan.SuspendLayout();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // grpDatasPHFAddFactMan
            // 
            grpDatasPHFAddFactMan.Controls.Add(LabelDateAvoir);
            grpDatasPHFAddFactMan.Controls.Add(TxtDateFactureAvoir);
            grpDatasPHFAddFactMan.Location = new System.Drawing.Point(17, 244);
            grpDatasPHFAddFactMan.Name = "grpDatasPHFAddFactMan";
            grpDatasPHFAddFactMan.Size = new System.Drawing.Size(485, 50);
            grpDatasPHFAddFactMan.TabIndex = 6;
            grpDatasPHFAddFactMan.TabStop = false;
            grpDatasPHFAddFactMan.Text = "Avoir";
            // 
            // LabelDateAvoir
            // 
            LabelDateAvoir.AutoSize = true;
            LabelDateAvoir.Location = new System.Drawing.Point(23, 22);
            LabelDateAvoir.Name = "LabelDateAvoir";
            LabelDateAvoir.Size = new System.Drawing.Size(75, 13);
            LabelDateAvoir.TabIndex = 0;
            LabelDateAvoir.Text = "Date de l'avoir";
            // 
            // TxtDateFactureAvoir
            // 
            TxtDateFactureAvoir.BackColor = System.Drawing.SystemColors.Window;
            TxtDateFactureAvoir.Location = new System.Drawing.Point(150, 19);
            TxtDateFactureAvoir.Mask = "00/00/0000";
            TxtDateFactureAvoir.Name = "TxtDateFactureAvoir";
            TxtDateFactureAvoir.Size = new System.Drawing.Size(71, 20);
            TxtDateFactureAvoir.TabIndex = 1;
            TxtDateFactureAvoir.ValidatingType = typeof(System.DateTime);
            // 
            // TxtDateFactureVente
            // 
            TxtDateFactureVente.Location = new System.Drawing.Point(150, 71);
            TxtDateFactureVente.Name = "TxtDateFactureVente";
            TxtDateFactureVente.ReadOnly = true;
            TxtDateFactureVente.Size = new System.Drawing.Size(109, 20);
            TxtDateFactureVente.TabIndex = 5;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(11, 77);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(30, 13);
            Label4.TabIndex = 4;
            Label4.Text = "Date";
            // 
            // TxtMontantHTFactureVente
            // 
            TxtMontantHTFactureVente.Location = new System.Drawing.Point(150, 45);
            TxtMontantHTFactureVente.Name = "TxtMontantHTFactureVente";
            TxtMontantHTFactureVente.ReadOnly = true;
            TxtMontantHTFactureVente.Size = new System.Drawing.Size(109, 20);
            TxtMontantHTFactureVente.TabIndex = 3;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(11, 51);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(64, 13);
            Label6.TabIndex = 2;
            Label6.Text = "Montant HT";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(10, 22);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(95, 13);
            Label7.TabIndex = 0;
            Label7.Text = "Numéro de facture";
            // 
            // TxtNumeroFactureVente
            // 
            TxtNumeroFactureVente.Location = new System.Drawing.Point(150, 19);
            TxtNumeroFactureVente.Name = "TxtNumeroFactureVente";
            TxtNumeroFactureVente.ReadOnly = true;
            TxtNumeroFactureVente.Size = new System.Drawing.Size(298, 20);
            TxtNumeroFactureVente.TabIndex = 1;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(TxtDateFactureVente);
            GroupBox2.Controls.Add(Label4);
            GroupBox2.Controls.Add(TxtMontantHTFactureVente);
            GroupBox2.Controls.Add(Label6);
            GroupBox2.Controls.Add(Label7);
            GroupBox2.Controls.Add(TxtNumeroFactureVente);
            GroupBox2.Location = new System.Drawing.Point(17, 125);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(485, 104);
            GroupBox2.TabIndex = 5;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Données de la facture de vente";
            // 
            // panelButtonsValiderAnnulerAddFactMan
            // 
            panelButtonsValiderAnnulerAddFactMan.Controls.Add(cmdAnnuler);
            panelButtonsValiderAnnulerAddFactMan.Controls.Add(cmdValider);
            panelButtonsValiderAnnulerAddFactMan.Location = new System.Drawing.Point(17, 351);
            panelButtonsValiderAnnulerAddFactMan.Name = "panelButtonsValiderAnnulerAddFactMan";
            panelButtonsValiderAnnulerAddFactMan.Size = new System.Drawing.Size(485, 36);
            panelButtonsValiderAnnulerAddFactMan.TabIndex = 7;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(266, 2);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 1;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(97, 2);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 0;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // TxtNomDossier
            // 
            TxtNomDossier.Location = new System.Drawing.Point(150, 74);
            TxtNomDossier.Name = "TxtNomDossier";
            TxtNomDossier.ReadOnly = true;
            TxtNomDossier.Size = new System.Drawing.Size(298, 20);
            TxtNomDossier.TabIndex = 5;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(11, 77);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(42, 13);
            Label3.TabIndex = 4;
            Label3.Text = "Dossier";
            // 
            // TxtGroupeFacturation
            // 
            TxtGroupeFacturation.Location = new System.Drawing.Point(150, 48);
            TxtGroupeFacturation.Name = "TxtGroupeFacturation";
            TxtGroupeFacturation.ReadOnly = true;
            TxtGroupeFacturation.Size = new System.Drawing.Size(298, 20);
            TxtGroupeFacturation.TabIndex = 3;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(TxtNomDossier);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(TxtGroupeFacturation);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(TxtEntiteFacturation);
            GroupBox1.Location = new System.Drawing.Point(17, 11);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(485, 108);
            GroupBox1.TabIndex = 4;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Données d'entête de l'avoir";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(11, 51);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(110, 13);
            Label2.TabIndex = 2;
            Label2.Text = "Groupe de facturation";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(10, 22);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(102, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Entité de facturation";
            // 
            // TxtEntiteFacturation
            // 
            TxtEntiteFacturation.Location = new System.Drawing.Point(150, 19);
            TxtEntiteFacturation.Name = "TxtEntiteFacturation";
            TxtEntiteFacturation.ReadOnly = true;
            TxtEntiteFacturation.Size = new System.Drawing.Size(298, 20);
            TxtEntiteFacturation.TabIndex = 1;
            // 
            // TxtExplicationAvoir
            // 
            TxtExplicationAvoir.Location = new System.Drawing.Point(17, 300);
            TxtExplicationAvoir.Multiline = true;
            TxtExplicationAvoir.Name = "TxtExplicationAvoir";
            TxtExplicationAvoir.ReadOnly = true;
            TxtExplicationAvoir.Size = new System.Drawing.Size(485, 47);
            TxtExplicationAvoir.TabIndex = 8;
            // 
            // FrmAjoutFactureMan03
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(518, 394);
            Controls.Add(TxtExplicationAvoir);
            Controls.Add(grpDatasPHFAddFactMan);
            Controls.Add(GroupBox2);
            Controls.Add(panelButtonsValiderAnnulerAddFactMan);
            Controls.Add(GroupBox1);
            Name = "FrmAjoutFactureMan03";
            Text = "Créer un avoir";
            grpDatasPHFAddFactMan.ResumeLayout(false);
            grpDatasPHFAddFactMan.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            panelButtonsValiderAnnulerAddFactMan.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        internal System.Windows.Forms.GroupBox grpDatasPHFAddFactMan;
        internal System.Windows.Forms.Label LabelDateAvoir;
        /// <summary>
        /// The mask allows only digits in a two/two/four layout, for example 05/03/2024. Because
        /// ValidatingType is DateTime, the box checks that the text parses as a date when focus
        /// leaves.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox TxtDateFactureAvoir;
        internal System.Windows.Forms.TextBox TxtDateFactureVente;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox TxtMontantHTFactureVente;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox TxtNumeroFactureVente;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Panel panelButtonsValiderAnnulerAddFactMan;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.TextBox TxtNomDossier;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox TxtGroupeFacturation;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        /// <summary>
        /// The header and invoice boxes are all read-only, so the credit note date is the only
        /// value the user can enter.
        /// </summary>
        internal System.Windows.Forms.TextBox TxtEntiteFacturation;
        internal System.Windows.Forms.TextBox TxtExplicationAvoir;
    }
}
