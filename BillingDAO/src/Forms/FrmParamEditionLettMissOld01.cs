/*
 * Lets the user list the Word bookmarks of the old simplified engagement letter, either for one
 * chosen document or for all of the letter's documents, on screen or to an Excel file, and open
 * its templates for editing. Both listing handlers build a new StruDatasDevisWord, fill its filter
 * from ArgumentsDAO.strArg, force the old letter, set an output code from the checked radio button
 * and pass the structure by ref to DevisWord05. The browse button fills the path box that the
 * single-document listing reads, so a document must be chosen before that listing can do anything.
 */
using System;
using Microsoft.VisualBasic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Settings window for the old simplified engagement letter. It lists the Word bookmarks of one
	/// chosen document or of all letter documents, and opens the templates for editing.
	/// </summary>
	public class FrmParamEditionLettMissOld01 : System.Windows.Forms.Form
	{
		private ArgumentsDAO argArgumentsDAO;
		/// <summary>
		/// Shared argument container; its strArg fills the listing filters and is passed as is to
		/// the template editor.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO
		{
			get { return argArgumentsDAO; }
			set { argArgumentsDAO = value; }
		} //ArgumentsDAO

		private ClassesDAO claClassesDAO;
		/// <summary>
		/// Gives access to the library objects that run the listings, the file dialog and the
		/// template editing.
		/// </summary>
		private ClassesDAO ClassesDAO
		{
			get { return claClassesDAO; }
			set { claClassesDAO = value; }
		} //ClassesDAO

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button cmdModifierModele;
		public System.Windows.Forms.Button cmdFermer;
		internal System.Windows.Forms.RadioButton optFileExcelSignetDocWord;
		internal System.Windows.Forms.RadioButton optEtatEcranSignetDocWord;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.GroupBox grpEditerSignetsDocWord;
		internal System.Windows.Forms.Button cmdEditerSignetsTous;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.RadioButton optFileExcelSignetTous;
		internal System.Windows.Forms.RadioButton optEtatEcranSignetTous;
		internal System.Windows.Forms.Button cmdEditerSignetsDocWord;
		internal System.Windows.Forms.Label Label8;
		/// <summary>
		/// Read-only in the designer, so its path only ever comes from the browse button.
		/// </summary>
		public System.Windows.Forms.TextBox txtPathFileNameDocWordForSignets;
		public System.Windows.Forms.Button cmdEmplPathFileNameDocWordForSignets;
		internal System.Windows.Forms.GroupBox grpEditerSignetsTous;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.GroupBox GroupBox1;

		/// <summary>
		/// The handlers are attached only after InitializeComponent, because the button fields are
		/// null until it creates them.
		/// </summary>
		public FrmParamEditionLettMissOld01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			InitializeComponent();

			Icon = EnumResources.copieTableSqlSvr;

			cmdEditerSignetsDocWord.Click += cmdEditerSignetsDocWord_Click;
			cmdEditerSignetsTous.Click +=cmdEditerSignetsTous_Click;
			cmdEmplPathFileNameDocWordForSignets.Click += cmdEmplPathFileNameDocWordForSignets_Click;
			cmdFermer.Click += cmdFermer_Click;
			cmdModifierModele.Click += cmdModifierModele_Click;
		} //New

		/// <summary>
		/// Lists the bookmarks of the single document named in the path box. Each click builds and
		/// initializes a new StruDatasDevisWord, so no choice from an earlier run carries over.
		/// </summary>
		private void cmdEditerSignetsDocWord_Click(Object eventSender, System.EventArgs eventArgs)
		{
			string serr = "";
			StruDatasDevisWord strDevWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
			strDevWord.Initialize();

			//----------------------------------------------------------------------
			strDevWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
			// Set after the filter is filled, so every listing run from here uses the old
			// engagement letter.
			strDevWord.bLettreMissionOld = true;  //Forcer l'utilisation de l'ancienne lettre de mission
			//----------------------------------------------------------------------

			string szPathFileNamDocWord = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameDocWordForSignets.Text, true);
			// With no document chosen the click does nothing and shows no message.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide((szPathFileNamDocWord))) != 0)
			{
				// Reset to true before the call, because only a false value read back after it is
				// reported as an error.
				strDevWord.strErrConvertPdf.bOk = true;
				// Both options share one group box and one starts checked, so exactly one of these
				// assignments applies: 1 for screen, 5 for Excel.
				if (optEtatEcranSignetDocWord.Checked == true)
				{
					strDevWord.iTypeEditionSignetsDocWord = 1;
				}
				if (optFileExcelSignetDocWord.Checked == true)
				{
					strDevWord.iTypeEditionSignetsDocWord = 5;
				}
				strDevWord.szPathFileNameDocumentDocDevisPresentation = szPathFileNamDocWord;

				// Passed by ref; the outcome is read back from strErrConvertPdf.bOk.
				ClassesDAO.DevisWord05.LancerListerSignetsOnOneDocumentWord(ref strDevWord);
				if (!strDevWord.strErrConvertPdf.bOk)
				{
					serr = "Une erreur est survenue lors du traitement.";
					ClassesDAO.CopyLibrary.DialogMess(true, serr, "Sage Gestion Cabinet Experts");
				}
			}
		} //cmdEditerSignetsDocWord_Click

		/// <summary>
		/// Lists the bookmarks of all the letter's documents. No path is read, so this runs even
		/// when the path box is empty, and screen or Excel is taken from this group's own radio
		/// pair.
		/// </summary>
		private void cmdEditerSignetsTous_Click(Object eventSender, System.EventArgs eventArgs)
		{
			StruDatasDevisWord strDevWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
			strDevWord.Initialize();

			//----------------------------------------------------------------------
			strDevWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
			strDevWord.bLettreMissionOld = true;  //Forcer l'utilisation de l'ancienne lettre de mission
			//----------------------------------------------------------------------

			if (optEtatEcranSignetTous.Checked == true)
			{
				// For all bookmarks the screen code is 3, while Excel keeps 5, the same code as
				// for a single document.
				strDevWord.iTypeEditionSignetsDocWord = 3;
			}
			if (optFileExcelSignetTous.Checked == true)
			{
				strDevWord.iTypeEditionSignetsDocWord = 5;
			}

			// Unlike the single-document listing, no outcome is read back here.
			ClassesDAO.DevisWord05.LancerEditerSignetsApplicationDevisPM(ref strDevWord);
		} //cmdEditerSignetsTous_Click

		/// <summary>
		/// Opens a Word file dialog that starts in the folder given by
		/// CoalaIni.szPathLocalPrintWordLettmiss and allows the doc and docx extensions.
		/// </summary>
		private void cmdEmplPathFileNameDocWordForSignets_Click(Object eventSender, System.EventArgs eventArgs)
		{
			string szPathFileNameSelect = "";
			string szPath = ClassesDAO.CoalaIni.szPathLocalPrintWordLettmiss();

			string szFilesNames = "";
			szPathFileNameSelect = ClassesDAO.Library.szGetCSharpOpenFilename("Document Word", szPath, szFilesNames, "Microsoft Word", "doc|docx", false);
			// A cancelled or empty selection leaves the previous path in place.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide((szPathFileNameSelect))) != 0)
			{
				txtPathFileNameDocWordForSignets.Text = szPathFileNameSelect;
			}
		} //cmdEmplPathFileNameDocWordForSignets_Click

		private void cmdFermer_Click(Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		} //cmdFermer_Click

		/// <summary>
		/// Hands strArg to the template editor for the old letter. Nothing is read back, so no
		/// error message can come from this form.
		/// </summary>
		private void cmdModifierModele_Click(Object eventSender, System.EventArgs eventArgs)
		{
			ClassesDAO.BudgetsActivites03.LancerModifierModelesLettreMissionOld(ArgumentsDAO.strArg);
		} //cmdModifierModele_Click

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, then lets the base form
			// release its own controls.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the layout. Each radio pair sits in its own group box, which makes its two
		/// options exclusive, and each pair starts on Ecran. Layout is suspended while controls are
		/// added and resumed at the end, and Label11's text is read from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParamEditionLettMissOld01));
			this.cmdModifierModele = new System.Windows.Forms.Button();
			this.cmdFermer = new System.Windows.Forms.Button();
			this.optFileExcelSignetDocWord = new System.Windows.Forms.RadioButton();
			this.optEtatEcranSignetDocWord = new System.Windows.Forms.RadioButton();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.grpEditerSignetsDocWord = new System.Windows.Forms.GroupBox();
			this.cmdEditerSignetsTous = new System.Windows.Forms.Button();
			this.Label10 = new System.Windows.Forms.Label();
			this.optFileExcelSignetTous = new System.Windows.Forms.RadioButton();
			this.optEtatEcranSignetTous = new System.Windows.Forms.RadioButton();
			this.cmdEditerSignetsDocWord = new System.Windows.Forms.Button();
			this.Label8 = new System.Windows.Forms.Label();
			this.txtPathFileNameDocWordForSignets = new System.Windows.Forms.TextBox();
			this.cmdEmplPathFileNameDocWordForSignets = new System.Windows.Forms.Button();
			this.grpEditerSignetsTous = new System.Windows.Forms.GroupBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBox3.SuspendLayout();
			this.grpEditerSignetsDocWord.SuspendLayout();
			this.grpEditerSignetsTous.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdModifierModele
			//
			this.cmdModifierModele.Location = new System.Drawing.Point(305, 19);
			this.cmdModifierModele.Name = "cmdModifierModele";
			this.cmdModifierModele.Size = new System.Drawing.Size(103, 29);
			this.cmdModifierModele.TabIndex = 0;
			this.cmdModifierModele.Text = "Modifier";
			this.cmdModifierModele.UseVisualStyleBackColor = true;
			//
			//cmdFermer
			//
			this.cmdFermer.BackColor = System.Drawing.SystemColors.Control;
			this.cmdFermer.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFermer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdFermer.Location = new System.Drawing.Point(608, 447);
			this.cmdFermer.Name = "cmdFermer";
			this.cmdFermer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFermer.Size = new System.Drawing.Size(89, 25);
			this.cmdFermer.TabIndex = 7;
			this.cmdFermer.Text = "&Fermer";
			this.cmdFermer.UseVisualStyleBackColor = false;
			//
			//optFileExcelSignetDocWord
			//
			this.optFileExcelSignetDocWord.AutoSize = true;
			this.optFileExcelSignetDocWord.Location = new System.Drawing.Point(11, 42);
			this.optFileExcelSignetDocWord.Name = "optFileExcelSignetDocWord";
			this.optFileExcelSignetDocWord.Size = new System.Drawing.Size(85, 17);
			this.optFileExcelSignetDocWord.TabIndex = 1;
			this.optFileExcelSignetDocWord.Text = "Fichier Excel";
			this.optFileExcelSignetDocWord.UseVisualStyleBackColor = true;
			//
			//optEtatEcranSignetDocWord
			//
			this.optEtatEcranSignetDocWord.AutoSize = true;
			this.optEtatEcranSignetDocWord.Checked = true;
			this.optEtatEcranSignetDocWord.Location = new System.Drawing.Point(11, 19);
			this.optEtatEcranSignetDocWord.Name = "optEtatEcranSignetDocWord";
			this.optEtatEcranSignetDocWord.Size = new System.Drawing.Size(53, 17);
			this.optEtatEcranSignetDocWord.TabIndex = 0;
			this.optEtatEcranSignetDocWord.TabStop = true;
			this.optEtatEcranSignetDocWord.Text = "Ecran";
			this.optEtatEcranSignetDocWord.UseVisualStyleBackColor = true;
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.cmdModifierModele);
			this.GroupBox3.Location = new System.Drawing.Point(23, 377);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(692, 59);
			this.GroupBox3.TabIndex = 6;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Modifier un modèle de lettre de mission simplifiée";
			//
			//Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label11.Location = new System.Drawing.Point(18, 134);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(503, 54);
			this.Label11.TabIndex = 4;
			this.Label11.Text = resources.GetString("Label11.Text");
			//
			//grpEditerSignetsDocWord
			//
			this.grpEditerSignetsDocWord.Controls.Add(this.optFileExcelSignetDocWord);
			this.grpEditerSignetsDocWord.Controls.Add(this.optEtatEcranSignetDocWord);
			this.grpEditerSignetsDocWord.Location = new System.Drawing.Point(106, 55);
			this.grpEditerSignetsDocWord.Name = "grpEditerSignetsDocWord";
			this.grpEditerSignetsDocWord.Size = new System.Drawing.Size(166, 70);
			this.grpEditerSignetsDocWord.TabIndex = 2;
			this.grpEditerSignetsDocWord.TabStop = false;
			this.grpEditerSignetsDocWord.Text = "Edition...";
			//
			//cmdEditerSignetsTous
			//
			this.cmdEditerSignetsTous.Location = new System.Drawing.Point(309, 79);
			this.cmdEditerSignetsTous.Name = "cmdEditerSignetsTous";
			this.cmdEditerSignetsTous.Size = new System.Drawing.Size(103, 29);
			this.cmdEditerSignetsTous.TabIndex = 2;
			this.cmdEditerSignetsTous.Text = "Editer";
			this.cmdEditerSignetsTous.UseVisualStyleBackColor = true;
			//
			//Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label10.Location = new System.Drawing.Point(15, 22);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(450, 28);
			this.Label10.TabIndex = 0;
			this.Label10.Text = "Edition des signets, gérés par l'application, des documents Word (Docx) de la lettre de mission" + "\r\n" + "simplifiée. Cela constitue une aide pour la création / modification de ces documents Word.";
			//
			//optFileExcelSignetTous
			//
			this.optFileExcelSignetTous.AutoSize = true;
			this.optFileExcelSignetTous.Location = new System.Drawing.Point(11, 42);
			this.optFileExcelSignetTous.Name = "optFileExcelSignetTous";
			this.optFileExcelSignetTous.Size = new System.Drawing.Size(85, 17);
			this.optFileExcelSignetTous.TabIndex = 1;
			this.optFileExcelSignetTous.Text = "Fichier Excel";
			this.optFileExcelSignetTous.UseVisualStyleBackColor = true;
			//
			//optEtatEcranSignetTous
			//
			this.optEtatEcranSignetTous.AutoSize = true;
			this.optEtatEcranSignetTous.Checked = true;
			this.optEtatEcranSignetTous.Location = new System.Drawing.Point(11, 19);
			this.optEtatEcranSignetTous.Name = "optEtatEcranSignetTous";
			this.optEtatEcranSignetTous.Size = new System.Drawing.Size(53, 17);
			this.optEtatEcranSignetTous.TabIndex = 0;
			this.optEtatEcranSignetTous.TabStop = true;
			this.optEtatEcranSignetTous.Text = "Ecran";
			this.optEtatEcranSignetTous.UseVisualStyleBackColor = true;
			//
			//cmdEditerSignetsDocWord
			//
			this.cmdEditerSignetsDocWord.Location = new System.Drawing.Point(309, 74);
			this.cmdEditerSignetsDocWord.Name = "cmdEditerSignetsDocWord";
			this.cmdEditerSignetsDocWord.Size = new System.Drawing.Size(103, 29);
			this.cmdEditerSignetsDocWord.TabIndex = 3;
			this.cmdEditerSignetsDocWord.Text = "Editer";
			this.cmdEditerSignetsDocWord.UseVisualStyleBackColor = true;
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(15, 22);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(85, 13);
			this.Label8.TabIndex = 0;
			this.Label8.Text = "Document Word";
			//
			//txtPathFileNameDocWordForSignets
			//
			this.txtPathFileNameDocWordForSignets.AcceptsReturn = true;
			this.txtPathFileNameDocWordForSignets.BackColor = System.Drawing.SystemColors.Window;
			this.txtPathFileNameDocWordForSignets.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPathFileNameDocWordForSignets.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPathFileNameDocWordForSignets.Location = new System.Drawing.Point(106, 19);
			this.txtPathFileNameDocWordForSignets.MaxLength = 0;
			this.txtPathFileNameDocWordForSignets.Name = "txtPathFileNameDocWordForSignets";
			this.txtPathFileNameDocWordForSignets.ReadOnly = true;
			this.txtPathFileNameDocWordForSignets.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPathFileNameDocWordForSignets.Size = new System.Drawing.Size(528, 20);
			this.txtPathFileNameDocWordForSignets.TabIndex = 0;
			//
			//cmdEmplPathFileNameDocWordForSignets
			//
			this.cmdEmplPathFileNameDocWordForSignets.BackColor = System.Drawing.SystemColors.Control;
			this.cmdEmplPathFileNameDocWordForSignets.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdEmplPathFileNameDocWordForSignets.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdEmplPathFileNameDocWordForSignets.Location = new System.Drawing.Point(640, 20);
			this.cmdEmplPathFileNameDocWordForSignets.Name = "cmdEmplPathFileNameDocWordForSignets";
			this.cmdEmplPathFileNameDocWordForSignets.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdEmplPathFileNameDocWordForSignets.Size = new System.Drawing.Size(24, 19);
			this.cmdEmplPathFileNameDocWordForSignets.TabIndex = 1;
			this.cmdEmplPathFileNameDocWordForSignets.Text = "...";
			this.cmdEmplPathFileNameDocWordForSignets.UseVisualStyleBackColor = false;
			//
			//grpEditerSignetsTous
			//
			this.grpEditerSignetsTous.Controls.Add(this.optFileExcelSignetTous);
			this.grpEditerSignetsTous.Controls.Add(this.optEtatEcranSignetTous);
			this.grpEditerSignetsTous.Location = new System.Drawing.Point(106, 60);
			this.grpEditerSignetsTous.Name = "grpEditerSignetsTous";
			this.grpEditerSignetsTous.Size = new System.Drawing.Size(166, 70);
			this.grpEditerSignetsTous.TabIndex = 1;
			this.grpEditerSignetsTous.TabStop = false;
			this.grpEditerSignetsTous.Text = "Edition...";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.grpEditerSignetsTous);
			this.GroupBox2.Controls.Add(this.cmdEditerSignetsTous);
			this.GroupBox2.Controls.Add(this.Label10);
			this.GroupBox2.Location = new System.Drawing.Point(19, 221);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(696, 145);
			this.GroupBox2.TabIndex = 5;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Editer les signets Word : lettre de mission simplifiée";
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Label11);
			this.GroupBox1.Controls.Add(this.grpEditerSignetsDocWord);
			this.GroupBox1.Controls.Add(this.cmdEditerSignetsDocWord);
			this.GroupBox1.Controls.Add(this.Label8);
			this.GroupBox1.Controls.Add(this.txtPathFileNameDocWordForSignets);
			this.GroupBox1.Controls.Add(this.cmdEmplPathFileNameDocWordForSignets);
			this.GroupBox1.Location = new System.Drawing.Point(19, 10);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(696, 205);
			this.GroupBox1.TabIndex = 4;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Lister les signets d'un document Word";
			//
			//FrmParamEditionLettMissOld01
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(734, 482);
			this.Controls.Add(this.cmdFermer);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.Name = "FrmParamEditionLettMissOld01";
			this.Text = "Paramètre d'édition des lettres de mission simplifiée";
			this.GroupBox3.ResumeLayout(false);
			this.grpEditerSignetsDocWord.ResumeLayout(false);
			this.grpEditerSignetsDocWord.PerformLayout();
			this.grpEditerSignetsTous.ResumeLayout(false);
			this.grpEditerSignetsTous.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
