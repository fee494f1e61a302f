/*
 * A dialog that asks where the SQL Server database should be attached and checks the chosen folder
 * before closing. Load shows the base name passed in by the caller and proposes a starting folder:
 * the folder of an existing base, or the local data folder. The two radio options switch between
 * that local data folder, with the browse button off, and a blank path to be filled through the
 * folder picker. Valider reads the path box into gszPathDataBaseSQLResFrm and closes only after
 * the path test succeeds. Annuler clears that field and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks where the SQL Server base is attached; the caller reads gszPathDataBaseSQLResFrm after
    /// the dialog closes.
    /// </summary>
    public class FrmAttachDatabase01 : Form
    {
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only base.Dispose
            // does any work.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Result read by the caller. Only Valider and Annuler set it, and both a failed path test
        /// and a cancel leave it as an empty string.
        /// </summary>
        public string gszPathDataBaseSQLResFrm;
        /// <summary>
        /// Input the caller must set before Show. Load reads it once and nothing else in this form
        /// uses it.
        /// </summary>
        public string gszDataBaseNameVpdFrm;

        private System.ComponentModel.IContainer components;
        internal GroupBox grpChoixEmplacement;
        internal RadioButton optCreateBaseServeurDedie;
        internal RadioButton optCreateBaseLocalBasesData;
        internal Button cmdAideTxtDataBaseName;
        public TextBox txtDataBaseName;
        public Label Label2;
        public Label Label1;
        public TextBox txtPathBaseSQL;
        public Button cmdEmplacementBase;
        public Label lblPathMdb;
        internal Button cmdAnnuler;
        internal Button cmdValider;

        /// <summary>
        /// Supplied by the constructor; strArg is passed to both the base-path lookup and the path
        /// test.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public FrmAttachDatabase01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Controls must exist before the icon is set and their events are wired.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            // Câblage des événements
            Load += FrmAttachDatabase01_Load;
            cmdValider.Click += cmdValider_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            optCreateBaseLocalBasesData.CheckedChanged += optCreateBaseLocalBasesData_CheckedChanged;
            optCreateBaseServeurDedie.CheckedChanged += optCreateBaseServeurDedie_CheckedChanged;
            cmdEmplacementBase.Click += cmdEmplacementBase_Click;
            cmdAideTxtDataBaseName.Click += cmdAideTxtDataBaseName_Click;
        }

        /// <summary>
        /// gszDataBaseNameVpdFrm must be set before the form is shown, because Load copies it into
        /// the name box.
        /// </summary>
        private void FrmAttachDatabase01_Load(object sender, EventArgs e)
        {
            // Init des textes
            txtDataBaseName.Text = gszDataBaseNameVpdFrm;
            // Looks up the full path of an existing base file from the arguments; an empty result
            // means no base was found.
            string szPathBASE = ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(ArgumentsDAO.strArg);
            // With no existing base path found, start from the local data folder; otherwise offer
            // the folder of the existing base.
            if (ClassesDAO.CopyLibrary.szNullVide(szPathBASE) == "")
            {
                txtPathBaseSQL.Text = ClassesDAO.CoalaIni.szPathLocalBasesData();
            }
            else
            {
                txtPathBaseSQL.Text = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathBASE);
            }

            // The name is only displayed; the path box is disabled too, so it changes only through
            // the options or the "..." button.
            txtDataBaseName.Enabled = false;
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            // Only the empty-path check clears this flag; the path test returns directly instead.
            bool bResultat = true;
            string szMessErreur;

            // Recup du path choisi
            gszPathDataBaseSQLResFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathBaseSQL.Text, true);

            if (ClassesDAO.CopyLibrary.bTesteIsNull(gszPathDataBaseSQLResFrm))
            {
                szMessErreur = "Vous n'avez pas sélectionné de chemin où installer la base SQL Server / gestion cabinet.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Northwind Gestion Cabinet Experts");
                bResultat = false;
            }

            // An empty path skips Close here too, so the dialog only closes once the path passes
            // bTesterPathDatabaseGI.
            if (bResultat)
            {
                // Testez si le choix du path pour attacher la database est correct
                if (!ClassesDAO.MajStruBase05.bTesterPathDatabaseGI(ArgumentsDAO.strArg, gszPathDataBaseSQLResFrm, true))
                {
                    // Builds the error text for this exact folder, then clears the result so a
                    // rejected path is never handed back.
                    ClassesDAO.CopyLibrary.DialogMess(true, ClassesDAO.MajStruBase05.szMessErreurChoixPathDatabaseSQL(gszPathDataBaseSQLResFrm,
                        "Attacher la base de données"), "Northwind Gestion Cabinet Experts");
                    gszPathDataBaseSQLResFrm = "";
                    // Return without Close keeps the dialog open so another folder can be picked
                    // after the error message.
                    return;
                }

                // Ok, on ferme l'appel à la boîte de dialogue
                Close();
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            string szMessErreur;
            szMessErreur = "Vous n'avez pas sélectionné de chemin ou précisé le nom de la base pour ";
            szMessErreur += "restaurer\r\n";
            szMessErreur += " la base Sql Server / gestion cabinet.\r\n";
            szMessErreur += "Opération annulée.";
            ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Northwind Gestion Cabinet Experts");
            // Clearing the result on cancel lets the caller tell an abandoned choice from a chosen
            // folder.
            gszPathDataBaseSQLResFrm = "";
            Close();
        }

        /// <summary>
        /// Switching options fires both CheckedChanged handlers; each gives the same result, so
        /// their order does not matter.
        /// </summary>
        private void optCreateBaseLocalBasesData_CheckedChanged(object sender, EventArgs e)
        {
            // Checked takes the local data folder and disables browsing. Unchecked clears the path
            // so a folder must be picked with "...".
            if (optCreateBaseLocalBasesData.Checked)
            {
                txtPathBaseSQL.Text = ClassesDAO.CoalaIni.szPathLocalBasesData();
                cmdEmplacementBase.Enabled = false;
            }
            else
            {
                txtPathBaseSQL.Text = "";
                cmdEmplacementBase.Enabled = true;
            }
        }

        private void optCreateBaseServeurDedie_CheckedChanged(object sender, EventArgs e)
        {
            // The test is inverted compared with the other handler. For example, selecting the
            // local option unchecks this one, so both handlers write the local folder and disable
            // the button.
            if (!optCreateBaseServeurDedie.Checked)
            {
                txtPathBaseSQL.Text = ClassesDAO.CoalaIni.szPathLocalBasesData();
                cmdEmplacementBase.Enabled = false;
            }
            else
            {
                txtPathBaseSQL.Text = "";
                cmdEmplacementBase.Enabled = true;
            }
        }

        private void cmdEmplacementBase_Click(object sender, EventArgs e)
        {
            // An empty folder name from the picker leaves the current path unchanged.
            string szPath = ClassesDAO.Library.szGetCSharpDirectory("Emplacement de la base SQL", "");

            // Récupère le "path"
            if (ClassesDAO.CopyLibrary.szNullVide(szPath) != "")
            {
                txtPathBaseSQL.Text = szPath;
            }
        }

        private void cmdAideTxtDataBaseName_Click(object sender, EventArgs e)
        {
            // Opens the context help with the text that describes how a SQL database name may be
            // formatted.
            ClassesDAO.Library.AppelFenetreAideContextuelle(ClassesDAO.MajStruBase07.szRenvAideForFormatageDataBaseNameSql());
        }

        /// <summary>
        /// The local option starts checked while the browse button and both text boxes start
        /// disabled, so the path can only change through the options or "...". SuspendLayout and
        /// ResumeLayout keep layout from running until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            grpChoixEmplacement = new GroupBox();
            optCreateBaseServeurDedie = new RadioButton();
            optCreateBaseLocalBasesData = new RadioButton();
            cmdAideTxtDataBaseName = new Button();
            txtDataBaseName = new TextBox();
            Label2 = new Label();
            Label1 = new Label();
            txtPathBaseSQL = new TextBox();
            cmdEmplacementBase = new Button();
            lblPathMdb = new Label();
            cmdAnnuler = new Button();
            cmdValider = new Button();
            grpChoixEmplacement.SuspendLayout();
            SuspendLayout();

            // grpChoixEmplacement
            grpChoixEmplacement.Controls.Add(optCreateBaseServeurDedie);
            grpChoixEmplacement.Controls.Add(optCreateBaseLocalBasesData);
            grpChoixEmplacement.Location = new Point(22, 73);
            grpChoixEmplacement.Name = "grpChoixEmplacement";
            grpChoixEmplacement.Size = new Size(569, 87);
            grpChoixEmplacement.TabIndex = 75;
            grpChoixEmplacement.TabStop = false;
            grpChoixEmplacement.Text = "Choix de l'emplacement de la base";

            // optCreateBaseServeurDedie
            optCreateBaseServeurDedie.AutoSize = true;
            optCreateBaseServeurDedie.Location = new Point(11, 42);
            optCreateBaseServeurDedie.Name = "optCreateBaseServeurDedie";
            optCreateBaseServeurDedie.Size = new Size(436, 30);
            optCreateBaseServeurDedie.TabIndex = 1;
            optCreateBaseServeurDedie.Text = "Installer la base de données SQL sur un serveur dédié (choisir le répertoire d''installation\r\nen cliquant sur le bouton \"...\")";
            optCreateBaseServeurDedie.UseVisualStyleBackColor = true;

            // optCreateBaseLocalBasesData
            optCreateBaseLocalBasesData.AutoSize = true;
            optCreateBaseLocalBasesData.Checked = true;
            optCreateBaseLocalBasesData.Location = new Point(11, 19);
            optCreateBaseLocalBasesData.Name = "optCreateBaseLocalBasesData";
            optCreateBaseLocalBasesData.Size = new Size(498, 17);
            optCreateBaseLocalBasesData.TabIndex = 0;
            optCreateBaseLocalBasesData.TabStop = true;
            optCreateBaseLocalBasesData.Text = "Installer la base de données SQL sur le serveur de Northwind Production Experts (dans local/bases/data)";
            optCreateBaseLocalBasesData.UseVisualStyleBackColor = true;

            // cmdAideTxtDataBaseName
            cmdAideTxtDataBaseName.Location = new Point(307, 206);
            cmdAideTxtDataBaseName.Name = "cmdAideTxtDataBaseName";
            cmdAideTxtDataBaseName.Size = new Size(24, 19);
            cmdAideTxtDataBaseName.TabIndex = 84;
            cmdAideTxtDataBaseName.Text = "?";
            cmdAideTxtDataBaseName.UseVisualStyleBackColor = true;

            // txtDataBaseName
            txtDataBaseName.AcceptsReturn = true;
            txtDataBaseName.BackColor = SystemColors.Window;
            txtDataBaseName.Cursor = Cursors.IBeam;
            txtDataBaseName.Enabled = false;
            txtDataBaseName.ForeColor = SystemColors.WindowText;
            txtDataBaseName.Location = new Point(173, 206);
            txtDataBaseName.MaxLength = 0;
            txtDataBaseName.Name = "txtDataBaseName";
            txtDataBaseName.RightToLeft = RightToLeft.No;
            txtDataBaseName.Size = new Size(117, 20);
            txtDataBaseName.TabIndex = 83;

            // Label2
            Label2.BackColor = SystemColors.Control;
            Label2.Cursor = Cursors.Default;
            Label2.ForeColor = SystemColors.ControlText;
            Label2.Location = new Point(23, 209);
            Label2.Name = "Label2";
            Label2.RightToLeft = RightToLeft.No;
            Label2.Size = new Size(128, 19);
            Label2.TabIndex = 82;
            Label2.Text = "Nom de la base";

            // Label1
            Label1.BackColor = SystemColors.Control;
            Label1.BorderStyle = BorderStyle.FixedSingle;
            Label1.Cursor = Cursors.Default;
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(23, 16);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(568, 31);
            Label1.TabIndex = 81;
            Label1.Text = "Vous devez choisir le répertoire où la base Gestion Cabinet sera installée.\r\nVérifier que ce répertoire sera bien sauvegardé.";

            // txtPathBaseSQL
            txtPathBaseSQL.AcceptsReturn = true;
            txtPathBaseSQL.BackColor = SystemColors.Window;
            txtPathBaseSQL.Cursor = Cursors.IBeam;
            txtPathBaseSQL.Enabled = false;
            txtPathBaseSQL.ForeColor = SystemColors.WindowText;
            txtPathBaseSQL.Location = new Point(173, 176);
            txtPathBaseSQL.MaxLength = 0;
            txtPathBaseSQL.Name = "txtPathBaseSQL";
            txtPathBaseSQL.RightToLeft = RightToLeft.No;
            txtPathBaseSQL.Size = new Size(371, 20);
            txtPathBaseSQL.TabIndex = 79;

            // cmdEmplacementBase
            cmdEmplacementBase.BackColor = SystemColors.Control;
            cmdEmplacementBase.Cursor = Cursors.Default;
            cmdEmplacementBase.Enabled = false;
            cmdEmplacementBase.ForeColor = SystemColors.ControlText;
            cmdEmplacementBase.Location = new Point(551, 176);
            cmdEmplacementBase.Name = "cmdEmplacementBase";
            cmdEmplacementBase.RightToLeft = RightToLeft.No;
            cmdEmplacementBase.Size = new Size(24, 19);
            cmdEmplacementBase.TabIndex = 78;
            cmdEmplacementBase.Text = "...";
            cmdEmplacementBase.UseVisualStyleBackColor = false;

            // lblPathMdb
            lblPathMdb.BackColor = SystemColors.Control;
            lblPathMdb.Cursor = Cursors.Default;
            lblPathMdb.ForeColor = SystemColors.ControlText;
            lblPathMdb.Location = new Point(23, 176);
            lblPathMdb.Name = "lblPathMdb";
            lblPathMdb.RightToLeft = RightToLeft.No;
            lblPathMdb.Size = new Size(144, 19);
            lblPathMdb.TabIndex = 80;
            lblPathMdb.Text = "Emplacement de la base";

            // cmdAnnuler
            cmdAnnuler.Location = new Point(336, 242);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new Size(115, 29);
            cmdAnnuler.TabIndex = 77;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;

            // cmdValider
            cmdValider.Location = new Point(168, 242);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new Size(115, 29);
            cmdValider.TabIndex = 76;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;

            // FrmAttachDatabase01
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(612, 286);
            Controls.Add(grpChoixEmplacement);
            Controls.Add(cmdAideTxtDataBaseName);
            Controls.Add(txtDataBaseName);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(txtPathBaseSQL);
            Controls.Add(cmdEmplacementBase);
            Controls.Add(lblPathMdb);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Name = "FrmAttachDatabase01";
            Text = "Emplacement des fichiers de la base de données";
            grpChoixEmplacement.ResumeLayout(false);
            grpChoixEmplacement.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
