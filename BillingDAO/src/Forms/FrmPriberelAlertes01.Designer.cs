namespace BillingDAO.Forms
{
    partial class FrmPriberelAlertes01 : System.Windows.Forms.Form
    {

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelGridAlertes01 = new System.Windows.Forms.Panel();
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.cmdAideDbcCollaborateur = new System.Windows.Forms.Button();
            this.chkAfficherAlertesPasseesEnSaisieTemps = new System.Windows.Forms.CheckBox();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.panelCompteur01.SuspendLayout();
            this.panelChoixCollabo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 487);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(1007, 31);
            this.panelCompteur01.TabIndex = 12;
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // panelGridAlertes01
            // 
            this.panelGridAlertes01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridAlertes01.Location = new System.Drawing.Point(0, 42);
            this.panelGridAlertes01.Name = "panelGridAlertes01";
            this.panelGridAlertes01.Size = new System.Drawing.Size(1007, 476);
            this.panelGridAlertes01.TabIndex = 13;
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.Controls.Add(this.cmdAideDbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.chkAfficherAlertesPasseesEnSaisieTemps);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixCollabo.Controls.Add(this.Label1);
            this.panelChoixCollabo.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixCollabo.Controls.Add(this.dbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.Label19);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Location = new System.Drawing.Point(0, 0);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            this.panelChoixCollabo.Size = new System.Drawing.Size(1007, 42);
            this.panelChoixCollabo.TabIndex = 14;
            // 
            // cmdAideDbcCollaborateur
            // 
            this.cmdAideDbcCollaborateur.Location = new System.Drawing.Point(313, 8);
            this.cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
            this.cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 19);
            this.cmdAideDbcCollaborateur.TabIndex = 156;
            this.cmdAideDbcCollaborateur.Text = "?";
            this.cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
            // 
            // chkAfficherAlertesPasseesEnSaisieTemps
            // 
            this.chkAfficherAlertesPasseesEnSaisieTemps.AutoSize = true;
            this.chkAfficherAlertesPasseesEnSaisieTemps.Location = new System.Drawing.Point(724, 10);
            this.chkAfficherAlertesPasseesEnSaisieTemps.Name = "chkAfficherAlertesPasseesEnSaisieTemps";
            this.chkAfficherAlertesPasseesEnSaisieTemps.Size = new System.Drawing.Size(249, 17);
            this.chkAfficherAlertesPasseesEnSaisieTemps.TabIndex = 36;
            this.chkAfficherAlertesPasseesEnSaisieTemps.Text = "Afficher les alertes passées en saisie des temps";
            this.chkAfficherAlertesPasseesEnSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisSvt.Location = new System.Drawing.Point(674, 3);
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisSvt.TabIndex = 35;
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisPcdt.Location = new System.Drawing.Point(457, 3);
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisPcdt.TabIndex = 34;
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(354, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(87, 13);
            this.Label1.TabIndex = 7;
            this.Label1.Text = "Mois du planning";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(498, 8);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 6;
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(108, 8);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(199, 21);
            this.dbcCollaborateur.TabIndex = 4;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(10, 11);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(69, 13);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "Collaborateur";
            // 
            // FrmPriberelAlertes01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 518);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelGridAlertes01);
            this.Controls.Add(this.panelChoixCollabo);
            this.Name = "FrmPriberelAlertes01";
            this.Text = "FrmPriberelAlertes01";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelChoixCollabo.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelGridAlertes01;
        internal System.Windows.Forms.Panel panelChoixCollabo;
        internal System.Windows.Forms.ComboBox dbcCollaborateur;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ComboBox dbcMoisPlanning;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button cmdMoisSvt;
        internal System.Windows.Forms.Button cmdMoisPcdt;
        internal System.Windows.Forms.CheckBox chkAfficherAlertesPasseesEnSaisieTemps;
        internal System.Windows.Forms.Button cmdAideDbcCollaborateur;
    }
}
