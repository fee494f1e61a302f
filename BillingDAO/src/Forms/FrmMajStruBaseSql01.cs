/*
 * Shows a dialog that asks whether to update the structure of the SQL Server database, and ends
 * the process whichever button is pressed. The Load handler writes the explanations and computes
 * the backup file name into gszFileNameBak. It compares the local computer name with the SQL
 * server name, and on the same machine it weighs free disk space against the database size to
 * decide whether the backup box and the Yes button stay enabled. Yes optionally backs up to
 * gszFileNameBak and writes a true result. No shows and logs a warning, writes a longer text file
 * and opens it. Every call shares ArgumentsDAO.strArg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{

    public class FrmMajStruBaseSql01 : System.Windows.Forms.Form
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Backup file name computed in the Load handler and read by cmdOui_Click, so Load must run
        /// before Yes can be clicked.
        /// </summary>
        string gszFileNameBak;
        /// <summary>
        /// Public flag that the constructor sets to false.
        /// </summary>
        public bool gbTraitOK;

        #region Variables
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public ToolTip ToolTip1;
        public CheckBox chkSauvegarderBaseSQL;
        public Button cmdOui;
        public Button cmdNon;
        public Label lblCompteur;
        public Label lblTexteSauvegarde;
        public Label lblTexteExplicatif;
        public Label Label1;
        #endregion

        #region Constructeur
        public FrmMajStruBaseSql01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) 
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built from the same arguments and library objects passed to this form.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            //
            // Requis pour la prise en charge du Concepteur Windows Form.
            //
            InitializeComponent();
            //
            Icon = EnumResources.copieTableSqlSvr;
            // Handlers are attached after InitializeComponent because the buttons do not exist
            // before it runs; attaching them earlier would throw a NullReferenceException.
            Load += new EventHandler(frmMajStruBaseSql01_Load);
            cmdNon.Click += new EventHandler(cmdNon_Click);
            cmdOui.Click += new EventHandler(cmdOui_Click);
            //
            gbTraitOK = false;
        }
        #endregion

        #region Evènements
        /// <summary>
        /// Ends the process without updating. A short message goes to a dialog and to the warning
        /// log. A longer text is then written to a temporary file and opened through the shell.
        /// </summary>
        private void cmdNon_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string szMessage = "Vous avez choisi de ne pas mettre à jour la structure de la base de données.\r\n";
            string szMess, szFileNameMaj, szFileNameMajPath;
            string szMessageGen1 = "Le paragraphe ci-dessous décrit la procédure de mise à jour de la base.\r\n\r\n";
            string szMessageGen2 = "Si vous lancer la mise à jour, vérifier que la sauvegarde ne démarre pas\r\n";
            szMessageGen2 += "dans l'heure qui suit (la sauvegarde peut arreter\r\n";
            szMessageGen2 += "les services -le moteur de base- Sql Server durant ces traitements).\r\n\r\n";
            szMessageGen2 += "Nous vous conseillons également de vérifier que les fichiers \r\n";
            szMessageGen2 += "de votre base de données ont été correctement sauvegardés.\r\n";
            // The shared warning from szRenvMessErrChgtVersionSQL01Frm is used here for the dialog
            // and the log, and again below inside the file text.
            szMess = szMessage + szRenvMessErrChgtVersionSQL01Frm();
            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Contoso Gestion Cabinet Experts");
            ClassesDAO.CopyLibraries.logErreur("MajStructureBase", szMess, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Warning);
            szMess = szMessage + "\r\n" + szMessageGen1;
            // Adds the update procedure text, built from the current arguments, between the
            // general introduction and the shared warning.
            szMess = szMess + ClassesDAO.MajStruBase04.szMessErrChgtVersionSqlMajStruBase(ArgumentsDAO.strArg);
            szMess = szMess + "\r\n\r\n";
            szMess = szMess + szRenvMessErrChgtVersionSQL01Frm() + "\r\n\r\n";
            szMess = szMess + szMessageGen2;
            szFileNameMaj = ClassesDAO.CopyLibraries.szRenvFileTempoTxt("MajStruInfo");
            // The temporary files folder, with a trailing backslash added so that appending the
            // file name gives a valid path.
            szFileNameMajPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileNameMajPath = szFileNameMajPath + szFileNameMaj;
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTestWithArg(ArgumentsDAO.strArg, szFileNameMaj, szMess);
            // Opens the written file by passing its full quoted path to a shell process, so paths
            // with spaces stay intact.
            ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szFileNameMajPath));
            Close();
            Application.Exit();
            // Environment.Exit ends the process with code 0 even if other forms or threads are
            // still running.
            System.Environment.Exit(0);
            gbTraitOK = false;
        }

        private void cmdOui_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool bValue = true;
            // Reads the backup checkbox as a bool. The designer sets it checked, but the Load
            // handler may uncheck and disable it.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSauvegarderBaseSQL,  false) == bValue)
            {
                lblCompteur.Text = "Sauvegarde de la base de données en cours...";
                // Refresh repaints the label at once, because the backup runs on the UI thread and
                // would block normal painting until it ends.
                lblCompteur.Refresh();
                ClassesDAO.MajStruBase03.bSauvegarderSqlServerDatabaseBaseGI(ArgumentsDAO.strArg, gszFileNameBak);
            }
            // Writes true to the result file whether or not a backup was made, so a caller can
            // tell Yes apart from No. Both buttons exit with code 0.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(ArgumentsDAO.strArg, true);
            Close();
            Application.Exit();
            System.Environment.Exit(0);
            gbTraitOK = true;
        }

        /// <summary>
        /// Fills both text labels and sets which choices stay available. A remote server only
        /// unchecks the backup box. On the local machine the outcome depends on free space measured
        /// against the database size.
        /// </summary>
        private void frmMajStruBaseSql01_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            string szMessage = "Nous avons détecté que vous utilisez la gestion cabinet et / ou espace Expert.\r\n\r\n";
            szMessage = szMessage + "La mise à jour de la base de données risque d'être longue et nous préconisons ";
            szMessage = szMessage + "que vous fassiez cette dernière le soir pour éviter toute perte de productivité.\r\n";
            szMessage = szMessage + "Nous vous conseillons également de vérifier que les fichiers ";
            szMessage = szMessage + "de votre base de données ont été correctement sauvegardés.\r\n\r\n";
            szMessage = szMessage + "Si vous lancer la mise à jour, vérifier que la sauvegarde ne démarre pas ";
            szMessage = szMessage + "dans l'heure qui suit (arret possible des Services SQLServer).";
            lblTexteExplicatif.Text = szMessage;
            chkSauvegarderBaseSQL.Visible = true;
            // The backup file name is derived from the source server base name in the arguments,
            // passed first through szNullVide.
            gszFileNameBak = ClassesDAO.CopyLibraries.szRenvFileTempoBak(ClassesDAO.CopyLibrary.szNullVide(ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm));
            string szServerNameSqlServer = ClassesDAO.LibraryBdd.szRechServerNameSqlServer(ArgumentsDAO.strArg, true);
            // Only the folder of the database file is kept. It is shown as the backup location and
            // is the path checked for free space.
            string szPathFileNameBaseSqlGI = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(ArgumentsDAO.strArg));
            string szMessageSauvegarde = "Le fichier contenant la sauvegarde de la base SQL se nommera " + gszFileNameBak;
            szMessageSauvegarde = szMessageSauvegarde + " et sera généré dans " + szPathFileNameBaseSqlGI + "." + Strings.Space(1);
            szMessageSauvegarde = szMessageSauvegarde + "Une fois le passage à la nouvelle version et la vérification des données ";
            szMessageSauvegarde = szMessageSauvegarde + "effectués, vous pourrez effacer ce fichier.";
            // The comparison ignores case because both names are upper-cased, so "srv01" and
            // "SRV01" count as the same machine.
            if (Strings.UCase(ClassesDAO.Library.szGetComputerName()) != Strings.UCase(szServerNameSqlServer))
            {
                szMessage = "Le serveur SQL (" + szServerNameSqlServer + ") ne semble pas être ";
                szMessage = szMessage + "la même machine que le poste (" + ClassesDAO.Library.szGetComputerName();
                szMessage = szMessage + ") sur lequel est lancée la mise à jour.\r\n\r\n";
                szMessage = szMessage + "Avant de lancer la mise à jour de la structure de la base SQL, ";
                szMessage = szMessage + "si vous cochez '" + chkSauvegarderBaseSQL.Text;
                szMessage = szMessage + "', vérifier que la place disponible sur " + szServerNameSqlServer;
                szMessage = szMessage + " dans " + szPathFileNameBaseSqlGI;
                szMessage = szMessage + " est au moins équivalente au double de la taille de la base de données actuelle (taille ";
                szMessage = szMessage + "cumulée des deux fichiers ";
                szMessage = szMessage + ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref ArgumentsDAO.strArg.strTbaSql.strSqlSvr);
                szMessage = szMessage + " et ";
                szMessage = szMessage + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref ArgumentsDAO.strArg.strTbaSql.strSqlSvr);
                szMessage = szMessage + " multipliée par deux). \r\n\r\n";
                szMessage = szMessage + szMessageSauvegarde;
                // With a remote server, free space is not measured. The box is unchecked but stays
                // enabled, and the user must check the space on the server.
                chkSauvegarderBaseSQL.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            }
            else
            {
                szMessage = "Le serveur SQL (" + szServerNameSqlServer + ") est sur ";
                szMessage = szMessage + "la même machine que le poste (" + ClassesDAO.Library.szGetComputerName();
                szMessage = szMessage + ") sur lequel est lancée la mise à jour.\r\n\r\n";
                // The free space is divided by 1024 and capped at int.MaxValue before conversion,
                // so Convert.ToInt32 cannot overflow on very large disks.
                int iDiskPlace = System.Convert.ToInt32(Math.Min(ClassesDAO.Library.lGetDiskSpaceAvailable(szPathFileNameBaseSqlGI) / 1024, int.MaxValue));
                // A negative value means the free space could not be determined. Backup and Yes
                // are then both disabled, and the only choice left is No.
                if (iDiskPlace < 0)
                {
                    szMessage = szMessage + "Il n'a pas été possible de déterminer la place disponible sur le chemin sélectionné :\r\n";
                    szMessage = szMessage + szPathFileNameBaseSqlGI + "\r\n";
                    chkSauvegarderBaseSQL.Enabled = false;
                    chkSauvegarderBaseSQL.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    cmdOui.Enabled = false;
                }
                else
                {
                    double dErPlaceDisque = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfNombreIntToDouble(iDiskPlace));
                    double dErBaseKo = ClassesDAO.LibraryBdd.lRechDataBaseSizeGIOnSqlServerOnKB(ArgumentsDAO.strArg);
                    // With a database of 500000, a free space of 1200000 is more than twice that
                    // size, so backup stays possible. A free space of 700000 covers the update
                    // only, so backup is disabled but Yes stays enabled. A free space of 400000
                    // disables both.
                    if (dErPlaceDisque > (dErBaseKo * 2))
                    {
                        szMessage = szMessage + szMessageSauvegarde;
                    }
                    else if (dErPlaceDisque > dErBaseKo)
                    {
                        szMessage = szMessage + "La base de données ne sera pas sauvegardée dans " + szPathFileNameBaseSqlGI;
                        szMessage = szMessage + ". Il manque de la place sur le disque. ";
                        chkSauvegarderBaseSQL.Enabled = false;
                        chkSauvegarderBaseSQL.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    }
                    else
                    {
                        szMessage = szMessage + "La base de données ne sera pas sauvegardée dans " + szPathFileNameBaseSqlGI;
                        szMessage = szMessage + ". La base de données ne pourra être convertie dans la nouvelle version";
                        szMessage = szMessage + ". Il manque de la place sur le disque pour effectuer ces deux opérations.";
                        chkSauvegarderBaseSQL.Enabled = false;
                        chkSauvegarderBaseSQL.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                        cmdOui.Enabled = false;
                    }
                }
            }
            // Each branch above rebuilds szMessage from scratch, so the first explanation has
            // already been written to lblTexteExplicatif and is not repeated here.
            lblTexteSauvegarde.Text = szMessage;
        }
        #endregion
        /// <summary>
        /// Fixed warning text shown in the No dialog, written to the log and added to the
        /// information file.
        /// </summary>
        private string szRenvMessErrChgtVersionSQL01Frm()
        {
            return "Il est impératif d'effectuer la mise à jour de la structure de la base et\r\n" +
                        "le changement de version de la base avant de modifier / ajouter /\r\n" +
                        "supprimer des données dans Gestion cabinet, Espace Expert, \r\n" +
                        "Budgets des temps - plannings, la saisie des temps.";
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when the finalizer
            // runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkSauvegarderBaseSQL = new System.Windows.Forms.CheckBox();
            this.cmdOui = new System.Windows.Forms.Button();
            this.cmdNon = new System.Windows.Forms.Button();
            this.lblCompteur = new System.Windows.Forms.Label();
            this.lblTexteSauvegarde = new System.Windows.Forms.Label();
            this.lblTexteExplicatif = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSauvegarderBaseSQL
            // 
            this.chkSauvegarderBaseSQL.BackColor = System.Drawing.SystemColors.Control;
            this.chkSauvegarderBaseSQL.Checked = true;
            this.chkSauvegarderBaseSQL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSauvegarderBaseSQL.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSauvegarderBaseSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSauvegarderBaseSQL.Location = new System.Drawing.Point(28, 189);
            this.chkSauvegarderBaseSQL.Name = "chkSauvegarderBaseSQL";
            this.chkSauvegarderBaseSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSauvegarderBaseSQL.Size = new System.Drawing.Size(441, 17);
            this.chkSauvegarderBaseSQL.TabIndex = 11;
            this.chkSauvegarderBaseSQL.Text = "Sauvegarder la base de données avant la mise à jour de la structure de la base";
            this.chkSauvegarderBaseSQL.UseVisualStyleBackColor = false;
            // 
            // cmdOui
            // 
            this.cmdOui.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOui.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOui.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOui.Location = new System.Drawing.Point(268, 141);
            this.cmdOui.Name = "cmdOui";
            this.cmdOui.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOui.Size = new System.Drawing.Size(89, 25);
            this.cmdOui.TabIndex = 9;
            this.cmdOui.Text = "&Oui";
            this.cmdOui.UseVisualStyleBackColor = false;
            // 
            // cmdNon
            // 
            this.cmdNon.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNon.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNon.Location = new System.Drawing.Point(380, 141);
            this.cmdNon.Name = "cmdNon";
            this.cmdNon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNon.Size = new System.Drawing.Size(89, 25);
            this.cmdNon.TabIndex = 8;
            this.cmdNon.Text = "&Non";
            this.cmdNon.UseVisualStyleBackColor = false;
            // 
            // lblCompteur
            // 
            this.lblCompteur.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompteur.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCompteur.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCompteur.Location = new System.Drawing.Point(28, 397);
            this.lblCompteur.Name = "lblCompteur";
            this.lblCompteur.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCompteur.Size = new System.Drawing.Size(529, 25);
            this.lblCompteur.TabIndex = 13;
            // 
            // lblTexteSauvegarde
            // 
            this.lblTexteSauvegarde.BackColor = System.Drawing.SystemColors.Control;
            this.lblTexteSauvegarde.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTexteSauvegarde.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTexteSauvegarde.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTexteSauvegarde.Location = new System.Drawing.Point(28, 213);
            this.lblTexteSauvegarde.Name = "lblTexteSauvegarde";
            this.lblTexteSauvegarde.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTexteSauvegarde.Size = new System.Drawing.Size(641, 169);
            this.lblTexteSauvegarde.TabIndex = 12;
            this.lblTexteSauvegarde.Text = "Voulez vous continuer cette mise à jour ?";
            // 
            // lblTexteExplicatif
            // 
            this.lblTexteExplicatif.BackColor = System.Drawing.SystemColors.Control;
            this.lblTexteExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTexteExplicatif.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTexteExplicatif.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTexteExplicatif.Location = new System.Drawing.Point(28, 13);
            this.lblTexteExplicatif.Name = "lblTexteExplicatif";
            this.lblTexteExplicatif.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTexteExplicatif.Size = new System.Drawing.Size(633, 113);
            this.lblTexteExplicatif.TabIndex = 7;
            this.lblTexteExplicatif.Text = "Vide";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(36, 141);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(217, 17);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Voulez vous continuer cette mise à jour ?";
            // 
            // FrmMajStruBaseSql01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 435);
            this.Controls.Add(this.chkSauvegarderBaseSQL);
            this.Controls.Add(this.cmdOui);
            this.Controls.Add(this.cmdNon);
            this.Controls.Add(this.lblCompteur);
            this.Controls.Add(this.lblTexteSauvegarde);
            this.Controls.Add(this.lblTexteExplicatif);
            this.Controls.Add(this.Label1);
            this.Name = "FrmMajStruBaseSql01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mise à jour de la structure de la base SQL";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
