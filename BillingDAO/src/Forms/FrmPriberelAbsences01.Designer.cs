using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class FrmPriberelAbsences01 : System.Windows.Forms.Form
{
    // Form remplace la méthode Dispose pour nettoyer la liste des composants.
    [System.Diagnostics.DebuggerNonUserCode()]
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
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
		this.lblCompteur01 = new System.Windows.Forms.Label();
		this.panGridAndlblCompteur = new System.Windows.Forms.Panel();
		this.panelCompteur01 = new System.Windows.Forms.Panel();
		this.panelGridAbsences = new System.Windows.Forms.Panel();
		this.panChoixCollaboAndGrid = new System.Windows.Forms.Panel();
		this.panelChoixCollabo = new System.Windows.Forms.Panel();
		this.cmdAideAbsenceOneDay = new System.Windows.Forms.Button();
		this.chkAfficherAbsencesAnnee = new System.Windows.Forms.CheckBox();
		this.cmdAbsenceOneDay = new System.Windows.Forms.Button();
		this.grpDbcCollabo = new System.Windows.Forms.GroupBox();
		this.cmdAideDbcCollaborateur = new System.Windows.Forms.Button();
		this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
		this.monthCalendarActivite = new System.Windows.Forms.MonthCalendar();
		this.mnuImprimerLesAbsencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
		this.panGridAndlblCompteur.SuspendLayout();
		this.panelCompteur01.SuspendLayout();
		this.panChoixCollaboAndGrid.SuspendLayout();
		this.panelChoixCollabo.SuspendLayout();
		this.grpDbcCollabo.SuspendLayout();
		this.MenuStrip1.SuspendLayout();
		this.SuspendLayout();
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
		// panGridAndlblCompteur
		// 
		this.panGridAndlblCompteur.Controls.Add(this.panelCompteur01);
		this.panGridAndlblCompteur.Controls.Add(this.panelGridAbsences);
		this.panGridAndlblCompteur.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panGridAndlblCompteur.Location = new System.Drawing.Point(268, 0);
		this.panGridAndlblCompteur.Name = "panGridAndlblCompteur";
		this.panGridAndlblCompteur.Size = new System.Drawing.Size(700, 467);
		this.panGridAndlblCompteur.TabIndex = 14;
		// 
		// panelCompteur01
		// 
		this.panelCompteur01.Controls.Add(this.lblCompteur01);
		this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelCompteur01.Location = new System.Drawing.Point(0, 436);
		this.panelCompteur01.Name = "panelCompteur01";
		this.panelCompteur01.Size = new System.Drawing.Size(700, 31);
		this.panelCompteur01.TabIndex = 15;
		// 
		// panelGridAbsences
		// 
		this.panelGridAbsences.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelGridAbsences.Location = new System.Drawing.Point(0, 0);
		this.panelGridAbsences.Name = "panelGridAbsences";
		this.panelGridAbsences.Size = new System.Drawing.Size(700, 467);
		this.panelGridAbsences.TabIndex = 13;
		// 
		// panChoixCollaboAndGrid
		// 
		this.panChoixCollaboAndGrid.Controls.Add(this.panGridAndlblCompteur);
		this.panChoixCollaboAndGrid.Controls.Add(this.panelChoixCollabo);
		this.panChoixCollaboAndGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panChoixCollaboAndGrid.Location = new System.Drawing.Point(0, 24);
		this.panChoixCollaboAndGrid.Name = "panChoixCollaboAndGrid";
		this.panChoixCollaboAndGrid.Size = new System.Drawing.Size(968, 467);
		this.panChoixCollaboAndGrid.TabIndex = 18;
		// 
		// panelChoixCollabo
		// 
		this.panelChoixCollabo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelChoixCollabo.Controls.Add(this.cmdAideAbsenceOneDay);
		this.panelChoixCollabo.Controls.Add(this.chkAfficherAbsencesAnnee);
		this.panelChoixCollabo.Controls.Add(this.cmdAbsenceOneDay);
		this.panelChoixCollabo.Controls.Add(this.grpDbcCollabo);
		this.panelChoixCollabo.Controls.Add(this.monthCalendarActivite);
		this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelChoixCollabo.Location = new System.Drawing.Point(0, 0);
		this.panelChoixCollabo.Name = "panelChoixCollabo";
		this.panelChoixCollabo.Size = new System.Drawing.Size(268, 467);
		this.panelChoixCollabo.TabIndex = 12;
		// 
		// cmdAideAbsenceOneDay
		// 
		this.cmdAideAbsenceOneDay.Location = new System.Drawing.Point(174, 300);
		this.cmdAideAbsenceOneDay.Name = "cmdAideAbsenceOneDay";
		this.cmdAideAbsenceOneDay.Size = new System.Drawing.Size(24, 19);
		this.cmdAideAbsenceOneDay.TabIndex = 155;
		this.cmdAideAbsenceOneDay.Text = "?";
		this.cmdAideAbsenceOneDay.UseVisualStyleBackColor = true;
		// 
		// chkAfficherAbsencesAnnee
		// 
		this.chkAfficherAbsencesAnnee.AutoSize = true;
		this.chkAfficherAbsencesAnnee.Location = new System.Drawing.Point(9, 257);
		this.chkAfficherAbsencesAnnee.Name = "chkAfficherAbsencesAnnee";
		this.chkAfficherAbsencesAnnee.Size = new System.Drawing.Size(179, 17);
		this.chkAfficherAbsencesAnnee.TabIndex = 78;
		this.chkAfficherAbsencesAnnee.Text = "Afficher les absences de l\'année";
		this.chkAfficherAbsencesAnnee.UseVisualStyleBackColor = true;
		// 
		// cmdAbsenceOneDay
		// 
		this.cmdAbsenceOneDay.Location = new System.Drawing.Point(43, 295);
		this.cmdAbsenceOneDay.Name = "cmdAbsenceOneDay";
		this.cmdAbsenceOneDay.Size = new System.Drawing.Size(125, 29);
		this.cmdAbsenceOneDay.TabIndex = 77;
		this.cmdAbsenceOneDay.Text = "Absence(s) du jour";
		this.cmdAbsenceOneDay.UseVisualStyleBackColor = true;
		// 
		// grpDbcCollabo
		// 
		this.grpDbcCollabo.Controls.Add(this.cmdAideDbcCollaborateur);
		this.grpDbcCollabo.Controls.Add(this.dbcCollaborateur);
		this.grpDbcCollabo.Location = new System.Drawing.Point(12, 13);
		this.grpDbcCollabo.Name = "grpDbcCollabo";
		this.grpDbcCollabo.Size = new System.Drawing.Size(245, 56);
		this.grpDbcCollabo.TabIndex = 6;
		this.grpDbcCollabo.TabStop = false;
		this.grpDbcCollabo.Text = "Collaborateur";
		// 
		// cmdAideDbcCollaborateur
		// 
		this.cmdAideDbcCollaborateur.Location = new System.Drawing.Point(211, 19);
		this.cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
		this.cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 19);
		this.cmdAideDbcCollaborateur.TabIndex = 155;
		this.cmdAideDbcCollaborateur.Text = "?";
		this.cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
		// 
		// dbcCollaborateur
		// 
		this.dbcCollaborateur.FormattingEnabled = true;
		this.dbcCollaborateur.Location = new System.Drawing.Point(6, 19);
		this.dbcCollaborateur.Name = "dbcCollaborateur";
		this.dbcCollaborateur.Size = new System.Drawing.Size(199, 21);
		this.dbcCollaborateur.TabIndex = 4;
		// 
		// monthCalendarActivite
		// 
		this.monthCalendarActivite.Location = new System.Drawing.Point(33, 81);
		this.monthCalendarActivite.Name = "monthCalendarActivite";
		this.monthCalendarActivite.TabIndex = 0;
		// 
		// mnuImprimerLesAbsencesToolStripMenuItem
		// 
		this.mnuImprimerLesAbsencesToolStripMenuItem.Name = "mnuImprimerLesAbsencesToolStripMenuItem";
		this.mnuImprimerLesAbsencesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
		this.mnuImprimerLesAbsencesToolStripMenuItem.Text = "Imprimer les absences";
		// 
		// TraitementsToolStripMenuItem
		// 
		this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuImprimerLesAbsencesToolStripMenuItem});
		this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
		this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
		this.TraitementsToolStripMenuItem.Text = "Traitements";
		// 
		// mnuFermerToolStripMenuItem
		// 
		this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
		this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
		this.mnuFermerToolStripMenuItem.Text = "Fermer";
		// 
		// FichierToolStripMenuItem
		// 
		this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFermerToolStripMenuItem});
		this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
		this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
		this.FichierToolStripMenuItem.Text = "Fichier";
		// 
		// MenuStrip1
		// 
		this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FichierToolStripMenuItem,
			this.TraitementsToolStripMenuItem});
		this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
		this.MenuStrip1.Name = "MenuStrip1";
		this.MenuStrip1.Size = new System.Drawing.Size(968, 24);
		this.MenuStrip1.TabIndex = 17;
		this.MenuStrip1.Text = "MenuStrip1";
		// 
		// FrmPriberelAbsences01
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(968, 491);
		this.Controls.Add(this.panChoixCollaboAndGrid);
		this.Controls.Add(this.MenuStrip1);
		this.Name = "FrmPriberelAbsences01";
		this.Text = "Calendrier : saisie des absences";
		this.panGridAndlblCompteur.ResumeLayout(false);
		this.panelCompteur01.ResumeLayout(false);
		this.panelCompteur01.PerformLayout();
		this.panChoixCollaboAndGrid.ResumeLayout(false);
		this.panelChoixCollabo.ResumeLayout(false);
		this.panelChoixCollabo.PerformLayout();
		this.grpDbcCollabo.ResumeLayout(false);
		this.MenuStrip1.ResumeLayout(false);
		this.MenuStrip1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

    }

    internal System.Windows.Forms.CheckBox chkAfficherAbsencesAnnee;
	internal System.Windows.Forms.Panel panelCompteur01;
	internal System.Windows.Forms.Panel panelGridAbsences;
	internal System.Windows.Forms.Panel panChoixCollaboAndGrid;
	internal System.Windows.Forms.Button cmdAbsenceOneDay;
	internal System.Windows.Forms.Panel panelChoixCollabo;
	internal System.Windows.Forms.Button cmdAideAbsenceOneDay;
	internal System.Windows.Forms.Button cmdAideDbcCollaborateur;
	internal System.Windows.Forms.Panel panGridAndlblCompteur;
	internal System.Windows.Forms.GroupBox grpDbcCollabo;
	internal System.Windows.Forms.ComboBox dbcCollaborateur;
	internal System.Windows.Forms.Label lblCompteur01;
	internal System.Windows.Forms.MonthCalendar monthCalendarActivite;
    internal System.Windows.Forms.ToolStripMenuItem mnuImprimerLesAbsencesToolStripMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
	internal System.Windows.Forms.MenuStrip MenuStrip1;
	private ArgumentsDAO ArgumentsDAO {  get;set;}
	private ClassesDAO ClassesDAO {  get;set;}
	private RenvQrySelectCtrl01 RenvQrySelectCtrl01{get;set;}
	private DataGridView01 DataGridView01 { get; set; }
	

}
}
