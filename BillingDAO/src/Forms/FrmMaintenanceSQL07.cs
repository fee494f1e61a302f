/*
 * Collects an SQL query, a table name, a folder and a file name, and passes them to
 * ClsExportSQL01, which exports the rows as SQL Insert statements according to the help text. The
 * constructor stores the shared ArgumentsDAO and ClassesDAO, builds the designer controls, then
 * wires the click and key handlers by hand. A click on the path box or its button opens a folder
 * chooser. Valider, or Return in the path or file-name box, runs OnValidateFrm, which checks the
 * inputs, builds the full file path, starts the export and closes the form. Escape in the wired
 * controls closes the form without exporting.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL07 : Form
    {
        /// <summary>
        /// Shared context from the caller: ArgumentsDAO.strArg feeds the export's Initialize, and
        /// ClassesDAO supplies the library helpers for input checks, dialogs and paths.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        public FrmMaintenanceSQL07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // InitializeComponent must run first, because the title and the controls used by the
            // lines below only exist after it.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // Appends the server name from szGetNomServeurWithTiret to the designer title "Export
            // sous format SQL".
            Text += ClassesDAO.Library.szGetNomServeurWithTiret();

            // Handlers are attached here, not in the designer. txtTableName gets none, so Return
            // and Escape there neither validate nor close.
            this.cmdChoixPath.Click += new System.EventHandler(cmdChoixPath_Click);
            this.cmdChoixPath.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdChoixPath_KeyDown);
            this.txtPathFileSql.Click += new System.EventHandler(txtPathFileSql_Click);
            this.txtPathFileSql.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPathFileSql_KeyDown);
            this.cmdAnnuler.Click += new System.EventHandler(cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAnnuler_KeyDown);
            this.cmdValider.Click += new System.EventHandler(cmdValider_Click);
            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdValider_KeyDown);
            this.txtNomFichierSql.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNomFichierSql_KeyDown);
            this.txtRequeteSQL.KeyDown += new System.Windows.Forms.KeyEventHandler(txtRequeteSQL_KeyDown);
            this.cmdAideExportSQL.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAideExportSQL_KeyDown);
            this.cmdAideExportSQL.Click += new System.EventHandler(cmdAideExportSQL_Click);
        }


        private void cmdChoixPath_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            choixCheminFileSqlFrm();
        }
        private void choixCheminFileSqlFrm()
        {
            // An empty string from the chooser leaves the current text untouched, so dismissing
            // the dialog keeps a folder already typed.
            string sz = ClassesDAO.Library.szGetCSharpDirectory("Choix du répertoire du fichier SQL");
            if (sz != "")
            {
                this.txtPathFileSql.Text = sz;
            }

        }
        private void txtPathFileSql_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            choixCheminFileSqlFrm();
        }
        /// <summary>
        /// on quitte la fenêtre
        /// </summary>
        /// <remarks></remarks>
        private void AbortAndCloseForm()
        {
            this.Close();
        }


        /// <summary>
        /// Validation du formulaire
        /// </summary>
        private void OnValidateFrm()
        {

            // A new export object is built on each validation, so a failed attempt leaves nothing
            // behind for the next one.
            var ClsExportSQL01 = new ClsExportSQL01(ArgumentsDAO, ClassesDAO);
            ClsExportSQL01.Initialize(ArgumentsDAO.strArg);
            // Each box goes through vszRenvoieVariantChaine, and the checks below test those
            // converted values, not the raw text.
            ClsExportSQL01.szPathFileSQL = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileSql.Text, true);
            ClsExportSQL01.szFileNameSQL = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomFichierSql.Text, true);
            ClsExportSQL01.szQrySQL = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRequeteSQL.Text, true);
            ClsExportSQL01.szTableName = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTableName.Text, true);

            // bCancel stays true only while every check passes. Each later check is skipped once
            // an earlier one fails, so at most one message appears. For example, an empty path
            // with an empty query reports only the path and file-name message.
            var bCancel = true;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(ClsExportSQL01.szPathFileSQL) || ClassesDAO.CopyLibrary.bTesteIsNull(ClsExportSQL01.szFileNameSQL))
            {
                bCancel = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner le chemin et le nom du fichier SQL.");
            }

            if (bCancel && ClassesDAO.CopyLibrary.bTesteIsNull(ClsExportSQL01.szTableName))
            {
                bCancel = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner le nom de la table .");
            }
            if (bCancel && ClassesDAO.CopyLibrary.bTesteIsNull(ClsExportSQL01.szQrySQL))
            {
                bCancel = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner la requête SQL.");
            }

            if (bCancel)
            {

                // The folder goes through szRajouteAntiBarre before the file name is appended,
                // giving the single path the export writes to.
                ClsExportSQL01.szPathFileNameFileSQL = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(ClsExportSQL01.szPathFileSQL)) + ClassesDAO.CopyLibrary.szNullVide(ClsExportSQL01.szFileNameSQL);
                ClsExportSQL01.LancerExportSQL();

                // The form closes only after LancerExportSQL returns. A failed check skips this
                // block and leaves the form open for correction.
                this.Close();
            }

        }
        private void cmdAnnuler_Click(Object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }
        private void cmdValider_Click(Object sender, EventArgs e)
        {
            OnValidateFrm();
        }
        /// <summary>
        /// KeyDown sur les menus déroulantes et sur le bouton valider.
        /// </summary>
        /// <param name="e"></param>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Return validates and Escape closes; any other key is ignored.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        private void cmdAnnuler_KeyDown(Object sender, KeyEventArgs e)
        {
            // Closes whenever bKeyDownEscapeOrEnter reports true for this key.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }
        private void cmdValider_KeyDown(Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void cmdChoixPath_KeyDown(Object sender, KeyEventArgs e)
        {
            // A key accepted by bKeyDownEscapeOrEnter closes the form here; the folder chooser
            // opens only on a click.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void txtNomFichierSql_KeyDown(Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void txtPathFileSql_KeyDown(Object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// Pressing Enter in the multiline query box starts a new line and does not run validation.
        /// </summary>
        private void txtRequeteSQL_KeyDown(Object sender, KeyEventArgs e)
        {
            // Escape still reaches the shared handler and closes the form.
            if (e.KeyCode != Keys.Return)
            {
                KeyDownOnListAndValider(e);
            }
        }
        private void cmdAideExportSQL_KeyDown(Object sender, KeyEventArgs e)
        {
            // Only Escape is acted on for the help button.
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        private void cmdAideExportSQL_Click(Object sender, EventArgs e)
        {
            string sz = "Cet utilitaire exporte dans un fichier texte, les lignes ";
            sz += "d’une table sous forme d’ordre SQL « Insert ». \r\n\r\n";
            sz += "Cas d'utilisation : dépannage de clients ayant supprimé ";
            sz += "par erreur des enregistrements dans une table de la base SQL et ne pouvant ";
            sz += "restaurer la sauvegarde de la base de données (dans ce cas, récupération et ";
            sz += "envoi à Sage de la sauvegarde de la base SQL du client, export dans un fichier ";
            sz += "texte au format SQL des données perdues, exécution de ce fichier texte chez le client ";
            sz += "via osql.exe ou SqlCmd.exe).\r\n\r\n";
            sz += "Si le fichier texte existe déjà, aucune confirmation ne sera demandée ";
            sz += "avant sa suppression.";
            // The help text tells the user that an existing output file is deleted without
            // confirmation; AppelFenetreAideContextuelle displays it.
            ClassesDAO.Library.AppelFenetreAideContextuelle(sz);
        }
    }
}
