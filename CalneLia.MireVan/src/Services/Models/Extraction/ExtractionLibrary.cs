using System;
using System.Globalization;
using System.IO;
using CalneLia.Core.Log;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Database.Sos.Concurency;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// The extraction helpers: the site's folders, the locks and who holds them, the applications'
    /// states as their locks give them, and the text and date formats of the extraction windows.
    /// </summary>
    public class ExtractionLibrary
    {
        public ExtractionLibrary()
        {
        }

        public ExtractionLibrary(ILogger logger, CompaniesTypeExtraction typeOperation)
        {
            Logger = logger;
            TypeOperation = typeOperation;
        }

        public ILogger Logger { get; }

        /// <summary>Extraction or reintegration: decides for the library's life how states are judged.</summary>
        public CompaniesTypeExtraction TypeOperation { get; }

        #region Texts and dates

        /// <summary>The text followed, on a new line, by the added text; an empty text gives the added text alone.</summary>
        public string FormatStringWithCr(string text, string added)
        {
            return string.IsNullOrEmpty(text) ? added : text + "\r\n" + added;
        }

        public string EntourerStringApostrophes(string text)
        {
            return "'" + text + "'";
        }

        public string ConvertDateToString(DateTime date)
        {
            return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>The date as SQL Server reads it whatever its language (yyyyMMdd HH:mm:ss).</summary>
        public string ConvertDateForInsert(DateTime date)
        {
            return date.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The end of the accounting period a revision's parent folder is named after (MMYYMMYY: the last day of its second month).</summary>
        public DateTime ConvertDateExerciceRevision(string folderName)
        {
            DateTime start = folderName != null && folderName.Length == 8 ? ParseFolderDate(folderName.Substring(0, 4), "MMyy") : DateTime.MinValue;
            DateTime end = start == DateTime.MinValue ? start : ParseFolderDate(folderName.Substring(4), "MMyy");
            return end == DateTime.MinValue ? end : end.AddMonths(1).AddDays(-1);
        }

        /// <summary>The date of the revision its folder is named after (DDMMYYYY).</summary>
        public DateTime ConvertDateRevision(string folderName)
        {
            return ParseFolderDate(folderName, "ddMMyyyy");
        }

        private static DateTime ParseFolderDate(string folderName, string format)
        {
            DateTime date;
            return DateTime.TryParseExact(folderName, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        private static string[] PathParts(string path)
        {
            return (path ?? string.Empty).TrimEnd('\\', '/').Split('\\', '/');
        }

        public string ExtractLastDirectoryName(string path)
        {
            var parts = PathParts(path);
            return parts[parts.Length - 1];
        }

        public string ExtractParentDirectoryName(string path)
        {
            var parts = PathParts(path);
            return parts.Length < 2 ? string.Empty : parts[parts.Length - 2];
        }

        #endregion

        #region Site, folders and locks

        public string GetCodeCollaboCurrent()
        {
            var collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            return collaborateur == null ? string.Empty : collaborateur.GetCode() ?? collaborateur.Nom;
        }

        /// <summary>The site's company of that code; null when there is none.</summary>
        public CalneLia.Kernel.Model.Dossier.Dossier GetDossier(string code)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code);
        }

        public ILocker GetLocker()
        {
            return DataBaseEs.dataBaseEsClass._LaDataBase()._Locker;
        }

        public string GetPathCoalaRacine()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireSite();
        }

        /// <summary>The laptop's site folder.</summary>
        public string GetPathCoalaClientPortable()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal();
        }

        /// <summary>The laptop's companies folder.</summary>
        public string GetPathCoalaClientGrpsDossiers()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal();
        }

        public string GetPathCoalaClientPortableLocalUsers()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateursLocal;
        }

        /// <summary>
        /// The collaborator who holds a lock, and the state it gives: extracted when this laptop's
        /// user holds it, locked by another otherwise.
        /// </summary>
        public string GetCodeCollaboFromLock(string locker, ref ApplicationState state)
        {
            state = locker == DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal() ? ApplicationState.Extracted : ApplicationState.Locked;
            return locker;
        }

        #endregion

        #region Applications' states

        public void SetApplicationLibre(Application application)
        {
            application.State = ApplicationState.Libre;
            application.Owner = null;
        }

        public void SetApplicationExtracted(Application application)
        {
            application.State = ApplicationState.Extracted;
            application.Owner = GetCodeCollaboCurrent();
        }

        public void SetApplicationLocked(Application application)
        {
            application.State = ApplicationState.Locked;
        }

        public void SetApplicationSemiLocked(Application application)
        {
            application.State = ApplicationState.LockedByMyself;
        }

        public void SetApplicationNonExtractible(Application application)
        {
            application.State = ApplicationState.UnExtractable;
            application.Checked = false;
        }

        public void SetApplicationNonReintegrable(Application application)
        {
            application.State = ApplicationState.UnReintegrable;
            application.Checked = false;
        }

        public void SetApplicationExistanteEtNonExtractible(Application application)
        {
            application.State = ApplicationState.Exists;
            application.Checked = false;
        }

        public void SetApplicationLibreEtNonExtractible(Application application)
        {
            application.State = ApplicationState.ExistingUnlocked;
            application.Checked = false;
        }

        /// <summary>The company has no such application; its box is cleared too when asked.</summary>
        public void SetApplicationInexistant(Application application, bool clearChecked)
        {
            application.State = ApplicationState.UnknownLock;
            application.Owner = null;
            if (clearChecked)
                application.Checked = false;
        }

        /// <summary>
        /// The application's state from the lock on its file: free when none holds it, extracted when
        /// this laptop's user does, locked by its holder otherwise.
        /// </summary>
        public void SetApplicationLockedOrExtractedOrLibre(Application application, string clusterFileName)
        {
            var locker = GetLocker().GetLockerOf_(clusterFileName);
            if (string.IsNullOrWhiteSpace(locker))
            {
                SetApplicationLibre(application);
                return;
            }
            var state = ApplicationState.OTHER;
            application.Owner = GetCodeCollaboFromLock(locker, ref state);
            application.State = state;
        }

        #endregion
    }
}
