/*
 * Collects a cutoff date and a client-file choice, checks them, and hands them to the
 * accounting-year deletion routine. The picker button fills the read-only code and name boxes, and
 * opens the database only for the name lookup. Each launch click builds a new StruDossiersCoala
 * and fills its filter from the shared arguments. It then sets a date (null for all years) and a
 * file code (null for all files). Any failed check shows one message and returns without calling
 * LancerSupprDatasExercicesAllOrOneDossier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using Microsoft.VisualBasic;

using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Screen that deletes accounting-year data for one client file or for all of them. Every input
    /// is checked before the deletion call, and any failed check shows a message and deletes
    /// nothing.
    /// </summary>
    public class FrmMaintenanceSQL08 : Form
    {
        /// <summary>
        /// Arguments and helper classes come from the caller and are passed unchanged to the picker
        /// dialog and to each deletion structure.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// InitializeComponent has to run first: the controls are created there, and the server
        /// name is appended to the title the designer sets.
        /// </summary>
        public FrmMaintenanceSQL08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            // The server name is appended to the designer title, so staff can see which database
            // the deletion will hit.
            Text += ClassesDAO.Library.szGetNomServeurWithTiret();

            cmdSelectDossierSuppr01.Click += cmdSelectDossierSuppr01_Click;
            cmdLancerSupprExos.Click += cmdLancerSupprExos_Click;

            cmdQuitter.Click += cmdQuitter_Click;
        }

        /// <summary>
        /// Lets staff pick a client file and shows its code and name. If the picker is cancelled,
        /// the previous selection stays as it is.
        /// </summary>
        private void cmdSelectDossierSuppr01_Click(object sender, EventArgs e)
        {
            var frmChoixDossier01 = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);
            var tmpTableDossiers = new TableDossiers();

            // A new picker is built on every click, and its result fields are reset and its three
            // inclusion flags set before ShowDialog opens it.
            frmChoixDossier01.clsChoixDossier03VpdFrm.RazElementsForResultat();
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;

            frmChoixDossier01.ShowDialog();

            // The code goes through szNullVide first, so a null code counts as empty and is
            // ignored.
            if ((frmChoixDossier01.gbValider == true) && (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixDossier01.gszCodeDossier)) > 0))
            {
                txtCodeDossierSelSuppr01.Text = frmChoixDossier01.gszCodeDossier;
                tmpTableDossiers.vszDosCodeDossier = frmChoixDossier01.gszCodeDossier;

                // The database is opened only for this lookup and is closed right after it.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No, EnumEndPrgException.No);
                // The lookup fills tmpTableDossiers by code. A null name or company name becomes
                // an empty string before the three parts are combined for display.
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tmpTableDossiers);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                txtNomDossierSelSuppr01.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(
                    ClassesDAO.CopyLibrary.szNullVide(tmpTableDossiers.vszDosNomDossier),
                    ClassesDAO.CopyLibrary.szNullVide(tmpTableDossiers.vszDosRaisonSociale),
                    frmChoixDossier01.gszCodeDossier);
            }
        }

        /// <summary>
        /// Builds the deletion criteria from the option buttons and text boxes, and starts the
        /// deletion only if blnOK is still true after every check.
        /// </summary>
        private void cmdLancerSupprExos_Click(object sender, EventArgs e)
        {
            var structDossiersCoala = new StruDossiersCoala(ArgumentsDAO, ClassesDAO);
            var blnOK = true;

            // The criteria set below are written after these two calls, so the filter step comes
            // first.
            structDossiersCoala.Initialize();
            structDossiersCoala.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            structDossiersCoala.bRechDossiersWithMessErreur = false;

            // The date is parsed in every mode. The "all years" branch below then overwrites it
            // with null, so that branch has to stay after the parse.
            structDossiersCoala.vDateFinExoLimiteSupprExo = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinExoLimite.Text, true));

            // Example: with all years checked and 31/12/2020 typed, the parsed date is discarded
            // and null goes to the deletion routine.
            if (optSupprDatasAllExo.Checked == true)
            {
                structDossiersCoala.vDateFinExoLimiteSupprExo = null;
            }

            // In cutoff mode an empty or unparsable date leaves null. The user is then asked for
            // the date and nothing is deleted.
            if (optSupprDatasExoInfEgaleDateLim.Checked == true)
            {
                // Example: a mask left blank gives null here and the message shows, while
                // 31/12/2020 gives a date and the check passes.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(structDossiersCoala.vDateFinExoLimiteSupprExo))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner la date limite", "Fabrikam Gestion Cabinet Experts");
                    blnOK = false;
                }
            }

            // The file is checked only if the date check passed, so at most one message is shown
            // per click.
            if (blnOK)
            {
                // Both file options sit in one group box, so only one is checked. The designer
                // checks the one-file option by default.
                if (opt01SupprAllDossiers.Checked == true)
                {
                    // A null code means every file.
                    structDossiersCoala.vszCodeDossierSupprExo = null;
                }

                if (opt01SupprOneDossier01.Checked == true)
                {
                    // The code box is read-only and only the picker writes it, so this holds the
                    // last code picked on this form, or nothing if none was.
                    structDossiersCoala.vszCodeDossierSupprExo = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        txtCodeDossierSelSuppr01.Text, true);

                    // One-file mode with no file picked stops before any deletion.
                    if (ClassesDAO.CopyLibrary.szNullVide(structDossiersCoala.vszCodeDossierSupprExo) == "")
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", "Fabrikam Gestion Cabinet Experts");
                        blnOK = false;
                    }
                }
            }

            if (blnOK)
            {
                // This runs only when every check passed. The structure is passed by ref, so the
                // callee may change it.
                ClassesDAO.Dossiers02.LancerSupprDatasExercicesAllOrOneDossier(ref structDossiersCoala);
            }
        }

        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, with layout suspended while children are added. The
        /// cutoff and one-file options start checked, so a fresh form needs both a date and a
        /// picked file before anything is deleted.
        /// </summary>
        private void InitializeComponent()
        {
            cmdQuitter = new Button();
            grpSupprDatasExo = new GroupBox();
            optSupprDatasExoInfEgaleDateLim = new RadioButton();
            optSupprDatasAllExo = new RadioButton();
            txtDateFinExoLimite = new MaskedTextBox();
            Label12 = new Label();
            opt01SupprOneDossier01 = new RadioButton();
            opt01SupprAllDossiers = new RadioButton();
            txtNomDossierSelSuppr01 = new TextBox();
            txtCodeDossierSelSuppr01 = new TextBox();
            Label2 = new Label();
            Label3 = new Label();
            cmdSelectDossierSuppr01 = new Button();
            GroupBox2 = new GroupBox();
            grpChoixDossier = new GroupBox();
            cmdLancerSupprExos = new Button();
            Panel1 = new Panel();
            grpSupprDatasExo.SuspendLayout();
            GroupBox2.SuspendLayout();
            grpChoixDossier.SuspendLayout();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cmdQuitter
            // 
            cmdQuitter.Location = new Point(454, 359);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new Size(115, 29);
            cmdQuitter.TabIndex = 90;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // grpSupprDatasExo
            // 
            grpSupprDatasExo.Controls.Add(optSupprDatasExoInfEgaleDateLim);
            grpSupprDatasExo.Controls.Add(optSupprDatasAllExo);
            grpSupprDatasExo.Controls.Add(txtDateFinExoLimite);
            grpSupprDatasExo.Controls.Add(Label12);
            grpSupprDatasExo.Location = new Point(16, 150);
            grpSupprDatasExo.Name = "grpSupprDatasExo";
            grpSupprDatasExo.Size = new Size(405, 113);
            grpSupprDatasExo.TabIndex = 83;
            grpSupprDatasExo.TabStop = false;
            grpSupprDatasExo.Text = "Données à supprimer";
            // 
            // optSupprDatasExoInfEgaleDateLim
            // 
            optSupprDatasExoInfEgaleDateLim.AutoSize = true;
            optSupprDatasExoInfEgaleDateLim.Checked = true;
            optSupprDatasExoInfEgaleDateLim.Location = new Point(12, 42);
            optSupprDatasExoInfEgaleDateLim.Name = "optSupprDatasExoInfEgaleDateLim";
            optSupprDatasExoInfEgaleDateLim.Size = new Size(330, 30);
            optSupprDatasExoInfEgaleDateLim.TabIndex = 4;
            optSupprDatasExoInfEgaleDateLim.TabStop = true;
            optSupprDatasExoInfEgaleDateLim.Text = "Supprimer les données des exercices comptables dont la date fin\r\nest inférieure ou égale à \"Date fin exercice limite\"";
            optSupprDatasExoInfEgaleDateLim.UseVisualStyleBackColor = true;
            // 
            // optSupprDatasAllExo
            // 
            optSupprDatasAllExo.AutoSize = true;
            optSupprDatasAllExo.Location = new Point(11, 19);
            optSupprDatasAllExo.Name = "optSupprDatasAllExo";
            optSupprDatasAllExo.Size = new Size(291, 17);
            optSupprDatasAllExo.TabIndex = 1;
            optSupprDatasAllExo.Text = "Supprimer les données de tous les exercices comptables";
            optSupprDatasAllExo.UseVisualStyleBackColor = true;
            // 
            // txtDateFinExoLimite
            // 
            txtDateFinExoLimite.Location = new Point(209, 78);
            txtDateFinExoLimite.Mask = "00/00/0000";
            txtDateFinExoLimite.Name = "txtDateFinExoLimite";
            txtDateFinExoLimite.Size = new Size(71, 20);
            txtDateFinExoLimite.TabIndex = 86;
            txtDateFinExoLimite.ValidatingType = typeof(DateTime);
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new Point(81, 81);
            Label12.Name = "Label12";
            Label12.Size = new Size(113, 13);
            Label12.TabIndex = 88;
            Label12.Text = "Date fin exercice limite";
            // 
            // opt01SupprOneDossier01
            // 
            opt01SupprOneDossier01.AutoSize = true;
            opt01SupprOneDossier01.Checked = true;
            opt01SupprOneDossier01.Location = new Point(12, 42);
            opt01SupprOneDossier01.Name = "opt01SupprOneDossier01";
            opt01SupprOneDossier01.Size = new Size(322, 17);
            opt01SupprOneDossier01.TabIndex = 4;
            opt01SupprOneDossier01.TabStop = true;
            opt01SupprOneDossier01.Text = "Supprimer les données d'un dossier (voir \"Dossier sélectionné\")";
            opt01SupprOneDossier01.UseVisualStyleBackColor = true;
            // 
            // opt01SupprAllDossiers
            // 
            opt01SupprAllDossiers.AutoSize = true;
            opt01SupprAllDossiers.Location = new Point(11, 19);
            opt01SupprAllDossiers.Name = "opt01SupprAllDossiers";
            opt01SupprAllDossiers.Size = new Size(290, 17);
            opt01SupprAllDossiers.TabIndex = 1;
            opt01SupprAllDossiers.Text = "Supprimer les données de tous les dossiers (hors entités)";
            opt01SupprAllDossiers.UseVisualStyleBackColor = true;
            // 
            // txtNomDossierSelSuppr01
            // 
            txtNomDossierSelSuppr01.Location = new Point(11, 19);
            txtNomDossierSelSuppr01.Name = "txtNomDossierSelSuppr01";
            txtNomDossierSelSuppr01.ReadOnly = true;
            txtNomDossierSelSuppr01.Size = new Size(269, 20);
            txtNomDossierSelSuppr01.TabIndex = 79;
            // 
            // txtCodeDossierSelSuppr01
            // 
            txtCodeDossierSelSuppr01.Location = new Point(286, 19);
            txtCodeDossierSelSuppr01.Name = "txtCodeDossierSelSuppr01";
            txtCodeDossierSelSuppr01.ReadOnly = true;
            txtCodeDossierSelSuppr01.Size = new Size(77, 20);
            txtCodeDossierSelSuppr01.TabIndex = 78;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(17, 277);
            Label2.Name = "Label2";
            Label2.Size = new Size(503, 26);
            Label2.TabIndex = 89;
            Label2.Text = "Les données supprimées sont : les lignes comptables, les journaux, les comptes, les sections analytiques. \r\nLes données d'entête de l'exercice comptable (date début /fin) ne sont pas supprimées.";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BorderStyle = BorderStyle.FixedSingle;
            Label3.Location = new Point(20, 314);
            Label3.Name = "Label3";
            Label3.Size = new Size(441, 15);
            Label3.TabIndex = 88;
            Label3.Text = "Ce formulaire doit être utilisé avec l'assistance d'un technicien de Fabrikam Experts-Comptables.";
            // 
            // cmdSelectDossierSuppr01
            // 
            cmdSelectDossierSuppr01.BackColor = SystemColors.Control;
            cmdSelectDossierSuppr01.Cursor = Cursors.Default;
            cmdSelectDossierSuppr01.ForeColor = SystemColors.ControlText;
            cmdSelectDossierSuppr01.Location = new Point(369, 19);
            cmdSelectDossierSuppr01.Name = "cmdSelectDossierSuppr01";
            cmdSelectDossierSuppr01.RightToLeft = RightToLeft.No;
            cmdSelectDossierSuppr01.Size = new Size(24, 19);
            cmdSelectDossierSuppr01.TabIndex = 80;
            cmdSelectDossierSuppr01.Text = "...";
            cmdSelectDossierSuppr01.UseVisualStyleBackColor = false;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(cmdSelectDossierSuppr01);
            GroupBox2.Controls.Add(txtNomDossierSelSuppr01);
            GroupBox2.Controls.Add(txtCodeDossierSelSuppr01);
            GroupBox2.Location = new Point(16, 15);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(405, 52);
            GroupBox2.TabIndex = 84;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Dossier sélectionné";
            // 
            // grpChoixDossier
            // 
            grpChoixDossier.Controls.Add(opt01SupprOneDossier01);
            grpChoixDossier.Controls.Add(opt01SupprAllDossiers);
            grpChoixDossier.Location = new Point(16, 73);
            grpChoixDossier.Name = "grpChoixDossier";
            grpChoixDossier.Size = new Size(405, 71);
            grpChoixDossier.TabIndex = 82;
            grpChoixDossier.TabStop = false;
            grpChoixDossier.Text = "Choix du dossier";
            // 
            // cmdLancerSupprExos
            // 
            cmdLancerSupprExos.Location = new Point(439, 150);
            cmdLancerSupprExos.Name = "cmdLancerSupprExos";
            cmdLancerSupprExos.Size = new Size(105, 29);
            cmdLancerSupprExos.TabIndex = 83;
            cmdLancerSupprExos.Text = "Lancer";
            cmdLancerSupprExos.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            Panel1.BorderStyle = BorderStyle.FixedSingle;
            Panel1.Controls.Add(grpSupprDatasExo);
            Panel1.Controls.Add(Label2);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(GroupBox2);
            Panel1.Controls.Add(grpChoixDossier);
            Panel1.Controls.Add(cmdLancerSupprExos);
            Panel1.Location = new Point(14, 9);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(565, 344);
            Panel1.TabIndex = 91;
            // 
            // FrmMaintenanceSQL08
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(592, 397);
            Controls.Add(cmdQuitter);
            Controls.Add(Panel1);
            Name = "FrmMaintenanceSQL08";
            Text = "Suppression des exercices comptables";
            grpSupprDatasExo.ResumeLayout(false);
            grpSupprDatasExo.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            grpChoixDossier.ResumeLayout(false);
            grpChoixDossier.PerformLayout();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
        }
        #region Controls Declaration

        private IContainer components;
        internal Button cmdQuitter;
        internal GroupBox grpSupprDatasExo;
        internal RadioButton optSupprDatasExoInfEgaleDateLim;
        internal RadioButton optSupprDatasAllExo;
        /// <summary>
        /// The mask allows only digits in two, two and four digit slots. The launch handler parses
        /// the text itself.
        /// </summary>
        internal MaskedTextBox txtDateFinExoLimite;
        internal Label Label12;
        internal RadioButton opt01SupprOneDossier01;
        internal RadioButton opt01SupprAllDossiers;
        /// <summary>
        /// Both boxes are read-only, and only cmdSelectDossierSuppr01_Click writes them.
        /// </summary>
        internal TextBox txtNomDossierSelSuppr01;
        internal TextBox txtCodeDossierSelSuppr01;
        internal Label Label2;
        internal Label Label3;
        public System.Windows.Forms.Button cmdSelectDossierSuppr01;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.GroupBox grpChoixDossier;
        internal System.Windows.Forms.Button cmdLancerSupprExos;
        internal System.Windows.Forms.Panel Panel1;

        #endregion
    }
}
