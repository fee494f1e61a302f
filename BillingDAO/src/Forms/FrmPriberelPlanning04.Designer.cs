namespace BillingDAO.Forms
{
    partial class FrmPriberelPlanning04 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Button cmdLancer;
        internal System.Windows.Forms.GroupBox grpActionActivite;
        internal System.Windows.Forms.RadioButton optReportOnAnotherColl;
        internal System.Windows.Forms.RadioButton optChaqueJourSemaineDeLaSemaine;
        internal System.Windows.Forms.RadioButton optTousLesXemesJourSemaineDuMois;
        internal System.Windows.Forms.RadioButton optTousLesXjoursDuMois;
        internal System.Windows.Forms.GroupBox grpReportOnAnotherColl;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ComboBox dbcCollaborateurReport;
        internal System.Windows.Forms.Label lblDescriptifReport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdLancer = new System.Windows.Forms.Button();
            this.grpActionActivite = new System.Windows.Forms.GroupBox();
            this.optReportOnAnotherColl = new System.Windows.Forms.RadioButton();
            this.optChaqueJourSemaineDeLaSemaine = new System.Windows.Forms.RadioButton();
            this.optTousLesXemesJourSemaineDuMois = new System.Windows.Forms.RadioButton();
            this.optTousLesXjoursDuMois = new System.Windows.Forms.RadioButton();
            this.grpReportOnAnotherColl = new System.Windows.Forms.GroupBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.dbcCollaborateurReport = new System.Windows.Forms.ComboBox();
            this.lblDescriptifReport = new System.Windows.Forms.Label();
            this.grpActionActivite.SuspendLayout();
            this.grpReportOnAnotherColl.SuspendLayout();
            this.SuspendLayout();

            // cmdLancer
            this.cmdLancer.Location = new System.Drawing.Point(451, 81);
            this.cmdLancer.Name = "cmdLancer";
            this.cmdLancer.Size = new System.Drawing.Size(115, 29);
            this.cmdLancer.TabIndex = 82;
            this.cmdLancer.Text = "Lancer";
            this.cmdLancer.UseVisualStyleBackColor = true;
            // 
            // grpActionActivite
            // 
            this.grpActionActivite.Controls.Add(this.optReportOnAnotherColl);
            this.grpActionActivite.Controls.Add(this.optChaqueJourSemaineDeLaSemaine);
            this.grpActionActivite.Controls.Add(this.optTousLesXemesJourSemaineDuMois);
            this.grpActionActivite.Controls.Add(this.optTousLesXjoursDuMois);
            this.grpActionActivite.Location = new System.Drawing.Point(56, 45);
            this.grpActionActivite.Name = "grpActionActivite";
            this.grpActionActivite.Size = new System.Drawing.Size(322, 118);
            this.grpActionActivite.TabIndex = 81;
            this.grpActionActivite.TabStop = false;
            this.grpActionActivite.Text = "Report de l\'activité";
            // 
            // optReportOnAnotherColl
            // 
            this.optReportOnAnotherColl.AutoSize = true;
            this.optReportOnAnotherColl.Location = new System.Drawing.Point(11, 88);
            this.optReportOnAnotherColl.Name = "optReportOnAnotherColl";
            this.optReportOnAnotherColl.Size = new System.Drawing.Size(147, 17);
            this.optReportOnAnotherColl.TabIndex = 3;
            this.optReportOnAnotherColl.TabStop = true;
            this.optReportOnAnotherColl.Text = "Sur un autre collaborateur";
            this.optReportOnAnotherColl.UseVisualStyleBackColor = true;
            // 
            // optChaqueJourSemaineDeLaSemaine
            // 
            this.optChaqueJourSemaineDeLaSemaine.AutoSize = true;
            this.optChaqueJourSemaineDeLaSemaine.Location = new System.Drawing.Point(11, 65);
            this.optChaqueJourSemaineDeLaSemaine.Name = "optChaqueJourSemaineDeLaSemaine";
            this.optChaqueJourSemaineDeLaSemaine.Size = new System.Drawing.Size(194, 17);
            this.optChaqueJourSemaineDeLaSemaine.TabIndex = 2;
            this.optChaqueJourSemaineDeLaSemaine.TabStop = true;
            this.optChaqueJourSemaineDeLaSemaine.Text = "Chaque JourSemaine de la semaine";
            this.optChaqueJourSemaineDeLaSemaine.UseVisualStyleBackColor = true;
            // 
            // optTousLesXemesJourSemaineDuMois
            // 
            this.optTousLesXemesJourSemaineDuMois.AutoSize = true;
            this.optTousLesXemesJourSemaineDuMois.Location = new System.Drawing.Point(11, 42);
            this.optTousLesXemesJourSemaineDuMois.Name = "optTousLesXemesJourSemaineDuMois";
            this.optTousLesXemesJourSemaineDuMois.Size = new System.Drawing.Size(203, 17);
            this.optTousLesXemesJourSemaineDuMois.TabIndex = 1;
            this.optTousLesXemesJourSemaineDuMois.TabStop = true;
            this.optTousLesXemesJourSemaineDuMois.Text = "Tous les Xèmes JourSemaine du mois";
            this.optTousLesXemesJourSemaineDuMois.UseVisualStyleBackColor = true;
            // 
            // optTousLesXjoursDuMois
            // 
            this.optTousLesXjoursDuMois.AutoSize = true;
            this.optTousLesXjoursDuMois.Location = new System.Drawing.Point(11, 19);
            this.optTousLesXjoursDuMois.Name = "optTousLesXjoursDuMois";
            this.optTousLesXjoursDuMois.Size = new System.Drawing.Size(139, 17);
            this.optTousLesXjoursDuMois.TabIndex = 0;
            this.optTousLesXjoursDuMois.TabStop = true;
            this.optTousLesXjoursDuMois.Text = "Tous les X jours du mois";
            this.optTousLesXjoursDuMois.UseVisualStyleBackColor = true;
            // 
            // grpReportOnAnotherColl
            // 
            this.grpReportOnAnotherColl.Controls.Add(this.Label19);
            this.grpReportOnAnotherColl.Controls.Add(this.dbcCollaborateurReport);
            this.grpReportOnAnotherColl.Location = new System.Drawing.Point(56, 233);
            this.grpReportOnAnotherColl.Name = "grpReportOnAnotherColl";
            this.grpReportOnAnotherColl.Size = new System.Drawing.Size(401, 52);
            this.grpReportOnAnotherColl.TabIndex = 84;
            this.grpReportOnAnotherColl.TabStop = false;
            this.grpReportOnAnotherColl.Text = "Report sur un autre collaborateur";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(23, 22);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(69, 13);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "Collaborateur";
            // 
            // dbcCollaborateurReport
            // 
            this.dbcCollaborateurReport.FormattingEnabled = true;
            this.dbcCollaborateurReport.Location = new System.Drawing.Point(116, 19);
            this.dbcCollaborateurReport.Name = "dbcCollaborateurReport";
            this.dbcCollaborateurReport.Size = new System.Drawing.Size(257, 21);
            this.dbcCollaborateurReport.TabIndex = 4;
            // 
            // lblDescriptifReport
            // 
            this.lblDescriptifReport.AutoSize = true;
            this.lblDescriptifReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescriptifReport.Location = new System.Drawing.Point(67, 183);
            this.lblDescriptifReport.Name = "lblDescriptifReport";
            this.lblDescriptifReport.Size = new System.Drawing.Size(53, 15);
            this.lblDescriptifReport.TabIndex = 83;
            this.lblDescriptifReport.Text = "Descriptif";
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 331);
            this.Controls.Add(this.cmdLancer);
            this.Controls.Add(this.grpActionActivite);
            this.Controls.Add(this.grpReportOnAnotherColl);
            this.Controls.Add(this.lblDescriptifReport);
            this.Name = "FrmPriberelPlanning04";
            this.Text = "Reporter l\'activité selon la périodicité";
            this.grpActionActivite.ResumeLayout(false);
            this.grpActionActivite.PerformLayout();
            this.grpReportOnAnotherColl.ResumeLayout(false);
            this.grpReportOnAnotherColl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
