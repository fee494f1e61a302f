using System.Drawing;

namespace BillingDAO.Forms
{
    partial class FrmValidationDevisLMPriberel02 : global::System.Windows.Forms.Form
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        //Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        //REMARQUE: la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.
        //Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.RadioButton optAfficherDevisValidesSignesNonInvalides;
        internal System.Windows.Forms.RadioButton optAfficherDevisWithPriberelToCreate;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.ComboBox dbcDossierClientOld;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteOld;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.ComboBox dbcMillesimeOld;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GroupBox2 = new System.Windows.Forms.GroupBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            optAfficherDevisValidesSignesNonInvalides = new System.Windows.Forms.RadioButton();
            optAfficherDevisWithPriberelToCreate = new System.Windows.Forms.RadioButton();
            Label12 = new System.Windows.Forms.Label();
            dbcDossierClientOld = new System.Windows.Forms.ComboBox();
            dbcCodeEntiteOld = new System.Windows.Forms.ComboBox();
            Label13 = new System.Windows.Forms.Label();
            Label15 = new System.Windows.Forms.Label();
            dbcMillesimeOld = new System.Windows.Forms.ComboBox();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            GroupBox2.SuspendLayout();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(GroupBox1);
            GroupBox2.Controls.Add(Label12);
            GroupBox2.Controls.Add(dbcDossierClientOld);
            GroupBox2.Controls.Add(dbcCodeEntiteOld);
            GroupBox2.Controls.Add(Label13);
            GroupBox2.Controls.Add(Label15);
            GroupBox2.Controls.Add(dbcMillesimeOld);
            GroupBox2.Location = new System.Drawing.Point(12, 12);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(381, 182);
            GroupBox2.TabIndex = 3;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Sélection des devis";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(optAfficherDevisValidesSignesNonInvalides);
            GroupBox1.Controls.Add(optAfficherDevisWithPriberelToCreate);
            GroupBox1.Location = new System.Drawing.Point(14, 100);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(347, 69);
            GroupBox1.TabIndex = 6;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Statut du devis : mission créée en facturation";
            // 
            // optAfficherDevisValidesSignesNonInvalides
            // 
            optAfficherDevisValidesSignesNonInvalides.AutoSize = true;
            optAfficherDevisValidesSignesNonInvalides.Location = new System.Drawing.Point(11, 42);
            optAfficherDevisValidesSignesNonInvalides.Name = "optAfficherDevisValidesSignesNonInvalides";
            optAfficherDevisValidesSignesNonInvalides.Size = new System.Drawing.Size(254, 17);
            optAfficherDevisValidesSignesNonInvalides.TabIndex = 1;
            optAfficherDevisValidesSignesNonInvalides.TabStop = true;
            optAfficherDevisValidesSignesNonInvalides.Text = "Afficher les devis validés, signés et non invalidés";
            optAfficherDevisValidesSignesNonInvalides.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisWithPriberelToCreate
            // 
            optAfficherDevisWithPriberelToCreate.AutoSize = true;
            optAfficherDevisWithPriberelToCreate.Location = new System.Drawing.Point(11, 19);
            optAfficherDevisWithPriberelToCreate.Name = "optAfficherDevisWithPriberelToCreate";
            optAfficherDevisWithPriberelToCreate.Size = new System.Drawing.Size(281, 17);
            optAfficherDevisWithPriberelToCreate.TabIndex = 0;
            optAfficherDevisWithPriberelToCreate.TabStop = true;
            optAfficherDevisWithPriberelToCreate.Text = "N'afficher que les devis ayant des budgets à transférer";
            optAfficherDevisWithPriberelToCreate.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(11, 22);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(34, 13);
            Label12.TabIndex = 0;
            Label12.Text = "Entité";
            // 
            // dbcDossierClientOld
            // 
            dbcDossierClientOld.FormattingEnabled = true;
            dbcDossierClientOld.Location = new System.Drawing.Point(87, 46);
            dbcDossierClientOld.Name = "dbcDossierClientOld";
            dbcDossierClientOld.Size = new System.Drawing.Size(268, 21);
            dbcDossierClientOld.TabIndex = 3;
            // 
            // dbcCodeEntiteOld
            // 
            dbcCodeEntiteOld.FormattingEnabled = true;
            dbcCodeEntiteOld.Location = new System.Drawing.Point(87, 19);
            dbcCodeEntiteOld.Name = "dbcCodeEntiteOld";
            dbcCodeEntiteOld.Size = new System.Drawing.Size(268, 21);
            dbcCodeEntiteOld.TabIndex = 1;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(11, 49);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(42, 13);
            Label13.TabIndex = 2;
            Label13.Text = "Dossier";
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Location = new System.Drawing.Point(11, 76);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(49, 13);
            Label15.TabIndex = 4;
            Label15.Text = "Millésime";
            // 
            // dbcMillesimeOld
            // 
            dbcMillesimeOld.FormattingEnabled = true;
            dbcMillesimeOld.Location = new System.Drawing.Point(87, 73);
            dbcMillesimeOld.Name = "dbcMillesimeOld";
            dbcMillesimeOld.Size = new System.Drawing.Size(93, 21);
            dbcMillesimeOld.TabIndex = 5;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(224, 200);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 5;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(56, 200);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 4;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmValidationDevisLMPriberel02
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(405, 241);
            Controls.Add(GroupBox2);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Name = "FrmValidationDevisLMPriberel02";
            Text = "Choix des devis";
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
