using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelReportHeures01 : System.Windows.Forms.Form
    {

        #region Objets
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.ComboBox dbcCollaboReportSoldeHeuresOne;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.GroupBox grpReporterSoldeHeuresOneCollabo;
        internal System.Windows.Forms.RadioButton optReportSoldeHeuresPlusieursCollabos;
        internal System.Windows.Forms.RadioButton optReportSoldeHeuresOneCollabo;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.GroupBox grpReporterSoldeHeures;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox dbcMoisReportMoisCourant;
        internal System.Windows.Forms.ComboBox dbcCollaboReportMoisCourant;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox dbcDureeReportMoisCourant;
        internal System.Windows.Forms.RadioButton optReporter01MoisCourant;
        internal System.Windows.Forms.RadioButton optReporter01SoldeHeures;
        internal System.Windows.Forms.GroupBox grpReporterMoisCourant;
        internal System.Windows.Forms.GroupBox grpReporter01;
        #endregion





        #region Variables


        #endregion


        #region Propriétés

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }


        #endregion








        // Form remplace Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.cmdValider = new System.Windows.Forms.Button();
            this.dbcCollaboReportSoldeHeuresOne = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.grpReporterSoldeHeuresOneCollabo = new System.Windows.Forms.GroupBox();
            this.optReportSoldeHeuresPlusieursCollabos = new System.Windows.Forms.RadioButton();
            this.optReportSoldeHeuresOneCollabo = new System.Windows.Forms.RadioButton();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.grpReporterSoldeHeures = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisReportMoisCourant = new System.Windows.Forms.ComboBox();
            this.dbcCollaboReportMoisCourant = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.dbcDureeReportMoisCourant = new System.Windows.Forms.ComboBox();
            this.optReporter01MoisCourant = new System.Windows.Forms.RadioButton();
            this.optReporter01SoldeHeures = new System.Windows.Forms.RadioButton();
            this.grpReporterMoisCourant = new System.Windows.Forms.GroupBox();
            this.grpReporter01 = new System.Windows.Forms.GroupBox();
            this.grpReporterSoldeHeuresOneCollabo.SuspendLayout();
            this.grpReporterSoldeHeures.SuspendLayout();
            this.grpReporterMoisCourant.SuspendLayout();
            this.grpReporter01.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(369, 98);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 67;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // dbcCollaboReportSoldeHeuresOne
            // 
            this.dbcCollaboReportSoldeHeuresOne.FormattingEnabled = true;
            this.dbcCollaboReportSoldeHeuresOne.Location = new System.Drawing.Point(105, 19);
            this.dbcCollaboReportSoldeHeuresOne.Name = "dbcCollaboReportSoldeHeuresOne";
            this.dbcCollaboReportSoldeHeuresOne.Size = new System.Drawing.Size(257, 21);
            this.dbcCollaboReportSoldeHeuresOne.TabIndex = 58;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(69, 13);
            this.Label2.TabIndex = 59;
            this.Label2.Text = "Collaborateur";
            // 
            // grpReporterSoldeHeuresOneCollabo
            // 
            this.grpReporterSoldeHeuresOneCollabo.Controls.Add(this.dbcCollaboReportSoldeHeuresOne);
            this.grpReporterSoldeHeuresOneCollabo.Controls.Add(this.Label2);
            this.grpReporterSoldeHeuresOneCollabo.Location = new System.Drawing.Point(-64, 232);
            this.grpReporterSoldeHeuresOneCollabo.Name = "grpReporterSoldeHeuresOneCollabo";
            this.grpReporterSoldeHeuresOneCollabo.Size = new System.Drawing.Size(369, 53);
            this.grpReporterSoldeHeuresOneCollabo.TabIndex = 66;
            this.grpReporterSoldeHeuresOneCollabo.TabStop = false;
            this.grpReporterSoldeHeuresOneCollabo.Text = "Reporter le solde d\'heures sur un collaborateur";
            this.grpReporterSoldeHeuresOneCollabo.Visible = false;
            // 
            // optReportSoldeHeuresPlusieursCollabos
            // 
            this.optReportSoldeHeuresPlusieursCollabos.AutoSize = true;
            this.optReportSoldeHeuresPlusieursCollabos.Checked = true;
            this.optReportSoldeHeuresPlusieursCollabos.Location = new System.Drawing.Point(11, 42);
            this.optReportSoldeHeuresPlusieursCollabos.Name = "optReportSoldeHeuresPlusieursCollabos";
            this.optReportSoldeHeuresPlusieursCollabos.Size = new System.Drawing.Size(154, 17);
            this.optReportSoldeHeuresPlusieursCollabos.TabIndex = 1;
            this.optReportSoldeHeuresPlusieursCollabos.TabStop = true;
            this.optReportSoldeHeuresPlusieursCollabos.Text = "Sur plusieurs collaborateurs";
            this.optReportSoldeHeuresPlusieursCollabos.UseVisualStyleBackColor = true;
            // 
            // optReportSoldeHeuresOneCollabo
            // 
            this.optReportSoldeHeuresOneCollabo.AutoSize = true;
            this.optReportSoldeHeuresOneCollabo.Location = new System.Drawing.Point(11, 19);
            this.optReportSoldeHeuresOneCollabo.Name = "optReportSoldeHeuresOneCollabo";
            this.optReportSoldeHeuresOneCollabo.Size = new System.Drawing.Size(120, 17);
            this.optReportSoldeHeuresOneCollabo.TabIndex = 0;
            this.optReportSoldeHeuresOneCollabo.Text = "Sur un collaborateur";
            this.optReportSoldeHeuresOneCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(369, 146);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 68;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // grpReporterSoldeHeures
            // 
            this.grpReporterSoldeHeures.Controls.Add(this.optReportSoldeHeuresPlusieursCollabos);
            this.grpReporterSoldeHeures.Controls.Add(this.optReportSoldeHeuresOneCollabo);
            this.grpReporterSoldeHeures.Location = new System.Drawing.Point(344, 19);
            this.grpReporterSoldeHeures.Name = "grpReporterSoldeHeures";
            this.grpReporterSoldeHeures.Size = new System.Drawing.Size(369, 73);
            this.grpReporterSoldeHeures.TabIndex = 65;
            this.grpReporterSoldeHeures.TabStop = false;
            this.grpReporterSoldeHeures.Text = "Reporter le solde d\'heures";
            this.grpReporterSoldeHeures.Visible = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 76);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 13);
            this.Label1.TabIndex = 63;
            this.Label1.Text = "Mois";
            // 
            // dbcMoisReportMoisCourant
            // 
            this.dbcMoisReportMoisCourant.FormattingEnabled = true;
            this.dbcMoisReportMoisCourant.Location = new System.Drawing.Point(105, 73);
            this.dbcMoisReportMoisCourant.Name = "dbcMoisReportMoisCourant";
            this.dbcMoisReportMoisCourant.Size = new System.Drawing.Size(257, 21);
            this.dbcMoisReportMoisCourant.TabIndex = 62;
            // 
            // dbcCollaboReportMoisCourant
            // 
            this.dbcCollaboReportMoisCourant.FormattingEnabled = true;
            this.dbcCollaboReportMoisCourant.Location = new System.Drawing.Point(105, 19);
            this.dbcCollaboReportMoisCourant.Name = "dbcCollaboReportMoisCourant";
            this.dbcCollaboReportMoisCourant.Size = new System.Drawing.Size(257, 21);
            this.dbcCollaboReportMoisCourant.TabIndex = 58;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 49);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(36, 13);
            this.Label4.TabIndex = 61;
            this.Label4.Text = "Durée";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 22);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(69, 13);
            this.Label3.TabIndex = 59;
            this.Label3.Text = "Collaborateur";
            // 
            // dbcDureeReportMoisCourant
            // 
            this.dbcDureeReportMoisCourant.FormattingEnabled = true;
            this.dbcDureeReportMoisCourant.Location = new System.Drawing.Point(105, 46);
            this.dbcDureeReportMoisCourant.Name = "dbcDureeReportMoisCourant";
            this.dbcDureeReportMoisCourant.Size = new System.Drawing.Size(94, 21);
            this.dbcDureeReportMoisCourant.TabIndex = 60;
            // 
            // optReporter01MoisCourant
            // 
            this.optReporter01MoisCourant.AutoSize = true;
            this.optReporter01MoisCourant.Checked = true;
            this.optReporter01MoisCourant.Location = new System.Drawing.Point(11, 42);
            this.optReporter01MoisCourant.Name = "optReporter01MoisCourant";
            this.optReporter01MoisCourant.Size = new System.Drawing.Size(100, 17);
            this.optReporter01MoisCourant.TabIndex = 1;
            this.optReporter01MoisCourant.TabStop = true;
            this.optReporter01MoisCourant.Text = "Le mois courant";
            this.optReporter01MoisCourant.UseVisualStyleBackColor = true;
            // 
            // optReporter01SoldeHeures
            // 
            this.optReporter01SoldeHeures.AutoSize = true;
            this.optReporter01SoldeHeures.Location = new System.Drawing.Point(11, 19);
            this.optReporter01SoldeHeures.Name = "optReporter01SoldeHeures";
            this.optReporter01SoldeHeures.Size = new System.Drawing.Size(108, 17);
            this.optReporter01SoldeHeures.TabIndex = 0;
            this.optReporter01SoldeHeures.Text = "Le solde d\'heures";
            this.optReporter01SoldeHeures.UseVisualStyleBackColor = true;
            // 
            // grpReporterMoisCourant
            // 
            this.grpReporterMoisCourant.Controls.Add(this.Label1);
            this.grpReporterMoisCourant.Controls.Add(this.dbcMoisReportMoisCourant);
            this.grpReporterMoisCourant.Controls.Add(this.dbcCollaboReportMoisCourant);
            this.grpReporterMoisCourant.Controls.Add(this.Label4);
            this.grpReporterMoisCourant.Controls.Add(this.Label3);
            this.grpReporterMoisCourant.Controls.Add(this.dbcDureeReportMoisCourant);
            this.grpReporterMoisCourant.Location = new System.Drawing.Point(-64, 107);
            this.grpReporterMoisCourant.Name = "grpReporterMoisCourant";
            this.grpReporterMoisCourant.Size = new System.Drawing.Size(369, 104);
            this.grpReporterMoisCourant.TabIndex = 64;
            this.grpReporterMoisCourant.TabStop = false;
            this.grpReporterMoisCourant.Text = "Reporter le mois courant";
            // 
            // grpReporter01
            // 
            this.grpReporter01.Controls.Add(this.optReporter01MoisCourant);
            this.grpReporter01.Controls.Add(this.optReporter01SoldeHeures);
            this.grpReporter01.Location = new System.Drawing.Point(-64, 19);
            this.grpReporter01.Name = "grpReporter01";
            this.grpReporter01.Size = new System.Drawing.Size(369, 73);
            this.grpReporter01.TabIndex = 63;
            this.grpReporter01.TabStop = false;
            this.grpReporter01.Text = "Reporter...";
            // 
            // FrmPriberelReportHeures01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 304);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpReporterSoldeHeuresOneCollabo);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.grpReporterSoldeHeures);
            this.Controls.Add(this.grpReporterMoisCourant);
            this.Controls.Add(this.grpReporter01);
            this.Name = "FrmPriberelReportHeures01";
            this.Text = "Reporter les heures";
            this.grpReporterSoldeHeuresOneCollabo.ResumeLayout(false);
            this.grpReporterSoldeHeuresOneCollabo.PerformLayout();
            this.grpReporterSoldeHeures.ResumeLayout(false);
            this.grpReporterSoldeHeures.PerformLayout();
            this.grpReporterMoisCourant.ResumeLayout(false);
            this.grpReporterMoisCourant.PerformLayout();
            this.grpReporter01.ResumeLayout(false);
            this.grpReporter01.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
