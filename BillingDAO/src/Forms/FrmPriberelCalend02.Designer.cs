using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelCalend02
    {
        //Obligatoire pour designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelGrid012;
        internal System.Windows.Forms.Button cmdYearPcdt;
        internal System.Windows.Forms.Button cmdYearSvt;
        internal System.Windows.Forms.Panel panelChoixCollabo;
        internal System.Windows.Forms.Button cmdAffecterTpsAdmToCollOneCalendar;
        internal System.Windows.Forms.Button cmdAideTxtTempsAdministratifMensuelCld;
        internal System.Windows.Forms.Button cmdComposerOneCalendar;
        internal System.Windows.Forms.Button cmdEffacerLesCalendriers;
        internal System.Windows.Forms.CheckBox chkAfficherAllDaysInYearCld;
        public System.Windows.Forms.Label lblCodeActivite;
        public System.Windows.Forms.TextBox txtTempsAdministratifMensuelCld;
        internal System.Windows.Forms.Button cmdEffacerLeCalendrier;
        internal System.Windows.Forms.Button cmdReconduireUnCalendrier;
        internal System.Windows.Forms.Button cmdReinitialiserOneCalendar;
        internal System.Windows.Forms.Button cmdReconduireDesCalendriers;
        internal System.Windows.Forms.Button cmdMoisSvt;
        internal System.Windows.Forms.Button cmdMoisPcdt;
        internal System.Windows.Forms.Button cmdNouveauCalendrierCld;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox dbcMoisPlanning;
        internal System.Windows.Forms.ComboBox dbcCalendrier;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ToolStripMenuItem mnuSemainesTypeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParaùètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterLesTempsAdministratifsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffacerLesCalendriersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffacerLeCalendrierToolStripMenuItem;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuNouveauCalendrierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReinitialiserOneCalendrierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuComposerCalendrierToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireLesCalendriersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireLeCalendrierToolStripMenuItem;

        //Requis pour le concepteur
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE : la procédure suivante est requise
        //Elle peut être modifiée en utilisant le concepteur
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.panelGrid012 = new System.Windows.Forms.Panel();
            this.cmdYearPcdt = new System.Windows.Forms.Button();
            this.cmdYearSvt = new System.Windows.Forms.Button();
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.cmdAffecterTpsAdmToCollOneCalendar = new System.Windows.Forms.Button();
            this.cmdAideTxtTempsAdministratifMensuelCld = new System.Windows.Forms.Button();
            this.cmdComposerOneCalendar = new System.Windows.Forms.Button();
            this.cmdEffacerLesCalendriers = new System.Windows.Forms.Button();
            this.chkAfficherAllDaysInYearCld = new System.Windows.Forms.CheckBox();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtTempsAdministratifMensuelCld = new System.Windows.Forms.TextBox();
            this.cmdEffacerLeCalendrier = new System.Windows.Forms.Button();
            this.cmdReconduireUnCalendrier = new System.Windows.Forms.Button();
            this.cmdReinitialiserOneCalendar = new System.Windows.Forms.Button();
            this.cmdReconduireDesCalendriers = new System.Windows.Forms.Button();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.cmdNouveauCalendrierCld = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.dbcCalendrier = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.mnuSemainesTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParaùètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEffacerLesCalendriersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEffacerLeCalendrierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNouveauCalendrierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReinitialiserOneCalendrierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComposerCalendrierToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReconduireLesCalendriersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReconduireLeCalendrierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelChoixCollabo.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid012
            // 
            this.panelGrid012.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid012.Location = new System.Drawing.Point(0, 91);
            this.panelGrid012.Name = "panelGrid012";
            this.panelGrid012.Size = new System.Drawing.Size(942, 467);
            this.panelGrid012.TabIndex = 5;
            // 
            // cmdYearPcdt
            // 
            this.cmdYearPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdYearPcdt.Location = new System.Drawing.Point(610, 3);
            this.cmdYearPcdt.Name = "cmdYearPcdt";
            this.cmdYearPcdt.Size = new System.Drawing.Size(35, 27);
            this.cmdYearPcdt.TabIndex = 11;
            this.cmdYearPcdt.Text = "<<";
            this.cmdYearPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdYearSvt
            // 
            this.cmdYearSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdYearSvt.Location = new System.Drawing.Point(893, 3);
            this.cmdYearSvt.Name = "cmdYearSvt";
            this.cmdYearSvt.Size = new System.Drawing.Size(35, 27);
            this.cmdYearSvt.TabIndex = 15;
            this.cmdYearSvt.Text = ">>";
            this.cmdYearSvt.UseVisualStyleBackColor = true;
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoixCollabo.Controls.Add(this.cmdYearPcdt);
            this.panelChoixCollabo.Controls.Add(this.cmdYearSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdAffecterTpsAdmToCollOneCalendar);
            this.panelChoixCollabo.Controls.Add(this.cmdAideTxtTempsAdministratifMensuelCld);
            this.panelChoixCollabo.Controls.Add(this.cmdComposerOneCalendar);
            this.panelChoixCollabo.Controls.Add(this.cmdEffacerLesCalendriers);
            this.panelChoixCollabo.Controls.Add(this.chkAfficherAllDaysInYearCld);
            this.panelChoixCollabo.Controls.Add(this.lblCodeActivite);
            this.panelChoixCollabo.Controls.Add(this.txtTempsAdministratifMensuelCld);
            this.panelChoixCollabo.Controls.Add(this.cmdEffacerLeCalendrier);
            this.panelChoixCollabo.Controls.Add(this.cmdReconduireUnCalendrier);
            this.panelChoixCollabo.Controls.Add(this.cmdReinitialiserOneCalendar);
            this.panelChoixCollabo.Controls.Add(this.cmdReconduireDesCalendriers);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixCollabo.Controls.Add(this.cmdNouveauCalendrierCld);
            this.panelChoixCollabo.Controls.Add(this.Label1);
            this.panelChoixCollabo.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixCollabo.Controls.Add(this.dbcCalendrier);
            this.panelChoixCollabo.Controls.Add(this.Label19);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Location = new System.Drawing.Point(0, 24);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            this.panelChoixCollabo.Size = new System.Drawing.Size(942, 67);
            this.panelChoixCollabo.TabIndex = 4;
            // 
            // cmdAffecterTpsAdmToCollOneCalendar
            // 
            this.cmdAffecterTpsAdmToCollOneCalendar.Location = new System.Drawing.Point(375, 8);
            this.cmdAffecterTpsAdmToCollOneCalendar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAffecterTpsAdmToCollOneCalendar.Name = "cmdAffecterTpsAdmToCollOneCalendar";
            this.cmdAffecterTpsAdmToCollOneCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAffecterTpsAdmToCollOneCalendar.Size = new System.Drawing.Size(19, 19);
            this.cmdAffecterTpsAdmToCollOneCalendar.TabIndex = 5;
            this.cmdAffecterTpsAdmToCollOneCalendar.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtTempsAdministratifMensuelCld
            // 
            this.cmdAideTxtTempsAdministratifMensuelCld.Location = new System.Drawing.Point(246, 38);
            this.cmdAideTxtTempsAdministratifMensuelCld.Name = "cmdAideTxtTempsAdministratifMensuelCld";
            this.cmdAideTxtTempsAdministratifMensuelCld.Size = new System.Drawing.Size(24, 19);
            this.cmdAideTxtTempsAdministratifMensuelCld.TabIndex = 18;
            this.cmdAideTxtTempsAdministratifMensuelCld.Text = "?";
            this.cmdAideTxtTempsAdministratifMensuelCld.UseVisualStyleBackColor = true;
            // 
            // cmdComposerOneCalendar
            // 
            this.cmdComposerOneCalendar.Location = new System.Drawing.Point(353, 8);
            this.cmdComposerOneCalendar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdComposerOneCalendar.Name = "cmdComposerOneCalendar";
            this.cmdComposerOneCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdComposerOneCalendar.Size = new System.Drawing.Size(19, 19);
            this.cmdComposerOneCalendar.TabIndex = 4;
            this.cmdComposerOneCalendar.UseVisualStyleBackColor = true;
            // 
            // cmdEffacerLesCalendriers
            // 
            this.cmdEffacerLesCalendriers.Location = new System.Drawing.Point(465, 8);
            this.cmdEffacerLesCalendriers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEffacerLesCalendriers.Name = "cmdEffacerLesCalendriers";
            this.cmdEffacerLesCalendriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEffacerLesCalendriers.Size = new System.Drawing.Size(19, 19);
            this.cmdEffacerLesCalendriers.TabIndex = 9;
            this.cmdEffacerLesCalendriers.UseVisualStyleBackColor = true;
            // 
            // chkAfficherAllDaysInYearCld
            // 
            this.chkAfficherAllDaysInYearCld.AutoSize = true;
            this.chkAfficherAllDaysInYearCld.Location = new System.Drawing.Point(520, 40);
            this.chkAfficherAllDaysInYearCld.Name = "chkAfficherAllDaysInYearCld";
            this.chkAfficherAllDaysInYearCld.Size = new System.Drawing.Size(209, 17);
            this.chkAfficherAllDaysInYearCld.TabIndex = 19;
            this.chkAfficherAllDaysInYearCld.Text = "Afficher tous les jours de l\'année XXXX";
            this.chkAfficherAllDaysInYearCld.UseVisualStyleBackColor = true;
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(10, 39);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(169, 20);
            this.lblCodeActivite.TabIndex = 16;
            this.lblCodeActivite.Text = "Temps administratif mensuel";
            // 
            // txtTempsAdministratifMensuelCld
            // 
            this.txtTempsAdministratifMensuelCld.AcceptsReturn = true;
            this.txtTempsAdministratifMensuelCld.BackColor = System.Drawing.SystemColors.Window;
            this.txtTempsAdministratifMensuelCld.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTempsAdministratifMensuelCld.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTempsAdministratifMensuelCld.Location = new System.Drawing.Point(179, 38);
            this.txtTempsAdministratifMensuelCld.MaxLength = 0;
            this.txtTempsAdministratifMensuelCld.Name = "txtTempsAdministratifMensuelCld";
            this.txtTempsAdministratifMensuelCld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTempsAdministratifMensuelCld.Size = new System.Drawing.Size(61, 20);
            this.txtTempsAdministratifMensuelCld.TabIndex = 17;
            // 
            // cmdEffacerLeCalendrier
            // 
            this.cmdEffacerLeCalendrier.Location = new System.Drawing.Point(442, 8);
            this.cmdEffacerLeCalendrier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEffacerLeCalendrier.Name = "cmdEffacerLeCalendrier";
            this.cmdEffacerLeCalendrier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEffacerLeCalendrier.Size = new System.Drawing.Size(19, 19);
            this.cmdEffacerLeCalendrier.TabIndex = 8;
            this.cmdEffacerLeCalendrier.UseVisualStyleBackColor = true;
            // 
            // cmdReconduireUnCalendrier
            // 
            this.cmdReconduireUnCalendrier.Location = new System.Drawing.Point(398, 8);
            this.cmdReconduireUnCalendrier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReconduireUnCalendrier.Name = "cmdReconduireUnCalendrier";
            this.cmdReconduireUnCalendrier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReconduireUnCalendrier.Size = new System.Drawing.Size(19, 19);
            this.cmdReconduireUnCalendrier.TabIndex = 6;
            this.cmdReconduireUnCalendrier.UseVisualStyleBackColor = true;
            // 
            // cmdReinitialiserOneCalendar
            // 
            this.cmdReinitialiserOneCalendar.Location = new System.Drawing.Point(331, 8);
            this.cmdReinitialiserOneCalendar.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReinitialiserOneCalendar.Name = "cmdReinitialiserOneCalendar";
            this.cmdReinitialiserOneCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReinitialiserOneCalendar.Size = new System.Drawing.Size(19, 19);
            this.cmdReinitialiserOneCalendar.TabIndex = 3;
            this.cmdReinitialiserOneCalendar.UseVisualStyleBackColor = true;
            // 
            // cmdReconduireDesCalendriers
            // 
            this.cmdReconduireDesCalendriers.Location = new System.Drawing.Point(420, 8);
            this.cmdReconduireDesCalendriers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReconduireDesCalendriers.Name = "cmdReconduireDesCalendriers";
            this.cmdReconduireDesCalendriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReconduireDesCalendriers.Size = new System.Drawing.Size(19, 19);
            this.cmdReconduireDesCalendriers.TabIndex = 7;
            this.cmdReconduireDesCalendriers.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdMoisSvt.Location = new System.Drawing.Point(857, 3);
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.Size = new System.Drawing.Size(33, 27);
            this.cmdMoisSvt.TabIndex = 14;
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdMoisPcdt.Location = new System.Drawing.Point(647, 3);
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.Size = new System.Drawing.Size(33, 27);
            this.cmdMoisPcdt.TabIndex = 12;
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdNouveauCalendrierCld
            // 
            this.cmdNouveauCalendrierCld.Location = new System.Drawing.Point(309, 8);
            this.cmdNouveauCalendrierCld.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdNouveauCalendrierCld.Name = "cmdNouveauCalendrierCld";
            this.cmdNouveauCalendrierCld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNouveauCalendrierCld.Size = new System.Drawing.Size(19, 19);
            this.cmdNouveauCalendrierCld.TabIndex = 2;
            this.cmdNouveauCalendrierCld.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(501, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(93, 13);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Mois du calendrier";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(684, 8);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 13;
            // 
            // dbcCalendrier
            // 
            this.dbcCalendrier.FormattingEnabled = true;
            this.dbcCalendrier.Location = new System.Drawing.Point(98, 8);
            this.dbcCalendrier.Name = "dbcCalendrier";
            this.dbcCalendrier.Size = new System.Drawing.Size(199, 21);
            this.dbcCalendrier.TabIndex = 1;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(10, 11);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(54, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Calendrier";
            // 
            // mnuSemainesTypeToolStripMenuItem
            // 
            this.mnuSemainesTypeToolStripMenuItem.Name = "mnuSemainesTypeToolStripMenuItem";
            this.mnuSemainesTypeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.mnuSemainesTypeToolStripMenuItem.Text = "Semaines type";
            // 
            // ParaùètresToolStripMenuItem
            // 
            this.ParaùètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSemainesTypeToolStripMenuItem});
            this.ParaùètresToolStripMenuItem.Name = "ParaùètresToolStripMenuItem";
            this.ParaùètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParaùètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuAffecterLesTempsAdministratifsToolStripMenuItem
            // 
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Name = "mnuAffecterLesTempsAdministratifsToolStripMenuItem";
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Text = "Affecter les temps administratifs";
            // 
            // mnuEffacerLesCalendriersToolStripMenuItem
            // 
            this.mnuEffacerLesCalendriersToolStripMenuItem.Name = "mnuEffacerLesCalendriersToolStripMenuItem";
            this.mnuEffacerLesCalendriersToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuEffacerLesCalendriersToolStripMenuItem.Text = "Effacer les calendriers";
            // 
            // mnuEffacerLeCalendrierToolStripMenuItem
            // 
            this.mnuEffacerLeCalendrierToolStripMenuItem.Name = "mnuEffacerLeCalendrierToolStripMenuItem";
            this.mnuEffacerLeCalendrierToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuEffacerLeCalendrierToolStripMenuItem.Text = "Effacer le calendrier";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParaùètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(942, 24);
            this.MenuStrip1.TabIndex = 3;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNouveauCalendrierToolStripMenuItem,
            this.mnuReinitialiserOneCalendrierToolStripMenuItem,
            this.mnuComposerCalendrierToolStripMenuItem1,
            this.mnuReconduireLesCalendriersToolStripMenuItem,
            this.mnuReconduireLeCalendrierToolStripMenuItem,
            this.mnuEffacerLeCalendrierToolStripMenuItem,
            this.mnuEffacerLesCalendriersToolStripMenuItem,
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuNouveauCalendrierToolStripMenuItem
            // 
            this.mnuNouveauCalendrierToolStripMenuItem.Name = "mnuNouveauCalendrierToolStripMenuItem";
            this.mnuNouveauCalendrierToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuNouveauCalendrierToolStripMenuItem.Text = "Nouveau calendrier";
            // 
            // mnuReinitialiserOneCalendrierToolStripMenuItem
            // 
            this.mnuReinitialiserOneCalendrierToolStripMenuItem.Name = "mnuReinitialiserOneCalendrierToolStripMenuItem";
            this.mnuReinitialiserOneCalendrierToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuReinitialiserOneCalendrierToolStripMenuItem.Text = "Rénitialiser le calendrier";
            // 
            // mnuComposerCalendrierToolStripMenuItem1
            // 
            this.mnuComposerCalendrierToolStripMenuItem1.Name = "mnuComposerCalendrierToolStripMenuItem1";
            this.mnuComposerCalendrierToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.mnuComposerCalendrierToolStripMenuItem1.Text = "Composer le calendrier";
            // 
            // mnuReconduireLesCalendriersToolStripMenuItem
            // 
            this.mnuReconduireLesCalendriersToolStripMenuItem.Name = "mnuReconduireLesCalendriersToolStripMenuItem";
            this.mnuReconduireLesCalendriersToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuReconduireLesCalendriersToolStripMenuItem.Text = "Reconduire les calendriers";
            // 
            // mnuReconduireLeCalendrierToolStripMenuItem
            // 
            this.mnuReconduireLeCalendrierToolStripMenuItem.Name = "mnuReconduireLeCalendrierToolStripMenuItem";
            this.mnuReconduireLeCalendrierToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.mnuReconduireLeCalendrierToolStripMenuItem.Text = "Reconduire le calendrier";
            // 
            // FrmPriberelCalend02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 558);
            this.Controls.Add(this.panelGrid012);
            this.Controls.Add(this.panelChoixCollabo);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmPriberelCalend02";
            this.Text = "FrmPriberelCalend02";
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelChoixCollabo.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
