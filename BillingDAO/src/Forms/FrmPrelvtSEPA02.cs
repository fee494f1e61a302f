/*
 * A settings dialog for the SEPA pre-printed letters that lets the user list the signets of one
 * chosen Word document, edit the signets the application manages, or open the letter templates for
 * modification. Each Editer handler builds its own StruDatasDevisWord, initializes it, fills it
 * from ArgumentsDAO.strArg, flags it as SEPA, stores the output mode picked in its group's radio
 * buttons and hands it by reference to DevisWord05. The browse button fills the read-only path box
 * that the single-document handler reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public class FrmPrelvtSEPA02 : Form
    {
        private System.ComponentModel.IContainer components;
        internal Button cmdEditerSignetsDocWord;
        internal Label Label8;
        public Button cmdEmplPathFileNameDocWordForSignets;
        internal RadioButton optEtatEcranSignetDocWord;
        internal GroupBox grpEditerSignetsTous;
        internal RadioButton optFileExcelSignetTous;
        internal RadioButton optEtatEcranSignetTous;
        internal RadioButton optFileExcelSignetDocWord;
        internal GroupBox grpEditerSignetsDocWord;
        internal Button cmdEditerSignetsTous;
        internal Label Label11;
        internal Label Label10;
        public TextBox txtPathFileNameDocWordForSignets;
        public Button cmdFermer;
        internal GroupBox GroupBox2;
        internal Button cmdModifierModele;
        internal GroupBox GroupBox3;
        internal GroupBox GroupBox1;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public FrmPrelvtSEPA02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached after InitializeComponent because the buttons only exist once
            // it has run; attaching them earlier would throw on null fields.
            this.cmdEditerSignetsDocWord.Click += cmdEditerSignetsDocWord_Click;
            this.cmdEditerSignetsTous.Click += cmdEditerSignetsTous_Click;
            this.cmdEmplPathFileNameDocWordForSignets.Click += cmdEmplPathFileNameDocWordForSignets_Click;
            this.cmdFermer.Click += cmdFermer_Click;
            this.cmdModifierModele.Click += cmdModifierModele_Click;
        }

        private void cmdEditerSignetsDocWord_Click(object sender, EventArgs e)
        {
            // A new structure per click means no filter or error state carries over from an
            // earlier edition.
            var strFiltrePrTheorie =
                new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            strFiltrePrTheorie.Initialize();

            strFiltrePrTheorie.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);

            strFiltrePrTheorie.bPreImprimeSepa = true;

            // An empty or blank path makes the whole handler do nothing, with no message shown.
            string szCheminFichierWord = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtPathFileNameDocWordForSignets.Text, true);

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szCheminFichierWord)) != 0)
            {
                // Reset to true before the call so that a false value afterwards can only come
                // from this run, and is then reported as a failure.
                strFiltrePrTheorie.strErrConvertPdf.bOk = true;

                // The two radio buttons share one group box and the screen option starts checked,
                // so one of the codes 1 (screen) or 5 (Excel) is normally set.
                if (this.optEtatEcranSignetDocWord.Checked)
                    strFiltrePrTheorie.iTypeEditionSignetsDocWord = 1;

                if (this.optFileExcelSignetDocWord.Checked)
                    strFiltrePrTheorie.iTypeEditionSignetsDocWord = 5;

                strFiltrePrTheorie.szPathFileNameDocumentDocDevisPresentation = szCheminFichierWord;

                this.ClassesDAO.DevisWord05.LancerListerSignetsOnOneDocumentWord(ref strFiltrePrTheorie);

                if (!strFiltrePrTheorie.strErrConvertPdf.bOk)
                {
                    string szTemp = "Une erreur est survenue lors du traitement.";

                    this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp, "Sage Gestion Cabinet Experts");
                }
            }
        }

        private void cmdEditerSignetsTous_Click(object sender, EventArgs e)
        {
            var strFiltrePrTheorie = new StruDatasDevisWord(this.ArgumentsDAO, this.ClassesDAO);
            strFiltrePrTheorie.Initialize();

            strFiltrePrTheorie.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);

            strFiltrePrTheorie.bPreImprimeSepa = true;

            // Unlike the single-document edition, screen output here uses code 4, needs no file
            // path and has no error check after the call.
            if (this.optEtatEcranSignetTous.Checked)
                strFiltrePrTheorie.iTypeEditionSignetsDocWord = 4;

            if (this.optFileExcelSignetTous.Checked)
                strFiltrePrTheorie.iTypeEditionSignetsDocWord = 5;

            this.ClassesDAO.DevisWord05.LancerEditerSignetsApplicationDevisPM(ref strFiltrePrTheorie);
        }

        private void cmdEmplPathFileNameDocWordForSignets_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder returned by CoalaIni for SEPA Word printing.
            string szPathFileOpen = this.ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa();

            string szTabDataFichier = "";

            string szCheminFichierEmplt = this.ClassesDAO.Library.szGetCSharpOpenFilename("Document Word", szPathFileOpen, szTabDataFichier, "Microsoft Word", "doc|docx", false);

            // If the user cancels or gets an empty result, the previous path in the text box is
            // kept.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szCheminFichierEmplt)) != 0)
            {
                this.txtPathFileNameDocWordForSignets.Text = szCheminFichierEmplt;
            }
        }

        private void cmdFermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdModifierModele_Click(object sender, EventArgs e)
        {
            // Only the argument string is passed, so nothing chosen on this form affects template
            // modification.
            this.ClassesDAO.PrelvtSEPA06.LancerModifierModelesPreImprSepa(this.ArgumentsDAO.strArg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path text box is read-only, so a path can only come from the browse button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrelvtSEPA02));
            this.cmdEditerSignetsDocWord = new Button();
            this.Label8 = new Label();
            this.cmdEmplPathFileNameDocWordForSignets = new Button();
            this.optEtatEcranSignetDocWord = new RadioButton();
            this.grpEditerSignetsTous = new GroupBox();
            this.optFileExcelSignetTous = new RadioButton();
            this.optEtatEcranSignetTous = new RadioButton();
            this.optFileExcelSignetDocWord = new RadioButton();
            this.grpEditerSignetsDocWord = new GroupBox();
            this.cmdEditerSignetsTous = new Button();
            this.Label11 = new Label();
            this.Label10 = new Label();
            this.txtPathFileNameDocWordForSignets = new TextBox();
            this.cmdFermer = new Button();
            this.GroupBox2 = new GroupBox();
            this.cmdModifierModele = new Button();
            this.GroupBox3 = new GroupBox();
            this.GroupBox1 = new GroupBox();
            this.grpEditerSignetsTous.SuspendLayout();
            this.grpEditerSignetsDocWord.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdEditerSignetsDocWord
            // 
            this.cmdEditerSignetsDocWord.Location = new Point(309, 74);
            this.cmdEditerSignetsDocWord.Name = "cmdEditerSignetsDocWord";
            this.cmdEditerSignetsDocWord.Size = new Size(103, 29);
            this.cmdEditerSignetsDocWord.TabIndex = 4;
            this.cmdEditerSignetsDocWord.Text = "Editer";
            this.cmdEditerSignetsDocWord.UseVisualStyleBackColor = true;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new Point(15, 22);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(85, 13);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Document Word";
            // 
            // cmdEmplPathFileNameDocWordForSignets
            // 
            this.cmdEmplPathFileNameDocWordForSignets.BackColor = SystemColors.Control;
            this.cmdEmplPathFileNameDocWordForSignets.Cursor = Cursors.Default;
            this.cmdEmplPathFileNameDocWordForSignets.ForeColor = SystemColors.ControlText;
            this.cmdEmplPathFileNameDocWordForSignets.Location = new Point(640, 20);
            this.cmdEmplPathFileNameDocWordForSignets.Name = "cmdEmplPathFileNameDocWordForSignets";
            this.cmdEmplPathFileNameDocWordForSignets.RightToLeft = RightToLeft.No;
            this.cmdEmplPathFileNameDocWordForSignets.Size = new Size(24, 19);
            this.cmdEmplPathFileNameDocWordForSignets.TabIndex = 2;
            this.cmdEmplPathFileNameDocWordForSignets.Text = "...";
            this.cmdEmplPathFileNameDocWordForSignets.UseVisualStyleBackColor = false;
            // 
            // optEtatEcranSignetDocWord
            // 
            this.optEtatEcranSignetDocWord.AutoSize = true;
            this.optEtatEcranSignetDocWord.Checked = true;
            this.optEtatEcranSignetDocWord.Location = new Point(11, 19);
            this.optEtatEcranSignetDocWord.Name = "optEtatEcranSignetDocWord";
            this.optEtatEcranSignetDocWord.Size = new Size(53, 17);
            this.optEtatEcranSignetDocWord.TabIndex = 0;
            this.optEtatEcranSignetDocWord.TabStop = true;
            this.optEtatEcranSignetDocWord.Text = "Ecran";
            this.optEtatEcranSignetDocWord.UseVisualStyleBackColor = true;
            // 
            // grpEditerSignetsTous
            // 
            this.grpEditerSignetsTous.Controls.Add(this.optFileExcelSignetTous);
            this.grpEditerSignetsTous.Controls.Add(this.optEtatEcranSignetTous);
            this.grpEditerSignetsTous.Location = new Point(106, 60);
            this.grpEditerSignetsTous.Name = "grpEditerSignetsTous";
            this.grpEditerSignetsTous.Size = new Size(166, 70);
            this.grpEditerSignetsTous.TabIndex = 1;
            this.grpEditerSignetsTous.TabStop = false;
            this.grpEditerSignetsTous.Text = "Edition...";
            // 
            // optFileExcelSignetTous
            // 
            this.optFileExcelSignetTous.AutoSize = true;
            this.optFileExcelSignetTous.Location = new Point(11, 42);
            this.optFileExcelSignetTous.Name = "optFileExcelSignetTous";
            this.optFileExcelSignetTous.Size = new Size(85, 17);
            this.optFileExcelSignetTous.TabIndex = 1;
            this.optFileExcelSignetTous.Text = "Fichier Excel";
            this.optFileExcelSignetTous.UseVisualStyleBackColor = true;
            // 
            // optEtatEcranSignetTous
            // 
            this.optEtatEcranSignetTous.AutoSize = true;
            this.optEtatEcranSignetTous.Checked = true;
            this.optEtatEcranSignetTous.Location = new Point(11, 19);
            this.optEtatEcranSignetTous.Name = "optEtatEcranSignetTous";
            this.optEtatEcranSignetTous.Size = new Size(53, 17);
            this.optEtatEcranSignetTous.TabIndex = 0;
            this.optEtatEcranSignetTous.TabStop = true;
            this.optEtatEcranSignetTous.Text = "Ecran";
            this.optEtatEcranSignetTous.UseVisualStyleBackColor = true;
            // 
            // optFileExcelSignetDocWord
            // 
            this.optFileExcelSignetDocWord.AutoSize = true;
            this.optFileExcelSignetDocWord.Location = new Point(11, 42);
            this.optFileExcelSignetDocWord.Name = "optFileExcelSignetDocWord";
            this.optFileExcelSignetDocWord.Size = new Size(85, 17);
            this.optFileExcelSignetDocWord.TabIndex = 1;
            this.optFileExcelSignetDocWord.Text = "Fichier Excel";
            this.optFileExcelSignetDocWord.UseVisualStyleBackColor = true;
            // 
            // grpEditerSignetsDocWord
            // 
            this.grpEditerSignetsDocWord.Controls.Add(this.optFileExcelSignetDocWord);
            this.grpEditerSignetsDocWord.Controls.Add(this.optEtatEcranSignetDocWord);
            this.grpEditerSignetsDocWord.Location = new Point(106, 55);
            this.grpEditerSignetsDocWord.Name = "grpEditerSignetsDocWord";
            this.grpEditerSignetsDocWord.Size = new Size(166, 70);
            this.grpEditerSignetsDocWord.TabIndex = 3;
            this.grpEditerSignetsDocWord.TabStop = false;
            this.grpEditerSignetsDocWord.Text = "Edition...";
            // 
            // cmdEditerSignetsTous
            // 
            this.cmdEditerSignetsTous.Location = new Point(309, 79);
            this.cmdEditerSignetsTous.Name = "cmdEditerSignetsTous";
            this.cmdEditerSignetsTous.Size = new Size(103, 29);
            this.cmdEditerSignetsTous.TabIndex = 2;
            this.cmdEditerSignetsTous.Text = "Editer";
            this.cmdEditerSignetsTous.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.BorderStyle = BorderStyle.FixedSingle;
            this.Label11.Location = new Point(18, 134);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(532, 54);
            this.Label11.TabIndex = 5;
            this.Label11.Text = resources.GetString("Label11.Text");
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BorderStyle = BorderStyle.FixedSingle;
            this.Label10.Location = new Point(15, 22);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(454, 28);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Edition des signets, gérés par l'application, des documents Word (Docx) du pré-imprimé SEPA. \r\nCela constitue une aide pour la création / modification de ces documents Word.";
            // 
            // txtPathFileNameDocWordForSignets
            // 
            this.txtPathFileNameDocWordForSignets.AcceptsReturn = true;
            this.txtPathFileNameDocWordForSignets.BackColor = SystemColors.Window;
            this.txtPathFileNameDocWordForSignets.Cursor = Cursors.IBeam;
            this.txtPathFileNameDocWordForSignets.ForeColor = SystemColors.WindowText;
            this.txtPathFileNameDocWordForSignets.Location = new Point(106, 19);
            this.txtPathFileNameDocWordForSignets.MaxLength = 0;
            this.txtPathFileNameDocWordForSignets.Name = "txtPathFileNameDocWordForSignets";
            this.txtPathFileNameDocWordForSignets.ReadOnly = true;
            this.txtPathFileNameDocWordForSignets.RightToLeft = RightToLeft.No;
            this.txtPathFileNameDocWordForSignets.Size = new Size(528, 20);
            this.txtPathFileNameDocWordForSignets.TabIndex = 1;
            // 
            // cmdFermer
            // 
            this.cmdFermer.BackColor = SystemColors.Control;
            this.cmdFermer.Cursor = Cursors.Default;
            this.cmdFermer.ForeColor = SystemColors.ControlText;
            this.cmdFermer.Location = new Point(608, 447);
            this.cmdFermer.Name = "cmdFermer";
            this.cmdFermer.RightToLeft = RightToLeft.No;
            this.cmdFermer.Size = new Size(89, 25);
            this.cmdFermer.TabIndex = 7;
            this.cmdFermer.Text = "&Fermer";
            this.cmdFermer.UseVisualStyleBackColor = false;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.grpEditerSignetsTous);
            this.GroupBox2.Controls.Add(this.cmdEditerSignetsTous);
            this.GroupBox2.Controls.Add(this.Label10);
            this.GroupBox2.Location = new Point(19, 221);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(696, 145);
            this.GroupBox2.TabIndex = 5;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Editer les signets Word : pré-imprimé SEPA";
            // 
            // cmdModifierModele
            // 
            this.cmdModifierModele.Location = new Point(305, 19);
            this.cmdModifierModele.Name = "cmdModifierModele";
            this.cmdModifierModele.Size = new Size(103, 29);
            this.cmdModifierModele.TabIndex = 0;
            this.cmdModifierModele.Text = "Modifier";
            this.cmdModifierModele.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.cmdModifierModele);
            this.GroupBox3.Location = new Point(23, 377);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new Size(692, 59);
            this.GroupBox3.TabIndex = 6;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Modifier un modèle de lettre de pré-imprimé SEPA";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Controls.Add(this.grpEditerSignetsDocWord);
            this.GroupBox1.Controls.Add(this.cmdEditerSignetsDocWord);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.txtPathFileNameDocWordForSignets);
            this.GroupBox1.Controls.Add(this.cmdEmplPathFileNameDocWordForSignets);
            this.GroupBox1.Location = new Point(19, 10);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(696, 205);
            this.GroupBox1.TabIndex = 4;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Lister les signets d'un document Word";
            // 
            // FrmPrelvtSEPA02
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 482);
            this.Controls.Add(this.cmdFermer);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox1);
            this.Name = "FrmPrelvtSEPA02";
            this.Text = "Paramètres d'édition des pré-imprimés SEPA";
            this.grpEditerSignetsTous.ResumeLayout(false);
            this.grpEditerSignetsTous.PerformLayout();
            this.grpEditerSignetsDocWord.ResumeLayout(false);
            this.grpEditerSignetsDocWord.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
