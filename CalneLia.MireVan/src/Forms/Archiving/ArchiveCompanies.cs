/*
 * Moves company data and archive folders from the Coala data tree into a dated archive tree, or
 * back again for a restoration, and records each step in a text journal for the run. There are
 * four public entry points. Each one sets the mode flags TreatCompanies, TestFileDate and
 * RestaurerAfterErrorArg, then runs a shared pipeline. For each company the pipeline copies the
 * list entry, skips dossiers that are missing or locked, and moves directories file by file
 * through ArchiverSupprimerRepertoireArchive and ArchiveOneDirectory. It then updates
 * dossiersSupprimes, the SQL tables and the contacts service. Most methods catch their exceptions,
 * keep the first error text in OriginErrorSystem and return false, which stops the loops.
 * FinTraitementArchivage runs in a finally block to write the summary, and
 * TraiterRetourFonctionArchivageRestauration shows the collected errors and opens the journal.
 */
using System;
using CalneLia.Kernel.Model.Dossier;
using OffreGenerique;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;


namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    /// Holds the state of one archiving, deletion or restoration batch. ArchRest is fixed at
    /// construction and chooses the wording of messages; in ArchiverSupprimerRepertoireArchive it
    /// also chooses the destination path. Each public entry point sets TreatCompanies, TestFileDate
    /// and RestaurerAfterErrorArg before doing any work.
    /// </summary>
    public class ArchiveCompanies
    {
        #region PROPERTIES

        /// <summary>
        /// Built once by RenvPathFileNameArchivageLog and then reused, so every journal line
        /// written by one instance goes to the same file.
        /// </summary>
        private string PathFileNameArchivageLog { get; set; }
        /// <summary>
        /// Cached result of ArchivLibra.RenvPathFileNameDossiersSupprimesTxt. It is used only
        /// inside error messages about the dossiersSupprimes journal.
        /// </summary>
        private string PathFileNameDossiersSupprimesTxt { get; set; }

        /// <summary>
        /// Company in processing
        /// </summary>
        public CompanyArchiving Company { get; set; }
        /// <summary>
        /// Directory of destination when the treatment is a restoration,
        /// is a path of a directory in the directory of Coala archives
        /// </summary>
        public string PathDestinationRestauration { get; set; }
        /// <summary>
        /// Set by SetErrorSystemeArchiving. Once it is true, later error texts are dropped, so
        /// OriginErrorSystem keeps the first failure of the run.
        /// </summary>
        private bool IsErrorSystem { get; set; }
        /// <summary>
        /// Follows the same first-error-wins rule as IsErrorSystem, for contact service failures
        /// recorded through SetErrorRoleContactArchiving.
        /// </summary>
        private bool IsErrorContacts { get; set; }
        /// <summary>
        /// Guard that lets FormaterErrorSystemFunctionArchiving wrap OriginErrorSystem only once,
        /// even when it is called several times.
        /// </summary>
        private bool IsMsgErrorSystemFormated { get; set; }
        /// <summary>
        /// Guard for the one-time wrapping done in FormaterErrorContactFunctionArchiving.
        /// </summary>
        private bool IsMsgErrorContactFormated { get; set; }
        private string OriginErrorSystem { get; set; }
        private string OriginErrorContact { get; set; }

        /// <summary>
        /// Incremented for each company that completes. In company modes FinTraitementArchivage
        /// reports it; a value of zero produces the line saying that no dossier was selected or all
        /// were locked.
        /// </summary>
        public int NumberOfCompaniesTreated { get; set; }
        /// <summary>
        /// Counts the files copied and then deleted by TestExistDateFileCopyArchiving.
        /// FinTraitementArchivage reports it; in directory mode a value of zero adds a line quoting
        /// the limit date.
        /// </summary>
        private int NumberOfFilesTreated { get; set; }
        /// <summary>
        /// True in the three company-level entry points and false in ArchiverRepertoireArchive.
        /// When false, each moved file gets its own journal line and the label shows progress. When
        /// true, only company-level lines are written.
        /// </summary>
        private bool TreatCompanies { get; set; }
        /// <summary>
        /// When true, CopyDeleteOneFileArchivage skips files already present at the destination. A
        /// failed move is then reversed by moving the destination tree back to its origin.
        /// </summary>
        private bool RestaurerAfterErrorArg { get; set; }
        private ArchiveRestore ArchRest { get; set; }
        /// <summary>
        /// When true, only files last written strictly before RechDateLimiteArchivage are moved,
        /// and TestFilesDirectoriesOkDate decides whether a directory counts as emptied. Only
        /// ArchiverRepertoireArchive sets it to true.
        /// </summary>
        private bool TestFileDate { get; set; }
        /// <summary>
        /// Lazy cache of the limit date. It stays null until RechDateLimiteArchivage first asks
        /// ArchPres.
        /// </summary>
        private DateTime? DateLimite { get; set; }
        /// <summary>
        /// Progress label. AffCounterTraitmentArchiving calls Refresh on it so the text repaints
        /// while the processing loop is still running.
        /// </summary>
        private Label LabelCounter { get; set; }
        /// <summary>
        /// Number of files moved since the last label update. It is reset to zero after each
        /// update, so in directory mode the label changes after every 51 files.
        /// </summary>
        private int NumberOfFilesForCounter { get; set; }

        /// <summary>
        /// Presenter that gives access to the ArchivLibra helpers, the limit date and the archive
        /// root paths. It is created in the constructor and used by nearly every method.
        /// </summary>
        private ArchivingPresenter ArchPres { get; set; }
        /// <summary>
        /// List of the companies entities for archiving or restoration
        /// </summary>
        public List<CompanyArchiving> EntitiesArchiving { get; set; }

        /// <summary>
        /// Contacts service taken from the site at construction. Its ErrorMessage property is read
        /// after each call to detect a failure.
        /// </summary>
        private IContactsService ContactsService { get; }


        /// <summary>
        /// Defaults to All. RestaurerOneDossier restores contact roles only when the caller has set
        /// this to Deleted.
        /// </summary>
        public CompanyState CompanyState { get; set; }

        #endregion

        #region LOCALIZATION
        //Localization of the service user interface
        private System.Resources.ResourceManager ArchivingResource { get; }
        #endregion

        #region CONSTRUCTOR AND DESTRUCTOR
        public ArchiveCompanies(List<CompanyArchiving> entities, Label lblCounteur, ArchiveRestore archRest)
        {
            // The run starts with no error, zeroed counters and no cached limit date. Nothing
            // resets these later, so counts and the first recorded error carry over across every
            // call made on the same instance. lblCounteur must not be null, because
            // AffCounterTraitmentArchiving writes to it without a check.
            LabelCounter = lblCounteur;
            IsErrorSystem = false;
            IsErrorContacts = false;
            OriginErrorSystem = string.Empty;
            OriginErrorContact = string.Empty;
            IsMsgErrorSystemFormated = false;
            IsMsgErrorContactFormated = false;
            CompanyState = CompanyState.All;
            TreatCompanies = false;
            RestaurerAfterErrorArg = false;
            TestFileDate = false;
            ArchRest = archRest;
            NumberOfCompaniesTreated = 0;
            NumberOfFilesTreated = 0;
            NumberOfFilesForCounter = 0;
            DateLimite = null;
            EntitiesArchiving = entities;
            // Reads the contacts service from the current site object once and keeps the reference
            // for the whole run.
            ContactsService = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            ArchPres = new ArchivingPresenter();
            // Resource strings such as NoAccountingPeriodOnArchivingDatas and
            // ErrorOnDeletingContacts are looked up by key through this manager.
            ArchivingResource = new System.Resources.ResourceManager(typeof(ArchivingResource));
        }
        #endregion


        #region Fonctions Globales, attributs
        private void LogError(string tableName, string pileAppels, System.Reflection.MethodBase methodeBase, string argSuppl, bool isTemporary)
        {
            // Passes null as the first and sixth arguments. Every caller passes the exception
            // message as tableName, then its stack trace, its TargetSite and the current
            // OriginErrorSystem as the extra text.
            ArchPres.ArchivLibra.LogError(null, tableName, pileAppels, methodeBase, argSuppl, null, isTemporary);
        }

        /*Renvoie le nom de fichier complet du fichier journal
           * pour le suivi de l'archivage ou restauration*/
        private string RenvPathFileNameArchivageLog()
        {
            // The name is built on first use from the temporary folder, 'archivage_', the date as
            // yyyyMMdd, the time as HHmmss and the current collaborator code. The file is opened
            // in append mode, so two runs by the same collaborator in the same second write to one
            // file.
            if (string.IsNullOrWhiteSpace(PathFileNameArchivageLog))
            {
                PathFileNameArchivageLog = ArchPres.ArchivLibra.PathTemporaryFiles(true) +
                  "archivage_" + DateTime.Now.ToString("yyyyMMdd") +
                  "_" + DateTime.Now.ToString("HHmmss") + "_" + ArchPres.ArchivLibra.GetCodeCollaboCurrent() + ".txt";
            }
            return PathFileNameArchivageLog;
        }

        private string RenvPathFileNameDossiersSupprimesTxt()
        {
            // Resolved once and then kept. It is only used in error messages; LogCompanyArchRest
            // writes the journal itself.
            if (string.IsNullOrWhiteSpace(PathFileNameDossiersSupprimesTxt))
            {
                PathFileNameDossiersSupprimesTxt = ArchPres.ArchivLibra.RenvPathFileNameDossiersSupprimesTxt();
            }
            return PathFileNameDossiersSupprimesTxt;
        }

        /// 
        /// ////////// Fonctions dates archivage ////////////
        /// 
        /*Renvoie la date limite pour l'archivage total de Coala*/
        private DateTime RechDateLimiteArchivage()
        {
            // The limit date is fetched from ArchPres once per instance. Every later date test in
            // the run compares against that same value.
            if (DateLimite == null)
            {
                DateLimite = ArchPres.RechDateLimiteArchivage(); ;
            }
            return DateLimite.Value;
        }

        /// 
        /// ////////// Fonctions MessErr (message de trace dans le fichier journal) ////////////
        /// 
        private string RenvEnteteMessErrorOneCompany()
        {
            // Common prefix for company lines in the journal: the name, the code in parentheses
            // and the quoted group name. It ends with '. ' so the caller's text can follow
            // directly. Company must already be set.
            return ("Dossier " + Company.CompanyName + " (" + Company.CompanyCode + "), groupe de dossier '" + Company.NameCompanyGroup + "'. ");
        }
        private string SetOriginErrorOnDossierArchiving()
        {
            // Builds the company header plus a generic error text, stores it in OriginErrorSystem
            // and returns it.
            OriginErrorSystem = RenvEnteteMessErrorOneCompany() + "Erreur sur ce dossier.";
            return OriginErrorSystem;
        }

        /*Format pour hebergement temporaire du message d'erreur*/
        private void SetErrorSystemeArchiving(string error)
        {
            // First error wins. Once IsErrorSystem is true, later texts are ignored, so the
            // message finally shown names the step that failed first.
            if (!IsErrorSystem)
            {
                IsErrorSystem = true;
                OriginErrorSystem = error;
            }
        }

        /*Format pour hebergement temporaire du message d'erreur dans les contacts*/
        private void SetErrorRoleContactArchiving(string error)
        {
            // The contact error also keeps only its first text; it is shown after the system error
            // in TraiterRetourFonctionArchivageRestauration.
            if (!IsErrorContacts)
            {
                IsErrorContacts = true;
                OriginErrorContact = error;
            }
        }


        /*format d'archivage ou de restauration*/
        private string RenvMessageErrorArchiveRestore()
        {
            // Header of the user message. An ArchRest value other than the two cases leaves only
            // 'Erreur lors de '.
            string szMessErrSystem = "Erreur lors de ";
            switch (ArchRest)
            {
                case ArchiveRestore.Archivage:
                    szMessErrSystem += "l'archivage.\n";
                    break;
                case ArchiveRestore.Restauration:
                    szMessErrSystem += "la restauration.\n";
                    break;
            }
            return szMessErrSystem;
        }
        /*format d'archivage ou de restauration*/
        private string RenvMessageErrorAbandonArchiveRestore(string messErrSuppl)
        {
            // Trailer appended after the error text. For restoration the caller's supplement
            // follows it; for archiving the supplement is not added.
            string messErrorWithErrSuppl = "\nAbandon du traitement ";
            switch (ArchRest)
            {
                case ArchiveRestore.Archivage:
                    messErrorWithErrSuppl = messErrorWithErrSuppl + "d'archivage.";
                    break;
                case ArchiveRestore.Restauration:
                    messErrorWithErrSuppl = messErrorWithErrSuppl + "de restauration." + messErrSuppl;
                    break;
            }
            return messErrorWithErrSuppl;
        }

        /*Formate le message d'erreur dans les contacts*/
        private string FormaterErrorContactFunctionArchiving()
        {
            // Returns an empty string when no system error was recorded, and
            // AddMessageInJournalArchivageLog skips empty strings. Otherwise OriginErrorSystem is
            // wrapped once with the header and the abandon trailer carrying the contacts warning.
            // The wrapped text is returned on every call.
            string szOriginErrorContact = string.Empty;
            if (IsErrorSystem)
            {
                if (!IsMsgErrorContactFormated)
                {
                    IsMsgErrorContactFormated = true;
                    string messageErrorWithErrSuppl = "\nLes données des contacts peuvent être incomplètes ou incohérentes.";
                    string szMessErrSystem = RenvMessageErrorArchiveRestore();
                    OriginErrorSystem = szMessErrSystem + OriginErrorSystem
                       + RenvMessageErrorAbandonArchiveRestore(messageErrorWithErrSuppl);
                }
                szOriginErrorContact = OriginErrorSystem;
            }
            return szOriginErrorContact;
        }

        /*Formate le message d'erreur systeme*/
        private string FormaterErrorSystemFunctionArchiving()
        {
            // Same pattern for the system message: empty when nothing failed, otherwise the header
            // is added once. The trailer depends on RestaurerAfterErrorArg. It announces either an
            // attempt to move the archived directory back, or the abandon of the run, followed by
            // a warning about unstable data.
            string szMessErrSystem = string.Empty;
            if (IsErrorSystem)
            {
                if (!IsMsgErrorSystemFormated)
                {
                    IsMsgErrorSystemFormated = true;
                    string messageErrorWithErrSuppl = "\nLes données concernées peuvent être instables.";
                    string szMessErrSystemEntete = RenvMessageErrorArchiveRestore();
                    OriginErrorSystem = szMessErrSystemEntete + OriginErrorSystem;
                    if (RestaurerAfterErrorArg)
                    {
                        OriginErrorSystem = OriginErrorSystem + "\nTentative de remettre le répertoire archivé dans son emplacement d'origine."
                           + messageErrorWithErrSuppl;
                    }
                    else
                    {
                        OriginErrorSystem = OriginErrorSystem
                           + RenvMessageErrorAbandonArchiveRestore(messageErrorWithErrSuppl);
                    }

                }
                szMessErrSystem = OriginErrorSystem;
            }
            return szMessErrSystem;
        }

        /// 
        /// ////////// Intercalations externes sur la boucle de traitement pour l'IHM ////////////
        /// 
          private void AffCounterTraitmentArchiving(string messVal)
        {
            // Refresh repaints the label at once, so progress shows while the loop keeps running.
            LabelCounter.Text = messVal;
            LabelCounter.Refresh();
        }
        #endregion

        #region Fonctions meme niveau que ArchivingPresenter


        /*Properties and figures of 'companyArchivingEntity'  goes in 'CompanyArchivingArg',
        *check if the company still exists in Coala.
        *format output in journal*/
        private bool InitializeDatasCompanyBeforeArchiving(CompanyArchiving entity, ref bool isCompanyExistsRef)
        {
            // Copies the list entry into a fresh Company, so fields written later never touch the
            // caller's list. A dossier missing from the site is not an error: isCompanyExistsRef
            // becomes false, the result is the outcome of the journal write, and the caller moves
            // to the next company. For an existing dossier, the group directory, code, name and
            // practice flag are re-read from the live dossier and replace the list values. An
            // exception sets the system error and returns false, which ends the caller's loop.
            bool resultat = true;
            try
            {
                Company = new CompanyArchiving();
                Company.CompanyCode = entity.CompanyCode;
                Company.CompanyName = entity.CompanyName;
                Company.CodeCompanyGroup = entity.CodeCompanyGroup;
                Company.NameCompanyGroup = entity.NameCompanyGroup;
                Company.DirectoryCompanyGroup = entity.DirectoryCompanyGroup;
                Company.IsAccountancyPractice = entity.IsAccountancyPractice;

                // Shows 'name / code' on the label before the lookup, so the user sees which
                // company is being processed.
                AffCounterTraitmentArchiving(Company.CompanyName + " / " + Company.CompanyCode);

                Company.DossierCoala = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(Company.CompanyCode);
                if (Company.DossierCoala == null)
                {
                    isCompanyExistsRef = false;
                    string messErr = RenvEnteteMessErrorOneCompany() + "Ce dossier n'existe pas dans 'Génération Experts'.";
                    resultat = AddMessageInJournalArchivageLog(messErr);
                }
                else
                {
                    isCompanyExistsRef = true;
                    Company.IsAccountancyPractice = ArchPres.ArchivLibra.IsCompanyAccountancyPractice(Company.CompanyCode);
                    // The cast to ObjetGOO exposes Repertoire for the group.
                    // AddOneDossierOnDossiersSupprimesTxt later strips the Coala root from this
                    // path.
                    Company.DirectoryCompanyGroup = ((ObjetGOO)Company.DossierCoala.Groupe).Repertoire;
                    Company.CodeCompanyGroup = ArchPres.ArchivLibra.RenvCodeCompanyGroup(Company.DossierCoala.Groupe);
                    Company.NameCompanyGroup = Company.DossierCoala.Groupe.GetNom();
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving(SetOriginErrorOnDossierArchiving());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }


        /*Complete the file of log that follows the process of archiving and restoration*/
        private bool AddMessageInJournalArchivageLog(string szMessArg)
        {
            StreamWriter fSwWrite = null;
            // Opens the journal in append mode with ISO-8859-1 encoding for each line and closes
            // it in finally, so the file is not held open between messages. An empty message
            // writes nothing and returns true; the formatters depend on this when there is no
            // error. A null message throws inside the try and ends up as a recorded write error.
            bool resultat = true;
            try
            {
                if (szMessArg.Length > 0)
                {
                    fSwWrite = new StreamWriter(RenvPathFileNameArchivageLog(), true, System.Text.Encoding.GetEncoding("iso-8859-1"));
                    fSwWrite.WriteLine(szMessArg);
                }
            }
            catch (Exception ex)
            {
                // The write failure becomes the run's error only if no error was recorded before.
                SetErrorSystemeArchiving("Erreur écriture dans : " + RenvPathFileNameArchivageLog());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            finally
            {
                if (fSwWrite != null)
                    fSwWrite.Close();
            }
            return resultat;
        }


        #endregion

        #region Fonctions principales d'archivage
        /*Removes the File of the attribute Read Only*/
        private bool SetFileReadOnlyFalseFileCopyArchiving(FileInfo fileArg)
        {
            bool resultat = true;
            try
            {
                // Clears only the ReadOnly bit and keeps the other attributes, so the Delete that
                // follows does not fail on read-only files.
                if ((fileArg.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    fileArg.Attributes = fileArg.Attributes & ~FileAttributes.ReadOnly;
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur : mettre le fichier en lecture seule " + fileArg.FullName);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }


        /*copy File in the directories 'archive'*/
        private bool TestExistDateFileCopyArchiving(FileInfo fileInfor, DirectoryInfo target, string pathFileNameArgDest)
        {
            // Moves one file by copying it and then deleting the source. The method returns true
            // without doing anything when the file has vanished. It also does nothing when
            // TestFileDate is set and the file's LastWriteTime is not strictly before the limit.
            // Example with a limit at midnight on day D: a file written the day before moves, one
            // written at 10:00 on day D stays.
            bool resultat = true;
            try
            {
                bool testOKFileCopy;
                testOKFileCopy = File.Exists(fileInfor.FullName);
                if (testOKFileCopy)
                {
                    if (TestFileDate)
                    {
                        // Strict comparison: a file written exactly at the limit instant stays
                        // where it is.
                        testOKFileCopy = fileInfor.LastWriteTime < RechDateLimiteArchivage();
                    }
                    else
                    {
                        testOKFileCopy = true;
                    }
                }
                if (testOKFileCopy)
                {
                    // The target is created only when a file qualifies, so this method creates no
                    // destination folder for a level that has nothing to move.
                    if (!Directory.Exists(target.FullName))
                    {
                        Directory.CreateDirectory(target.FullName);
                    }
                    // Overwrite is true, so a file of the same name already at the destination is
                    // replaced.
                    fileInfor.CopyTo(pathFileNameArgDest, true);
                    NumberOfFilesTreated = NumberOfFilesTreated + 1;
                    NumberOfFilesForCounter++;
                    // Per-file journal lines are written only in directory mode; company modes log
                    // at company or period level instead.
                    if (!TreatCompanies)
                    {
                        string messErr = "Archivage du fichier : " + fileInfor.FullName;
                        resultat = AddMessageInJournalArchivageLog(messErr);
                    }
                    if (resultat)
                    {
                        // The label shows the current file only after more than 50 files have
                        // moved since the last update, that is once every 51 files.
                        if (!TreatCompanies && NumberOfFilesForCounter > 50)
                        {
                            AffCounterTraitmentArchiving(fileInfor.FullName);
                            NumberOfFilesForCounter = 0;
                        }
                        // The source is deleted only after the copy succeeded and its read-only
                        // flag was cleared. If clearing the flag fails, the source stays in place
                        // alongside the copy.
                        if (File.Exists(fileInfor.FullName))
                        {
                            resultat = SetFileReadOnlyFalseFileCopyArchiving(fileInfor);
                            if (resultat)
                            {
                                fileInfor.Delete();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur sur la copie du fichier " + fileInfor.FullName);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        /// <summary> 
        /// Copie and delete of One file from one fileInformation argument to the argument target.
        /// </summary> 
        /// <param name="fileInform">The file informaitons
        ///  of the file archived</param> 
        private bool CopyDeleteOneFileArchivage(FileInfo fileInform, DirectoryInfo target)
        {
            bool resultat = true;
            try
            {
                // The destination keeps the source file name inside target. With
                // RestaurerAfterErrorArg set, a file already present at the destination is left
                // untouched and the source file stays; otherwise the copy overwrites.
                string pathFileNameArgDest = System.IO.Path.Combine(target.ToString(), fileInform.Name);
                if (!RestaurerAfterErrorArg)
                {
                    resultat = TestExistDateFileCopyArchiving(fileInform, target, pathFileNameArgDest);
                }
                else
                {
                    if (!File.Exists(pathFileNameArgDest))
                    {
                        resultat = TestExistDateFileCopyArchiving(fileInform, target, pathFileNameArgDest);
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur sur suppression du fichier " + fileInform.FullName);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }

            return resultat;
        }


        /*Removes the directory of the attribute Read Only*/
        private bool SetFileReadOnlyFalseDirectoryArchivage(DirectoryInfo source)
        {
            bool resultat = true;
            try
            {
                // Clears only the ReadOnly attribute of the directory, which Directory.Delete
                // needs before it can remove it.
                if ((source.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    source.Attributes = source.Attributes & ~FileAttributes.ReadOnly;
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur : mettre le répertoire en lecture seule " + source.FullName);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        private void SetFormatErrorArchivingOneDirectory(string pathArchive, string messErrSuppl)
        {
            // Builds 'Erreur sur l'archivage du répertoire : <path>' (or 'la restauration'). When
            // the supplement is not empty, '. ' and the supplement are appended. The result
            // becomes the run error only if none exists yet.
            string szMessErrsuppl = "Erreur sur ";
            switch (ArchRest)
            {
                case ArchiveRestore.Archivage:
                    szMessErrsuppl += "l'archivage";
                    break;
                case ArchiveRestore.Restauration:
                    szMessErrsuppl += "la restauration";
                    break;
            }
            szMessErrsuppl = szMessErrsuppl + " du répertoire : " + pathArchive;
            if (messErrSuppl.Length > 0)
            {
                szMessErrsuppl = szMessErrsuppl + ". " + messErrSuppl;
            }
            SetErrorSystemeArchiving(szMessErrsuppl);
        }



        /// <summary> 
        /// Treatment of one directory, copy and deletion of each file and of each subdirectory in that directory recursively.
        /// </summary> 
        /// <param name="source">The source directory</param> 
        /// <param name="target">The destination directory</param> 
        /// <param name="pathArchive">The path of directory 'archive'</param> 
        private bool ArchiveOneDirectory(DirectoryInfo source, DirectoryInfo target, string pathArchive)
        {
            // A missing source is not an error and returns true. Files are moved first, then each
            // subdirectory is processed recursively into a subfolder of the same name under
            // target; the first failure stops both loops. Finally the source itself is deleted
            // once it is empty. pathArchive is the top directory, passed down unchanged and used
            // only in error messages, so errors name the top path rather than the nested one.
            bool resultat = true;
            try
            {
                //Check if the source directory exists
                if (Directory.Exists(source.FullName))
                {
                    // GetFiles takes a snapshot of the files at this moment. Files created later
                    // are seen only by the emptiness checks below.
                    Array files = source.GetFiles();
                    for (int i = 0; i < files.Length && resultat; i++)
                    {
                        FileInfo fileInform = (FileInfo)files.GetValue(i);
                        resultat = CopyDeleteOneFileArchivage(fileInform, target);
                    }

                    if (resultat)
                    {
                        Array dirs = source.GetDirectories();
                        for (int i = 0; i < dirs.Length && resultat; i++)
                        {
                            DirectoryInfo dirInform = (DirectoryInfo)dirs.GetValue(i);
                            // CreateSubdirectory makes the target subfolder before recursing, even
                            // when that subdirectory holds no file that will move.
                            DirectoryInfo targetDirInfo = target.CreateSubdirectory(dirInform.Name);
                            resultat = ArchiveOneDirectory(dirInform, targetDirInfo, pathArchive);
                        }
                    }
                    if (resultat)
                    {
                        if (Directory.Exists(source.FullName))
                        {
                            // Checks the listing up to 200 times with 50 ms sleeps in between,
                            // about 10 seconds of waiting in all. In date mode,
                            // TestFilesDirectoriesOkDate ends the wait early when only files at or
                            // after the limit remain; the directory is then kept and the result
                            // stays true. Without date mode that test is true only for an empty
                            // directory, so a non-empty source is retried until the count runs
                            // out.
                            int nbLoop = 200;
                            bool testExistFilesDirectories = false;
                            for (int i = 0; i < nbLoop && (!testExistFilesDirectories); i++)
                            {
                                FileInfo[] remainingFiles = source.GetFiles();
                                DirectoryInfo[] remainingDirs = source.GetDirectories();
                                if (remainingFiles.Length == 0 && remainingDirs.Length == 0)
                                {
                                    // Directory.Delete without recursion succeeds only on an empty
                                    // directory, which is why emptiness is checked and the
                                    // attribute cleared first.
                                    resultat = SetFileReadOnlyFalseDirectoryArchivage(source);
                                    if (resultat)
                                    {
                                        Directory.Delete(source.FullName);
                                    }
                                    testExistFilesDirectories = true;
                                }
                                else
                                {
                                    testExistFilesDirectories = TestFilesDirectoriesOkDate(source);
                                    if (!testExistFilesDirectories)
                                    {
                                        Thread.Sleep(50);
                                    }
                                }
                            }
                            // The checks ran out while content that should have moved was still
                            // present. The run fails with a message naming pathArchive.
                            if (!testExistFilesDirectories)
                            {
                                string messErrSuppl = "Impossible de supprimer le répertoire : il contient toujours des fichiers ou des répertoires.";
                                SetFormatErrorArchivingOneDirectory(pathArchive, messErrSuppl);
                                resultat = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SetFormatErrorArchivingOneDirectory(pathArchive, "Erreur système.");
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        /*take all the files and directories of directoryArg parameter (recursively) 
           * and check if no file is older than the limit date
           * (lastWriteTime &lt DateLimite).
           * Return true if there is no files and directories to delete*/
        private bool TestFilesDirectoriesOkDate(DirectoryInfo dir)
        {
            // Without date mode this only reports whether dir is empty at its own level. In date
            // mode it scans recursively and returns false as soon as any file was last written
            // strictly before the limit, meaning a file that should have moved is still there.
            // Files at or after the limit, and empty subfolders, count as acceptable leftovers.
            FileInfo[] fiInform = dir.GetFiles();
            DirectoryInfo[] subDir = dir.GetDirectories();
            if (TestFileDate == false)
            {
                return ((fiInform.Length == 0) && (subDir.Length == 0));
            }
            else
            {
                foreach (FileInfo fiInfor in fiInform)
                {
                    if (fiInfor.LastWriteTime < RechDateLimiteArchivage())
                    {
                        return false;
                    }
                }
                foreach (DirectoryInfo dirInfor in subDir)
                {
                    if (!TestFilesDirectoriesOkDate(dirInfor))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /*Replace the beginning of the path of origin
           * (the Coala root directory)
           * by the archives Path of origin
           * (the dated directory of the Coala archives)*/
        private string RenvPathDestinationArchivage(string pathOrig)
        {
            // Maps a path under the Coala root to the same relative path under the archive
            // deletion root. The count given to Right is the path length minus the root length
            // minus one, for the separator. Example: root C:\Coala (8 characters) and path
            // C:\Coala\dos\x (14) give 5, exactly 'dos\x'. pathOrig must start with the root, or
            // the count no longer matches.
            int i = ArchPres.ArchivLibra.GetPathCoalaRacine().Length;
            return ArchPres.ArchivLibra.AddAntislash(ArchPres.RenvPathArchivageSuppressionDonneesCoala())
               + ArchPres.ArchivLibra.Right(pathOrig, pathOrig.Length - i - 1);
        }

        private bool ArchiverSupprimerRepertoireArchive(string pathArchiveOrig)
        {
            bool resultat;
            // The destination depends on ArchRest. For archiving it is the mirrored path under the
            // archive root; for restoration it is PathDestinationRestauration, which the caller
            // has to set beforehand. szPathCorrompu holds the directory being processed, so the
            // catch message names the source, or the destination during a reverse move.
            string szPathCorrompu = string.Empty;
            try
            {
                szPathCorrompu = pathArchiveOrig;
                string path = null;
                switch (ArchRest)
                {
                    //Archivage
                    case ArchiveRestore.Archivage:
                        path = RenvPathDestinationArchivage(pathArchiveOrig);
                        break;
                    //Restauration
                    case ArchiveRestore.Restauration:
                        path = PathDestinationRestauration;
                        break;
                }
                // Moves the whole tree and deletes the source directories that were emptied.
                resultat = ArchiveOneDirectory(new DirectoryInfo(pathArchiveOrig), new DirectoryInfo(path), pathArchiveOrig);
                if (!resultat)
                {
                    // Formatting happens here, before any reverse move, so the message already
                    // carries the restore-attempt text when RestaurerAfterErrorArg is set. The
                    // return value is not needed because the call updates OriginErrorSystem
                    // itself.
                    FormaterErrorSystemFunctionArchiving();
                    if (RestaurerAfterErrorArg)
                    {
                        szPathCorrompu = path;
                        // Moves the destination back to the original path. The result of this move
                        // is ignored, and the method still returns false.
                        ArchiveOneDirectory(new DirectoryInfo(path), new DirectoryInfo(pathArchiveOrig), path);
                    }
                }
            }
            catch (Exception ex)
            {
                string messErrSupllPassInTransparence = "Erreur sur ";
                switch (ArchRest)
                {
                    case ArchiveRestore.Archivage:
                        messErrSupllPassInTransparence += "l'archivage";
                        break;
                    case ArchiveRestore.Restauration:
                        messErrSupllPassInTransparence += "la restauration";
                        break;
                }
                SetErrorSystemeArchiving(messErrSupllPassInTransparence
                   + " du répertoire : " + szPathCorrompu);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        private bool AddMessForOneCompany(string ressourceIdentifier)
        {
            // Writes a journal line made of the company header plus the localized text for the
            // resource key. A missing key makes GetString return null, which string concatenation
            // treats as empty.
            string messErr = RenvEnteteMessErrorOneCompany() + this.ArchivingResource.GetString(ressourceIdentifier);
            return AddMessageInJournalArchivageLog(messErr);
        }


        /// <summary> 
        /// Launch the archiving and suppression of the differents accounting  periods ending
        /// before the archiving limit date.
        /// First with splitting directories of the architecture of OneDossier's : compta and revision.x ,
        /// else with the objects methodes of Coala.
        /// </summary> 
        /// <param name="withCompta">if values true, we are in compta with comptability functions, else revision</param> 
        private bool ArchiverDatasOneDossier(bool withCompta)
        {
            // Walks the accounting periods of the current dossier, reading DatesExercices with
            // 1-based indices from 1 to Size(). A period qualifies when its end is on or before
            // the limit. Example with a limit at day D: a period ending on D qualifies, one ending
            // the day after does not. Each qualifying period gets a journal line and its
            // directories are moved. A failure stops the loop.
            bool resultat = true;
            try
            {
                /**********************************************************************
                 Archive des periodes comptables
                 ***********************************************************************/
                CoalaCollection colDateExec = Company.DossierCoala.Comptabilite.DatesExercices;
                bool testPeriodOk = false;
                int count = colDateExec.Size();
                for (int i = 1; i <= count && resultat; ++i)
                {
                    IntervalleDate itvDateExo = (IntervalleDate)colDateExec.At_(i);
                    // Debut and Fin are turned into text and converted by
                    // RenvoieDateCoalaWithStringInteger. A null result for either one skips the
                    // period.
                    DateTime? dateDebut = ArchPres.ArchivLibra.RenvoieDateCoalaWithStringInteger(itvDateExo.Debut().ToString());
                    DateTime? dateFin = ArchPres.ArchivLibra.RenvoieDateCoalaWithStringInteger(itvDateExo.Fin().ToString());
                    if (dateDebut != null && dateFin != null)
                    {
                        if (RechDateLimiteArchivage() >= dateFin)
                        {
                            testPeriodOk = true;
                            string messErr = RenvEnteteMessErrorOneCompany() + "Archivage de l'exercice "
                               + ((DateTime)(dateDebut)).ToString("dd/MM/yyyy") + " / " + ((DateTime)dateFin).ToString("dd/MM/yyyy");
                            resultat = AddMessageInJournalArchivageLog(messErr);
                            if (resultat)
                            {
                                // The period folder name is the start date and the end date, each
                                // rendered by RenvDateMMAA, joined together. The same name is used
                                // under compta, compta\doc and revision.
                                string szNumeroDossExerLogical = ArchPres.ArchivLibra.RenvDateMMAA((DateTime)dateDebut)
                                   + ArchPres.ArchivLibra.RenvDateMMAA((DateTime)dateFin);

                                // The compta and compta\doc folders are moved only when withCompta
                                // is true; compta\doc follows only if compta succeeded.
                                if (withCompta)
                                {
                                    string szPathComptaLogicalOrig = ArchPres.ArchivLibra.AddAntislash(((ObjetGOO)Company.DossierCoala).Repertoire)
                                       + "compta\\" + szNumeroDossExerLogical;
                                    string szPathDocComptaOrig = ArchPres.ArchivLibra.AddAntislash(((ObjetGOO)Company.DossierCoala).Repertoire)
                                       + "compta\\doc\\" + szNumeroDossExerLogical;
                                    resultat = ArchiverSupprimerRepertoireArchive(szPathComptaLogicalOrig);
                                    if (resultat)
                                        resultat = ArchiverSupprimerRepertoireArchive(szPathDocComptaOrig);
                                }

                                // The period's revision folder is moved whether or not withCompta
                                // is set.
                                string szPathDossierRevisionLogicalOrig = ArchPres.ArchivLibra.AddAntislash(((ObjetGOO)Company.DossierCoala).Repertoire)
                                   + "revision\\" + szNumeroDossExerLogical;
                                resultat = ArchiverSupprimerRepertoireArchive(szPathDossierRevisionLogicalOrig);

                                if (resultat)
                                    resultat = ArchiverSupprimerRepertoireArchive(szPathDossierRevisionLogicalOrig);
                            }
                        }
                    }
                }
                // Finding no qualifying period is not a failure. A localized line says either that
                // the dossier has no period at all (count 0) or that none ended before the limit,
                // and the result is the outcome of that write.
                if (!testPeriodOk)
                {
                    if (count == 0)
                    {
                        resultat = AddMessForOneCompany("NoAccountingPeriodOnArchivingDatas");
                    }
                    else
                    {
                        resultat = AddMessForOneCompany("NoAccountingPeriodeToArchiving");
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving(SetOriginErrorOnDossierArchiving());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }


        private void FinTraitementArchivage()
        {
            // Writes the summary at the end of every entry point: first the formatted system
            // error, then the contact text, each skipped by the writer when empty. Directory mode
            // reports the number of files moved and adds the limit date when none qualified.
            // Company modes report the number of companies treated, plus the number of restored
            // files for a restoration. The label is cleared last.
            AddMessageInJournalArchivageLog(FormaterErrorSystemFunctionArchiving());
            AddMessageInJournalArchivageLog(FormaterErrorContactFunctionArchiving());

            string messErrSuppl;
            if (!TreatCompanies)
            {
                messErrSuppl = "Nombre de fichiers traités : " + NumberOfFilesTreated.ToString();
                // In directory mode, zero files means no file in the tree was last written before
                // the limit.
                if (NumberOfFilesTreated == 0)
                {
                    messErrSuppl = messErrSuppl + ". Aucun fichier n'a une date de dernière modification antérieure au "
                       + RechDateLimiteArchivage().ToString("dd/MM/yyyy");
                }
                AddMessageInJournalArchivageLog(messErrSuppl);
            }
            else
            {
                if (NumberOfCompaniesTreated > 0)
                {
                    messErrSuppl = "Nombre de dossiers traités : " + NumberOfCompaniesTreated.ToString();
                }
                else
                {
                    messErrSuppl = "Aucun dossier n'a été sélectionné ou tous les dossiers sont bloqués.";
                }
                AddMessageInJournalArchivageLog(messErrSuppl);
                switch (ArchRest)
                {
                    case ArchiveRestore.Restauration:
                        messErrSuppl = "Nombre de fichiers restaurés : " + NumberOfFilesTreated.ToString();
                        AddMessageInJournalArchivageLog(messErrSuppl);
                        break;
                }
            }
            AffCounterTraitmentArchiving(string.Empty);
        }
        #endregion

        #region Fonctions Traitement competence dossier
        private bool TesterDossierBloque(ref bool isCompanyLocked)
        {
            // UsersLockUnLock fills isCompanyLocked and a user-facing text. A false return from
            // that call is a system error. A locked dossier is only journaled with that text, and
            // the result is the outcome of the write, so the caller skips the dossier without
            // failing the run.
            bool resultat;
            string szIHM = string.Empty;
            try
            {
                resultat = UsersLockUnLock.TestIfCompanyIsLocked(ref isCompanyLocked, Company.CompanyCode, ref szIHM);
                if (!resultat)
                {
                    SetErrorSystemeArchiving(SetOriginErrorOnDossierArchiving());
                }
                else
                {
                    if (isCompanyLocked)
                    {
                        // The lock text is prefixed with the company header before it is
                        // journaled.
                        szIHM = RenvEnteteMessErrorOneCompany() + szIHM;
                        resultat = AddMessageInJournalArchivageLog(szIHM);
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving(SetOriginErrorOnDossierArchiving());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        private void AddErrorContact(string messBis)
        {
            // Records the first contact error for the final dialog, and always journals the text
            // with the company header.
            SetErrorRoleContactArchiving(messBis);
            AddMessageInJournalArchivageLog(RenvEnteteMessErrorOneCompany() + messBis);
        }

        private bool DeleteContactsRoleCompany(string idCompany)
        {
            // A blank id journals a contact error but leaves the result true, so the run
            // continues. Otherwise the roles are deleted through the service, and any non-blank
            // ErrorMessage afterwards counts as a failure and returns false.
            bool isOk = true;

            if (string.IsNullOrWhiteSpace(idCompany))
            {
                var messBis = ArchivingResource.GetString("ErrorOnDeletingContacts") + ArchivingResource.GetString("CompanyIdDoesNotExist");
                AddErrorContact(messBis);
            }
            else
            {
                ContactsService.DeleteRolesCompany(idCompany, Company.CompanyCode, Company.CompanyName);
                if (!string.IsNullOrWhiteSpace(ContactsService.ErrorMessage))
                {
                    string messBis = ArchivingResource.GetString("ErrorOnDeletingContacts") + ContactsService.ErrorMessage;
                    AddErrorContact(messBis);
                    isOk = false;
                }
            }
            return isOk;
        }

        #endregion

        #region Les fonctions de bases des archivages

        /*boucle entre le premier et le dernier element de la liste d'entities on prend les companies
        *en largs puis on pour chaque dossier on archive les periodes comptables de Coala en fonction de la date class
        *sauvegardée dans la table dbo.dossiers (dosDateArchiveDossier), on crée un fichier txt contenant toutes les infos
        *de l'archive Coala class chaque dossier*/
        public bool ArchiverDatasDossiers(bool withCompta)
        {
            // Partial archiving: moves, for each listed company, the accounting periods that ended
            // by the limit date. TestFileDate is false because qualification is decided per
            // period, not per file.
            bool resultat = true;
            bool isCompanyExists = false;
            try
            {
                TreatCompanies = true;
                RestaurerAfterErrorArg = false;
                TestFileDate = false;
                // The loop runs only while resultat is true. A company that does not exist comes
                // back with resultat true and isCompanyExists false, and is skipped. An
                // initialization failure sets resultat false, and the loop then ends. Locked
                // dossiers are skipped, while a failed lock test stops the run.
                for (int count = EntitiesArchiving.Count, i = 0; i < count && resultat; ++i)
                {
                    CompanyArchiving iter = EntitiesArchiving[i];
                    resultat = InitializeDatasCompanyBeforeArchiving(iter, ref isCompanyExists);
                    if (!(resultat & isCompanyExists)) continue;

                    //Ici doucement tout de suite on regarde si le dossier courant est utilisé par
                    //un groupe de dossier de Coala par test So ou membre de l'autorisation 
                    //sur un collaborateur(dont pas verrouillé)
                    bool isCompanyLocked = false;
                    resultat = TesterDossierBloque(ref isCompanyLocked);
                    if (!resultat) continue;
                    if (isCompanyLocked) continue;

                    //archivage des periodes comptables pour un dossier
                    if (Company.DossierCoala.GetComptabilitePresente() != (int)TypePresencePartieDossier.Aucune)
                    {
                        // A dossier whose accounting part is Aucune gets a localized note instead
                        // and still counts as treated.
                        resultat = ArchiverDatasOneDossier(withCompta);
                    }
                    else
                    {
                        resultat = AddMessForOneCompany("NoAccountingDatasOnArchivingDatas");
                    }
                    // Only companies whose archiving and journal lines succeeded are counted and
                    // added to dossiersSupprimes with the partial archiving type.
                    if (resultat)
                        NumberOfCompaniesTreated++;

                    //Ajouter le dossier dans le fichier journal txt dossiersSupprimes.txt
                    if (resultat)
                        AddOneDossierOnDossiersSupprimesTxt(ArchPres.ArchivLibra.RenvTypeArchivageDossierPartiel());
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur dans la boucle des dossiers. Dernier traitement : "
                   + RenvEnteteMessErrorOneCompany());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            finally
            {
                // The summary is written in finally, so it also runs after a failure or an
                // exception.
                FinTraitementArchivage();
            }
            return resultat;
        }

        /*Suppression dans Gen Exp*/
        private bool SupprimerOneDossierDeCoala()
        {
            // Total deletion of the current dossier. It checks that the cluster file exists, finds
            // the dossier group whose code equals the lower-cased CodeCompanyGroup, and moves the
            // whole dossier directory into the archive tree. It then refreshes the group and
            // commits the database. A missing file or group sets a system error and skips the
            // move.
            bool resultat = true;
            try
            {
                CoalaCollection groupesDossiers = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers;

                // The file name comes from the cluster name through DebutCheminEnTirant_ with
                // argument 1. The same name followed by '*' selects the clusters that are reset
                // below.
                CoalaFilename fileNameDossier = new CoalaFilename(CoalaString.DebutCheminEnTirant_(Company.DossierCoala.Cluster.Name, 1));
                if (!fileNameDossier.Exists())
                {
                    SetErrorSystemeArchiving("Impossible de trouver le dossier. "
                       + RenvEnteteMessErrorOneCompany());
                    resultat = false;
                }
                GroupeDeDossiers groupDosFind = null;
                bool testGroup = false;
                foreach (GroupeDeDossiers grpDosIter in groupesDossiers)
                {
                    //On cherche le dossier dans le groupe qui est class dans la ligne de dossiers/meme endroit du groupe de dossiers
                    testGroup = ArchPres.ArchivLibra.RenvCodeCompanyGroup(grpDosIter) == Company.CodeCompanyGroup.ToLower();
                    if (testGroup)
                    {
                        groupDosFind = grpDosIter;
                        break;
                    }
                }
                if (!testGroup)
                    groupDosFind = null;
                if (groupDosFind == null)
                {
                    SetErrorSystemeArchiving("Impossible de trouver le groupe de dossiers. "
                       + RenvEnteteMessErrorOneCompany());
                    resultat = false;
                }
                if (resultat)
                {
                    /**Aussi le répertoire physique***/
                    resultat = ArchiverSupprimerRepertoireArchive(((ObjetGOO)Company.DossierCoala).Repertoire);

                    if (resultat)
                    {
                        //Lock the groupe de dossiers, build again the collection of dossiers and save it.
                        //Faire une touche de la base et du dossier pour restaurer les sessions des autre postes ouvertes
                        groupDosFind.ResetFichierCache();
                        groupDosFind.InitialiserDossiers(false);
                        groupDosFind.Touch();
                        CoalaCollection egalClusters = null;
                        egalClusters = new CoalaCollection();
                        // Every database cluster whose name matches the dossier file name followed
                        // by '*' is collected, and its Touched flag is set to false before Commit.
                        foreach (ClusterEs cltIter in SiteCoala.siteCoalaClass._LeSite().Database.Clusters)
                        {
                            if (CoalaString.Match(fileNameDossier.AsString() + "*", cltIter.Name))
                                egalClusters.Add(cltIter);
                        }
                        CoalaCollection tabCluster = egalClusters;
                        if (tabCluster.IsEmpty() == false)
                        {
                            for (int i = tabCluster.Count, j = 0; j < i; j++)
                            {
                                ((ClusterEs)tabCluster[j]).Touched = false;
                            }
                        }
                        // Commit runs only when the directory move succeeded.
                        SiteCoala.siteCoalaClass._LeSite().Database.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving(SetOriginErrorOnDossierArchiving());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        /*Add a detail line of archiving or restauration for a given company*/
        private bool AddOneDossierOnDossiersSupprimesTxt(string typeArchivage)
        {
            // Fills one journal record for the current company and hands it to LogCompanyArchRest.
            // The date is written as dd/MM/yyyy and the time as HH:mm:ss, both taken from the
            // clock at this moment. The type comes from the caller and the direction from
            // ArchRest.
            OneLineLogCompanyArchRest oneLineContent = new OneLineLogCompanyArchRest();
            LogCompanyArchRest dossierSupprimeJournalTxt = new LogCompanyArchRest(
               TypeArchiving.TypeArchivRestGen);
            bool resultat;
            try
            {
                //Name of director physical, withot the beginnnig
                string nomPhysique = Company.DirectoryCompanyGroup;
                // Removes the Coala root and one separator from the group directory, using the
                // same arithmetic as RenvPathDestinationArchivage. The group directory must
                // therefore lie under the root.
                nomPhysique = ArchPres.ArchivLibra.Right(nomPhysique, nomPhysique.Length
                   - ArchPres.ArchivLibra.GetPathCoalaRacine().Length - 1);

                oneLineContent.CompanyCode = Company.CompanyCode;
                oneLineContent.CompanyName = Company.CompanyName;
                oneLineContent.CodeGroupCompany = Company.CodeCompanyGroup;
                oneLineContent.NameCompanyGroup = Company.NameCompanyGroup;
                oneLineContent.PathLogicalToArchive = nomPhysique;
                oneLineContent.DateArchiving = DateTime.Now.ToString("dd/MM/yyyy");
                oneLineContent.HourArchiving = DateTime.Now.ToString("HH:mm:ss");
                oneLineContent.TypeOfArchiving = typeArchivage;
                oneLineContent.TermArchiveRestore = ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest);
                oneLineContent.SetDossierEntite(Company.IsAccountancyPractice);
                oneLineContent.CodeUserArchiving = ArchPres.ArchivLibra.GetCodeCollaboCurrent();
                oneLineContent.PathRootArchiving = ArchPres.RenvPathArchivageSuppressionDonneesCoala();

                // A false return becomes a system error naming the dossiersSupprimes path, and the
                // method result tells the caller.
                resultat = dossierSupprimeJournalTxt.AddOneDossierOnDossiersSupprimesTxt(oneLineContent);
                if (!resultat)
                {
                    SetErrorSystemeArchiving("Erreur écriture dans : " + RenvPathFileNameDossiersSupprimesTxt());
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur écriture dans : " + RenvPathFileNameDossiersSupprimesTxt());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            return resultat;
        }

        /*To update the colomn 'dosArchive' of the table Dossiers of SQL base*/
        private void SetValueToFieldDosArchive(bool isArchive)
        {
            //On test l'existence de la base sql au préalable
            string queryReq = "UPDATE Dossiers SET dosArchive = "
               + ArchPres.ArchivLibra.RenvNbreIntSQL(ArchPres.ArchivLibra.RenvIntegerWithBoolean(isArchive), false)
               + " Where dosCodeDossier = " + ArchPres.ArchivLibra.RenvStringSQL(Company.CompanyCode, false);

            // The flag is converted to an integer, and both values pass through the ArchivLibra
            // SQL helpers before concatenation. Every row with this CompanyCode is updated.
            ArchPres.ArchivLibra.UpdateBaseSqlAfterRestaurationArchiving(queryReq);
        }


        /*To update the colomn 'dosGroupeDossier' of the table Dossiers of SQL base*/
        private void SetValueToFieldDosGroupeDossier(string dosRepertoirePhysiqueDossier, string dosRepertoireLogiqueDossier, string dosGroupeDossier)
        {
            // Sets the physical directory, the logical directory and the group code in one
            // statement. The true flag is passed to RenvStringSQL for the two values followed by
            // another column; false is passed for the last value and for the WHERE value.
            string queryReq = "UPDATE Dossiers SET dosRepertoirePhysiqueDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(dosRepertoirePhysiqueDossier, true)
               + "dosRepertoireLogiqueDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(dosRepertoireLogiqueDossier, true)
               + "dosGroupeDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(dosGroupeDossier, false)
               + " Where dosCodeDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(Company.CompanyCode, false);
            ArchPres.ArchivLibra.UpdateBaseSqlAfterRestaurationArchiving(queryReq);
        }

        private void UpdateDatasBaseSqlDeleteCompany()
        {
            // Runs three statements in order. First, every Dossiers row that lacks a DossierAutre
            // row gets one, so the second UPDATE finds a row for this company and flags it as
            // deleted with the server date. Then SetValueToFieldDosArchive marks the dossier
            // archived.
            string queryReq;

            //On vérifie la présence de se dossier
            queryReq = "Insert Into DossierAutre (dodNoEnregDos, dodRefGuidDos) (Select dosNoEnreg, dosGuid From Dossiers " +
                      " Where dosNoEnreg Not In (Select dodNoEnregDos From  DossierAutre))";
            ArchPres.ArchivLibra.UpdateBaseSqlAfterRestaurationArchiving(queryReq);

            queryReq = "UPDATE DossierAutre SET dodDossierSupprime = 1, dodDateSuppressionDossier = GetDate()" +
               " Where dodNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(Company.CompanyCode, false) + ")";
            ArchPres.ArchivLibra.UpdateBaseSqlAfterRestaurationArchiving(queryReq);
            this.SetValueToFieldDosArchive(true);
        }

        /// <summary> 
        /// Delete a company physically and logically thanks to Coala tools
        /// </summary> 
        public bool SupprimerDossiersDeCoala()
        {
            // Total archiving. For each existing, unlocked company it journals the action, moves
            // the dossier out of Coala, deletes its contact roles and writes a total-archive line
            // to dossiersSupprimes. It then counts the company and, when an SQL base exists, flags
            // it deleted and archived. Each step runs only if the earlier ones succeeded, and the
            // first failure ends the loop.
            bool resultat = true;
            bool isCompanyExists = false;
            try
            {
                TreatCompanies = true;
                RestaurerAfterErrorArg = false;
                TestFileDate = false;
                for (int count = EntitiesArchiving.Count, i = 0; i < count && resultat; ++i)
                {
                    CompanyArchiving iter = EntitiesArchiving[i];
                    resultat = InitializeDatasCompanyBeforeArchiving(iter, ref isCompanyExists);
                    if (!(resultat & isCompanyExists)) continue;

                    //Ici doucement tout de suite on regarde si le dossier courant est utilisé par
                    //un groupe de dossier de Coala par test So ou membre de l'autorisation 
                    //sur un collaborateur(dont pas verrouillé)
                    bool isCompanyLocked = false;
                    resultat = TesterDossierBloque(ref isCompanyLocked);
                    if (!resultat) continue;
                    if (isCompanyLocked) continue;

                    string szMessErrsuppl = RenvEnteteMessErrorOneCompany()
                       + "Archivage total et suppression du dossier de 'Génération Experts'.";
                    resultat = AddMessageInJournalArchivageLog(szMessErrsuppl);

                    //Remove the collaborator company
                    string idCompany = CoalaManager.Instance.GetCompanyId(Company.DossierCoala);

                    // idCompany is read from the dossier before SupprimerOneDossierDeCoala moves
                    // its directory and commits; DeleteContactsRoleCompany uses it afterwards.
                    if (resultat)
                    {
                        resultat = SupprimerOneDossierDeCoala();
                    }

                    if (resultat)
                    {
                        resultat = DeleteContactsRoleCompany(idCompany);
                    }

                    //Ajouter le dossier dans le fichier journal txt dossiersSupprimes.txt
                    if (resultat)
                    {
                        // The result of the journal line is ignored here; a failure still records
                        // a system error inside the call.
                        AddOneDossierOnDossiersSupprimesTxt(ArchPres.ArchivLibra.RenvTypeArchivageDossierTotal());
                        NumberOfCompaniesTreated++;
                    }
                    // The SQL updates run only when ArchivLibra reports an SQL base.
                    if (resultat && ArchPres.ArchivLibra.ExistsBaseSql())
                    {
                        UpdateDatasBaseSqlDeleteCompany();
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur dans la boucle des dossiers. Dernier traitement : "
                   + RenvEnteteMessErrorOneCompany());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            finally
            {
                FinTraitementArchivage();
            }
            return resultat;
        }

        /*Archive the directory of legal and PDF archives:
        *moves the files older than the limit date to the archives path
        * and deletes the emptied directories*/
        public bool ArchiverRepertoireArchive()
        {
            // Directory mode. TreatCompanies false turns on per-file journal lines and label
            // progress, and TestFileDate true moves only files last written before the limit. The
            // legal and PDF base is mirrored under the archive root. Directories that still hold
            // newer files stay, and the base itself is deleted only if it ends up empty.
            bool resultat = true;
            try
            {
                TreatCompanies = false;
                RestaurerAfterErrorArg = false;
                TestFileDate = true;
                //Déplacement des fichiers et suppression des répertoires
                AffCounterTraitmentArchiving("Recherche des fichiers en cours...");
                resultat = ArchiverSupprimerRepertoireArchive(ArchPres.RenvPathArchivageLegalPdfBase());
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur dans la fonction principale d'archivage du répertoire "
                   + ArchPres.RenvPathArchivageLegalPdfBase());
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            finally
            {
                FinTraitementArchivage();
            }
            return resultat;
        }
        #endregion

        #region Les fonctions de bases des restaurations

        private void UpdateDatasBaseSqlRestoreCompany()
        {
            // A dossier restored into the group coded dosinact (in any case) stays marked
            // archived; any other group clears the flag. The restored path is stored both as a
            // physical path and as a logical name built from the locker's logical names. Then the
            // deletion flag and date in DossierAutre are cleared.
            string szQuery;

            //Valeur de l'entité
            if (Company.CodeCompanyGroup.ToLower() == "dosinact")
            {
                SetValueToFieldDosArchive(true);
            }
            else
            {
                SetValueToFieldDosArchive(false);
            }

            SetValueToFieldDosGroupeDossier(PathDestinationRestauration,
               CoalaString.NomPhysiqueToNomLogique_(PathDestinationRestauration,
               SiteCoala.siteCoalaClass._LeSite().Database._Locker.LogicalsNames()),
               Company.CodeCompanyGroup);

            szQuery = "UPDATE DossierAutre SET dodDossierSupprime = 0, dodDateSuppressionDossier = NULL" +
               " Where dodNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = "
               + ArchPres.ArchivLibra.RenvStringSQL(Company.CompanyCode, false) + ")";
            ArchPres.ArchivLibra.UpdateBaseSqlAfterRestaurationArchiving(szQuery);
        }

        private bool SetErrorContactsServiceRestoreContact()
        {
            // Checks the service's ErrorMessage after a call. A non-blank value becomes a contact
            // error and the method returns false.
            bool resultat = true;
            if (!string.IsNullOrWhiteSpace(ContactsService.ErrorMessage))
            {
                string messBis = "Erreur lors de la restauration des contacts : " + ContactsService.ErrorMessage;
                AddErrorContact(messBis);
                resultat = false;
            }
            return resultat;
        }

        private bool RestoreContactsRoleCompany()
        {
            // Restores contact roles from Contacts.Json in the restored directory. Each stage
            // requires the earlier ones to succeed: the file must exist, the company must have no
            // roles yet, the service restores from the folder's logical name, and the roles are
            // read again, where an empty result counts as a failure.
            bool isOk = true;

            // Contacts.Json is expected directly inside PathDestinationRestauration.
            string contactsFile = System.IO.Path.Combine(PathDestinationRestauration, "Contacts.Json");
            JArray oldContacts = null;

            //Check if contact file exist
            if (!File.Exists(contactsFile))
            {
                string messBis = "Echec de la restauration des contacts : le fichier " + contactsFile + " n'existe pas.";
                AddErrorContact(messBis);
                isOk = false;
            }

            //Check on any active association Role/Company before restauration (must be no)
            if (isOk)
            {
                oldContacts = ContactsService.GetCompanyRoles(CoalaManager.Instance.GetCompanyId(Company.DossierCoala),
                   Company.CompanyCode, Company.CompanyName);
                bool resultCheck = SetErrorContactsServiceRestoreContact();
                if (!resultCheck)
                {
                    isOk = false;
                }
            }

            //Report error peoblem in restauration and abandon operation
            if (isOk && oldContacts != null && oldContacts.Count > 0)
            {
                // Existing roles block the restore. This case is journaled but not recorded
                // through AddErrorContact, so it does not appear in the final dialog.
                string messBis = "Pour le dossier restauré, il existait déjà des contacts dans la base des contacts avant restauration. La restauration des contacts ne sera pas réalisée à partir du fichier "
                   + contactsFile + ". \nLes données des contacts peuvent être incomplètes ou incohérentes.";
                AddMessageInJournalArchivageLog(RenvEnteteMessErrorOneCompany() + messBis);
                isOk = false;
            }

            if (isOk)
            {
                // The service receives the logical form of the restored folder, not the physical
                // path used to test for the file.
                string szFolderContactsFile = CoalaString.NomPhysiqueToNomLogique_(PathDestinationRestauration,
                   SiteCoala.siteCoalaClass._LeSite().Database._Locker.LogicalsNames());

                //Update the company contacts association automatically on restauration service integrated
                //The company have to be in state deleted total, not restore in GenEx
                ContactsService.RestoreContactsRoleCompany(Company.CompanyCode, Company.CompanyName, szFolderContactsFile);
                bool resultRestoreContacts = SetErrorContactsServiceRestoreContact();
                if (!resultRestoreContacts)
                {
                    isOk = false;
                }
            }

            //Check if there is some association between Contact and company
            if (isOk)
            {

                //Check if contacts have been restored
                oldContacts = ContactsService.GetCompanyRoles(CoalaManager.Instance.GetCompanyId(Company.DossierCoala),
                   Company.CompanyCode, Company.CompanyName);
                bool resultCompanyContactLink = SetErrorContactsServiceRestoreContact();
                if (!resultCompanyContactLink)
                {
                    isOk = false;
                }
            }


            // If the restore reported no error but zero roles exist afterwards, the restore did
            // nothing, and this is reported as a contact error.
            if (isOk && (oldContacts == null || oldContacts.Count == 0))
            {
                string messBis = "Pour le dossier restauré, une restauration des contacts a été tentée à partir du fichier "
                   + contactsFile + ". Cette restauration a échoué : aucun contact n'est restauré. "
                   + "\nLes données des contacts peuvent être incomplètes ou incohérentes.";
                AddErrorContact(messBis);
                isOk = false;
            }

            return isOk;
        }



        /// <summary> 
        /// Function of the main treatment for restoring a company, with archiving directories
        /// in reverse order
        /// </summary> 
        public bool RestaurerOneDossier(string szPathArchivageDossierArg)
        {
            // The caller must set Company and PathDestinationRestauration, because this method
            // does not initialize them. Order: move the archived tree into the destination,
            // journal the restoration, remove the company from dossiersSupprimes, count it, update
            // SQL, refresh the matching groups and reload DossierCoala. Contacts are then restored
            // when CompanyState is Deleted.
            bool resultat = true;
            try
            {
                TreatCompanies = true;
                RestaurerAfterErrorArg = false;
                TestFileDate = false;
                AffCounterTraitmentArchiving("Recherche des fichiers en cours...");
                //moving files and deleting directories
                resultat = ArchiverSupprimerRepertoireArchive(szPathArchivageDossierArg);
                if (resultat)
                {
                    AffCounterTraitmentArchiving("Ecriture dans le fichier journal...");
                    //Add log in file journal
                    resultat = AddOneDossierOnDossiersSupprimesTxt(ArchPres.ArchivLibra.RenvTypeRestaurationDossierTotale());
                    if (!resultat)
                    {
                        SetErrorSystemeArchiving("Erreur écriture dans : " + RenvPathFileNameDossiersSupprimesTxt());
                    }

                    if (resultat)
                    {
                        LogCompanyArchRest dossierSupprimeJournalTxt = new LogCompanyArchRest(
                           TypeArchiving.TypeArchivRestGen);
                        //Eliminate the company in the text file of log
                        resultat = dossierSupprimeJournalTxt.EliminerDossierArchiveInDossiersSupprimesTxt(Company.CompanyCode);
                        if (!resultat)
                        {
                            SetErrorSystemeArchiving("Erreur écriture dans : " + RenvPathFileNameDossiersSupprimesTxt());
                        }
                    }

                    AffCounterTraitmentArchiving("Mise a jour du dossier dans 'Génération Experts'...");
                    //Update the status of the restored companies
                    if (resultat)
                    {
                        NumberOfCompaniesTreated++;
                        // SQL is updated only when a base exists; the group refresh below runs
                        // either way.
                        if (ArchPres.ArchivLibra.ExistsBaseSql())
                        {
                            UpdateDatasBaseSqlRestoreCompany();
                        }

                        //Refresh the collection of company
                        foreach (GroupeDeDossiers grpDos in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
                        {
                            //On chercher le dossier dans le groupe qui est class dans la ligne de dossiers/meme endroit du groupe de dossiers
                            if (ArchPres.ArchivLibra.RenvCodeCompanyGroup(grpDos) == Company.CodeCompanyGroup.ToLower())
                            {
                                //Faire une toiuche du groupe de dossiers et des base pour acualiser chez les utilisateurs les sessions ouvertes
                                grpDos.ResetFichierCache();
                                // Each group whose code matches has its cache reset and its
                                // dossiers rebuilt before DossierDeNom_ is called again below.
                                grpDos.InitialiserDossiers(false);
                            }
                        }
                        // DossierCoala is reloaded from the site after the refresh, and
                        // RestoreContactsRoleCompany passes it to GetCompanyId.
                        Company.DossierCoala = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(Company.CompanyCode);
                    }

                    //Restore the contacts association with the company
                    if (resultat && CompanyState == CompanyState.Deleted)
                    {
                        // The result is not used here; failures reach the user through
                        // IsErrorContacts.
                        RestoreContactsRoleCompany();
                    }

                }
            }
            catch (Exception ex)
            {
                SetErrorSystemeArchiving("Erreur dans la fonction principale de restauration du répertoire "
                   + szPathArchivageDossierArg);
                resultat = false;
                LogError(ex.Message, ex.StackTrace, ex.TargetSite, OriginErrorSystem, false);
            }
            finally
            {
                FinTraitementArchivage();
            }
            return resultat;
        }
        #endregion

        /*Many message for archivage and restauration : creatrion of a central point*/
        public void TraiterRetourFonctionArchivageRestauration()
        {
            // Shows one dialog with the system error, then the contact error on a new line, titled
            // with the archiving or restoration term. When there is no error, no dialog appears.
            // The journal file is opened in every case, and its name is built now if no line has
            // been written yet.
            string messageInfo = string.Empty;
            string szMessStaticInfo = ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest);
            if (IsErrorSystem)
            {
                messageInfo += OriginErrorSystem;
            }
            if (IsErrorContacts)
            {
                if (!string.IsNullOrWhiteSpace(messageInfo))
                {
                    messageInfo += "\n";
                }
                messageInfo += OriginErrorContact;
            }
            if (!string.IsNullOrWhiteSpace(messageInfo))
            {
                CoalaCommonDialog.MessageInfo_(messageInfo, szMessStaticInfo, null);
            }
            ArchPres.ArchivLibra.OpenDocument(RenvPathFileNameArchivageLog());
        }
    }
}
