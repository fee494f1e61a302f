/*
 * Runs maintenance operations on the application's SQL Server database from the desktop tools:
 * attach, detach, backup, restore, index rebuild, statistics update, truncation of temporary
 * tables, and adding or removing a Windows account's db_owner access. Each public Lancer method
 * builds a fresh StruCreateDatabase from cloned arguments. The longer ones chain their steps on a
 * bRetour flag, so the first refusal, cancellation or error skips the rest, and most of them end
 * by writing true or false to the result file. Most workers that run SQL open their own ADO
 * connection to master or to the managed base, keep the statement in szTrace for error reports,
 * and close the connection in finally. The statement form is chosen from
 * lNoVersionMoteurBaseSqlServer, which is compared as a release year.
 */
using System;
using System.ServiceProcess;
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.Billing.Model;
using CalneLia.BillingCore.Database;
using CalneLia.Core.Model.Common;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.MajStruBase
{
    public class MajStruBase08
    {
        /// <summary>
        /// ArgumentsDAO gives access to the main window, the display mode and the filter flags.
        /// ClassesDAO gives the helper libraries: connections, ini file, dialogs and the other
        /// MajStruBase classes. Both are set by the constructor and read by almost every method
        /// here, so neither may be null when an operation is launched.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Only stores the two shared objects. No connection or dialog is opened here, so an
        /// instance can be created before any operation is chosen.
        /// </summary>
        public MajStruBase08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        private string szRenvNomObjetSQL(string szNomArg)
        {
            // Wraps a name as a bracketed SQL Server identifier and doubles every closing bracket,
            // so "a]b" becomes "[a]]b]". A null name becomes "[]". Every statement in this class
            // that injects a database, user or login name as an identifier goes through this
            // method.
            return "[" + (szNomArg ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Copies the server, encrypted password and base name chosen in the server selection
        /// dialog into the connection settings inside strArg. Every later connection in the same
        /// run (master test, existence checks, attach or restore) then targets the chosen instance.
        /// It does not set szDataBaseNameGI, so callers assign that field themselves just before
        /// calling.
        /// </summary>
        private void AffecteNomServeurPassWordToStru(ref StruCreateDatabase strCreateDatabaseArg,
                                                    string szNomServeurArg,
                                                    string szPassWordCrypteArg,
                                                    string szDataBaseNameArg)
        {
            // The connection used for these administrative steps is always the sa login, with the
            // password stored in encrypted form.
            strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm = "sa";
            // Callers pass the plain dialog password through szCrypteChaineCoala before this call,
            // and that encrypted value is what reaches SetPassWordWithCrypte.
            strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.StruPwd.SetPassWordWithCrypte(szPassWordCrypteArg);
            // vszBaseSvrFrm is the value later statements use as the database identifier, so from
            // here the dialog's base name replaces the one that came with the arguments.
            strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm = szDataBaseNameArg;
            strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm = szNomServeurArg;
        }

        /// <summary>
        /// Asks the user for the data (.mdf) file to attach and stores the returned full path in
        /// szPathFileNameFileMdf. The attach flow stops when that stored path is empty.
        /// </summary>
        private void RechPathFileNameFichierMdfSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            var szPathFileNameFileRetour = string.Empty;
            // The start folder comes from the BASEGESTIONCABINET key of the SQL section in the
            // local ini file.
            var szStartPath = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("SQL", "BASEGESTIONCABINET");
            string szFileNameSave;
            // The file dialog opens in the configured database folder and proposes the expected
            // data file name only when the ini key is set. Otherwise both values are empty.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szStartPath)) != 0)
            {
                // The proposed file name is derived from the connection settings, which at this
                // point already hold the server and base chosen in the selection dialog.
                szFileNameSave = ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
            }
            else
            {
                szStartPath = "";
                szFileNameSave = "";
            }
            // The title, filter label and extension limit the picker to .mdf files. Whatever the
            // picker returns, including an empty string, is stored as is.
            szPathFileNameFileRetour = ClassesDAO.Library.szGetCSharpOpenFilename(
                                                "Choisir fichier de données", szStartPath, szFileNameSave, "Fichiers de base de données", "mdf", true);
            strCreateDatabaseArg.szPathFileNameFileMdf = szPathFileNameFileRetour;
        }

        /// <summary>
        /// Returns true when the configured base exists on the configured server. Otherwise it
        /// builds a message naming both, appends szMessSupplArg on its own line when that text is
        /// not empty, passes the message to DialogMess with bDialogMessArg, and returns false.
        /// Example: server SRV1, base GI and extra text "Sauvegarde impossible." give "Le serveur
        /// SRV1 n'a pas de base Gestion cabinet (GI)." followed by a line break and the extra text.
        /// </summary>
        public bool bRechTesteBaseGIExisteOnSqlServerADODB(ref StruCreateDatabase strCreateDatabaseArg,
                                                           string szMessSupplArg,
                                                           bool bDialogMessArg)
        {
            string szMess;
            if (!ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(strCreateDatabaseArg.strArg))
            {
                szMess = "Le serveur ";
                szMess += ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                szMess += " n'a pas de base Gestion cabinet (";
                // The base name is appended without szNullVide. A null name gives empty
                // parentheses, because C# string concatenation treats null as empty.
                szMess += strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                szMess += ").";
                if (ClassesDAO.CopyLibrary.szNullVide(szMessSupplArg) != "")
                {
                    szMess = szMess + "\r\n" + szMessSupplArg;
                }
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false if any statement throws. The exception is shown to the user along with the
        /// SQL text being run at the time.
        /// </summary>
        private bool bAttachDataBaseSqlServerForAttach(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // szTrace holds the statement being built or run and is passed to the error dialog in
            // catch. It is reset to empty after each successful execution, so a later failure is
            // not reported with a statement that already ran.
            var szTrace = string.Empty;
            string szFirstPartFileLdf;
            bool bRetour;
            try
            {
                bRetour = true;
                szTrace = "";
                // The log file is expected to sit in the same folder as the data file the user
                // picked. Only the folder is taken from that path; the log file name comes from
                // the server settings, not from the picked file.
                szFirstPartFileLdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                                ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strCreateDatabaseArg.szPathFileNameFileMdf))
                                + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                // The engine version is read before the statement is built, because the branch
                // below depends on lNoVersionMoteurBaseSqlServer.
                ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                // The connection targets master, because the database being attached does not
                // exist on the instance yet and cannot be the connection's own database.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // The engine version is compared as a release year. Engines before 2005 attach
                // through sp_attach_db. From 2005 on, CREATE DATABASE ... FOR ATTACH is used. Both
                // forms name exactly one data file and one log file.
                if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2005)
                {
                    // In the older form, the three values are passed as quoted strings: the base
                    // name and the data path each followed by a separator, and the log path
                    // without one. Here the base name is a string literal, not a bracketed
                    // identifier.
                    szTrace = "EXECUTE sp_attach_db " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, true);
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szPathFileNameFileMdf, true);
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(szFirstPartFileLdf, false);
                }
                else
                {
                    // From 2005 on, the base name is an identifier and goes through
                    // szRenvNomObjetSQL. For example, a base named Compta gives CREATE DATABASE
                    // [Compta] ON, followed by the two FILENAME clauses and FOR ATTACH.
                    szTrace = "CREATE DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szTrace += " ON ";
                    // The N prefix marks each path as a Unicode literal, so accented characters in
                    // folder names are kept.
                    szTrace = szTrace + "(FILENAME=N" + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szPathFileNameFileMdf, false) + "), ";
                    szTrace = szTrace + "(FILENAME=N" + ClassesDAO.Library.szRenvChaineSQL(szFirstPartFileLdf, false) + ") ";
                    szTrace += "FOR ATTACH";
                }
                // An exception from this call jumps straight to the catch below, which turns it
                // into a false result, and the multi-user step is then skipped.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                // The multi-user call that follows has its own try/catch and returns false instead
                // of throwing. Its result is not read, so a failure there does not turn the attach
                // into a failure. It runs on the master connection that is still open here.
                szTrace = "";
                // Attaching leaves the database in whatever user mode it was detached in, and
                // detaching sets it to single-user. Switching back to multi-user here lets other
                // sessions connect again.
                bSetDataBaseGestionCabinetOnMultiUser(ref strCreateDatabaseArg, EnumAffDialogException.No);
            }
            catch (Exception obErr)
            {
                // A failure is reported twice: here with the statement text, and then by the
                // caller's generic attach error message.
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bAttachDataBaseSqlServerForAttach", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // The connection to master is closed on both the success path and the error path,
                // so the next step can open its own connection.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Shows the main window through AffichageFrmMain01(false) and puts the same
        /// searching-for-servers text in its title and its counter, just before the server
        /// selection dialog is shown.
        /// </summary>
        private void AffFrmMainLoadServersDisponibles()
        {
            ArgumentsDAO.AffichageFrmMain01(false);
            const string szTitle = "Recherche des serveurs SQL en cours...";
            ArgumentsDAO.SetTitleInFrmMain01(szTitle);
            ArgumentsDAO.AffCompteurInFrmMain01(szTitle);
        }

        /// <summary>
        /// Same display step, with a title naming the base being restored. The restore flow hides
        /// the window again with CacherFenFrmMain01 once the restore call returns.
        /// </summary>
        private void AffFrmMainRestoreDatabaseSql(ref StruCreateDatabase strCreateDatabaseArg)
        {
            ArgumentsDAO.AffichageFrmMain01(false);
            var szTitle = "Restauration de la base de données " + strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm
                                + " en cours...";
            ArgumentsDAO.SetTitleInFrmMain01(szTitle);
            ArgumentsDAO.AffCompteurInFrmMain01(szTitle);
        }

        /// <summary>
        /// Attaches an existing data file to an instance the user chooses. Each step is skipped
        /// once bRetour is false: rights check, confirmation, server selection, master connection
        /// test, refusal if the base already exists, data file choice, attach, existence re-check
        /// with an event, then the two ini updates. The result file at the end records whether the
        /// whole chain succeeded.
        /// </summary>
        public void LancerAttacherDatabaseSqlServer(StruArg strArgArg, StruArgs strArgsArg)
        {
            bool bRetour;
            const string szTitle = "Attachement impossible.";
            // This structure carries every setting of the run. It is passed by ref to each helper,
            // and the helpers read and update its fields in place.
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            var obFrmChoixServeurInstanceSql01 = new FrmChoixServeurInstanceSql01(ArgumentsDAO, ClassesDAO);
            // Initialize runs before the cloned arguments are assigned, and RensStruFiltrePrcp01
            // runs after, so it works on the strArg held by this structure.
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            // The name stays empty when the rights check fails. It is never shown in that case,
            // because every later step is skipped.
            var szDataBaseNameGI = "";
            // The rights check runs with its dialogs on. A refusal sets bRetour to false, and no
            // confirmation is asked.
            bRetour = ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(
                                                                            ref obStruCreateDatabase.strArg, true);
            if (bRetour)
            {
                // This is the name from the incoming arguments. It is shown in the confirmation
                // and handed to the server selection dialog through gszDataBaseNameVpdFrm.
                szDataBaseNameGI = ClassesDAO.LibraryBdd.szRenvDataBaseNameWithStruSqlSvr(
                    obStruCreateDatabase.strArg, obStruCreateDatabase.strArg.strTbaSql.strSqlSvr);
                var szMess = "Voulez-vous attacher la base de données ";
                szMess += szDataBaseNameGI;
                szMess += " ?\r\n\r\n";
                szMess += "Vous choisirez le nom du serveur, puis l'emplacement des fichiers de la base.";
                // Yes is the default button. Answering No sets bRetour to false, so the result
                // file records false even though nothing failed.
                if (ClassesDAO.Library.bDialogMess(true, szMess, 
                    "Sage Gestion Cabinet Experts", 
                    EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bRetour = true;
                }
                else
                {
                    bRetour = false;
                }
            }
            if (bRetour)
            {
                AffFrmMainLoadServersDisponibles();
                // The dialog receives the configured base name before it opens. After it closes,
                // its ResFrm fields hold the server, password and base name the user chose.
                obFrmChoixServeurInstanceSql01.gszDataBaseNameVpdFrm = szDataBaseNameGI;
                obFrmChoixServeurInstanceSql01.ShowDialog();
                // An empty server name from the selection dialog means the user cancelled, and
                // every later step is skipped.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm)) == 0)
                {
                    bRetour = false;
                }
                else
                {
                    // The database name chosen in the dialog replaces the one read from the
                    // arguments. From here on, the server, password and base name all come from
                    // the dialog.
                    obStruCreateDatabase.szDataBaseNameGI = obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm;
                    AffecteNomServeurPassWordToStru(ref obStruCreateDatabase,
                                                    obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm,
                                                    ClassesDAO.CopyLibrary.szCrypteChaineCoala(obFrmChoixServeurInstanceSql01.gszPasswordServeurSQLResFrm),
                                                    obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm);
                }
            }
            // Opens a test connection to master with the settings just copied from the dialog. A
            // wrong password or an unreachable instance stops the attach with a message naming the
            // server entered in the dialog.
            if (bRetour && !ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase))
            {
                var szMess = "La base SQL Server du " + obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm;
                szMess += " ne peut être ouverte.\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            // Attaching is refused when a database of the same name already exists on the chosen
            // instance. The check runs before the user is asked for the file location.
            if (bRetour && ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(obStruCreateDatabase.strArg))
            {
                var szMess = "Le serveur " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                szMess += " a déjà une base Gestion cabinet (";
                // The name shown is szDataBaseNameGI, the dialog's base name. It is also the name
                // that was tested, since AffecteNomServeurPassWordToStru set vszBaseSvrFrm to the
                // same value.
                szMess = szMess + obStruCreateDatabase.szDataBaseNameGI + ").\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour)
            {
                // The data file is chosen only after the target instance has been validated, so a
                // cancellation here leaves the server untouched.
                RechPathFileNameFichierMdfSqlServer(ref obStruCreateDatabase);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.szPathFileNameFileMdf)) == 0)
                {
                    bRetour = false;
                }
            }
            if (bRetour && !bAttachDataBaseSqlServerForAttach(ref obStruCreateDatabase))
            {
                var szMess = "Erreur. Impossible d'attacher la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour)
            {
                // The presence of the database is checked again after the attach, and only that
                // check decides success. The event and the ini update depend on it.
                if (!ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(obStruCreateDatabase.strArg))
                {
                    var szMess = "Erreur. La base Gestion cabinet (";
                    szMess = szMess + obStruCreateDatabase.szDataBaseNameGI + ") ne peut être ouverte\r\n";
                    szMess = szMess + "sur le serveur " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                    szMess += szTitle;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bRetour = false;
                }
                else
                {
                    // The success message names the folder of the attached data file, which is the
                    // picked path with its file name removed.
                    var szMess = "Attachement de la base de données (";
                    szMess = szMess + obStruCreateDatabase.szDataBaseNameGI + ") ";
                    szMess += "terminé sur le serveur ";
                    szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    szMess += "\r\n";
                    szMess = szMess + "Vérifiez que le répertoire " + ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(obStruCreateDatabase.szPathFileNameFileMdf);
                    szMess += " est sauvegardé tous les jours.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    // The event records the application user from GetUserIdCoalaFrm, not the
                    // Windows account or the sa login used for the SQL statements.
                    var obBillingEvent = new BillingEvent
                    {
                        EventType = EventType.DatabaseAttach,
                        User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                        EventLabel = "Attachement de la base de données"
                    };
                    // AddEventWithBillingEvent receives strArg by ref. At this point strArg points
                    // at the attached base on the chosen server.
                    ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref obStruCreateDatabase.strArg, obBillingEvent);
                }
            }
            if (bRetour)
            {
                // The local ini file is updated with the new server, password and base only after
                // the attach has been confirmed, so a failed attach leaves the previous settings
                // in place.
                bRetour = ClassesDAO.MajStruBase04.bRenseignerNomServerPassWordOnCoalaIniLocalBin(ref obStruCreateDatabase,
                                obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm,
                                ClassesDAO.CopyLibrary.szCrypteChaineCoala(obFrmChoixServeurInstanceSql01.gszPasswordServeurSQLResFrm),
                                obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm);
            }
            if (bRetour)
            {
                // The second ini update runs only if the first one succeeded. If either returns
                // false, the result file records false even though the attach itself is complete.
                bRetour = ClassesDAO.MajStruBase04.bRensMSDE_GIEVOOnCoalaIniLocalBin(ref obStruCreateDatabase);
            }
            // Reached on every path through the method, including a declined prompt. It writes the
            // final bRetour to the result file.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }

        /// <summary>
        /// Detaches the configured base from its instance. The sa default database is changed
        /// first. Then, on one master connection, the base is set to single-user and sp_detach_db
        /// runs. Returns false on any exception or when single-user cannot be set, and the finally
        /// block closes the connection.
        /// </summary>
        private bool bDetachDataBaseSqlServerForDetach(ref StruCreateDatabase strCreateDatabaseArg)
        {
            var szTrace = string.Empty;
            bool bRetour;
            try
            {
                bRetour = true;
                szTrace = "";
                // The sa login's default database is moved to master before the detach, so sa is
                // not left pointing at a database that is about to disappear from the instance.
                ClassesDAO.MajStruBase03.SetDefaultDbUserSaToMaster(ref strCreateDatabaseArg);
                szTrace = "";
                // Master is opened because a connection that is using the database cannot detach
                // it.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // SINGLE_USER WITH ROLLBACK IMMEDIATE cuts every other session and rolls back its
                // open work. sp_detach_db fails while other connections are open, so the detach is
                // only attempted once this succeeds.
                if (bRetour && !bSetDataBaseGestionCabinetOnSingleUser(ref strCreateDatabaseArg, EnumAffDialogException.Yes))
                {
                    bRetour = false;
                }
                if (bRetour)
                {
                    // Example: for base Compta the statement is sp_detach_db with the quoted name
                    // Compta and a separator, followed by the lower-cased flag, so the procedure
                    // receives two arguments.
                    szTrace = "EXECUTE sp_detach_db " + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, true);
                    // The lower-cased literal "false" is sent as the second argument of
                    // sp_detach_db, which is its skip-checks flag. With that value, statistics are
                    // updated before the files are released.
                    szTrace += Strings.LCase("False");
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    szTrace = "";
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bDetachDataBaseSqlServerForDetach", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Detaches the base named in the incoming arguments from its configured instance. Before
        /// that come a rights check, a confirmation, a stop and restart of the instance service, a
        /// master connection test and an existence check. Success is confirmed by checking that the
        /// base is no longer visible, and is then logged as an event. The ini file is not changed.
        /// </summary>
        public void LancerDetacherDatabaseSqlServer(StruArg strArgArg, StruArgs strArgsArg)
        {
            // szMess is reused for every message in the method and rebuilt from scratch each time.
            var szMess = string.Empty;
            bool bRetour;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            const string szTitle = "Détachement impossible.";
            // The rights check shows its dialogs whatever the display mode, because its second
            // argument is the constant true.
            bRetour = ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(
                                                                        ref obStruCreateDatabase.strArg, true);
            if (bRetour)
            {
                szMess = "Voulez-vous détacher la base de données ";
                // Unlike attach and restore, no server selection dialog is used. The confirmation
                // names the base and instance already configured in strArg.
                szMess = szMess + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
                szMess += "sur l'instance ";
                szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                szMess += " ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, 
                    "Sage Gestion Cabinet Experts", 
                    EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bRetour = true;
                }
                else
                {
                    bRetour = false;
                }
            }
            // The instance service is stopped and then started again before the detach, which
            // drops every existing client connection. If either step fails, the whole operation
            // stops with a message.
            if (bRetour && !ClassesDAO.MajStruBase01.bArreterServiceSqlServerWithStruCreateDatabase(
                ref obStruCreateDatabase, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffButtonContinueQuit.AffContinueAffQuit, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                szMess = "Erreur. Impossible d'arrêter les services";
                szMess += " de l'instance ";
                szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour && !ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(
                ref obStruCreateDatabase, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffButtonContinueQuit.AffContinueAffQuit, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                szMess = "Erreur. Impossible de redémarrer les services";
                szMess += " de l'instance ";
                szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour)
            {
                // The test connection uses the configured settings, and also checks that the
                // instance answers again after the restart.
                bRetour = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase);
                if (!bRetour)
                {
                    szMess = "La base SQL Server ne peut être ouverte\r\n";
                    szMess += "sur l'instance ";
                    szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                    szMess += szTitle;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
            }
            // The detach only goes ahead when the database is present on the instance. Otherwise
            // the message names the server and base and ends with the operation title.
            if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitle, true))
            {
                bRetour = false;
            }
            // An error inside the worker has already been shown with its statement text. This adds
            // a generic failure message.
            if (bRetour && !bDetachDataBaseSqlServerForDetach(ref obStruCreateDatabase))
            {
                szMess = "Erreur. Impossible de détacher la base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour)
            {
                // A database that is still visible after the detach call counts as a failure, even
                // though the call itself did not throw.
                if (ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(obStruCreateDatabase.strArg))
                {
                    szMess = "Erreur. La base Gestion cabinet (";
                    szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                    szMess += ") n'a pas été détachée\r\n";
                    szMess += "sur le serveur ";
                    szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bRetour = false;
                }
                else
                {
                    // The success message names only the server. The event below records the
                    // detach under the application user.
                    szMess = "Détachement de la base de données réalisé ";
                    szMess += "sur le serveur ";
                    szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    var obBillingEvent = new BillingEvent
                    {
                        EventType = EventType.DatabaseDetach,
                        User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                        EventLabel = "Détachement de la base de données"
                    };
                    ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref obStruCreateDatabase.strArg, obBillingEvent);

                }
            }
            // The result file is written whatever the outcome, including when the user declines at
            // the prompt. External callers read the true/false value from it.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }

        /// <summary>
        /// Returns the backup file name: "&lt;base&gt;.bak", or "GI.bak" when no base name is
        /// configured. For example, a base named "Compta" gives "Compta.bak".
        /// </summary>
        public string szRenvNameGiBakForBackupDatabaseSQL(StruArg strArgArg)
        {
            string szRetour;
            // The name comes from MajStruBase05.szSqlServerDataBaseName, applied to the shared
            // arguments of ArgumentsDAO. szNullVide turns a null result into empty before the
            // length test, so null and empty both give GI.bak.
            var szDataBaseName = ClassesDAO.MajStruBase05.szSqlServerDataBaseName(ArgumentsDAO.strArg, true, false, false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szDataBaseName)) == 0)
            {
                szRetour = "GI.bak";
            }
            else
            {
                szRetour = szDataBaseName + ".bak";
            }
            return szRetour;
        }

        /// <summary>
        /// Fills szPathFileNameFileBakBackup and, in interactive mode,
        /// bTesterFileExistsAfterBackup. bBackupDataBaseSqlServerForBackup then reads both, and it
        /// fails on an empty path.
        /// </summary>
        private void RechPathFileNameFichierForBackupSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            // In interactive mode the user picks the folder and file in a dialog. Otherwise the
            // backup is written next to the database's data file under the default name, and the
            // existence check after the backup stays off.
            if (ArgumentsDAO.CanFrmMain01BeDisplayed())
            {
                // No value is passed to the dialog before it opens. Afterwards, its folder, file
                // name and file-check flag are read.
                var obFrmSauvegarderBaseSQL01 = new FrmSauvegarderBaseSQL01(ArgumentsDAO, ClassesDAO);
                obFrmSauvegarderBaseSQL01.ShowDialog();
                strCreateDatabaseArg.bTesterFileExistsAfterBackup = obFrmSauvegarderBaseSQL01.gbTesterFileExistsAfterBackupFrm;
                // An empty folder leaves the backup path empty, and the backup then returns false
                // without running anything.
                if (ClassesDAO.CopyLibrary.szNullVide(obFrmSauvegarderBaseSQL01.gszPathSauvegardeSQL) == "")
                {
                    strCreateDatabaseArg.szPathFileNameFileBakBackup = "";
                }
                else
                {
                    // The dialog's file name is appended to the folder after szRajouteAntiBarre.
                    // Only the folder is tested for emptiness here; the file name is not.
                    strCreateDatabaseArg.szPathFileNameFileBakBackup = ClassesDAO.CopyLibrary.szRajouteAntiBarre(obFrmSauvegarderBaseSQL01.gszPathSauvegardeSQL)
                                                                        + obFrmSauvegarderBaseSQL01.gszFileNameBakSQL;
                }
            }
            else
            {
                // The folder is taken from the data file path returned by
                // szRechPathFileNameBaseSqlGI. An empty result leaves the backup path empty, and
                // the backup then fails.
                var szStartPath = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(
                    ClassesDAO.LibraryBdd.szRechPathFileNameBaseSqlGI(strCreateDatabaseArg.strArg));
                if (ClassesDAO.CopyLibrary.szNullVide(szStartPath) != "")
                {
                    strCreateDatabaseArg.szPathFileNameFileBakBackup = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szStartPath)
                                                                        + szRenvNameGiBakForBackupDatabaseSQL(strCreateDatabaseArg.strArg);
                }
                else
                {
                    strCreateDatabaseArg.szPathFileNameFileBakBackup = "";
                }
            }
        }

        /// <summary>
        /// Opens master, backs up the configured base to a single disk file and closes the
        /// connection in every case. Returns false on an empty path or on any exception.
        /// </summary>
        public bool bBackupDataBaseSqlServerForBackup(ref StruCreateDatabase strCreateDatabaseArg)
        {
            var szTrace = string.Empty;
            bool bRetour;
            try
            {
                bRetour = true;
                szTrace = "";
                // The length is measured after szNullVide, so a null path and an empty path both
                // go to the else branch.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCreateDatabaseArg.szPathFileNameFileBakBackup)) > 0)
                {
                    // Any existing file at the target is deleted first. WITH INIT also overwrites
                    // the existing backup sets, so the file only ever holds this backup.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                        strCreateDatabaseArg.szPathFileNameFileBakBackup, EnumAffDialogException.No))
                    {
                        // The existence test and the delete both run with exception dialogs off,
                        // before any connection is opened.
                        ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(
                            strCreateDatabaseArg.szPathFileNameFileBakBackup, EnumAffDialogException.No);
                    }
                    // The backup runs from a master connection. The base itself is named inside
                    // the statement.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 
                        2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    // Example: base Compta gives BACKUP Database [Compta] TO DISK=, then the path
                    // passed through szRenvChaineSQL without a separator, then WITH INIT.
                    szTrace = "BACKUP Database " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szTrace += " TO DISK=";
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szPathFileNameFileBakBackup, false);
                    szTrace += " WITH INIT";
                    // The statement runs with exception dialogs off. A failure reaches the catch,
                    // which logs it without a dialog, and the caller then shows its own message.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql,
                        EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    szTrace = "";
                }
                else
                {
                    // An empty path is treated as a failure, not as a no-op. The caller then
                    // reports that the backup could not be made.
                    bRetour = false;
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bBackupDataBaseSqlServerForBackup", szTrace, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Chains path selection and backup, and returns the backup worker's result. This catch
        /// handles exceptions raised while choosing the path, such as from the backup dialog.
        /// </summary>
        private bool bBackupDataBaseSqlServerForBackupAndRechPathFileNameBak(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool bRetour;
            try
            {
                bRetour = true;
                RechPathFileNameFichierForBackupSqlServer(ref strCreateDatabaseArg);
                bRetour = bBackupDataBaseSqlServerForBackup(ref strCreateDatabaseArg);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bBackupDataBaseSqlServerForBackupAndRechPathFileNameBak", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /// <summary>
        /// Backs up the configured base, interactively or without a window. swDisplayMsgBoxError is
        /// passed to the rights check, every message and the existence test. Steps: rights,
        /// confirmation, master test, existence, path choice and backup, optional file check, then
        /// event and confirmation message. The result file is written at the end.
        /// </summary>
        public void LancerSauvegarderDatabaseSqlServer(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szMess;
            bool bRetour;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            // When the main form cannot be displayed, the prompts and error dialogs are
            // suppressed. The confirmation then proceeds without user input.
            var swDisplayMsgBoxError = ArgumentsDAO.CanFrmMain01BeDisplayed();
            const string szTitle = "Sauvegarde impossible.";
            bRetour = ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(
                                                                    ref obStruCreateDatabase.strArg, swDisplayMsgBoxError);
            if (bRetour)
            {
                szMess = "Voulez-vous sauvegarder la base de données ";
                szMess = szMess + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
                szMess = szMess + "de l'instance " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                szMess += " ?";
                if (!ClassesDAO.Library.bDialogMess(swDisplayMsgBoxError, szMess, 
                    "Sage Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bRetour = false;
                }
                else
                {
                    bRetour = true;
                }
            }
            if (bRetour)
            {
                // bRetour takes the test result directly, and the message is shown only when the
                // test failed.
                bRetour = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase);
                if (!bRetour)
                {
                    szMess = "La base SQL Server ne peut être ouverte\r\n";
                    szMess += "sur l'instance ";
                    szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                    szMess += szTitle;
                    ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                }
            }
            // The operation title is passed as the extra text, so a missing base is reported with
            // "Sauvegarde impossible." on its own line.
            if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitle, swDisplayMsgBoxError))
            {
                bRetour = false;
            }
            if (bRetour)
            {
                // The worker asks for the path first. An empty path, for example from an emptied
                // folder in the dialog, ends up here as a failure with this generic message.
                if (!bBackupDataBaseSqlServerForBackupAndRechPathFileNameBak(ref obStruCreateDatabase))
                {
                    szMess = "Erreur. Impossible de sauvegarder la base de données (";
                    szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                    szMess += ")";
                    ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                    bRetour = false;
                }
                else
                {
                    // The file is checked after the backup only when the dialog asked for it. A
                    // missing file turns a successful BACKUP statement into a reported failure.
                    if (obStruCreateDatabase.bTesterFileExistsAfterBackup 
                        && !ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                        obStruCreateDatabase.szPathFileNameFileBakBackup, EnumAffDialogException.No))
                    {
                        szMess = "Erreur. Impossible de sauvegarder la base de données.\r\n";
                        // The message names the full expected path, so the user can see where the
                        // file was meant to be written.
                        szMess = szMess + "Le fichier de sauvegarde " + obStruCreateDatabase.szPathFileNameFileBakBackup;
                        szMess += " n'existe pas.";
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                        bRetour = false;
                    }
                    if (bRetour)
                    {
                        // The event is recorded before the confirmation message, and only when the
                        // backup and the optional file check both succeeded.
                        var obBillingEvent = new BillingEvent
                        {
                            EventType = EventType.DatabaseSave,
                            User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                            EventLabel = "Sauvegarde de la base de données"
                        };
                        ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref obStruCreateDatabase.strArg, obBillingEvent);
                        szMess = "Sauvegarde de la base de données réalisée. ";
                        szMess += "Serveur ";
                        szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                        szMess += "Fichier de sauvegarde ";
                        szMess += obStruCreateDatabase.szPathFileNameFileBakBackup;
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                    }
                }
            }
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }

        /// <summary>
        /// Stores the chosen backup file path in szPathFileNameFileBakRestore. Errors are logged to
        /// the temporary error log without a dialog. The path then keeps its earlier value, and the
        /// caller stops if that value is empty.
        /// </summary>
        private void RechPathFileNameFichierForRestoreSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            try
            {
                // GI.bak is proposed here whatever the base name, while the backup names its file
                // after the base.
                var szFileName = "GI.bak";
                // The restore file dialog opens in the configured database folder with "GI.bak"
                // proposed. A cancelled dialog leaves the path empty, which stops the restore.
                var szStartPath = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("SQL", "BASEGESTIONCABINET");
                var szPathFileNameFileRetour = ClassesDAO.Library.szGetCSharpOpenFilename(
                                                        "Choisir fichier de sauvegarde", szStartPath, szFileName, "Fichiers de sauvegarde", "bak", true);
                strCreateDatabaseArg.szPathFileNameFileBakRestore = szPathFileNameFileRetour;
            }
            catch (Exception obErr)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "RechPathFileNameFichierForRestoreSqlServer", string.Empty,
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog);
            }
        }

        /// <summary>
        /// Runs on the connection already open in strTbaSql and neither opens nor closes one. The
        /// caller must open a connection first, as the detach and restore workers do on master.
        /// Returns false and reports through the catch when the statement throws.
        /// </summary>
        public bool bSetDataBaseGestionCabinetOnSingleUser(ref StruCreateDatabase strCreateDatabaseArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool bRetour;
            var szTrace = string.Empty;
            try
            {
                bRetour = true;
                // ROLLBACK IMMEDIATE disconnects every other session at once and rolls back its
                // uncommitted work. Nothing waits for that work to finish.
                szTrace = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE ";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bSetDataBaseGestionCabinetOnSingleUser", szTrace, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /// <summary>
        /// Counterpart of the single-user switch, with the same precondition of an already open
        /// connection. It is called after attach and after restore, while their master connection
        /// is still open.
        /// </summary>
        public bool bSetDataBaseGestionCabinetOnMultiUser(ref StruCreateDatabase strCreateDatabaseArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            bool bRetour;
            var szTrace = string.Empty;
            try
            {
                bRetour = true;
                // The same immediate rollback applies when switching back to multi-user. Only the
                // current connection stays open.
                szTrace = "ALTER DATABASE " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm) + " SET MULTI_USER WITH ROLLBACK IMMEDIATE ";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bSetDataBaseGestionCabinetOnMultiUser", szTrace, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bRetour;
        }

        /// <summary>
        /// Restores the base from szPathFileNameFileBakRestore into the folder szPathDatabaseGI,
        /// optionally in single-user mode. It opens master, builds the data and log target paths,
        /// runs RESTORE, switches back to multi-user when it changed the mode, and closes the
        /// connection in finally.
        /// </summary>
        public bool bRestoreDataBaseSqlServerForRestore(ref StruCreateDatabase strCreateDatabaseArg,
                                                    EnumAffDialogException enumAffDialogExceptionArg,
                                                    bool bSetSingleUserArg)
        {
            var szTrace = string.Empty;
            string szFileNameMdf;
            string szFileNameLdf;
            bool bRetour;
            try
            {
                // bSingleUser is true only if this call itself put the database into single-user
                // mode. That way multi-user is restored only when this method changed the mode.
                bool bSingleUser = false;
                bRetour = true;
                szTrace = "";
                // Both the data and log target paths are built from the folder the user chose plus
                // the standard file names. The data path is also stored so the final message can
                // name its folder.
                szFileNameMdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + ClassesDAO.LibraryBdd.szRenvFileNameGiMdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                szFileNameLdf = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCreateDatabaseArg.szPathDatabaseGI) + ClassesDAO.LibraryBdd.szRenvFileNameGiLogLdfWithStruSqlSvr(ref strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr);
                strCreateDatabaseArg.szPathFileNameFileMdf = szFileNameMdf;
                // Master is opened because the base being replaced cannot be the connection's
                // current database during RESTORE.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                if (bRetour)
                {
                    // With bSetSingleUserArg false, the mode is not changed and bSingleUser stays
                    // false, so the later multi-user step is skipped as well.
                    if (bSetSingleUserArg)
                    {
                        // A failed switch stops the restore. Nothing has changed on the server at
                        // that point, so bSingleUser stays false and there is no mode to put back.
                        if (!bSetDataBaseGestionCabinetOnSingleUser(ref strCreateDatabaseArg, enumAffDialogExceptionArg))
                        {
                            bSingleUser = false;
                            bRetour = false;
                        }
                        else
                        {
                            bSingleUser = true;
                        }
                    }
                }
                if (bRetour)
                {
                    // Example: base Compta gives RESTORE Database [Compta] FROM DISK= and the
                    // backup path, followed by the two MOVE clauses and Replace.
                    szTrace = "RESTORE Database " + szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                    szTrace += " FROM DISK=" + ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.szPathFileNameFileBakRestore, false);
                    // The logical file names GI_Data and GI_log must match the logical names
                    // inside the backup. MOVE relocates them to the chosen folder, and REPLACE
                    // overwrites the existing database of the same name.
                    szTrace += " WITH MOVE " + ClassesDAO.Library.szRenvChaineSQL("GI_Data", false);
                    szTrace += " TO " + ClassesDAO.Library.szRenvChaineSQL(szFileNameMdf, false);
                    szTrace += ", MOVE " + ClassesDAO.Library.szRenvChaineSQL("GI_log", false);
                    szTrace += " TO " + ClassesDAO.Library.szRenvChaineSQL(szFileNameLdf, false);
                    szTrace += ", Replace";
                    // Failure of the RESTORE statement is returned as false rather than thrown.
                    // The multi-user step below still runs in that case.
                    bRetour = ClassesDAO.LibraryBdd.bExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql,
                        EnumWithArgLineCmde.Yes, enumAffDialogExceptionArg, EnumEndPrgException.No,
                        EnumAffButtonContinueQuit.AffContinueNoAffQuit);
                    szTrace = "";
                }
                // Multi-user mode is restored whether the restore succeeded or not, so the
                // database is not left locked to a single session.
                if (bSingleUser)
                {
                    bSetDataBaseGestionCabinetOnMultiUser(ref strCreateDatabaseArg, enumAffDialogExceptionArg);
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bRestoreDataBaseSqlServerForRestore", szTrace, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, enumAffDialogExceptionArg, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Restores a chosen backup over an existing base on a chosen instance, then points the
        /// local ini file at it. It asks in turn for confirmation, the server, the backup file and
        /// the target folder. It then checks that the base exists, restores in single-user mode,
        /// checks again, logs an event when the restored structure allows it, and updates the ini
        /// file.
        /// </summary>
        public void LancerRestaurerDatabaseSqlServer(StruArg strArgArg, StruArgs strArgsArg)
        {
            // bRetour and obStruCreateDatabase are declared outside the try so that finally can
            // read them. bRetour starts true, and the catch sets it to false.
            var bRetour = true;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            // Every step is chained on bRetour. The first failure or cancellation skips the
            // remaining steps, and each step reports its own message.
            try
            {
                string szMess;
                // Stays empty if the rights check fails. It is used only in the prompt and as the
                // value handed to the server dialog.
                var szDataBaseNameGIBeforeRestore = "";

                string szMessErrRestoreDatabaseGI;
                var obFrmChoixServeurInstanceSql01 = new FrmChoixServeurInstanceSql01(ArgumentsDAO, ClassesDAO);
                obStruCreateDatabase.Initialize();
                obStruCreateDatabase.strArg = strArgArg.Clone();
                obStruCreateDatabase.strArgs = strArgsArg.Clone();
                obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
                const string szTitleTerminerFalse = "Restauration impossible.";
                // This generic error text is shown after a failed restore, in addition to any
                // statement error the worker has already reported.
                szMessErrRestoreDatabaseGI = "Erreur. Impossible de restaurer la base de données.";
                bRetour = ClassesDAO.MajStruBase05.bDroitsForModifyIdentifiantsBaseSqlServerServeur(
                                                                            ref obStruCreateDatabase.strArg, true);
                if (bRetour)
                {
                    szDataBaseNameGIBeforeRestore = ClassesDAO.LibraryBdd.szRenvDataBaseNameWithStruSqlSvr(
                        obStruCreateDatabase.strArg, obStruCreateDatabase.strArg.strTbaSql.strSqlSvr);
                    szMess = "Voulez-vous restaurer la base de données ";
                    szMess += szDataBaseNameGIBeforeRestore;
                    szMess += " ?\r\n\r\n";
                    szMess += "Vous choisirez le nom du serveur, le fichier de sauvegarde, l'emplacement des fichiers de la base.";
                    if (ClassesDAO.Library.bDialogMess(true, szMess, 
                        "Sage Gestion Cabinet Experts", 
                        EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bRetour = true;
                    }
                    else
                    {
                        bRetour = false;
                    }
                }
                if (bRetour)
                {
                    AffFrmMainLoadServersDisponibles();
                    obFrmChoixServeurInstanceSql01.gszDataBaseNameVpdFrm = szDataBaseNameGIBeforeRestore;
                    obFrmChoixServeurInstanceSql01.ShowDialog();
                    // An empty server name ends the chain here. The server, password and base then
                    // stay as read from the arguments, but nothing more runs.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm)) == 0)
                    {
                        bRetour = false;
                    }
                    else
                    {
                        // From here on, the dialog's base name is both the restore target and the
                        // name shown in later messages.
                        obStruCreateDatabase.szDataBaseNameGI = obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm;
                        AffecteNomServeurPassWordToStru(ref obStruCreateDatabase,
                                                        obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm,
                                                        ClassesDAO.CopyLibrary.szCrypteChaineCoala(obFrmChoixServeurInstanceSql01.gszPasswordServeurSQLResFrm),
                                                        obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm);
                    }
                }
                if (bRetour)
                {
                    // The master test uses the dialog settings just copied into strArg.
                    bRetour = ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase);
                    if (!bRetour)
                    {
                        szMess = "La base SQL Server ne peut être ouverte\r\n";
                        szMess += "sur l'instance ";
                        szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        szMess = szMess + "\r\n" + szTitleTerminerFalse;
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    }
                }
                if (bRetour)
                {
                    RechPathFileNameFichierForRestoreSqlServer(ref obStruCreateDatabase);
                    // szNullVide makes a null path count as empty, so both stop the restore.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.szPathFileNameFileBakRestore)) == 0)
                    {
                        bRetour = false;
                    }
                }
                if (bRetour)
                {
                    // The folder for the restored files is chosen in a separate dialog. An empty
                    // folder cancels the restore.
                    var obFrmAttachDatabase01 = new FrmAttachDatabase01(ArgumentsDAO, ClassesDAO);
                    // The folder dialog receives the base name from the server dialog. Afterwards,
                    // only its folder result is read.
                    obFrmAttachDatabase01.gszDataBaseNameVpdFrm = obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm;
                    obFrmAttachDatabase01.ShowDialog();
                    if (ClassesDAO.CopyLibrary.szNullVide(obFrmAttachDatabase01.gszPathDataBaseSQLResFrm) == "")
                    {
                        bRetour = false;
                    }
                    else
                    {
                        // Both restored files are placed in this folder by
                        // bRestoreDataBaseSqlServerForRestore.
                        obStruCreateDatabase.szPathDatabaseGI = obFrmAttachDatabase01.gszPathDataBaseSQLResFrm;
                    }
                }
                // Restoring requires the database to already exist on the instance. Restoring over
                // a name that does not exist is refused with the restore title.
                if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitleTerminerFalse, true))
                {
                    bRetour = false;
                }
                if (bRetour)
                {
                    AffFrmMainRestoreDatabaseSql(ref obStruCreateDatabase);
                    // Single-user mode is requested so that the REPLACE restore does not fail
                    // because of open connections.
                    bRetour = bRestoreDataBaseSqlServerForRestore(ref obStruCreateDatabase, EnumAffDialogException.Yes, true);
                    if (!bRetour)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessErrRestoreDatabaseGI, "Sage Gestion Cabinet Experts");
                    }
                    // The progress window is hidden whether the restore succeeded or not.
                    ArgumentsDAO.CacherFenFrmMain01();
                }
                if (bRetour)
                {
                    // The base must still be reachable after the restore. If it is not, the
                    // message names it with the dialog's base name.
                    if (!ClassesDAO.LibraryBdd.bTesterBaseGIExisteOnSqlServerADODB(obStruCreateDatabase.strArg))
                    {
                        szMess = "Erreur. La base Gestion cabinet (";
                        szMess = szMess + obStruCreateDatabase.szDataBaseNameGI + ") ne peut être ouverte\r\n";
                        szMess = szMess + "sur le serveur " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                        bRetour = false;
                    }
                    else
                    {
                        szMess = "Restauration de la base de données terminée ";
                        szMess = szMess + "sur le serveur " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                        // The folder named comes from szPathFileNameFileMdf, which the restore
                        // worker set to the target data file path.
                        szMess = szMess + "Vérifiez que le répertoire " + ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(obStruCreateDatabase.szPathFileNameFileMdf);
                        szMess += " est sauvegardé tous les jours.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                        // The event is only recorded when the restored Evenements table has the
                        // jevNoEnregScx column. A backup from an older structure is restored
                        // without writing an event.
                        if (ClassesDAO.LibraryBdd.bRechFieldInSqlServerDatabaseGI(ref obStruCreateDatabase.strArg, "Evenements", "jevNoEnregScx"))
                        {
                            var obBillingEvent = new BillingEvent
                            {
                                EventType = EventType.DatabaseRestore,
                                User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                                EventLabel = "Restauration de la base de données"
                            };
                            ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref obStruCreateDatabase.strArg, obBillingEvent);
                        }
                    }
                }
                if (bRetour)
                {
                    // As for attach, the ini file is written only after the restored base has been
                    // found. The encrypted dialog password is stored together with the server and
                    // base.
                    bRetour = ClassesDAO.MajStruBase04.bRenseignerNomServerPassWordOnCoalaIniLocalBin(ref obStruCreateDatabase,
                                    obFrmChoixServeurInstanceSql01.gszNomServeurSQLResFrm,
                                    ClassesDAO.CopyLibrary.szCrypteChaineCoala(obFrmChoixServeurInstanceSql01.gszPasswordServeurSQLResFrm),
                                    obFrmChoixServeurInstanceSql01.gszDataBaseNameSQLResFrm);
                }
                if (bRetour)
                {
                    bRetour = ClassesDAO.MajStruBase04.bRensMSDE_GIEVOOnCoalaIniLocalBin(ref obStruCreateDatabase);
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "LancerRestaurerDatabaseSqlServer", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // The result file is written from finally, so an unexpected exception still
                // records false.
                ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
            }
        }
        /// <summary>
        /// Runs procEESynchroCreateAllIndexes in the managed base on a connection opened here and
        /// closed in finally. Returns false if opening or executing throws, after showing the
        /// statement text.
        /// </summary>
        private bool bReconstruireIndexesOnSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool bRetour;
            var szTrace = string.Empty;
            try
            {
                bRetour = true;
                // The procedure runs against the managed database itself, not master, with the
                // same argument layout as the procedure that truncates the temporary tables.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // The first argument is the application user id from GetUserIdCoalaFrm, quoted and
                // followed by a separator.
                szTrace = "EXECUTE procEESynchroCreateAllIndexes ";
                szTrace += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), true);
                // Three NULL arguments follow the user id. The last argument is the integer form
                // of false and has no trailing separator.
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                szTrace += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bReconstruireIndexesOnSqlServer", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Rebuilds the indexes after a confirmation. Unlike the attach, detach, backup and restore
        /// launchers, it runs no rights check and writes no result file. The outcome is reported by
        /// message only, and a billing event is added on success.
        /// </summary>
        public void LancerReconstructionIndexesWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szTitle;
            string szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            // swDisplayMsgBoxError controls the dialogs directly, and the service start reporting
            // through enumAffDialogException.
            var swDisplayMsgBoxError = ArgumentsDAO.CanFrmMain01BeDisplayed();
            szTitle = "Sage Gestion Cabinet Experts";
            // The title is applied to the application and passed as the title argument of each
            // dialog in this method.
            ArgumentsDAO.SetApplicationTitle(szTitle);
            szMess = "Etes-vous sûr de vouloir reconstruire les indexes de la base ";
            szMess = szMess + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
            szMess += "sur l'instance ";
            szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            szMess += " ?";
            // Answering No ends the method with no further output.
            if (ClassesDAO.Library.bDialogMess(swDisplayMsgBoxError, szMess, szTitle, EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                var enumAffDialogException = swDisplayMsgBoxError ? EnumAffDialogException.Yes : EnumAffDialogException.No;
                // The SQL Server service is started before the check, in case it was stopped. The
                // service result is not what decides whether the operation goes ahead; the
                // existence test is.
                ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(
                    ref obStruCreateDatabase, EnumEndPrgException.No, EnumAffButtonContinueQuit.AffContinueAffQuit,
                    enumAffDialogException);
                // An empty extra text is passed, so the not-found message ends right after the
                // base name.
                if (bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, "", swDisplayMsgBoxError))
                {
                    if (!bReconstruireIndexesOnSqlServer(ref obStruCreateDatabase))
                    {
                        szMess = "Erreur : les indexes de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " n'ont pu être reconstruits.";
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                    }
                    else
                    {
                        szMess = "Les indexes de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " ont été reconstruits\r\n";
                        szMess += "sur l'instance ";
                        szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                        var obBillingEvent = new BillingEvent
                        {
                            EventType = EventType.DatabaseRecrateIndex,
                            User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                            EventLabel = "reconstruction des indexes"
                        };
                        // This event is recorded through the billing service directly, while the
                        // other operations use AddEventWithBillingEvent.
                        ArgumentsDAO.billingService.AddEvent(obBillingEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Runs sp_updatestats in the managed base, which refreshes the statistics of its tables.
        /// The connection uses the same arguments as the other maintenance workers and is closed in
        /// finally.
        /// </summary>
        private bool bUpdateStatisticsOnSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool bRetour;
            var szTrace = string.Empty;
            try
            {
                bRetour = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szTrace = "EXECUTE sp_updatestats ";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bUpdateStatisticsOnSqlServer", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Same flow as the index rebuild launcher, but running sp_updatestats. No billing event is
        /// recorded and no result file is written.
        /// </summary>
        public void LancerUpdateStatisticsWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szTitle;
            string szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            var swDisplayMsgBoxError = ArgumentsDAO.CanFrmMain01BeDisplayed();
            szTitle = "Sage Gestion Cabinet Experts";
            ArgumentsDAO.SetApplicationTitle(szTitle);
            szMess = "Etes-vous sûr de vouloir mettre à jour les statistiques de la base ";
            szMess = szMess + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
            szMess += "sur l'instance ";
            szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            szMess += " ?";
            if (ClassesDAO.Library.bDialogMess(swDisplayMsgBoxError, szMess, szTitle, EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                var enumAffDialogException = swDisplayMsgBoxError ? EnumAffDialogException.Yes : EnumAffDialogException.No;
                // As in the index rebuild launcher, the service start result is not read. The
                // existence test decides whether the worker runs.
                ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(
                    ref obStruCreateDatabase, EnumEndPrgException.No, EnumAffButtonContinueQuit.AffContinueAffQuit,
                    enumAffDialogException);
                if (bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, "", swDisplayMsgBoxError))
                {
                    if (!bUpdateStatisticsOnSqlServer(ref obStruCreateDatabase))
                    {
                        szMess = "Erreur : les statistiques de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " n'ont pu être mises à jour.";
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                    }
                    else
                    {
                        szMess = "Les statistiques de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " ont été mises à jour\r\n";
                        szMess += "sur l'instance ";
                        szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                    }
                }
            }
        }

        /// <summary>
        /// Runs procGITruncateTablesTemporaires in the managed base with the user id, three NULL
        /// values and two integer flags. Returns false and shows the statement text on any
        /// exception. The connection is closed in finally.
        /// </summary>
        private bool bTruncateTemporariesTablesOnSqlServer(ref StruCreateDatabase strCreateDatabaseArg)
        {
            bool bRetour;
            var szTrace = string.Empty;
            try
            {
                bRetour = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szTrace = "EXECUTE procGITruncateTablesTemporaires ";
                // The quoted user id is followed by a separator, like each NULL value after it.
                szTrace += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.GetUserIdCoalaFrm(), true);
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                szTrace += ClassesDAO.Library.szRenvChaineSQL(null, true);
                // The last two arguments are the integer forms of false and true, in that order.
                // Only the final one has no separator.
                szTrace += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szTrace += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bTruncateTemporariesTablesOnSqlServer", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Truncates the temporary tables after a confirmation, following the same sequence as the
        /// index rebuild launcher: title, prompt, service start, existence test, worker, message.
        /// On success, it adds an event through AddEventWithBillingEvent with a label about
        /// truncating the temporary-content tables.
        /// </summary>
        public void LancerTruncateTemporariesTablesWithDialogBox(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szTitle;
            string szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            var swDisplayMsgBoxError = ArgumentsDAO.CanFrmMain01BeDisplayed();
            szTitle = "Sage Gestion Cabinet Experts";
            ArgumentsDAO.SetApplicationTitle(szTitle);
            szMess = "Etes-vous sûr de vouloir tronquer les tables temporaires de la base ";
            szMess = szMess + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm + "\r\n";
            szMess += "sur l'instance ";
            szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
            szMess += " ?";
            if (ClassesDAO.Library.bDialogMess(swDisplayMsgBoxError, szMess, szTitle, EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                // enumAffDialogException follows the display mode, so the service start reports
                // errors in a dialog only when windows can be shown.
                var enumAffDialogException = swDisplayMsgBoxError ? EnumAffDialogException.Yes : EnumAffDialogException.No;
                ClassesDAO.MajStruBase01.bDemarrerServiceSqlServerWithStruCreateDatabase(
                    ref obStruCreateDatabase, EnumEndPrgException.No, EnumAffButtonContinueQuit.AffContinueAffQuit,
                    enumAffDialogException);
                if (bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, "", swDisplayMsgBoxError))
                {
                    if (!bTruncateTemporariesTablesOnSqlServer(ref obStruCreateDatabase))
                    {
                        szMess = "Erreur : les tables temporaires de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " n'ont pu être tronquées.";
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                    }
                    else
                    {
                        szMess = "Les tables temporaires de la base ";
                        szMess += obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                        szMess += " ont été tronquées\r\n";
                        szMess += "sur l'instance ";
                        szMess += ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm);
                        ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, szTitle);
                        var obBillingEvent = new BillingEvent
                        {
                            EventType = EventType.DatabaseRecrateIndex,
                            User = obStruCreateDatabase.strArg.GetUserIdCoalaFrm(),
                            EventLabel = "Tronquer les tables à contenu temporaire"
                        };
                        ClassesDAO.LibraryBdd.AddEventWithBillingEvent(ref obStruCreateDatabase.strArg, obBillingEvent);
                    }
                }
            }
        }

        public string szRenvDomainAndCurrentUserWindows()
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        /// <summary>
        /// Checks whether a database user is a member of a role in the managed base. It reads the
        /// engine version itself, opens the base, runs one of two catalog queries and returns true
        /// when a row comes back. Example: an engine reported as 2005 takes the sysmembers branch,
        /// because the test is strictly greater than 2005.
        /// </summary>
        private bool bRechRoleMemberCreateRoleMemberInBaseGI(ref StruCreateDatabase strCreateDatabaseArg,
                                                            string szUserNameArg,
                                                            string szRoleMemberArg)
        {
            var szTrace = string.Empty;
            bool bRetour;
            // The recordset object is created before the try and is filled by OpenRecordSetADODB
            // with the query built below.
            Recordset obRecordset = new RecordsetClass();
            bRetour = false;
            szTrace = "";
            try
            {
                ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2,
                    EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // Engines after 2005 read role membership from sys.database_role_members. 2005
                // itself and older engines read it from sysmembers.
                if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer > 2005)
                {
                    // The role and the member are both matched by name through two joins on
                    // sys.database_principals. Example: user u and role db_owner select rows where
                    // m.NAME equals u and p.NAME equals db_owner.
                    szTrace = "SELECT p.NAME, m.NAME ";
                    szTrace += "FROM sys.database_role_members rm ";
                    szTrace += "INNER JOIN sys.database_principals p ON rm.role_principal_id = p.principal_id ";
                    szTrace += "INNER JOIN sys.database_principals m ON rm.member_principal_id = m.principal_id ";
                    szTrace += " WHERE m.NAME = ";
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(szUserNameArg, false);
                    szTrace += " And p.NAME = ";
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(szRoleMemberArg, false);
                }
                else
                {
                    // USER_NAME turns the uid columns of sysmembers into names, so the same name
                    // comparison works on the older catalog.
                    szTrace = "SELECT USER_NAME(groupuid), USER_NAME(memberuid) ";
                    szTrace += "FROM sysmembers ";
                    szTrace += " WHERE USER_NAME(memberuid) = ";
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(szUserNameArg, false);
                    szTrace += " And USER_NAME(groupuid) = ";
                    szTrace += ClassesDAO.Library.szRenvChaineSQL(szRoleMemberArg, false);
                }
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(obRecordset, szTrace, strCreateDatabaseArg.strArg);
                // A role membership counts as present when at least one row matches both the user
                // and the role. On an error the method returns false, which callers read as "not a
                // member".
                if (obRecordset.RecordCount > 0)
                {
                    bRetour = true;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(obRecordset);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bRechRoleMemberCreateRoleMemberInBaseGI", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Checks whether a database user with the given bare name exists in the managed base,
        /// returning true when the query gives at least one row. It reads the version itself and
        /// closes the connection in finally.
        /// </summary>
        private bool bRechUserCreateUserInBaseGI(ref StruCreateDatabase strCreateDatabaseArg,
                                                string szUserNameArg)
        {
            var szTrace = string.Empty;
            bool bRetour;
            Recordset obRecordset = new RecordsetClass();
            bRetour = false;
            szTrace = "";
            try
            {
                ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2,
                    EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // Example: a 2008 engine gives SELECT * FROM sysusers WHERE name = followed by the
                // user name as a SQL string. A 2016 engine queries sys.database_principals
                // instead.
                szTrace = "SELECT * FROM ";
                // Engines before 2012 look the user up in sysusers, later ones in
                // sys.database_principals. The database user is matched by the bare user name,
                // without the domain.
                if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2012)
                {
                    szTrace += "sysusers";
                }
                else
                {
                    szTrace += "sys.database_principals";
                }
                szTrace += " WHERE name = ";
                szTrace += ClassesDAO.Library.szRenvChaineSQL(szUserNameArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(obRecordset, szTrace, strCreateDatabaseArg.strArg);
                if (obRecordset.RecordCount > 0)
                {
                    bRetour = true;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(obRecordset);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bRechUserCreateUserInBaseGI", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        private bool bRechDomainAndUserCreateLoginInBaseMaster(ref StruCreateDatabase strCreateDatabaseArg,
                                                                string szLoginArg)
        {
            var szTrace = string.Empty;
            bool bRetour;
            Recordset obRecordset = new RecordsetClass();
            bRetour = false;
            szTrace = "";
            try
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2,
                    EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szTrace = "SELECT * FROM syslogins WHERE loginname = ";
                szTrace += ClassesDAO.Library.szRenvChaineSQL(szLoginArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(obRecordset, szTrace, strCreateDatabaseArg.strArg);
                if (obRecordset.RecordCount > 0)
                {
                    bRetour = true;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(obRecordset);
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bRechDomainAndUserCreateLoginInBaseMaster", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }
        /// <summary>
        /// Removes a Windows account's db_owner access to the managed base: the role membership and
        /// the database user over a base connection, then the server login over a master
        /// connection. Each removal depends on a lookup made beforehand. A lookup that throws
        /// reports its error and returns false, so the matching removal is skipped rather than
        /// attempted.
        /// </summary>
        public bool bSupprUserWindowsOnSqlServerForBO(ref StruCreateDatabase strCreateDatabaseArg,
                                                            string szDomainNameArg, string szUserNameArg)
        {
            string szSqlRoleMember;
            string szLoginComplet;
            var szTrace = "";
            bool bRetour, bUserHasRoleMember, bUserExistsInBaseGI;
            try
            {
                bRetour = true;
                // The role is fixed to db_owner. The user name is the bare Windows name, and the
                // login is the domain-qualified name.
                szSqlRoleMember = "db_owner";
                szLoginComplet = szDomainNameArg + "\\" + szUserNameArg;
                // All three lookups run before any change is made, and each opens and closes its
                // own connection. The flags describe the state as it was before this method
                // started.
                ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                bool bLoginExistsInBaseMaster = bRechDomainAndUserCreateLoginInBaseMaster(ref strCreateDatabaseArg, szLoginComplet);
                bUserExistsInBaseGI = bRechUserCreateUserInBaseGI(ref strCreateDatabaseArg, szUserNameArg);
                bUserHasRoleMember = bRechRoleMemberCreateRoleMemberInBaseGI(ref strCreateDatabaseArg, szUserNameArg, szSqlRoleMember);
                // One connection to the managed base serves both database-level removals.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // Removal order: the db_owner membership first, then the database user, then the
                // server login. Each step runs only if the lookup found that item.
                if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2012)
                {
                    if (bUserHasRoleMember)
                    {
                        // Example on an engine before 2012: sp_droprolemember with db_owner quoted
                        // and followed by a separator, then u quoted.
                        szTrace = "EXECUTE sp_droprolemember ";
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(szSqlRoleMember, true);
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(szUserNameArg, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    if (bUserExistsInBaseGI)
                    {
                        // sp_revokedbaccess receives the user name as a bracketed identifier here,
                        // so u becomes [u].
                        szTrace = "EXECUTE sp_revokedbaccess ";
                        szTrace = szTrace + szRenvNomObjetSQL(szUserNameArg);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
                else
                {
                    if (bUserHasRoleMember)
                    {
                        // On 2012 and later: ALTER ROLE [db_owner] DROP MEMBER [u], then DROP USER
                        // [u]. The role name is bracketed by hand because it is a constant.
                        szTrace = "ALTER ROLE [" + szSqlRoleMember + "] DROP MEMBER ";
                        szTrace = szTrace + szRenvNomObjetSQL(szUserNameArg);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    if (bUserExistsInBaseGI)
                    {
                        szTrace = "DROP USER " + szRenvNomObjetSQL(szUserNameArg);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
                // The connection is switched from the database to master because logins are
                // server-level objects.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                if (bLoginExistsInBaseMaster)
                {
                    // Engines before 2005 drop the login through sp_revokelogin, later ones
                    // through DROP LOGIN.
                    if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2005)
                    {
                        szTrace = "EXECUTE sp_revokelogin " + szRenvNomObjetSQL(szLoginComplet);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    else
                    {
                        szTrace = "DROP LOGIN " + szRenvNomObjetSQL(szLoginComplet);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bSupprUserWindowsOnSqlServerForBO", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Grants a Windows account db_owner rights on the managed database. Each part (login,
        /// user, role) is created only if it is absent, so the method can be run again without
        /// failing.
        /// </summary>
        public bool bEnregUserWindowsOnSqlServerForBO(ref StruCreateDatabase strCreateDatabaseArg,
                                                    string szDomainNameArg, string szUserNameArg)
        {
            string szSqlRoleMember, szLoginComplet, szTrace;
            bool bRetour, bUserHasRoleMember, bUserExistsInBaseGI;
            bRetour = true;
            szTrace = "";
            try
            {
                szSqlRoleMember = "db_owner";
                szLoginComplet = szDomainNameArg + "\\" + szUserNameArg;
                ClassesDAO.LibraryBdd.RenvNoVersionBaseSqlServerADODB(ref strCreateDatabaseArg);
                // The three lookups run first, as in the removal method. A lookup that throws
                // returns false, so that item is treated as absent and its creation is attempted.
                bool bLoginExistsInBaseMaster = bRechDomainAndUserCreateLoginInBaseMaster(ref strCreateDatabaseArg, szLoginComplet);
                bUserExistsInBaseGI = bRechUserCreateUserInBaseGI(ref strCreateDatabaseArg, szUserNameArg);
                bUserHasRoleMember = bRechRoleMemberCreateRoleMemberInBaseGI(ref strCreateDatabaseArg, szUserNameArg, szSqlRoleMember);
                // The first connection is to master, where the login is created when missing. It
                // is then closed and replaced by a base connection for the user and role steps.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 
                    2, EnumBaseOpened.BaseMaster, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // Creation goes in the reverse order of removal: the server login first, because
                // the database user is mapped to it.
                if (!bLoginExistsInBaseMaster)
                {
                    if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2012)
                    {
                        szTrace = "EXECUTE sp_grantlogin " + szRenvNomObjetSQL(szLoginComplet);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    else
                    {
                        szTrace = "CREATE LOGIN " + szRenvNomObjetSQL(szLoginComplet);
                        // A new Windows login is given the managed database as its default
                        // database.
                        szTrace += " FROM WINDOWS With DEFAULT_DATABASE = ";
                        szTrace += szRenvNomObjetSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCreateDatabaseArg.strArg, 
                    2, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                if (strCreateDatabaseArg.lNoVersionMoteurBaseSqlServer < 2012)
                {
                    if (!bUserExistsInBaseGI)
                    {
                        // On engines before 2012 the database user is created with
                        // sp_grantdbaccess. The login's default database is then set with
                        // sp_defaultdb, because sp_grantlogin gives no default database.
                        szTrace = "EXECUTE sp_grantdbaccess " + szRenvNomObjetSQL(szLoginComplet) + ", ";
                        szTrace = szTrace + szRenvNomObjetSQL(szUserNameArg);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                        // sp_defaultdb receives the login and the base name as quoted strings, the
                        // first followed by a separator. It runs only when the database user was
                        // absent.
                        szTrace = "EXECUTE sp_defaultdb ";
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(szLoginComplet, true);
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(strCreateDatabaseArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    // On older engines, membership is added through sp_addrolemember with db_owner
                    // and the user name as quoted strings.
                    if (!bUserHasRoleMember)
                    {
                        szTrace = "EXECUTE sp_addrolemember ";
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(szSqlRoleMember, true);
                        szTrace += ClassesDAO.Library.szRenvChaineSQL(szUserNameArg, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
                else
                {
                    if (!bUserExistsInBaseGI)
                    {
                        szTrace = "CREATE USER " + szRenvNomObjetSQL(szUserNameArg);
                        szTrace = szTrace + " FOR LOGIN " + szRenvNomObjetSQL(szLoginComplet);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                    if (!bUserHasRoleMember)
                    {
                        // Membership in db_owner is added only when it is missing, so running the
                        // method twice does not fail on a duplicate member.
                        szTrace = "ALTER ROLE [" + szSqlRoleMember + "] ADD MEMBER ";
                        szTrace = szTrace + szRenvNomObjetSQL(szUserNameArg);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szTrace, strCreateDatabaseArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        szTrace = "";
                    }
                }
            }
            catch (Exception obErr)
            {
                bRetour = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(obErr, "bEnregUserWindowsOnSqlServerForBO", szTrace, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCreateDatabaseArg.strArg.strTbaSql);
            }
            return bRetour;
        }

        /// <summary>
        /// Gives the Windows account running the process db_owner access to the configured base.
        /// The installation flag, the optional rights check, the master test and the existence test
        /// come first. The grant itself is bEnregUserWindowsOnSqlServerForBO with
        /// Environment.UserDomainName and Environment.UserName, and the result file is written at
        /// the end.
        /// </summary>
        public void LancerEnregCurrentUserWindowsOnSqlServerForBO(StruArg strArgArg, StruArgs strArgsArg)
        {
            bool swDisplayMsgBoxError, bRetour, bLancerEnregUserWindowsOnSqlServerForBO;
            string szTitle, szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            szTitle = "Enregistrement de l'utilisateur courant Windows impossible.";
            // Whether error dialogs are shown comes from the filter settings, unlike the
            // single-user variants, which always show them.
            swDisplayMsgBoxError = obStruCreateDatabase.strFiltrePrcp01.strFiltreAutre.bDialogMessErrEnregUserWindowsOnSqlFrm;
            bRetour = true;
            // Set to true only when one of the two rights flags is on. It is tested only when the
            // launch flag is set.
            bLancerEnregUserWindowsOnSqlServerForBO = false;
            // Without the installation flag, the error is written to the log only, with no dialog,
            // and every step is skipped. The result file still records false.
            if (!ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
            {
                const string szTitreErr = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                // The entry goes to the temporary error log at error level. No dialog is shown.
                ClassesDAO.CopyLibraries.logErreur("LancerCorrigerGUIDLignesProductionParPaquet", szTitreErr,
                    null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                bRetour = false;
            }
            // The rights check only applies when the launch flag is set. In that case the user
            // must have either the managed-practice rights or the full Business Objects rights.
            if (bRetour && obStruCreateDatabase.strFiltrePrcp01.strFiltreAutre.bLancerEnregUserWindowsOnSqlServerForBOFrm)
            {
                if (obStruCreateDatabase.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGestionCabinetPiloteeFrm 
                    || obStruCreateDatabase.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBusinessObjectsFullFrm)
                {
                    bLancerEnregUserWindowsOnSqlServerForBO = true;
                }
                if (!bLancerEnregUserWindowsOnSqlServerForBO)
                {
                    szMess = "Vous n'avez pas les droits applicatifs pour Business Expert.\r\n";
                    szMess += szTitle;
                    ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                    bRetour = false;
                }
            }
            if (bRetour && !ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase))
            {
                szMess = "La base SQL Server ne peut être ouverte\r\n";
                szMess += "sur l'instance ";
                szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitle, swDisplayMsgBoxError))
            {
                bRetour = false;
            }
            // The account granted access is the Windows user running this process.
            if (bRetour && !bEnregUserWindowsOnSqlServerForBO(ref obStruCreateDatabase,
                Environment.UserDomainName, Environment.UserName))
            {
                szMess = "Erreur. " + szTitle + "\r\n";
                szMess = szMess + "Instance SQL Server " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess = szMess + "Nom de la base SQL " + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");              
                bRetour = false;
            }
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }

        /// <summary>
        /// Same checks as for the current user, without the rights check, followed by a dialog
        /// where the domain and user to grant are entered. Messages are always shown, because
        /// swDisplayMsgBoxError is a constant true.
        /// </summary>
        public void LancerEnregOneUserWindowsOnSqlServerForBO(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szTitle;
            string szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            var obFrmUserWinInSqlEnreg01 = new FrmUserWinInSqlEnreg01(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            szTitle = "Enregistrement de l'utilisateur Windows impossible.";
            const bool swDisplayMsgBoxError = true;
            var bRetour = true;
            if (!ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
            {
                const string szTitreErr = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                ClassesDAO.CopyLibraries.logErreur("LancerEnregOneUserWindowsOnSqlServerForBO", szTitreErr, 
                    null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                bRetour = false;
            }
            if (bRetour && !ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase))
            {
                szMess = "La base SQL Server ne peut être ouverte\r\n";
                szMess += "sur l'instance ";
                szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitle, swDisplayMsgBoxError))
            {
                bRetour = false;
            }
            if (bRetour)
            {
                // The dialog is shown only after the base is known to exist on the instance.
                obFrmUserWinInSqlEnreg01.ShowDialog();
                // Closing the dialog without validating cancels the operation, which is then
                // recorded as a failure.
                if (!obFrmUserWinInSqlEnreg01.gbValiderResFrm)
                {
                    bRetour = false;
                }
            }
            if (bRetour && !bEnregUserWindowsOnSqlServerForBO(ref obStruCreateDatabase,
                obFrmUserWinInSqlEnreg01.gszDomainNameWindowsResFrm,
                obFrmUserWinInSqlEnreg01.gszUserNameWindowsResFrm))
            {
                szMess = "Erreur. " + szTitle + "\r\n";
                szMess = szMess + "Instance SQL Server " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess = szMess + "Nom de la base SQL " + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }

        /// <summary>
        /// Removes a Windows account's access through a dialog, after the installation, master and
        /// existence checks. The domain and user read from the dialog go to
        /// bSupprUserWindowsOnSqlServerForBO, where each removal step runs only for items found to
        /// exist.
        /// </summary>
        public void LancerSupprOneUserWindowsOnSqlServerForBO(StruArg strArgArg, StruArgs strArgsArg)
        {
            string szTitle;
            string szMess;
            var obStruCreateDatabase = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);
            var obFrmUserWinInSqlSuppr01 = new FrmUserWinInSqlSuppr01(ArgumentsDAO, ClassesDAO);
            obStruCreateDatabase.Initialize();
            obStruCreateDatabase.strArg = strArgArg.Clone();
            obStruCreateDatabase.strArgs = strArgsArg.Clone();
            obStruCreateDatabase.RensStruFiltrePrcp01(ref obStruCreateDatabase.strArg);
            szTitle = "Suppression de l'utilisateur Windows impossible.";
            const bool swDisplayMsgBoxError = true;
            var bRetour = true;
            if (!ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
            {
                const string szTitreErr = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                ClassesDAO.CopyLibraries.logErreur("LancerSupprOneUserWindowsOnSqlServerForBO", szTitreErr, 
                    null, null, EnumFileNameLog.LocalBaseTemporaireErreursLog, EnumLevelFileNameLog.Error);
                bRetour = false;
            }
            if (bRetour && !ClassesDAO.MajStruBase04.bTesterOuvrirBaseMasterWithADO(ref obStruCreateDatabase))
            {
                szMess = "La base SQL Server ne peut être ouverte\r\n";
                szMess += "sur l'instance ";
                szMess = szMess + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess += szTitle;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            if (bRetour && !bRechTesteBaseGIExisteOnSqlServerADODB(ref obStruCreateDatabase, szTitle, swDisplayMsgBoxError))
            {
                bRetour = false;
            }
            if (bRetour)
            {
                // After the dialog closes, only its domain and user fields are read.
                obFrmUserWinInSqlSuppr01.ShowDialog();
            }
            if (bRetour && !bSupprUserWindowsOnSqlServerForBO(ref obStruCreateDatabase, 
                obFrmUserWinInSqlSuppr01.gszDomainNameWindowsResFrm, 
                obFrmUserWinInSqlSuppr01.gszUserNameWindowsResFrm))
            {
                szMess = "Erreur. " + szTitle + "\r\n";
                szMess = szMess + "Instance SQL Server " + ClassesDAO.CopyLibrary.szNullVide(obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) + "\r\n";
                szMess = szMess + "Nom de la base SQL " + obStruCreateDatabase.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm;
                ClassesDAO.CopyLibrary.DialogMess(swDisplayMsgBoxError, szMess, "Sage Gestion Cabinet Experts");
                bRetour = false;
            }
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(obStruCreateDatabase.strArg, bRetour);
        }
    }
}
