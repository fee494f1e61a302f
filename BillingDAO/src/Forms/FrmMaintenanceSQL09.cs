/*
 * Collects a client-file choice and starts the deletion of social indicator data for that file or
 * for every file. The picker button fills the read-only code and name boxes, and opens the
 * database only for the name lookup. Each launch click builds a new StruDossiersCoala and fills
 * its filter from the shared arguments. It then sets vszCodeDossierSupprIndicSociaux to null for
 * all files, or to the picked code. LancerSupprDatasIndicateursSociauxAllOrOneDossier runs only
 * when all-files mode is chosen or a code has been picked.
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
    /// Screen that deletes social indicator data for one client file or for all of them. Unlike the
    /// accounting-year screen, it has no date criterion, so the file choice is the only thing
    /// checked.
    /// </summary>
    public class FrmMaintenanceSQL09 : Form
    {
        /// <summary>
        /// Arguments and helper classes come from the caller and are passed unchanged to the picker
        /// and to each deletion structure.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// InitializeComponent runs before the icon, title and handlers are set, because the
        /// controls and the base title are created there.
        /// </summary>
        public FrmMaintenanceSQL09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            Text += ClassesDAO.Library.szGetNomServeurWithTiret();

            cmdSelectDossierSuppr01.Click += cmdSelectDossierSuppr01_Click;
            cmdLancerSupprExos.Click += cmdLancerSupprExos_Click;
            cmdQuitter.Click += cmdQuitter_Click;
        }

        /// <summary>
        /// Lets staff pick a client file and shows its code and name. If the picker is cancelled or
        /// returns a null or empty code, the current selection is kept.
        /// </summary>
        private void cmdSelectDossierSuppr01_Click(object sender, EventArgs e)
        {
            // A new picker is created on each click, and its reset and three inclusion flags are
            // applied before ShowDialog.
            var frmChoixDossier01 = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);
            var tmpTableDossiers = new TableDossiers();

            frmChoixDossier01.clsChoixDossier03VpdFrm.RazElementsForResultat();
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = true;
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
            frmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;
            frmChoixDossier01.ShowDialog();

            if ((frmChoixDossier01.gbValider == true) && (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixDossier01.gszCodeDossier)) > 0))
            {
                txtCodeDossierSelSuppr01.Text = frmChoixDossier01.gszCodeDossier;
                tmpTableDossiers.vszDosCodeDossier = frmChoixDossier01.gszCodeDossier;

                // The database is opened only for the code lookup and is closed straight after it.
                // The name shown is built from the name, the company name and the code.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.No, EnumEndPrgException.No);
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tmpTableDossiers);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                txtNomDossierSelSuppr01.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(
                    ClassesDAO.CopyLibrary.szNullVide(tmpTableDossiers.vszDosNomDossier),
                    ClassesDAO.CopyLibrary.szNullVide(tmpTableDossiers.vszDosRaisonSociale),
                    frmChoixDossier01.gszCodeDossier);
            }
        }

        /// <summary>
        /// Builds the file criterion and calls the deletion routine only if the one-file check did
        /// not clear blnOK.
        /// </summary>
        private void cmdLancerSupprExos_Click(object sender, EventArgs e)
        {
            var structDossiersCoala = new StruDossiersCoala(ArgumentsDAO, ClassesDAO);
            var blnOK = true;

            // The file code is set after these two calls, so the filter setup comes first.
            structDossiersCoala.Initialize();
            structDossiersCoala.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            structDossiersCoala.bRechDossiersWithMessErreur = false;

            // blnOK is still true here, because no check comes before the file choice.
            if (blnOK)
            {
                // The two options share one group box, so only one branch below runs. One-file
                // mode is checked by default.
                if (opt01SupprAllDossiers.Checked == true)
                {
                    // A null code means every file.
                    structDossiersCoala.vszCodeDossierSupprIndicSociaux = null;
                }

                if (opt01SupprOneDossier01.Checked == true)
                {
                    // The code box is read-only and only the picker writes it. Example: if nothing
                    // was ever picked, this is empty and the message below appears.
                    structDossiersCoala.vszCodeDossierSupprIndicSociaux = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        txtCodeDossierSelSuppr01.Text, true);

                    // One-file mode with nothing selected shows a message and deletes nothing.
                    if (ClassesDAO.CopyLibrary.szNullVide(structDossiersCoala.vszCodeDossierSupprIndicSociaux) == "")
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", "Fabrikam Gestion Cabinet Experts");
                        blnOK = false;
                    }
                }
            }

            if (blnOK)
            {
                // This runs only after the file check passed. The structure is passed by ref, so
                // the callee may change it.
                ClassesDAO.Dossiers03.LancerSupprDatasIndicateursSociauxAllOrOneDossier(ref structDossiersCoala);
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
        /// Creates and lays out the controls, with layout suspended while children are added. There
        /// is no date control, and one-file mode starts checked, so a fresh form needs a picked
        /// file before it deletes anything.
        /// </summary>
        private void InitializeComponent()
        {
            Panel1 = new Panel();
            Label2 = new Label();
            Label3 = new Label();
            GroupBox2 = new GroupBox();
            cmdSelectDossierSuppr01 = new Button();
            txtNomDossierSelSuppr01 = new TextBox();
            txtCodeDossierSelSuppr01 = new TextBox();
            grpChoixDossier = new GroupBox();
            opt01SupprOneDossier01 = new RadioButton();
            opt01SupprAllDossiers = new RadioButton();
            cmdLancerSupprExos = new Button();
            cmdQuitter = new Button();
            Panel1.SuspendLayout();
            GroupBox2.SuspendLayout();
            grpChoixDossier.SuspendLayout();
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.BorderStyle = BorderStyle.FixedSingle;
            Panel1.Controls.Add(Label2);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(GroupBox2);
            Panel1.Controls.Add(grpChoixDossier);
            Panel1.Controls.Add(cmdLancerSupprExos);
            Panel1.Location = new Point(14, 9);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(565, 234);
            Panel1.TabIndex = 93;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(17, 162);
            Label2.Name = "Label2";
            Label2.Size = new Size(493, 13);
            Label2.TabIndex = 89;
            Label2.Text = "Les données supprimées sont : les services, les salariés, les contrats, les bulletins, les lignes de bulletins";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BorderStyle = BorderStyle.FixedSingle;
            Label3.Location = new Point(20, 198);
            Label3.Name = "Label3";
            Label3.Size = new Size(441, 15);
            Label3.TabIndex = 88;
            Label3.Text = "Ce formulaire doit être utilisé avec l'assistance d'un technicien de Fabrikam Experts-Comptables.";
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
            // cmdLancerSupprExos
            // 
            cmdLancerSupprExos.Location = new Point(439, 73);
            cmdLancerSupprExos.Name = "cmdLancerSupprExos";
            cmdLancerSupprExos.Size = new Size(105, 29);
            cmdLancerSupprExos.TabIndex = 83;
            cmdLancerSupprExos.Text = "Lancer";
            cmdLancerSupprExos.UseVisualStyleBackColor = true;
            // 
            // cmdQuitter
            // 
            cmdQuitter.Location = new Point(454, 249);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new Size(115, 29);
            cmdQuitter.TabIndex = 92;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // FrmMaintenanceSQL09
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(592, 287);
            Controls.Add(Panel1);
            Controls.Add(cmdQuitter);
            Name = "FrmMaintenanceSQL09";
            Text = "Suppression des données indicateurs sociaux";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            grpChoixDossier.ResumeLayout(false);
            grpChoixDossier.PerformLayout();
            ResumeLayout(false);
        }
        #region Controls Declaration

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.GroupBox GroupBox2;
        public System.Windows.Forms.Button cmdSelectDossierSuppr01;
        /// <summary>
        /// Both boxes are read-only, and only cmdSelectDossierSuppr01_Click writes them.
        /// </summary>
        internal System.Windows.Forms.TextBox txtNomDossierSelSuppr01;
        internal System.Windows.Forms.TextBox txtCodeDossierSelSuppr01;
        internal System.Windows.Forms.GroupBox grpChoixDossier;
        internal System.Windows.Forms.RadioButton opt01SupprOneDossier01;
        internal System.Windows.Forms.RadioButton opt01SupprAllDossiers;
        internal System.Windows.Forms.Button cmdLancerSupprExos;
        internal System.Windows.Forms.Button cmdQuitter;
        #endregion
    }
}
