using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
	public partial class FrmModeRglt01 : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			Label13 = new Label();
			txtNombreEcheances = new MaskedTextBox();
			Label21 = new Label();
			txtSemainesJoursIntervalle = new MaskedTextBox();
			Label20 = new Label();
			dbcTypeEcheance = new ComboBox();
			optDateRgltMoisSuivant20 = new RadioButton();
			optDateRgltMoisSuivant10 = new RadioButton();
			optDateRgltIndefini = new RadioButton();
			optDateRgltDateDeFacture = new RadioButton();
			optDateRgltDeCeMois = new RadioButton();
			optDateRgltMoisSuivant = new RadioButton();
			optDateRgltFinDeMois = new RadioButton();
			txtJourFacturation = new MaskedTextBox();
			dbcDelaiReglement = new ComboBox();
			dbcModeReglement = new ComboBox();
			Label7 = new Label();
			Label9 = new Label();
			Label10 = new Label();
			MenuStrip1 = new MenuStrip();
			FichierToolStripMenuItem = new ToolStripMenuItem();
			mnuFermerToolStripMenuItem = new ToolStripMenuItem();
			TraitementsToolStripMenuItem = new ToolStripMenuItem();
			mnuAddModeRgltToolStripMenuItem = new ToolStripMenuItem();
			grpImpressionFactures = new GroupBox();
			Label19 = new Label();
			SplitContainer1111 = new SplitContainer();
			trvModeReglt = new TreeView();
			panelDescrModeRglt = new Panel();
			cmdEnregistrer = new Button();
			Panel1 = new Panel();
			chkPrdLettreDeMission = new CheckBox();
			chkPrdVerrouille = new CheckBox();
			Label1 = new Label();
			txtCommentaireProduit = new TextBox();
			Label6 = new Label();
			Label5 = new Label();
			txtLibelleActivite = new TextBox();
			txtCodeActivite = new TextBox();
			Panel3 = new Panel();
			Label167 = new Label();
			dbcInformationsBancairesMission = new ComboBox();
			Panel6 = new Panel();
			Panel5 = new Panel();
			txtJourDateReglement = new MaskedTextBox();
			MenuStrip1.SuspendLayout();
			grpImpressionFactures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)SplitContainer1111).BeginInit();
			SplitContainer1111.Panel1.SuspendLayout();
			SplitContainer1111.Panel2.SuspendLayout();
			SplitContainer1111.SuspendLayout();
			panelDescrModeRglt.SuspendLayout();
			Panel1.SuspendLayout();
			Panel3.SuspendLayout();
			Panel6.SuspendLayout();
			Panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label13
			// 
			this.Label13.BackColor = System.Drawing.SystemColors.Control;
			this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label13.Location = new System.Drawing.Point(220, 73);
			this.Label13.Name = "Label13";
			this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label13.Size = new System.Drawing.Size(43, 20);
			this.Label13.TabIndex = 127;
			this.Label13.Text = "Jour (*)";
			// 
			// txtNombreEcheances
			// 
			this.txtNombreEcheances.Location = new System.Drawing.Point(153, 41);
			this.txtNombreEcheances.Mask = "99";
			this.txtNombreEcheances.Name = "txtNombreEcheances";
			this.txtNombreEcheances.Size = new System.Drawing.Size(44, 20);
			this.txtNombreEcheances.TabIndex = 5;
			// 
			// Label21
			// 
			this.Label21.BackColor = System.Drawing.SystemColors.Control;
			this.Label21.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label21.Location = new System.Drawing.Point(8, 41);
			this.Label21.Name = "Label21";
			this.Label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label21.Size = new System.Drawing.Size(131, 20);
			this.Label21.TabIndex = 4;
			this.Label21.Text = "Nombre d'échéances";
			// 
			// txtSemainesJoursIntervalle
			// 
			this.txtSemainesJoursIntervalle.Location = new System.Drawing.Point(583, 13);
			this.txtSemainesJoursIntervalle.Mask = "99";
			this.txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
			this.txtSemainesJoursIntervalle.Size = new System.Drawing.Size(28, 20);
			this.txtSemainesJoursIntervalle.TabIndex = 3;
			// 
			// Label20
			// 
			this.Label20.BackColor = System.Drawing.SystemColors.Control;
			this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label20.Location = new System.Drawing.Point(398, 14);
			this.Label20.Name = "Label20";
			this.Label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label20.Size = new System.Drawing.Size(179, 20);
			this.Label20.TabIndex = 2;
			this.Label20.Text = "Semaines / jours d\'intervalle  (**)";
			// 
			// dbcTypeEcheance
			// 
			this.dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcTypeEcheance.FormattingEnabled = true;
			this.dbcTypeEcheance.Location = new System.Drawing.Point(153, 13);
			this.dbcTypeEcheance.Name = "dbcTypeEcheance";
			this.dbcTypeEcheance.Size = new System.Drawing.Size(204, 21);
			this.dbcTypeEcheance.TabIndex = 1;
			// 
			// optDateRgltMoisSuivant20
			// 
			this.optDateRgltMoisSuivant20.AutoSize = true;
			this.optDateRgltMoisSuivant20.Location = new System.Drawing.Point(11, 85);
			this.optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
			this.optDateRgltMoisSuivant20.Size = new System.Drawing.Size(128, 17);
			this.optDateRgltMoisSuivant20.TabIndex = 3;
			this.optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
			this.optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
			// 
			// optDateRgltMoisSuivant10
			// 
			this.optDateRgltMoisSuivant10.AutoSize = true;
			this.optDateRgltMoisSuivant10.Location = new System.Drawing.Point(11, 61);
			this.optDateRgltMoisSuivant10.Name = "optDateRgltMoisSuivant10";
			this.optDateRgltMoisSuivant10.Size = new System.Drawing.Size(128, 17);
			this.optDateRgltMoisSuivant10.TabIndex = 2;
			this.optDateRgltMoisSuivant10.Text = "Le 10 du mois suivant";
			this.optDateRgltMoisSuivant10.UseVisualStyleBackColor = true;
			// 
			// optDateRgltIndefini
			// 
			this.optDateRgltIndefini.AutoSize = true;
			this.optDateRgltIndefini.Checked = true;
			this.optDateRgltIndefini.Location = new System.Drawing.Point(11, 148);
			this.optDateRgltIndefini.Name = "optDateRgltIndefini";
			this.optDateRgltIndefini.Size = new System.Drawing.Size(59, 17);
			this.optDateRgltIndefini.TabIndex = 6;
			this.optDateRgltIndefini.TabStop = true;
			this.optDateRgltIndefini.Text = "Indéfini";
			this.optDateRgltIndefini.UseVisualStyleBackColor = true;
			// 
			// optDateRgltDateDeFacture
			// 
			this.optDateRgltDateDeFacture.AutoSize = true;
			this.optDateRgltDateDeFacture.Location = new System.Drawing.Point(11, 127);
			this.optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
			this.optDateRgltDateDeFacture.Size = new System.Drawing.Size(158, 17);
			this.optDateRgltDateDeFacture.TabIndex = 5;
			this.optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
			this.optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
			// 
			// optDateRgltDeCeMois
			// 
			this.optDateRgltDeCeMois.AutoSize = true;
			this.optDateRgltDeCeMois.Location = new System.Drawing.Point(11, 106);
			this.optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
			this.optDateRgltDeCeMois.Size = new System.Drawing.Size(117, 17);
			this.optDateRgltDeCeMois.TabIndex = 4;
			this.optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
			this.optDateRgltDeCeMois.UseVisualStyleBackColor = true;
			// 
			// optDateRgltMoisSuivant
			// 
			this.optDateRgltMoisSuivant.AutoSize = true;
			this.optDateRgltMoisSuivant.Location = new System.Drawing.Point(11, 40);
			this.optDateRgltMoisSuivant.Name = "optDateRgltMoisSuivant";
			this.optDateRgltMoisSuivant.Size = new System.Drawing.Size(139, 17);
			this.optDateRgltMoisSuivant.TabIndex = 1;
			this.optDateRgltMoisSuivant.Text = "Le xx du mois suivant (*)";
			this.optDateRgltMoisSuivant.UseVisualStyleBackColor = true;
			// 
			// optDateRgltFinDeMois
			// 
			this.optDateRgltFinDeMois.AutoSize = true;
			this.optDateRgltFinDeMois.Location = new System.Drawing.Point(11, 19);
			this.optDateRgltFinDeMois.Name = "optDateRgltFinDeMois";
			this.optDateRgltFinDeMois.Size = new System.Drawing.Size(78, 17);
			this.optDateRgltFinDeMois.TabIndex = 0;
			this.optDateRgltFinDeMois.Text = "Fin de mois";
			this.optDateRgltFinDeMois.UseVisualStyleBackColor = true;
			// 
			// txtJourFacturation
			// 
			this.txtJourFacturation.Location = new System.Drawing.Point(159, 38);
			this.txtJourFacturation.Mask = "99";
			this.txtJourFacturation.Name = "txtJourFacturation";
			this.txtJourFacturation.Size = new System.Drawing.Size(24, 20);
			this.txtJourFacturation.TabIndex = 4;
			// 
			// dbcDelaiReglement
			// 
			this.dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcDelaiReglement.FormattingEnabled = true;
			this.dbcDelaiReglement.Location = new System.Drawing.Point(360, 38);
			this.dbcDelaiReglement.Name = "dbcDelaiReglement";
			this.dbcDelaiReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcDelaiReglement.TabIndex = 6;
			// 
			// dbcModeReglement
			// 
			this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeReglement.FormattingEnabled = true;
			this.dbcModeReglement.Location = new System.Drawing.Point(159, 11);
			this.dbcModeReglement.Name = "dbcModeReglement";
			this.dbcModeReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcModeReglement.TabIndex = 2;
			// 
			// Label7
			// 
			this.Label7.BackColor = System.Drawing.SystemColors.Control;
			this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label7.Location = new System.Drawing.Point(219, 39);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label7.Size = new System.Drawing.Size(135, 20);
			this.Label7.TabIndex = 5;
			this.Label7.Text = "Délai de règlement";
			// 
			// Label9
			// 
			this.Label9.BackColor = System.Drawing.SystemColors.Control;
			this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label9.Location = new System.Drawing.Point(18, 11);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label9.Size = new System.Drawing.Size(135, 20);
			this.Label9.TabIndex = 1;
			this.Label9.Text = "Mode de règlement";
			// 
			// Label10
			// 
			this.Label10.BackColor = System.Drawing.SystemColors.Control;
			this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label10.Location = new System.Drawing.Point(20, 38);
			this.Label10.Name = "Label10";
			this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label10.Size = new System.Drawing.Size(139, 20);
			this.Label10.TabIndex = 3;
			this.Label10.Text = "Jour de facturation";
			// 
			// MenuStrip1
			// 
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.FichierToolStripMenuItem, this.TraitementsToolStripMenuItem});
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(944, 24);
			this.MenuStrip1.TabIndex = 13;
			this.MenuStrip1.Text = "MenuStrip1";
			// 
			// FichierToolStripMenuItem
			// 
			this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFermerToolStripMenuItem});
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
			this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuAddModeRgltToolStripMenuItem});
			this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
			this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
			this.TraitementsToolStripMenuItem.Text = "Traitements";
			// 
			// mnuAddModeRgltToolStripMenuItem
			// 
			this.mnuAddModeRgltToolStripMenuItem.Name = "mnuAddModeRgltToolStripMenuItem";
			this.mnuAddModeRgltToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this.mnuAddModeRgltToolStripMenuItem.Text = "Ajouter un mode de règlement";
			// 
			// grpImpressionFactures
			// 
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant20);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant10);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltIndefini);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltDateDeFacture);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltDeCeMois);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltFinDeMois);
			this.grpImpressionFactures.Location = new System.Drawing.Point(16, 12);
			this.grpImpressionFactures.Name = "grpImpressionFactures";
			this.grpImpressionFactures.Size = new System.Drawing.Size(182, 171);
			this.grpImpressionFactures.TabIndex = 0;
			this.grpImpressionFactures.TabStop = false;
			this.grpImpressionFactures.Text = "Date de règlement";
			// 
			// Label19
			// 
			this.Label19.BackColor = System.Drawing.SystemColors.Control;
			this.Label19.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label19.Location = new System.Drawing.Point(8, 14);
			this.Label19.Name = "Label19";
			this.Label19.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label19.Size = new System.Drawing.Size(135, 20);
			this.Label19.TabIndex = 0;
			this.Label19.Text = "Type d\'échéance (**)";
			// 
			// SplitContainer1111
			// 
			this.SplitContainer1111.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1111.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1111.Name = "SplitContainer1111";
			// 
			// SplitContainer1111.Panel1
			// 
			this.SplitContainer1111.Panel1.Controls.Add(this.trvModeReglt);
			// 
			// SplitContainer1111.Panel2
			// 
			this.SplitContainer1111.Panel2.Controls.Add(this.panelDescrModeRglt);
			this.SplitContainer1111.Size = new System.Drawing.Size(944, 633);
			this.SplitContainer1111.SplitterDistance = 241;
			this.SplitContainer1111.TabIndex = 12;
			// 
			// trvModeReglt
			// 
			this.trvModeReglt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvModeReglt.Location = new System.Drawing.Point(0, 0);
			this.trvModeReglt.Name = "trvModeReglt";
			this.trvModeReglt.Size = new System.Drawing.Size(241, 633);
			this.trvModeReglt.TabIndex = 4;
			// 
			// panelDescrModeRglt
			// 
			this.panelDescrModeRglt.Controls.Add(this.cmdEnregistrer);
			this.panelDescrModeRglt.Controls.Add(this.Panel1);
			this.panelDescrModeRglt.Controls.Add(this.Panel3);
			this.panelDescrModeRglt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDescrModeRglt.Location = new System.Drawing.Point(0, 0);
			this.panelDescrModeRglt.Name = "panelDescrModeRglt";
			this.panelDescrModeRglt.Size = new System.Drawing.Size(699, 633);
			this.panelDescrModeRglt.TabIndex = 0;
			// 
			// cmdEnregistrer
			// 
			this.cmdEnregistrer.BackColor = System.Drawing.SystemColors.Control;
			this.cmdEnregistrer.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdEnregistrer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdEnregistrer.Location = new System.Drawing.Point(571, 568);
			this.cmdEnregistrer.Name = "cmdEnregistrer";
			this.cmdEnregistrer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdEnregistrer.Size = new System.Drawing.Size(89, 27);
			this.cmdEnregistrer.TabIndex = 2;
			this.cmdEnregistrer.Text = "&Enregistrer";
			this.cmdEnregistrer.UseVisualStyleBackColor = false;
			// 
			// Panel1
			// 
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.chkPrdLettreDeMission);
			this.Panel1.Controls.Add(this.chkPrdVerrouille);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.txtCommentaireProduit);
			this.Panel1.Controls.Add(this.Label6);
			this.Panel1.Controls.Add(this.Label5);
			this.Panel1.Controls.Add(this.txtLibelleActivite);
			this.Panel1.Controls.Add(this.txtCodeActivite);
			this.Panel1.Location = new System.Drawing.Point(13, 3);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(674, 165);
			this.Panel1.TabIndex = 0;
			// 
			// chkPrdLettreDeMission
			// 
			this.chkPrdLettreDeMission.AutoSize = true;
			this.chkPrdLettreDeMission.Location = new System.Drawing.Point(212, 141);
			this.chkPrdLettreDeMission.Name = "chkPrdLettreDeMission";
			this.chkPrdLettreDeMission.Size = new System.Drawing.Size(218, 17);
			this.chkPrdLettreDeMission.TabIndex = 7;
			this.chkPrdLettreDeMission.Text = "Lettre de mission / Travaux de la mission";
			this.chkPrdLettreDeMission.UseVisualStyleBackColor = true;
			// 
			// chkPrdVerrouille
			// 
			this.chkPrdVerrouille.AutoSize = true;
			this.chkPrdVerrouille.Location = new System.Drawing.Point(54, 141);
			this.chkPrdVerrouille.Name = "chkPrdVerrouille";
			this.chkPrdVerrouille.Size = new System.Drawing.Size(69, 17);
			this.chkPrdVerrouille.TabIndex = 2;
			this.chkPrdVerrouille.Text = "Verrouillé";
			this.chkPrdVerrouille.UseVisualStyleBackColor = true;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(30, 60);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(75, 20);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Commentaire";
			// 
			// txtCommentaireProduit
			// 
			this.txtCommentaireProduit.AcceptsReturn = true;
			this.txtCommentaireProduit.BackColor = System.Drawing.SystemColors.Window;
			this.txtCommentaireProduit.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCommentaireProduit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCommentaireProduit.Location = new System.Drawing.Point(135, 60);
			this.txtCommentaireProduit.MaxLength = 0;
			this.txtCommentaireProduit.Multiline = true;
			this.txtCommentaireProduit.Name = "txtCommentaireProduit";
			this.txtCommentaireProduit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCommentaireProduit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCommentaireProduit.Size = new System.Drawing.Size(499, 72);
			this.txtCommentaireProduit.TabIndex = 6;
			// 
			// Label6
			// 
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(30, 34);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(75, 20);
			this.Label6.TabIndex = 3;
			this.Label6.Text = "Libellé";
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(30, 9);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(75, 20);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Code";
			// 
			// txtLibelleActivite
			// 
			this.txtLibelleActivite.AcceptsReturn = true;
			this.txtLibelleActivite.BackColor = System.Drawing.SystemColors.Window;
			this.txtLibelleActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLibelleActivite.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLibelleActivite.Location = new System.Drawing.Point(135, 34);
			this.txtLibelleActivite.MaxLength = 0;
			this.txtLibelleActivite.Name = "txtLibelleActivite";
			this.txtLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLibelleActivite.Size = new System.Drawing.Size(499, 20);
			this.txtLibelleActivite.TabIndex = 4;
			// 
			// txtCodeActivite
			// 
			this.txtCodeActivite.AcceptsReturn = true;
			this.txtCodeActivite.BackColor = System.Drawing.SystemColors.Window;
			this.txtCodeActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCodeActivite.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCodeActivite.Location = new System.Drawing.Point(135, 9);
			this.txtCodeActivite.MaxLength = 0;
			this.txtCodeActivite.Name = "txtCodeActivite";
			this.txtCodeActivite.ReadOnly = true;
			this.txtCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCodeActivite.Size = new System.Drawing.Size(190, 20);
			this.txtCodeActivite.TabIndex = 1;
			// 
			// Panel3
			// 
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.Label167);
			this.Panel3.Controls.Add(this.dbcInformationsBancairesMission);
			this.Panel3.Controls.Add(this.Panel6);
			this.Panel3.Controls.Add(this.Panel5);
			this.Panel3.Controls.Add(this.txtJourFacturation);
			this.Panel3.Controls.Add(this.dbcDelaiReglement);
			this.Panel3.Controls.Add(this.dbcModeReglement);
			this.Panel3.Controls.Add(this.Label7);
			this.Panel3.Controls.Add(this.Label9);
			this.Panel3.Controls.Add(this.Label10);
			this.Panel3.Location = new System.Drawing.Point(13, 181);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(674, 377);
			this.Panel3.TabIndex = 1;
			// 
			// Label167
			// 
			this.Label167.AutoSize = true;
			this.Label167.Location = new System.Drawing.Point(37, 345);
			this.Label167.Name = "Label167";
			this.Label167.Size = new System.Drawing.Size(113, 13);
			this.Label167.TabIndex = 9;
			this.Label167.Text = "Informations bancaires";
			// 
			// dbcInformationsBancairesMission
			// 
			this.dbcInformationsBancairesMission.FormattingEnabled = true;
			this.dbcInformationsBancairesMission.Location = new System.Drawing.Point(183, 342);
			this.dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
			this.dbcInformationsBancairesMission.Size = new System.Drawing.Size(257, 21);
			this.dbcInformationsBancairesMission.TabIndex = 0;
			// 
			// Panel6
			// 
			this.Panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel6.Controls.Add(this.txtNombreEcheances);
			this.Panel6.Controls.Add(this.Label21);
			this.Panel6.Controls.Add(this.txtSemainesJoursIntervalle);
			this.Panel6.Controls.Add(this.Label20);
			this.Panel6.Controls.Add(this.dbcTypeEcheance);
			this.Panel6.Controls.Add(this.Label19);
			this.Panel6.Location = new System.Drawing.Point(5, 267);
			this.Panel6.Name = "Panel6";
			this.Panel6.Size = new System.Drawing.Size(641, 69);
			this.Panel6.TabIndex = 8;
			// 
			// Panel5
			// 
			this.Panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel5.Controls.Add(this.txtJourDateReglement);
			this.Panel5.Controls.Add(this.Label13);
			this.Panel5.Controls.Add(this.grpImpressionFactures);
			this.Panel5.Location = new System.Drawing.Point(5, 67);
			this.Panel5.Name = "Panel5";
			this.Panel5.Size = new System.Drawing.Size(641, 193);
			this.Panel5.TabIndex = 7;
			// 
			// txtJourDateReglement
			// 
			this.txtJourDateReglement.Location = new System.Drawing.Point(269, 73);
			this.txtJourDateReglement.Mask = "99";
			this.txtJourDateReglement.Name = "txtJourDateReglement";
			this.txtJourDateReglement.Size = new System.Drawing.Size(28, 20);
			this.txtJourDateReglement.TabIndex = 1;
			// 
			// FrmModeRglt01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(944, 633);
			this.Controls.Add(this.MenuStrip1);
			this.Controls.Add(this.SplitContainer1111);
			this.Name = "FrmModeRglt01";
			this.Text = "Modes de règlement prédéfinis";
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.grpImpressionFactures.ResumeLayout(false);
			this.grpImpressionFactures.PerformLayout();
			this.SplitContainer1111.Panel1.ResumeLayout(false);
			this.SplitContainer1111.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1111).EndInit();
			this.SplitContainer1111.ResumeLayout(false);
			this.panelDescrModeRglt.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.Panel6.ResumeLayout(false);
			this.Panel6.PerformLayout();
			this.Panel5.ResumeLayout(false);
			this.Panel5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		public Label Label13;
		internal MaskedTextBox txtNombreEcheances;
		public Label Label21;
		internal MaskedTextBox txtSemainesJoursIntervalle;
		public Label Label20;
		internal ComboBox dbcTypeEcheance;
		internal RadioButton optDateRgltMoisSuivant20;
		internal RadioButton optDateRgltMoisSuivant10;
		internal RadioButton optDateRgltIndefini;
		internal RadioButton optDateRgltDateDeFacture;
		internal RadioButton optDateRgltDeCeMois;
		internal RadioButton optDateRgltMoisSuivant;
		internal RadioButton optDateRgltFinDeMois;
		internal MaskedTextBox txtJourFacturation;
		internal ComboBox dbcDelaiReglement;
		internal ComboBox dbcModeReglement;
		public Label Label7;
		public Label Label9;
		public Label Label10;
		internal MenuStrip MenuStrip1;
		internal ToolStripMenuItem FichierToolStripMenuItem;
		internal ToolStripMenuItem mnuFermerToolStripMenuItem;
		internal ToolStripMenuItem TraitementsToolStripMenuItem;
		internal ToolStripMenuItem mnuAddModeRgltToolStripMenuItem;
		internal GroupBox grpImpressionFactures;
		public Label Label19;
		internal SplitContainer SplitContainer1111;
		internal TreeView trvModeReglt;
		internal Panel panelDescrModeRglt;
		public Button cmdEnregistrer;
		internal Panel Panel1;
		internal CheckBox chkPrdLettreDeMission;
		internal CheckBox chkPrdVerrouille;
		public Label Label1;
		public TextBox txtCommentaireProduit;
		public Label Label6;
		public Label Label5;
		public TextBox txtLibelleActivite;
		public TextBox txtCodeActivite;
		internal Panel Panel3;
		internal Label Label167;
		internal ComboBox dbcInformationsBancairesMission;
		internal Panel Panel6;
		internal Panel Panel5;
		internal MaskedTextBox txtJourDateReglement;
	}
}
