/*
 * Moves dossier data between the central site and a portable site and keeps a record of what each
 * collaborator has taken out. MettreEnCoherence refreshes configuration, tools and entity data
 * from server to portable. ExtraireDossier and ExtraireDossierEntier check and take locks through
 * the database locker, copy server directories into the local site and append records.
 * RapatrierDossier and RapatrierDossierEntier verify those locks and records, copy back, release
 * locks and drop records. Records live in fichiersVerrouilles, keyed by collaborator and loaded
 * from and written to per-collaborator .loc files. Each operation builds a fresh Copy, queues
 * InitializeCopy calls, then runs one DoCopy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Database.Sos;
using LanvaFen.Tools;
using CalneLia.Kernel.Model.Common;
using CalneLia.MireVan.Services.Interfaces;
using CalneLia.Kernel.Database.Sos.Concurency;
using CalneLia.Kernel.Core.Net;
using CalneLia.Kernel.Model.Helper;
using CalneLia.Kernel.InteropServices;
using Revision;
using CalneLia.MireVan.Legacy;

namespace CalneLia.MireVan.Legacy.PortableMode
{
    /// <summary>
    /// Behind IPortableManager; LAdaptateur hands out one shared instance, but the public
    /// constructor also allows separate instances, each with its own record dictionary, name trees
    /// and copier, while the serial number cache stays static and shared by all of them.
    /// </summary>
    public class AdaptateurPortableNG : IPortableManager
    {
        #region Attributs

        /// <summary>
        /// Extraction records keyed by collaborator name. The key is the .loc file stem when
        /// ParseFile loads it, and the central database user name when an extraction adds a record.
        /// EcrireFichiersLoc always writes one collaborator's whole list, so in-memory changes
        /// reach disk only after that call.
        /// </summary>
        Dictionary<string, List<FichierExtraitNG>> fichiersVerrouilles;
        /// <summary>
        /// Local users directory; EcrireFichiersLoc copies each freshly written .loc file here,
        /// overwriting any existing one, and deletes it here too when the collaborator has no
        /// records left.
        /// </summary>
        string cheminUtilisateurLocal;
        /// <summary>
        /// Central users directory scanned by LireFichiersLoc and written first by
        /// EcrireFichiersLoc; when it is null, both readers return with the dictionary left empty.
        /// </summary>
        string cheminUtilisateurCentral;
        /// <summary>
        /// Tree of physical path segments leading to logical names, built by
        /// InitialiserNomsLogiques from the central disk table and passed to
        /// SepareTokensAndConvert_ by NomsLogiquesPour.
        /// </summary>
        CoalaDictionary nomsLogiquesSurCentral;
        /// <summary>
        /// Same kind of tree built from the local disk table by InitialiserNomsLogiques.
        /// </summary>
        CoalaDictionary nomsLogiquesSurLocal;

        /// <summary>
        /// Both site roots are read once, when the instance is constructed, so
        /// ParametresDeCentralVersLocal keeps using these values even if the configuration changes
        /// later.
        /// </summary>
        string sitePortable = ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal();
        string siteServeur = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
        /// <summary>
        /// Copy engine of the operation in progress; every operation creates it, queues work with
        /// InitializeCopy, runs DoCopy and then sets it back to null, so Copier is null between
        /// operations.
        /// </summary>
        private Copy copier;

        /// <summary>
        /// Cache for GetTextualSerialNumber; static, so shared by every instance, filled on the
        /// first call and never refreshed afterwards.
        /// </summary>
        private static string localSerialNumber;
        #endregion

        /// <summary>
        /// Instance handed out by LAdaptateur, created on first access.
        /// </summary>
        private static AdaptateurPortableNG lAdaptateur;

        /// <summary>
        /// Returns the live dictionary itself, not a copy; anything a caller adds or removes shows
        /// up in what EcrireFichiersLoc writes next.
        /// </summary>
        public Dictionary<string, List<FichierExtraitNG>> FichiersVerrouilles
        {
            get
            {
                return fichiersVerrouilles;
            }
        }

        /// <summary>
        /// Lets callers watch the copy in progress, for example its counts and elapsed time; null
        /// whenever no copy operation is running.
        /// </summary>
        public Copy Copier
        {
            get
            {
                return copier;
            }
        }

        #region Méthodes

        /// <summary>
        /// Recognises revision records: the literal segment revision followed by two
        /// backslash-separated groups of exactly eight digits, as in
        /// X\D01\revision\11111111\22222222\C1. The match index marks where the dossier part of the
        /// logical name ends.
        /// </summary>
        private Regex revisionPattern = new Regex(@"revision\\[0-9]{8}\\[0-9]{8}", RegexOptions.Compiled);

        /// <summary>
        /// Uses the configured central and local users directories; when the local one is blank,
        /// Initialiser falls back to the ini file.
        /// </summary>
        public AdaptateurPortableNG()
        {
            Initialiser(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs, ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateursLocal);
        }

        /// <summary>
        /// Resets all state and reloads every record. The order matters: the dictionary must exist
        /// before LireFichiersLoc clears and fills it, the name trees must exist before
        /// NomsLogiquesPour is used, and cheminUtilisateurCentral must be set before reading.
        /// </summary>
        public void Initialiser(string usersCentral, string usersLocal)
        {
            fichiersVerrouilles = new Dictionary<string, List<FichierExtraitNG>>();

            // Initialiser les noms logiques
            InitialiserNomsLogiques();

            cheminUtilisateurCentral = usersCentral;
            // A blank usersLocal argument sends the lookup to the Portable section, UTILISATEURS
            // key, of the ini file at CoalaIniHelper.CheminCoalaIni().
            if (!String.IsNullOrWhiteSpace(usersLocal))
            {
                cheminUtilisateurLocal = usersLocal;
            }
            else
            {
                IniFile monIni = new IniFile(CoalaIniHelper.CheminCoalaIni());
                cheminUtilisateurLocal = monIni.IniReadValue("Portable", "UTILISATEURS");
            }

            // Creates the local users directory up front so EcrireFichiersLoc has a folder to copy
            // into; skipped when the path is still blank after the ini lookup.
            if (!string.IsNullOrWhiteSpace(cheminUtilisateurLocal) && !System.IO.Directory.Exists(cheminUtilisateurLocal))
            {
                System.IO.Directory.CreateDirectory(cheminUtilisateurLocal);
            }

            LireFichiersLoc();
        }

        /// <summary>
        /// Builds dd/MM/yy-HH:mm:ss by hand, padding each field to two digits: day 5 becomes 05,
        /// and a year whose last two digits are 4 becomes 04 through Year % 100. The hour is the
        /// 24-hour value. The result is stored as DateExtraction text in each record.
        /// </summary>
        private string FormaterDate(DateTime date)
        {
            StringBuilder sb = new StringBuilder();

            if (date.Day < 10)
            {
                sb.Append("0");
            }
            sb.Append(date.Day.ToString());
            sb.Append("/");

            if (date.Month < 10)
            {
                sb.Append("0");
            }
            sb.Append(date.Month.ToString());
            sb.Append("/");

            // Year % 100 keeps only the last two digits, so years a century apart give the same
            // text.
            if (date.Year % 100 < 10)
            {
                sb.Append("0");
            }
            sb.Append((date.Year % 100).ToString());
            sb.Append("-");

            if (date.Hour < 10)
            {
                sb.Append("0");
            }
            sb.Append(date.Hour.ToString());
            sb.Append(":");

            if (date.Minute < 10)
            {
                sb.Append("0");
            }
            sb.Append(date.Minute.ToString());
            sb.Append(":");

            if (date.Second < 10)
            {
                sb.Append("0");
            }
            sb.Append(date.Second.ToString());

            return sb.ToString();
        }

        #region Mettre en cohérence

        /// <summary>
        /// Met en cohérence le serveur et le portable
        /// </summary>
        public CopyReport MettreEnCoherence()
        {
            // The database is committed first; then copies run in a fixed order: site parameters,
            // entity directories, and, only with the new contact management, the contact push
            // before the pull, so local patches reach the server before the server extract
            // overwrites the local contact files.
            DataBaseEs.dataBaseEsClass._LaDataBase().Commit();
            
            // CopyReport supports +, used throughout this class to accumulate the reports of
            // successive steps into the one returned.
            CopyReport report = ParametresDeCentralVersLocal();
            report += EntitesDeCentralVersLocal();

            if (ConfigurerCoala.configurerCoalaClass._NouvelleGestionDesContacts())
            {
                report += MongoDeLocalVersCentral();
                report += MongoDeCentralVersLocal();
            }

            return report;
        }
        /// <summary>
        /// Pushes pending local contact changes: when local\contacts\patch.db exists under the
        /// local site, its whole content is POSTed to /mongoPatch on the HTTP server root. Any
        /// status other than 200 keeps the file and adds a warning; success deletes it so the same
        /// patch is not sent twice. Without the file it returns an empty report.
        /// </summary>
        CopyReport MongoDeLocalVersCentral()
        {
            CopyReport report = new CopyReport();
            // The patch path is built from the local site root read from configuration now, not
            // from the sitePortable field.
            var file = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal() + "\\local\\contacts\\patch.db");
            if (file.Exists())
            {
                var request = new CurlHttpRequest();
                request.Url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/mongoPatch";
                request.Method = "POST";
                request.NoProxy = true;
                // Credentials of the connected collaborator are attached only when one is
                // connected; otherwise the request goes out without them.
                if (SiteCoala.siteCoalaClass._CollaborateurConnecte() != null)
                {
                    request.User = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
                    request.Password = SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse();
                }
                // The file's entire content is sent as the POST body in one request.
                request.PostString_(file.ContentsOfEntireFile());
                if (request.ResponseStatus != 200)
                {
                    var warning = new XError("Impossible de contacter CoalaHttpServer pour synchroniser les contacts.", ErrorLevel.Warning);
                    report.ErrorList.Add(warning);
                    return report;
                }
                else
                {
                    // Deleted only after a 200 response, so a failed push is retried on the next
                    // synchronisation.
                    file.Delete();
                }
            }
            return report;
        }

        /// <summary>
        /// Pulls contacts for every dossier the connected collaborator has extracted, then for the
        /// collaborator's cabinet. It first reloads only that collaborator's .loc file, which
        /// clears fichiersVerrouilles and leaves only that collaborator's records in memory for the
        /// rest of the session until LireFichiersLoc runs again.
        /// </summary>
        CopyReport MongoDeCentralVersLocal()
        {
            CopyReport report = new CopyReport();

            // Must run before DossiersExtraits so the loop below sees the records on disk for the
            // connected collaborator.
            LireFichierLocCollaborateur();

            // The report returned by each call is passed into the next, so warnings accumulate
            // across dossiers.
            foreach (var dossierExtrait in DossiersExtraits())
            {
                report = MongoDeCentralVersLocal(report, dossierExtrait.CodeDossier, dossierExtrait.CodeDossier);
            }

            // Requires a connected collaborator with a cabinet; the cabinet code selects the
            // server data while the file is saved as entite.js.
            report = MongoDeCentralVersLocal(report, SiteCoala.siteCoalaClass._CollaborateurConnecte()._Cabinet.Code, "entite");
            return report;
        }

        /// <summary>
        /// Downloads one dossier's contact extract into local\contacts\codeFichier.js. The first
        /// GET swallows any exception; if it yields no text a second GET runs, and its exception or
        /// a non-200 status adds a warning when report is not null. The file is written only when
        /// non-empty text arrives, so a failed fetch keeps the previous local copy. Returns the
        /// report it was given, possibly null.
        /// </summary>
        CopyReport MongoDeCentralVersLocal(CopyReport report, string codeDossier, string codeFichier)
        {
            var request = new CurlHttpRequest();
            // codeDossier goes into the request URL while codeFichier only names the output file,
            // which lets the entity call store its data under a different name.
            request.Url = String.Format("{0}/sdata/coala/dossiers('{1}')/roles/$service/extract", ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl(), codeDossier);
            request.Method = "GET";
            request.NoProxy = true;
            if (SiteCoala.siteCoalaClass._CollaborateurConnecte() != null)
            {
                request.User = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
                request.Password = SiteCoala.siteCoalaClass._CollaborateurConnecte().MotDePasse();
            }
            string fileName = String.Format("{0}\\local\\contacts\\{1}.js", ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), codeFichier);
            var file = new CoalaFilename(fileName);
            file.MakeFathers();

            string contents = null;
            try
            {
                // The first attempt ignores every exception; its failure is handled by the retry
                // below.
                contents = request.Get();
            }
            catch
            {}
            
            // On the first attempt the status code is not checked, only that some text came back.
            if (!String.IsNullOrEmpty(contents))
            {
                // WriteAllText replaces the whole file with the downloaded text.
                System.IO.File.WriteAllText(fileName, contents);
            }
            else
            {
                // Second attempt, reached when the first threw or returned null or empty text.
                try
                {
                    contents = request.Get();
                }
                catch (Exception)
                {
                    // ExtraireDossier passes a null report, so failures of its contact fetch are
                    // not reported to the caller.
                    if (report != null)
                    {
                        var warning = new XError("Impossible de contacter CoalaHttpServer pour synchroniser les contacts.", ErrorLevel.Warning);
                        report.ErrorList.Add(warning);
                    }
                    return report; 
                }
                
                
                // Unlike the first attempt, the retry requires status 200 before writing.
                if (request.ResponseStatus != 200)
                {
                    if (report != null)
                    {
                        var warning = new XError("Impossible de contacter CoalaHttpServer pour synchroniser les contacts.", ErrorLevel.Warning);
                        report.ErrorList.Add(warning);
                    }
                    return report;
                }
                else
                {
                    if (!String.IsNullOrEmpty(contents))
                    {
                        System.IO.File.WriteAllText(fileName, contents);
                    }
                }
            }
            return report;
        }

        /// <summary>
        /// Met en cohérence les dossiers attribués au collaborateur connecté.
        /// </summary>
        CopyReport EntitesDeCentralVersLocal()
        {
            #region Création des algorithmes de copie

            // Entity copy rules: the destination-side validators reject every item, source files
            // whose path contains a \doc\ segment are left out, every source directory is walked,
            // a file pair is taken whenever timestamps differ, and every copy failure ranks only
            // as a warning.
            Copy.DestinationFileValidator destinationFileValidator = delegate(XFileInfo file) { return false; };
            Copy.DestinationDirectoryValidator destinationDirectoryValidator = delegate(XDirectoryInfo file) { return false; };
            Copy.SourceFileValidator sourceFileValidator = delegate(XFileInfo file) { return !file.FullPath.Contains("\\doc\\"); };
            Copy.SourceDirectoryValidator sourceDirectoryValidator = delegate(XDirectoryInfo file) { return true; };
            // Inequality rather than newer-than means a server file older than the portable one is
            // also taken, making the portable side match the server.
            Copy.FilePairValidator filePairValidator = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return sourceFile.LastWriteTime != destinationFile.LastWriteTime; };
            Copy.DirectoryPairValidator directoryPairValidator = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; };
            Copy.CopyErrorValidator copyErrorValidator = delegate(XFileInfo source, XItemInfo destination) { return ErrorLevel.Warning; }; 

            #endregion

            List<EntiteDeFacturation> cabinets = new List<EntiteDeFacturation>();
            // With exactly one configured local entity, the connected collaborator's own cabinet
            // is used without comparing names; otherwise each site cabinet is kept only when a
            // local entity key equals its Nomcfg(). Accessing _Cabinet requires a connected
            // collaborator.
            bool entiteLocaleUnique = ConfigurerCoala.configurerCoalaClass._EntitesLocales().Count == 1 && SiteCoala.siteCoalaClass._CollaborateurConnecte()._Cabinet != null;
            if (entiteLocaleUnique)
            {
                cabinets.Add(SiteCoala.siteCoalaClass._CollaborateurConnecte()._Cabinet);
            }
            else
            {
                // Keeps site cabinet order; each cabinet is added at most once because the inner
                // loop stops at the first matching entity.
                foreach (EntiteDeFacturation cabinet in SiteCoala.siteCoalaClass._LeSite().Cabinets)
                {
                    bool cabinetPresentLocalement = false;
                    foreach (CoalaAssociation entiteLocale in ConfigurerCoala.configurerCoalaClass._EntitesLocales())
                    {
                        // Keys are compared with ==, so the match is exact and case-sensitive.
                        if (entiteLocale.Key == cabinet.Nomcfg())
                        {
                            cabinetPresentLocalement = true;
                            break;
                        }
                    }
                    if (cabinetPresentLocalement)
                    {
                        cabinets.Add(cabinet);
                    }
                }
            }

            // Première opération : On copie les DP
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);
            CopyReport report = new CopyReport();

            foreach (EntiteDeFacturation cab in cabinets)
            {
                // The cabinet's central directory is the source root for the four subtrees below.
                string cheminEntiteCentral = cab.Repertoire;
                
                // On recherche la correspondance dans les entités
                CoalaAssociation entiteLocale = null;

                // In the multi-entity case the lookup below always finds an entity, because
                // cabinets were filtered on the same Nomcfg() match above; in the single-entity
                // case the first entity is taken as is.
                if (entiteLocaleUnique)
                {
                    entiteLocale = ConfigurerCoala.configurerCoalaClass._EntitesLocales().First() as CoalaAssociation;
                }
                else
                {
                    foreach (CoalaAssociation entite in ConfigurerCoala.configurerCoalaClass._EntitesLocales())
                    {
                        if (entite.Key == cab.Nomcfg())
                        {
                            entiteLocale = entite;
                            break;
                        }
                    }
                }

                // The entity's value holds a logical name, converted to a physical portable path
                // with the local disk table.
                string cheminEntitePortable = CoalaString.NomLogiqueToNomPhysique_(entiteLocale.Value as String, ConfigurerCoala.configurerCoalaClass._DisquesLocal());

                // String.Format inserts the collaborator object's ToString() to build the
                // per-collaborator subpath collabos\...\collabo.
                string userPath = String.Format(@"collabos\{0}\collabo", SiteCoala.siteCoalaClass._CollaborateurConnecte());

                // Four subtrees per cabinet are only queued here; the single DoCopy after the loop
                // copies every cabinet in one pass.
                report += copier.InitializeCopy(System.IO.Path.Combine(cheminEntiteCentral, "dossier"), System.IO.Path.Combine(cheminEntitePortable, "dossier"));
                report += copier.InitializeCopy(System.IO.Path.Combine(cheminEntiteCentral, "dp"), System.IO.Path.Combine(cheminEntitePortable, "dp"));
                report += copier.InitializeCopy(System.IO.Path.Combine(cheminEntiteCentral, "gest_int"), System.IO.Path.Combine(cheminEntitePortable, "gest_int"));
                report += copier.InitializeCopy(System.IO.Path.Combine(cheminEntiteCentral, userPath), System.IO.Path.Combine(cheminEntitePortable, userPath));
            }
            // One DoCopy runs everything queued for all cabinets; its report is added to the
            // analysis reports.
            report += copier.DoCopy();
            // Clearing copier marks the end of the operation for readers of Copier.
            copier = null;
            return report;
        }

        void Log(String logLine)
        {
        }

        /// <summary>
        /// Met en cohérence la configuration du site portable (ie. les fichiers.ini)
        /// </summary>
        CopyReport ParametresDeCentralVersLocal()
        {
            #region Création des algorithmes de copie

            // Rules for the site parameters: .svn directories are skipped on the source side and
            // refused as directory pairs, while the destination directory validator accepts only
            // .svn; every source file is accepted and a pair is taken on any timestamp difference;
            // failures are warnings.
            Copy.DestinationFileValidator destinationFileValidator = delegate(XFileInfo file) { return false; };
            Copy.DestinationDirectoryValidator destinationDirectoryValidator = delegate(XDirectoryInfo file) { 
                if (String.Compare(file.Name, ".svn", true) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            };
            Copy.SourceFileValidator sourceFileValidator = delegate(XFileInfo file) { return true; };
            Copy.SourceDirectoryValidator sourceDirectoryValidator = delegate(XDirectoryInfo file) {
                if (String.Compare(file.Name, ".svn", true) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            };
            Copy.FilePairValidator filePairValidator = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return sourceFile.LastWriteTime != destinationFile.LastWriteTime; };
            Copy.DirectoryPairValidator directoryPairValidator = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) {
                if (String.Compare(sourceDir.Name, ".svn", true) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            };
            Copy.CopyErrorValidator copyErrorValidator = delegate(XFileInfo source, XItemInfo destination) { return ErrorLevel.Warning; }; 

            #endregion

            // Premiere opération : On copie la clé.
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);

            // Decides whether the whole global directory must be refreshed: yes when the key file
            // germe.cle differs, otherwise when anything under global\patch differs; when neither
            // does, global is not analysed at all.
            bool synchronisationGlobalNecessaire = false;
            CopyReport report;

            // On copie d'abord le germe au cas où les patches seraient changés par la suite...
            CopyReport monReport = copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\germe.cle"), System.IO.Path.Combine(sitePortable, @"bin\germe.cle"));
            report = monReport;
            // NumberOfFilesToCopy is read after the InitializeCopy call to see whether this step
            // queued anything on the copier.
            synchronisationGlobalNecessaire = (copier.NumberOfFilesToCopy != 0);

            // Ensuite on regarde si on doit synchroniser les patches
            if (!synchronisationGlobalNecessaire)
            {
                // Reached only when the key is unchanged; the patch folder is analysed on the same
                // copier, so a non-zero count now means a patch file differs.
                monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"global\patch"), System.IO.Path.Combine(sitePortable, @"global\patch"));
                synchronisationGlobalNecessaire = (copier.NumberOfFilesToCopy != 0);
            }

            if (synchronisationGlobalNecessaire)
            {
                // Queues the whole global tree, which contains global\patch.
                monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"global"), System.IO.Path.Combine(sitePortable, @"global"));
            }
            
            // Deuxieme opération : Le répertoire Global (s'il y a des choses a copier)
            if (Copier.NumberOfFilesToCopy != 0)
            {
                Log(@"Temps d'analyse du répertoire global : " + ((double)monReport.ElapsedMilliseconds / (double)1000).ToString());
                monReport += copier.DoCopy();
                report += monReport;
                Log(@"Temps de copie du répertoire global : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

                // On doit réinitialiser le copier avec les validateurs 'bin'
                copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);
            }

            // Troisième opération : Le répertoire Bin (Option à elargir et a resserrer selon le cas)
            // On va copier les fichiers bin un par un pour éviter les dossiers dlls et lin64. On aurait pu éviter cela en filtrant les répertoires à copier 
            // lors du Copy.InitializeCopy(), du moins les dossiers de premier niveau.
            monReport = copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\controle.cle"), System.IO.Path.Combine(sitePortable, @"bin\controle.cle"));
            // Bin entries are listed one by one, files and selected subfolders, so no other bin
            // content is ever copied; making a new tool available on the portable means adding a
            // line here.
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\aescrypt.exe"), System.IO.Path.Combine(sitePortable, @"bin\aescrypt.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Cat.exe"), System.IO.Path.Combine(sitePortable, @"bin\Cat.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\cmp.exe"), System.IO.Path.Combine(sitePortable, @"bin\cmp.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Compta.dll"), System.IO.Path.Combine(sitePortable, @"bin\Compta.dll"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\diff.exe"), System.IO.Path.Combine(sitePortable, @"bin\diff.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\edi2xml.exe"), System.IO.Path.Combine(sitePortable, @"bin\edi2xml.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\GatewayCS.dll"), System.IO.Path.Combine(sitePortable, @"bin\GatewayCS.dll"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\GatewayCS.snk"), System.IO.Path.Combine(sitePortable, @"bin\GatewayCS.snk"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Goutil32.dll"), System.IO.Path.Combine(sitePortable, @"bin\Goutil32.dll"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Grep.exe"), System.IO.Path.Combine(sitePortable, @"bin\Grep.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\redirect.exe"), System.IO.Path.Combine(sitePortable, @"bin\redirect.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Sed.exe"), System.IO.Path.Combine(sitePortable, @"bin\Sed.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\xl2coala.exe"), System.IO.Path.Combine(sitePortable, @"bin\xl2coala.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\md5deep.exe"), System.IO.Path.Combine(sitePortable, @"bin\md5deep.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\7za.exe"), System.IO.Path.Combine(sitePortable, @"bin\7za.exe"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\arf"), System.IO.Path.Combine(sitePortable, @"bin\arf"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\dadsu"), System.IO.Path.Combine(sitePortable, @"bin\dadsu"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\n4ds"), System.IO.Path.Combine(sitePortable, @"bin\n4ds"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\EspaceExpert"), System.IO.Path.Combine(sitePortable, @"bin\EspaceExpert"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Gs"), System.IO.Path.Combine(sitePortable, @"bin\Gs"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\Images"), System.IO.Path.Combine(sitePortable, @"bin\Images"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\pnmtopng"), System.IO.Path.Combine(sitePortable, @"bin\pnmtopng"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\xmllint"), System.IO.Path.Combine(sitePortable, @"bin\xmllint"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\xpdf"), System.IO.Path.Combine(sitePortable, @"bin\xpdf"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\ServicesWeb"), System.IO.Path.Combine(sitePortable, @"bin\ServicesWeb"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"bin\http"), System.IO.Path.Combine(sitePortable, @"bin\http"));
            
            Log(@"Temps d'analyse du répertoire bin : " + ((double)monReport.ElapsedMilliseconds / (double)1000).ToString());
            // One DoCopy copies every bin entry queued above; its report joins the running total.
            monReport += copier.DoCopy();
            report += monReport;
            Log(@"Temps de copie du répertoire bin : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

            // On doit réinitialiser le copier avec les validateurs 'local\bin',  'local\classes'
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);

            // Quatrième opération : Le répertoire local\bin
            monReport = copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\bin"), System.IO.Path.Combine(sitePortable, @"local\bin"));
            
            Log(@"Temps d'analyse du répertoire local\bin : " + ((double)monReport.ElapsedMilliseconds / (double)1000).ToString());
            // local\bin gets its own copier and DoCopy, separate from the bin step and the local
            // group that follows.
            monReport += copier.DoCopy();
            report += monReport;
            Log(@"Temps de copie du répertoire local\bin : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

            // On doit réinitialiser le copier avec les validateurs 'local\classes'
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);

            // Cinquième opération : Les répertoires local\classes, local\doc, local\modeles, local\print, local\bases\saisietp et local\site
            monReport = copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\classes"), System.IO.Path.Combine(sitePortable, @"local\classes"));
            // These six local subtrees share one copier and a single DoCopy.
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\doc"), System.IO.Path.Combine(sitePortable, @"local\doc"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\modeles"), System.IO.Path.Combine(sitePortable, @"local\modeles"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\print"), System.IO.Path.Combine(sitePortable, @"local\print"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\bases\saisietp"), System.IO.Path.Combine(sitePortable, @"local\bases\saisietp"));
            monReport += copier.InitializeCopy(System.IO.Path.Combine(siteServeur, @"local\site"), System.IO.Path.Combine(sitePortable, @"local\site"));

            Log(@"Temps d'analyse du répertoire local : " + ((double)monReport.ElapsedMilliseconds / (double)1000).ToString());
            monReport += copier.DoCopy();
            report += monReport;
            Log(@"Temps de copie du répertoire local : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);
            
            // Ends with copier cleared; the returned report holds the key and global phase, the
            // bin phase, local\bin and the local group.
            copier = null;
            return report;
        }
        #endregion

        /// <summary>
        /// Fetched from the database on every access rather than cached, so it follows whichever
        /// database _LaDataBase returns at that moment.
        /// </summary>
        ILocker KernelLocker
        {
            get
            {
                // All lock queries and changes in this class go through this locker.
                return DataBaseEs.dataBaseEsClass._LaDataBase()._Locker;
            }
        }

        /// <summary>
        /// Searches the records of every collaborator, not only the connected one, comparing
        /// NomCentral with the logical name while ignoring case; returns the first match or null.
        /// Rapatriement uses it to confirm an extraction exists and to read the machine serial
        /// stored with it.
        /// </summary>
        FichierExtraitNG GetFichierExtrait(String nomLogique)
        {
            foreach (List<FichierExtraitNG> fichiers in fichiersVerrouilles.Values)
            {
                foreach (FichierExtraitNG fichierExtrait in fichiers)
                {
                    // The third argument true makes String.Compare ignore case.
                    if (String.Compare(nomLogique, fichierExtrait.NomCentral, true) == 0)
                    {
                        return fichierExtrait;
                    }
                }
            }

            return null;
        }

        #region Extraire et rapatrier
        #region Query Methods
        /// <summary>
        /// Returns the given collaborator's records that carry this machine's serial number, so
        /// extractions the same user made on another laptop are left out; an unknown user or a null
        /// list yields an empty list.
        /// </summary>
        public List<FichierExtraitNG> FichiersExtraits(String utilisateur)
        {
            string serialNumber = GetTextualSerialNumber();
            List<FichierExtraitNG> fichiersExtraits = new List<FichierExtraitNG>();
            // Key presence is read through the shared LAdaptateur instance while the list is read
            // from this instance; they are the same object when only LAdaptateur is used.
            if (AdaptateurPortableNG.LAdaptateur.FichiersVerrouilles.ContainsKey(utilisateur))
            {
                List<FichierExtraitNG> fichiersVerrouillesDeLUtilisateur = FichiersVerrouilles[utilisateur];
                if (fichiersVerrouillesDeLUtilisateur != null)
                {
                    foreach (FichierExtraitNG fichierExtrait in fichiersVerrouillesDeLUtilisateur)
                    {
                        // Serial comparison is on text: GetTextualSerialNumber against the
                        // SerialNumber string stored in the record.
                        if (fichierExtrait.SerialNumber == serialNumber)
                        {
                            fichiersExtraits.Add(fichierExtrait);
                        }
                    }
                }
            }

            return fichiersExtraits;
        }

        /// <summary>
        /// Uses the database's central user name, which is the key extractions store their records
        /// under.
        /// </summary>
        public bool FichierEstExtrait(string cheminPhysique)
        {
            return FichierEstExtraitPar(cheminPhysique, DataBaseEs.dataBaseEsClass._LaDataBase().UserName);
        }

        /// <summary>
        /// Converts the physical path to a logical one with the _DisquesLogiques table, then
        /// accepts a record of this machine for the user whose NomLocal or NomCentral equals it,
        /// ignoring case.
        /// </summary>
        public bool FichierEstExtraitPar(string cheminPhysique, string utilisateur)
        {
            string cheminLogique = CoalaString.NomPhysiqueToNomLogique_(cheminPhysique, ConfigurerCoala.configurerCoalaClass._DisquesLogiques());
            foreach (FichierExtraitNG fichierExtrait in FichiersExtraits(utilisateur))
            {
                // Either name matching is enough, so the same call answers for central and local
                // paths.
                if ((String.Compare(fichierExtrait.NomLocal, cheminLogique, true) == 0) || (String.Compare(fichierExtrait.NomCentral, cheminLogique, true) == 0))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Whole-dossier extraction: checks that no one else holds the dossier directory, locks it,
        /// copies the full server directory into the local dossier directory, then records one
        /// FichierExtraitNG for the dossier. The lock is taken before the copy, and the record is
        /// written only after a copy without fatal errors.
        /// </summary>
        public CopyReport ExtraireDossierEntier(CalneLia.Kernel.Model.Dossier.Dossier dossier)
        {
            // Names whose copy failure the error validator ignores; they are still queued for copy
            // like any other file.
            string[] fichiersAExclure = new string[] { "personnel.ldb", "synchro.ini", "_estamp_", "rappro", "lettrages.log", "receptions" };
            #region Création des algorithmes de copie
            string repertoireDossierServeur = dossier.Repertoire;
            string[] nomsLogiques = NomsLogiquesPour(dossier.ClusterName());
            // NomsLogiquesPour returns the central logical name, the local logical name and a
            // local relative path, in that order; the third is appended to the local dossiers
            // root. A null result, for a path outside every group and cabinet, makes this line
            // throw.
            string repertoireDossierLocal = ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal() + nomsLogiques[2];
            Copy.DestinationFileValidator destinationFileValidator = delegate(XFileInfo file) { return false; }; 
            Copy.DestinationDirectoryValidator destinationDirectoryValidator = delegate(XDirectoryInfo file) { return false; }; 
            // Only the exact path of receptions directly under the server dossier is excluded;
            // items with that name deeper in the tree are still copied.
            Copy.SourceFileValidator sourceFileValidator = delegate(XFileInfo file) { return file.FullPath != System.IO.Path.Combine(repertoireDossierServeur, @"receptions"); }; 
            Copy.SourceDirectoryValidator sourceDirectoryValidator = delegate(XDirectoryInfo file) { return true; }; 
            // A pair is taken on any timestamp difference, so an older server file also replaces a
            // newer local one.
            Copy.FilePairValidator filePairValidator = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return (sourceFile.LastWriteTime != destinationFile.LastWriteTime) && (sourceFile.FullPath != System.IO.Path.Combine(repertoireDossierServeur, @"receptions")); };
            Copy.DirectoryPairValidator directoryPairValidator = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; }; 
            // Ranks copy failures: excluded names and .lnk shortcuts are ignored, anything under
            // \doc\ or \conseil\ is a warning, and every other failure is fatal, which later
            // aborts the extraction and releases the lock.
            Copy.CopyErrorValidator copyErrorValidator = delegate(XFileInfo source, XItemInfo destination)
            {
                foreach (String nomFichier in fichiersAExclure)
                {
                    if (String.Compare(source.Name, nomFichier, true) == 0)
                    {
                        return ErrorLevel.None;
                    }
                }

                if (source.Name.EndsWith(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    return ErrorLevel.None;
                }
                else if (source.FullPath.Contains(@"\doc\") || source.FullPath.Contains(@"\conseil\"))
                {
                    return ErrorLevel.Warning;
                }
                else
                {
                    return ErrorLevel.FatalError;                                
                }
            }; 
            #endregion

            // The central name is used to test holders and to key records; the local alias is the
            // identity the lock is taken and released under.
            String nomCentralConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserName;
            String nomLocalConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();
            CopyReport report = new CopyReport();
            // Premier test : On ne doit pas avertir si le dossier est déjà extrait et qu'on effectue une copie
            CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(repertoireDossierServeur);
            // Continues when no one holds the dossier directory or when the connected central user
            // is its only holder; any other holder ends with a fatal OtherLockError before
            // anything is locked or copied.
            if (utilisateurs.Count > 0)
            {
                // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                if (!(utilisateurs.Count == 1 && utilisateurs.Contains(nomCentralConnecte)))
                {
                    // The null label means the error concerns the dossier as a whole rather than
                    // one application.
                    report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                    return report;
                }
            }

            // Premiere opération : On lock l'application 'dossier'.
            if (!LockApplication(dossier, null, nomCentralConnecte, nomLocalConnecte))
            {
                //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }

            // Deuxieme opération : On copie le dossier.
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidator, directoryPairValidator, copyErrorValidator);
            // Copies the entire server dossier directory to the local one in a single
            // InitializeCopy and DoCopy.
            report += copier.InitializeCopy(repertoireDossierServeur, repertoireDossierLocal);
            Log(@"Temps d'analyse du dossier " + dossier.Code + " : " + ((double)report.ElapsedMilliseconds / (double)1000).ToString());
            report += copier.DoCopy();
            Log(@"Temps de copie du dossier " + dossier.Code + " : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

            copier = null;
            // A fatal copy error releases the dossier lock under the local alias it was taken
            // under.
            if (report.ErrorList.Exists(e => e.Fatal))
            {
                // Returns before the groupe copy, the time-entry synchronisation and the record,
                // so a failed copy leaves no record.
                KernelLocker.Unlock_for_(repertoireDossierServeur, nomLocalConnecte);
                return report;
            }

            try
            {
                // Un hack irréprésentable : on force la copie de certains fichiers qu'il nous faut absolument Gestion et Paye
                String repertoireGroupeDossier = (new DirectoryInfo(repertoireDossierServeur)).Parent.FullName + @"\groupe";
                // The groupe file sits in the parent folder next to the dossier directories; it is
                // copied with overwrite and any failure, including a missing source, is ignored.
                String repertoireLocalGroupeDossier = (new DirectoryInfo(repertoireDossierLocal)).Parent.FullName + @"\groupe";
                try
                {
                    System.IO.File.Copy(repertoireGroupeDossier, repertoireLocalGroupeDossier, true);
                }
                catch
                { }

                //On supprime le fichier _dossiers_ pour éviter les problèmes de copies incomplètes
                String fichier_ = (new DirectoryInfo(repertoireDossierLocal)).Parent.FullName + @"\_dossiers_";
                // Deletes _dossiers_ in the local parent folder; any failure in this block is
                // swallowed by the outer catch, so the extraction still completes.
                if (System.IO.File.Exists(fichier_))
                {
                    System.IO.File.Delete(fichier_);
                }
            }
            catch
            { }

            System.Diagnostics.Stopwatch stopper = System.Diagnostics.Stopwatch.StartNew();
            // Runs after a successful copy and before the record is written; its outcome is not
            // checked, and only its duration is measured.
            Shell.SynchroGiTempsPortableServeur();
            stopper.Stop();
            Log(@"Temps de synchronisation de la saisie des temps : " + ((double)stopper.ElapsedMilliseconds / (double)1000).ToString());

            //Troisième opération : On enregistre l'extraction.
            // On cree l'enregistrement a ajouter
            FichierExtraitNG fichierExtrait = new FichierExtraitNG();
            fichierExtrait.Collaborateur = nomCentralConnecte;
            fichierExtrait.DateExtraction = FormaterDate(DateTime.Now);
            fichierExtrait.MachineName = EnvironementHelper.ComputerName();
            // NomCentral and NomLocal take the first two logical names with no application suffix,
            // which DossiersExtraits later reads as a whole-dossier record.
            fichierExtrait.NomCentral = nomsLogiques[0];
            fichierExtrait.NomLocal = nomsLogiques[1];
            // Filled from a fresh GetSerialNumber call; comparisons elsewhere use the cached
            // GetTextualSerialNumber, which holds the same text for the same volume.
            fichierExtrait.SerialNumber = this.GetSerialNumber().ToString();

            // Qui va dans le dictionnaire
            List<FichierExtraitNG> fichiersSurveillesParLaSession;
            // Creates the collaborator's list on first use, then appends; duplicates are not
            // checked, so extracting the same dossier twice adds a second record.
            if (!fichiersVerrouilles.ContainsKey(nomCentralConnecte))
            {
                fichiersSurveillesParLaSession = new List<FichierExtraitNG>();
                fichiersVerrouilles[nomCentralConnecte] = fichiersSurveillesParLaSession;
            }
            else
            {
                fichiersSurveillesParLaSession = fichiersVerrouilles[nomCentralConnecte];
            }
            // Only memory changes here; EcrireFichiersLoc below persists the whole list of this
            // collaborator in both users directories.
            fichiersSurveillesParLaSession.Add(fichierExtrait);

            EcrireFichiersLoc(nomCentralConnecte);
            return report;
        }

        /// <summary>
        /// Partial extraction driven by two masks of ApplicationExtractible bits, one for read and
        /// one for write access, plus the chosen revision cycles. It may fall back to
        /// ExtraireDossierEntier; otherwise it checks every written application's holders, takes
        /// the locks one by one with rollback on failure, copies, and records one entry per lock
        /// taken.
        /// </summary>
        public CopyReport ExtraireDossier(CalneLia.Kernel.Model.Dossier.Dossier dossier, int applicationsEnLecture, int applicationsEnEcriture, List<string> cycles)
        {
            string[] fichiersAExclure = new string[] { "personnel.ldb", "synchro.ini", "_estamp_", "rappro", "lettrage.log", "receptions" };
            // Si rien n'est demandé, on n'extrait rien.
            if (applicationsEnLecture == 0 && applicationsEnEcriture == 0)
            {
                // No contact fetch, lock or copy happens on this path.
                return new CopyReport();
            }

            // S'il y a valeur ajoutée (comptabilité, paye, immobilisations, conseils)
            // on prend tout aussi.
            dossier.RevoirReferences();

            // The dossier's contact extract is fetched with a null report, so its failures do not
            // reach the caller.
            if (ConfigurerCoala.configurerCoalaClass._NouvelleGestionDesContacts())
            {
                MongoDeCentralVersLocal(null, dossier.Code, dossier.Code);
            }

            // Revision paths of the dossier; the last entry is treated as the current revision.
            List<string> cheminsRevisions = VueRevisionOpener.PathForLastRevisions(dossier.Code);
            string pathCompleteRevision = "";
            if (cheminsRevisions.Count > 0)
            {
                // Keeps the part from revision onwards: with code D01 and a path ending
                // D01\revision\A\B, IndexOf finds D01, and adding its length plus one skips D01
                // and the backslash, leaving revision\A\B.
                pathCompleteRevision = cheminsRevisions[cheminsRevisions.Count - 1].Substring(cheminsRevisions[cheminsRevisions.Count - 1].IndexOf(dossier.Code + @"\revision") + dossier.Code.Length + 1);
            }
            // Whole-dossier extraction needs write access to DP and, for each application with
            // content in the dossier, write access to that application as well; each test below
            // can only lower the flag.
            bool extractionTotale = ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationDp) > 0);

            // A dossier without accounting content needs no Compta bit for the whole path.
            if (extractionTotale && dossier.GetComptabilitePresente() == 1)
            {
                //Si il y du contenu comptabilité en cours dans le dossier on verifie que la compta est extraite
                extractionTotale = extractionTotale && ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationCompta) > 0);
            }
            if (extractionTotale)
            {
                if (dossier.GetPayePresente() == 1 || dossier.GetPaye2Presente() == 1)
                {
                    //Si il y du contenu paye en cours dans le dossier on verifie que la paye est extraite
                    extractionTotale = extractionTotale && ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationPaye) > 0);
                }
            }
            if (extractionTotale)
            {
                // Either fixed-asset presence flag requires the Immo write bit.
                if (dossier.GetImmobilisationsPresentes() == 1 || dossier.GetEspaceImmosPresent() == 1)
                {
                    //Si il y des immobilisations en cours dans le dossier on verifie que les immobilisations sont extraites
                    extractionTotale = extractionTotale && ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationImmo) > 0);
                }
            }
            if (extractionTotale && dossier.GetBudgetsPresents() == 1)
            {
                //Si il y du contenu budget en cours dans le dossier on verifie que la budget est extraite
                extractionTotale = extractionTotale && ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationBudget) > 0);
            }
            if (extractionTotale && dossier.GetConseilsPresents() == 1)
            {
                extractionTotale = extractionTotale && ((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationConseil) > 0);
            }

            // The revision only counts when the current revision directory exists on the server;
            // then both the revision write bit and selection of every cycle are needed.
            if (extractionTotale && !string.IsNullOrEmpty(pathCompleteRevision))
            {
                if (System.IO.Directory.Exists(System.IO.Path.Combine(dossier.Repertoire, pathCompleteRevision)))
                {
                    extractionTotale = extractionTotale && (((applicationsEnEcriture & (int)ApplicationExtractible.ApplicationRevision) > 0) &&
                    cycles.Count == VueRevisionOpener.CodesCycles(dossier.Code).Count);
                }
            }

            // For example, write mask Dp|Compta on a dossier with accounting but no payroll, fixed
            // assets, budget, advice or existing revision passes every test and takes the
            // whole-dossier path.
            if (extractionTotale)
            {
                return ExtraireDossierEntier(dossier);
            }

            // Every extraction flag starts true, so every application subdirectory is queued for
            // copy whatever the masks say; the masks only decide which locks are taken through the
            // verif flags and whether each subtree is mirrored or only refreshed from newer server
            // files.
            ulong droitEcritureTotal = (ulong)applicationsEnEcriture;
            bool extractionDP = true;
            bool extractionCompta = true;
            bool extractionPaye = true;
            bool extractionImmos = true;
            bool extractionConseil = true;
            bool extractionBudget = true;
            bool extractionRevision = true;

            //Construction du droit d'écriture sur les applications
            bool verifDP = false;
            // verif flags mark applications opened for writing; they drive the holder checks, the
            // locks taken, the pair validator chosen and therefore the records written.
            bool verifCompta = false;
            bool verifImmos = false;
            bool verifPaye = false;
            bool verifBudg = false;
            bool verifConseil = false;
            bool verifRev = false;
            // DP write access marks only DP for locking; gestion is locked alongside it later.
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationDp)) > 0)
            {
                extractionDP = true;
                verifDP = true;
            }
            // Compta and Immo write access imply each other: either bit sets both verifCompta and
            // verifImmos.
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationCompta)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionImmos = true;
                verifCompta = true;
                verifImmos = true;
            }
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationPaye)) > 0)
            {
                extractionDP = true;
                extractionPaye = true;
                verifPaye = true;
            }
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationImmo)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionImmos = true;
                verifCompta = true;
                verifImmos = true;
            }
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationConseil)) > 0)
            {
                extractionDP = true;
                extractionConseil = true;
                verifConseil = true;
            }
            // Revision write access marks only the revision for locking; the other applications it
            // pulls in are copied read-only.
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationRevision)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionPaye = true;
                extractionImmos = true;
                extractionRevision = true;
                verifRev = true;
            }
            if ((droitEcritureTotal & ((UInt64)ApplicationExtractible.ApplicationBudget)) > 0)
            {
                extractionDP = true;
                extractionBudget = true;
                verifBudg = true;
            }

            // Read access never sets a verif flag, so read-only applications are neither checked,
            // locked nor recorded.
            ulong droitLectureTotal = (ulong)applicationsEnLecture;
            //Construction du droit de lecture sur les applications
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationDp)) > 0)
            {
                extractionDP = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationCompta)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionImmos = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationPaye)) > 0)
            {
                extractionDP = true;
                extractionPaye = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationImmo)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionImmos = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationConseil)) > 0)
            {
                extractionDP = true;
                extractionConseil = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationRevision)) > 0)
            {
                extractionDP = true;
                extractionCompta = true;
                extractionPaye = true;
                extractionImmos = true;
                extractionRevision = true;
            }
            if ((droitLectureTotal & ((UInt64)ApplicationExtractible.ApplicationBudget)) > 0)
            {
                extractionDP = true;
                extractionBudget = true;
            }

            #region Création des algorithmes de copie
            // Same path derivation as in ExtraireDossierEntier, with the same null-result
            // behaviour.
            string repertoireDossierServeur = dossier.Repertoire;
            string[] nomsLogiques = NomsLogiquesPour(dossier.ClusterName());
            string repertoireDossierLocal = ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal() + nomsLogiques[2];
            Copy.DestinationFileValidator destinationFileValidator = delegate(XFileInfo file) { return false; };
            Copy.DestinationDirectoryValidator destinationDirectoryValidator = delegate(XDirectoryInfo file) { return false; };
            Copy.SourceFileValidator sourceFileValidator = delegate(XFileInfo file) { return file.FullPath != System.IO.Path.Combine(repertoireDossierServeur, "receptions"); };
            Copy.SourceDirectoryValidator sourceDirectoryValidator = delegate(XDirectoryInfo file) { return true; };
            // Write variant: any timestamp difference takes the pair, making the local copy
            // identical to the server.
            Copy.FilePairValidator filePairValidatorDP = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return (sourceFile.LastWriteTime != destinationFile.LastWriteTime) && (sourceFile.FullPath != System.IO.Path.Combine(repertoireDossierServeur, "receptions")); };
            // Read-only variant: takes a pair only when the server file is strictly newer, so
            // local files with a later time are kept.
            Copy.FilePairValidator filePairValidatorCompta = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return (sourceFile.LastWriteTime > destinationFile.LastWriteTime) && (sourceFile.FullPath != System.IO.Path.Combine(repertoireDossierServeur, "receptions")); };
            Copy.DirectoryPairValidator directoryPairValidator = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; };
            Copy.CopyErrorValidator copyErrorValidator = delegate(XFileInfo source, XItemInfo destination)
            {
                foreach (String nomFichier in fichiersAExclure)
                {
                    if (String.Compare(source.Name, nomFichier, true) == 0)
                    {
                        return ErrorLevel.None;
                    }
                }

                if (source.Name.EndsWith(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    return ErrorLevel.None;
                }
                else if (source.FullPath.Contains(@"\doc\") || source.FullPath.Contains(@"\conseil\"))
                {
                    return ErrorLevel.Warning;
                }
                else
                {
                    return ErrorLevel.FatalError;
                }
            };
            #endregion

            String nomCentralConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserName;
            String nomLocalConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();
            CopyReport report = new CopyReport();

            #region Premier test : On ne doit pas avertir si le dossier est déjà extrait et qu'on effectue une copie
            // All holder checks run before any lock is taken, so a conflict found here leaves
            // nothing to roll back. Each passes when no one holds the subdirectory or when its
            // only holder, read at index 0, equals the connected central user.
            if (verifDP)
            {
                // Holders are read for the dp subdirectory only; gestion has no check here and is
                // only tested when locked.
                CoalaCollection utilisateursQuiLockeDP = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "dp"));
                if (utilisateursQuiLockeDP.Count > 0)
                {
                    // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                    if (!(utilisateursQuiLockeDP.Count == 1 && utilisateursQuiLockeDP[0].Equals(nomCentralConnecte)))
                    {
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            if (verifCompta)
            {
                // Applications without content in the dossier are neither checked nor locked;
                // immos follows the accounting presence flag, not a fixed-asset flag.
                if (dossier.GetComptabilitePresente() != 0)
                {
                    CoalaCollection utilisateursQuiLockeCompta = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "compta"));
                    if (utilisateursQuiLockeCompta.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockeCompta.Count == 1 && utilisateursQuiLockeCompta[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Comptabilité", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            if (verifPaye)
            {
                if (dossier.GetPayePresente() != 0)
                {
                    CoalaCollection utilisateursQuiLockePaye = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye"));

                    if (utilisateursQuiLockePaye.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockePaye.Count == 1 && utilisateursQuiLockePaye[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                if (dossier.GetPaye2Presente() != 0)
                {
                    CoalaCollection utilisateursQuiLockePaye2 = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye2"));

                    if (utilisateursQuiLockePaye2.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockePaye2.Count == 1 && utilisateursQuiLockePaye2[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            if (verifImmos)
            {
                if (dossier.GetComptabilitePresente() != 0)
                {
                    CoalaCollection utilisateursQuiLockeImmos = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "immos"));

                    if (utilisateursQuiLockeImmos.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockeImmos.Count == 1 && utilisateursQuiLockeImmos[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            if (verifConseil)
            {
                if (dossier.GetConseilsPresents() != 0)
                {
                    CoalaCollection utilisateursQuiLockeConseil = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "conseil"));

                    if (utilisateursQuiLockeConseil.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockeConseil.Count == 1 && utilisateursQuiLockeConseil[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            if (verifBudg)
            {
                if (dossier.GetBudgetsPresents() != 0)
                {
                    CoalaCollection utilisateursQuiLockeBudget = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "budget"));

                    if (utilisateursQuiLockeBudget.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockeBudget.Count == 1 && utilisateursQuiLockeBudget[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            // When every cycle of the dossier is selected the whole current revision path is
            // checked; otherwise each chosen cycle under it. An empty cycles list in that branch
            // checks nothing.
            if (verifRev)
            {
                //L'extraction complète de la revision de l'exercice en cours.
                if (cycles.Count == VueRevisionOpener.CodesCycles(dossier.Code).Count)
                {
                    // pathCompleteRevision may be empty here, in which case the path combined is
                    // the dossier directory itself.
                    CoalaCollection utilisateursQuiLockentRevision = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, pathCompleteRevision));

                    if (utilisateursQuiLockentRevision.Count > 0)
                    {
                        // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                        if (!(utilisateursQuiLockentRevision.Count == 1 && utilisateursQuiLockentRevision[0].Equals(nomCentralConnecte)))
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, pathCompleteRevision)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, pathCompleteRevision)), "Révision " + pathCompleteRevision, ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                    //L'extraction des cycles.
                else
                {
                    foreach (string cycle in cycles)
                    {
                        string chemin = pathCompleteRevision + "\\" + cycle;
                        // Cycle paths are relative to the dossier, revision path first, then the
                        // cycle code.
                        CoalaCollection utilisateursQuiLockentRevisionCycle = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, chemin));

                        if (utilisateursQuiLockentRevisionCycle.Count > 0)
                        {
                            // Si le dossier appartient à l'utilisateur, on le verrouille et on avertit.
                            if (!(utilisateursQuiLockentRevisionCycle.Count == 1 && utilisateursQuiLockentRevisionCycle[0].Equals(nomCentralConnecte)))
                            {
                                report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision " + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                        }
                    }
                }
            }
            #endregion
            //Deuxieme opération : On lock l'application.
            List<String> lockEnCours = new List<string>();

            // Si l'application dp doit etre extraite, on la verrouille.
            if (verifDP)
            {
                // Each lock taken is appended to lockEnCours as a path relative to the server
                // dossier; on a failure EmergencyUnlock releases exactly those, under the local
                // alias, before the fatal error returns.
                if (LockApplication(dossier, "dp", nomCentralConnecte, nomLocalConnecte))
                {
                    lockEnCours.Add("dp");
                }
                else
                {
                    //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                    EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                    report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "Dossier Permanent", ErrorLevel.FatalError));
                    return report;
                }
                // gestion is locked together with dp under verifDP; a conflict on it surfaces only
                // here.
                if (LockApplication(dossier, "gestion", nomCentralConnecte, nomLocalConnecte))
                {
                    lockEnCours.Add("gestion");
                }
                else
                {
                    //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                    EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                    report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "gestion")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "gestion")), "Gestion", ErrorLevel.FatalError));
                    return report;
                }
            }
            // Si l'application compta doit etre extraite, on la verrouille.
            if (verifCompta)
            {
                if (dossier.GetComptabilitePresente() != 0)
                {
                    if (LockApplication(dossier, "compta", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("compta");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Comptabilité", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            // Si l'application paye doit etre extraite, on la verrouille.
            if (verifPaye)
            {
                if (dossier.GetPayePresente() != 0)
                {
                    if (LockApplication(dossier, "paye", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("paye");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                        return report;
                    }
                }
                if (dossier.GetPaye2Presente() != 0)
                {
                    if (LockApplication(dossier, "paye2", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("paye2");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            // Si l'application immo doit etre extraite, on la verrouille.
            if (verifImmos)
            {
                if (dossier.GetComptabilitePresente() != 0)
                {
                    if (LockApplication(dossier, "immos", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("immos");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            // Si l'application conseil doit etre extraite, on la verrouille.
            if (verifConseil)
            {
                if (dossier.GetConseilsPresents() != 0)
                {
                    if (LockApplication(dossier, "conseil", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("conseil");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            // Si l'application budget doit etre extraite, on la verrouille.
            if (verifBudg)
            {
                if (dossier.GetBudgetsPresents() != 0)
                {
                    if (LockApplication(dossier, "budget", nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add("budget");
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                        return report;
                    }
                }
            }
            if (verifRev)
            {
                //L'extraction de la révision dans sa totalité.
                if (cycles.Count == VueRevisionOpener.CodesCycles(dossier.Code).Count)
                {
                    // The whole revision is locked under pathCompleteRevision and cycles under
                    // pathCompleteRevision\cycle; the same strings later become the suffixes of
                    // the recorded names.
                    if (LockApplication(dossier, pathCompleteRevision, nomCentralConnecte, nomLocalConnecte))
                    {
                        lockEnCours.Add(pathCompleteRevision);
                    }
                    else
                    {
                        //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                        EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, pathCompleteRevision)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, pathCompleteRevision)), "Révision " + pathCompleteRevision, ErrorLevel.FatalError));
                        return report;
                    }
                }
                    //L'extraction des cycles de la révision en cours.
                else
                {
                    // Cycles are locked in list order; a failure part-way releases the cycles
                    // already locked together with every earlier application.
                    foreach (string cycle in cycles)
                    {
                        string chemin = pathCompleteRevision + "\\" + cycle;
                        // LockApplication may clear and retake a lock the central user already
                        // holds under this path.
                        if (LockApplication(dossier, chemin, nomCentralConnecte, nomLocalConnecte))
                        {
                            lockEnCours.Add(chemin);
                        }
                        else
                        {
                            //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
                            EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision " + cycle, ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
            }
            
            // Troisième opération : On copie l'application complète.
            copier = new Copy(destinationFileValidator, destinationDirectoryValidator, sourceFileValidator, sourceDirectoryValidator, filePairValidatorDP, directoryPairValidator, copyErrorValidator);
            // The dossier subdirectory is always copied, with the write validator given to the
            // constructor.
            report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "dossier"), System.IO.Path.Combine(repertoireDossierLocal, "dossier"));

            if (extractionDP)
            {
                // ValidateFilePair is reassigned before each InitializeCopy so each subtree is
                // analysed with the rule for its access: write access mirrors, read-only only
                // refreshes from newer server files.
                copier.ValidateFilePair = (verifDP ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "dp"), System.IO.Path.Combine(repertoireDossierLocal, "dp"));
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "gestion"), System.IO.Path.Combine(repertoireDossierLocal, "gestion"));
            }
            if (extractionCompta)
            {
                copier.ValidateFilePair = (verifCompta ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "compta"), System.IO.Path.Combine(repertoireDossierLocal, "compta"));
            }
            if (extractionImmos)
            {
                copier.ValidateFilePair = (verifImmos ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "immos"), System.IO.Path.Combine(repertoireDossierLocal, "immos"));
            }
            if (extractionPaye)
            {
                copier.ValidateFilePair = (verifPaye ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "paye"), System.IO.Path.Combine(repertoireDossierLocal, "paye"));
                // paye2 is queued with paye whether or not the dossier has second payroll content.
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "paye2"), System.IO.Path.Combine(repertoireDossierLocal, "paye2"));
            }
            if (extractionBudget)
            {
                copier.ValidateFilePair = (verifBudg ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "budget"), System.IO.Path.Combine(repertoireDossierLocal, "budget"));
            }
            if (extractionConseil)
            {
                copier.ValidateFilePair = (verifConseil ? filePairValidatorDP : filePairValidatorCompta);
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "conseil"), System.IO.Path.Combine(repertoireDossierLocal, "conseil"));
            }
            if (extractionRevision)
            {
                // The revision copy is skipped when the dossier has no revision path at all.
                if (!string.IsNullOrEmpty(pathCompleteRevision))
                {
                    List<string> cheminsDernieresRevisions = new List<string>(2);
                    List<string> codesExosDernieresRevisions = new List<string>(2);
                    // Collects every revision path except the last, in list order: with three
                    // paths, i = 3 gives index 0 and i = 2 gives index 1; the current revision is
                    // appended after the loop. With one path the loop does nothing.
                    for (int i = cheminsRevisions.Count; i >= 2; i--)
                    {
                        string chemin = cheminsRevisions[cheminsRevisions.Count - i].Substring(cheminsRevisions[cheminsRevisions.Count - i].IndexOf(dossier.Code + @"\revision") + dossier.Code.Length + 1);
                        // For revision\A\X, Split gives revision, A and X, so index 1 is the
                        // exercise code A.
                        string codeExo = chemin.Split('\\')[1];
                        cheminsDernieresRevisions.Add(chemin);
                        codesExosDernieresRevisions.Add(codeExo);
                    }
                    // The current revision goes last, so both lists end with it.
                    cheminsDernieresRevisions.Add(pathCompleteRevision);
                    string codeExoRevEnCours = pathCompleteRevision.Split('\\')[1];
                    codesExosDernieresRevisions.Add(codeExoRevEnCours);

                    Copy.DestinationFileValidator destinationFileValidatorRev = delegate(XFileInfo file) { return false; };
                    Copy.DestinationDirectoryValidator destinationDirectoryValidatorRev = delegate(XDirectoryInfo file) { return false; };
                    // A source file is accepted only when its full path contains one of the
                    // collected revision paths.
                    Copy.SourceFileValidator sourceFileValidatorRev = delegate(XFileInfo file) { return cheminsDernieresRevisions.Find(path => file.FullPath.Contains(path)) != null; };
                    // A directory is walked when it lies in a revision path or its full path ends
                    // with an exercise code, which lets the walk pass through revision\A to reach
                    // revision\A\X.
                    Copy.SourceDirectoryValidator sourceDirectoryValidatorRev = delegate(XDirectoryInfo file) { return (cheminsDernieresRevisions.Find(path => file.FullPath.Contains(path)) != null || codesExosDernieresRevisions.Find(code => file.FullPath.EndsWith(code)) != null); };
                    // Revision files are mirrored on any timestamp difference, whatever the write
                    // mask.
                    Copy.FilePairValidator filePairValidatorRev = delegate(XFileInfo sourceFile, XFileInfo destinationFile) { return (sourceFile.LastWriteTime != destinationFile.LastWriteTime); };
                    Copy.DirectoryPairValidator directoryPairValidatorRev = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; };

                    // The revision rules replace those of the shared copier only after every other
                    // subtree has been queued.
                    copier.ValidateDestinationFile = destinationFileValidatorRev;
                    copier.ValidateDestinationDirectory = destinationDirectoryValidatorRev;
                    copier.ValidateSourceFile = sourceFileValidatorRev;
                    copier.ValidateSourceDirectory = sourceDirectoryValidatorRev;
                    copier.ValidateFilePair = filePairValidatorRev;
                    copier.ValidateDirectoryPair = directoryPairValidatorRev;
                    // Queues the whole revision folder; the validators above narrow it to the
                    // collected revisions.
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierServeur, "revision"), System.IO.Path.Combine(repertoireDossierLocal, "revision"));
                }
            }
            Log(@"Temps d'analyse du dossier " + dossier.Code + " : " + ((double)report.ElapsedMilliseconds / (double)1000).ToString());
            // Single DoCopy for every subtree queued above; its report joins the analysis reports.
            report += copier.DoCopy();
            Log(@"Temps de copie du dossier " + dossier.Code + " : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

            copier = null;
            // A fatal error releases every lock taken in this call and returns before any record
            // is written.
            if (report.ErrorList.Exists(e => e.Fatal))
            {
                EmergencyUnlock(lockEnCours, repertoireDossierServeur, nomLocalConnecte);
                return report;
            }
            
            // Un hack irréprésentable : on force la copie de certains fichiers qu'il nous faut absolument Gestion et Paye
            DirectoryInfo info = new DirectoryInfo(repertoireDossierServeur);
            DirectoryInfo lInfo = new DirectoryInfo(repertoireDossierLocal);
            // The groupe file is copied next to the local dossier directory, overwriting; any
            // failure is ignored.
            String repertoireGroupeDossier = info.Parent.FullName + @"\groupe";
            String repertoireLocalGroupeDossier = lInfo.Parent.FullName + @"\groupe";
            try
            {
                System.IO.File.Copy(repertoireGroupeDossier, repertoireLocalGroupeDossier, true);
            }
            catch
            { }

            //On supprime le fichier _dossiers_ pour éviter les problèmes de copies incomplètes
            String fichier_ = lInfo.Parent.FullName + @"\_dossiers_";
            try
            {
                // Deletes _dossiers_ in the local parent folder; any failure is swallowed.
                if (System.IO.File.Exists(fichier_))
                {
                    System.IO.File.Delete(fichier_);
                }
            }
            catch
            { }

            System.Diagnostics.Stopwatch stopper = System.Diagnostics.Stopwatch.StartNew();
            // Runs after a successful copy and before the records are written; its outcome is not
            // checked.
            Shell.SynchroGiTempsPortableServeur();
            stopper.Stop();
            Log(@"Temps de synchronisation de la saisie des temps : " + ((double)stopper.ElapsedMilliseconds / (double)1000).ToString());

            // Quatrieme opération : On enregistre l'extraction.
            foreach (String extraction in lockEnCours)
            {
                // On cree l'enregistrement a ajouter
                FichierExtraitNG fichierExtrait = new FichierExtraitNG();
                fichierExtrait.Collaborateur = nomCentralConnecte;
                fichierExtrait.DateExtraction = FormaterDate(DateTime.Now);
                fichierExtrait.MachineName = EnvironementHelper.ComputerName();
                // One record per lock taken, with the lock path appended to both logical names,
                // for example a NomCentral ending in D01\compta; DossiersExtraits reads that last
                // segment back to tag the dossier.
                fichierExtrait.NomCentral = nomsLogiques[0] + "\\" + extraction;
                fichierExtrait.NomLocal = nomsLogiques[1] + "\\" + extraction;
                // Each record stores this machine's serial, which rapatriement compares with its
                // own to refuse returns from another machine.
                fichierExtrait.SerialNumber = this.GetSerialNumber().ToString();

                // Qui va dans le dictionnaire
                List<FichierExtraitNG> fichiersSurveillesParLaSession;
                // The list is created on first use and then appended to, once per lock.
                if (!fichiersVerrouilles.ContainsKey(nomCentralConnecte))
                {
                    fichiersSurveillesParLaSession = new List<FichierExtraitNG>();
                    fichiersVerrouilles[nomCentralConnecte] = fichiersSurveillesParLaSession;
                }
                else
                {
                    fichiersSurveillesParLaSession = fichiersVerrouilles[nomCentralConnecte];
                }
                fichiersSurveillesParLaSession.Add(fichierExtrait);
            }

            // The .loc file is rewritten once after all records are added.
            EcrireFichiersLoc(nomCentralConnecte);
            return report;
        }

        /// <summary>
        /// Locks dossier\applicationShortName under userLockAlias through its logical name; a null
        /// name locks the dossier directory itself, since Path.Combine with an empty part returns
        /// the first path. If connectedUser is reported as holder, every lock that user has under
        /// that logical name is released and the lock retried. Returns true only when the final
        /// holder equals userLockAlias.
        /// </summary>
        bool LockApplication(CalneLia.Kernel.Model.Dossier.Dossier dossier, String applicationShortName, String connectedUser, String userLockAlias)
        {
            string logicalPath = System.IO.Path.Combine(dossier.Repertoire, applicationShortName ?? string.Empty);
            string logicalName = CoalaString.NomPhysiqueToNomLogique_(logicalPath, KernelLocker.LogicalsNames());
            // Lock_for_ returns the holder after the attempt, compared with the alias below.
            string detenteurActuelDuVerrou = KernelLocker.Lock_for_(logicalName, userLockAlias);

            //Si le dossier est déjà verrouillé par l'utilisateur connecté.
            //On supprime tous les verrous positionnés par l'utilisateur
            if ((detenteurActuelDuVerrou != null) && detenteurActuelDuVerrou.Equals(connectedUser))
            {
                // Clears locks held under the central name so the path can be locked again under
                // the local alias.
                foreach (Object verrou in KernelLocker.GetPathesLocked_for_under(connectedUser, logicalName))
                {
                    // Each path is released under connectedUser, the name it was locked under.
                    KernelLocker.Unlock_for_((String)verrou, connectedUser);
                }

                // Second attempt; its holder decides the result.
                detenteurActuelDuVerrou = KernelLocker.Lock_for_(logicalName, userLockAlias);
            }

            //Si le verrouillage n'a pas pu être fait (nous même ou par quelqu'un d'autre... on sort en lançant une erreur pour l'utilisateur
            if (detenteurActuelDuVerrou != userLockAlias)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a whole extracted dossier back: checks that the connected user holds it, that no
        /// one else does and that this machine made the extraction, copies the local directory over
        /// the server one, releases the lock, flushes local time-entry caches to the server, runs
        /// REINTEGRATION and removes the record. A fatal copy error returns with lock and record
        /// kept.
        /// </summary>
        public CopyReport RapatrierDossierEntier(CalneLia.Kernel.Model.Dossier.Dossier dossier)
        {
            // contacts.json is ignored on failure in this direction as well as the extraction
            // names.
            String[] fichiersAExclure = new String[] { "personnel.ldb", "synchro.ini", "_estamp_", "rappro", "lettrages.log", "receptions", "contacts.json" };
            // Always taken, whatever the timestamps; matched against the lowercased file name.
            String[] fichiersAForcementCopier = new String[] { "personnel.mdb" };

            // On cherche les vieux fichiers logiques à partir du dossier moderne		
            var nomsLogiques = NomsLogiquesPour(dossier.ClusterName());
            
            String nomLocalConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();

            String repertoireDossierServeur = dossier.Repertoire;
            String repertoireDossierLocal = ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal() + nomsLogiques[2];


            #region Algorithmes de copie
            // All four item validators accept everything in this direction.
            Copy.DestinationFileValidator destinationFileValidatorDP = delegate(XFileInfo file) { return true; };
            Copy.DestinationDirectoryValidator destinationDirectoryValidatorDP = delegate(XDirectoryInfo file) { return true; };
            Copy.SourceFileValidator sourceFileValidatorDP = delegate(XFileInfo file) { return true; };
            Copy.SourceDirectoryValidator sourceDirectoryValidatorDP = delegate(XDirectoryInfo file) { return true; };
            Copy.FilePairValidator filePairValidatorDP = delegate(XFileInfo sourceFile, XFileInfo destinationFile) 
            {
                // The forced copy is tested before the newer-file guard, so personnel.mdb never
                // throws.
                if (fichiersAForcementCopier.Contains(sourceFile.Name.ToLower()))
                {
                    return true;
                }
                else if (!sourceFile.FullPath.Contains(@"\revision\") && !sourceFile.FullPath.EndsWith(@"\dossier"))
                {
                    // Outside revision and dossier paths, a local file more than one second older
                    // than its server counterpart throws, so a stale copy cannot replace newer
                    // server data: local 10:00:00 against server 10:00:02 gives 10:00:01 <
                    // 10:00:02 and throws, while a half-second gap passes and the pair is taken
                    // because the times differ.
                    if (sourceFile.LastWriteTime.AddSeconds(1.0) < destinationFile.LastWriteTime)
                    {
                        // The message names the server file that is newer.
                        throw new Exception("Impossible d'écraser le fichier plus récent " + destinationFile.FullPath);
                    }
                }

                // Within the one-second tolerance or on excluded paths, any difference takes the
                // pair.
                return sourceFile.LastWriteTime != destinationFile.LastWriteTime; 
            };
            Copy.DirectoryPairValidator directoryPairValidatorDP = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; };
            Copy.CopyErrorValidator copyErrorValidatorDP = delegate(XFileInfo source, XItemInfo destination)
            {
                foreach (String nomFichier in fichiersAExclure)
                {
                    if (String.Compare(source.Name, nomFichier, true) == 0)
                    {
                        return ErrorLevel.None;
                    }
                }

                if (source.Name.EndsWith(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    return ErrorLevel.None;
                }
                else if (source.FullPath.Contains(@"\doc\") || source.FullPath.Contains(@"\conseil\"))
                {
                    return ErrorLevel.Warning;
                }
                else
                {
                    return ErrorLevel.FatalError;
                }
            }; 
            #endregion

            CopyReport report = new CopyReport();
            // Premier test : On ne rapatrie pas si le dossier n'est pas extrait par le connecte
            CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(repertoireDossierServeur);
            // Needs at least one holder and a record of the connected user, for this machine's
            // serial, matching the server path; otherwise NoLockError.
            if (utilisateurs.Count == 0 || !FichierEstExtrait(repertoireDossierServeur))
            {
                report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }
            // On ne rapatrie pas si le dossier est extrait par un autre.
            String autreUtilisateur = "";
            // Any holder other than the local alias, even alongside it, counts as someone else
            // holding the dossier.
            foreach (String user in utilisateurs)
            {
                if (user != nomLocalConnecte)
                {
                    autreUtilisateur = user;
                    break;
                }
            }
            // An empty string means every holder was the local alias.
            if (autreUtilisateur != "")
            {
                report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }
            // Troisième test : On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
            FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(repertoireDossierServeur, KernelLocker.LogicalsNames()));
            if (infosExtraction == null)
            {
                report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }
            else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
            {
                report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }

            // Deuxieme opération : On copie le dossier.
            copier = new Copy(destinationFileValidatorDP, destinationDirectoryValidatorDP, sourceFileValidatorDP, sourceDirectoryValidatorDP, filePairValidatorDP, directoryPairValidatorDP, copyErrorValidatorDP);
            // Source and destination are swapped compared with extraction: the local dossier
            // directory is copied onto the server one.
            report += copier.InitializeCopy(repertoireDossierLocal, repertoireDossierServeur);
            Log(@"Temps d'analyse du dossier " + dossier.Code + " : " + ((double)report.ElapsedMilliseconds / (double)1000).ToString());
            report += copier.DoCopy();
            Log(@"Temps de copie du dossier " + dossier.Code + " : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);

            copier = null;
            // A fatal copy error returns with the lock and the record left in place.
            if (report.ErrorList.Exists(e => e.Fatal))
            {
                return report;
            }
            
            // En théorie, le dossier doit être libéré sur le poste local et en central.
            this.KernelLocker.Unlock_for_(repertoireDossierServeur, nomLocalConnecte);
            // Succeeds only when no holder at all remains after releasing under the local alias.
            if (this.KernelLocker.GetLockerOf_(repertoireDossierServeur) != null)
            {
                // Reached with the files already on the server, but the record and caches
                // untouched.
                report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierServeur), DirectoryInfoFactory.GetDirectoryInfo(repertoireDossierLocal), null, ErrorLevel.FatalError));
                return report;
            }

            // POST-COPIE
            // 1.1) En local, nettoyage des fichiers de cache.
            // Supprimer les _estampillé_ situé en local !
            CoalaFilename lesBulletinsLocaux = (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal())).
            Construct_(@"local\bases\majgi\bulletins").Construct_(dossier.Code);
            // The dossier's local bulletins cache under local\bases\majgi is copied to the same
            // path on the server site and then deleted locally; the lines cache below follows the
            // same steps.
            if (lesBulletinsLocaux.Exists())
            {
                CoalaFilenameHelper.CopierVers_signalerA_controleEstampille_(lesBulletinsLocaux, (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite())).Construct_(@"local\bases\majgi\bulletins").Construct_(dossier.Code).AsString(), (Editor)null, false);
                // The local cache is deleted right after the copy call; the copy's outcome is not
                // checked first.
                lesBulletinsLocaux.Delete();
            }

            CoalaFilename lesLignesLocales = (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal())).Construct_(@"local\bases\majgi\lignes").Construct_(dossier.Code);
            if (lesLignesLocales.Exists())
            {
                CoalaFilenameHelper.CopierVers_signalerA_controleEstampille_(lesLignesLocales, (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite())).Construct_(@"local\bases\majgi\lignes").Construct_(dossier.Code).AsString(), (Editor)null, false);
                lesLignesLocales.Delete();
            }

            // Si le dossier est extrait, rapatrié, on doit refaire l'analyse critique.
            System.Diagnostics.Stopwatch stopper = new System.Diagnostics.Stopwatch();
            stopper.Start();
            // Runs the connected collaborator's REINTEGRATION rubric for today's date.
            SiteCoala.siteCoalaClass._CollaborateurConnecte().ExecuterRubriqueDeNom_au_(@"REINTEGRATION", CoalaDateTime.Aujourdhui());
            stopper.Stop();
            Log(@"Temps pour REINTEGRATION : " + ((double)stopper.ElapsedMilliseconds / (double)1000).ToString());

            // Quatrieme opération : On supprime l'enregistrement du rapatriement.
            // Seulement dans le cas ou on est toujours connecté en local, si on a été flashé, si la connection a sauté ou a été interrompue, il ne faut pas supprimer le fichier !
            String collaborateur = DataBaseEs.dataBaseEsClass._LaDataBase().UserName;
            // Removes the whole-dossier record, matched on the central logical name exactly and
            // case-sensitively, then rewrites the .loc file; when the list ends empty
            // EcrireFichiersLoc deletes both copies.
            if (fichiersVerrouilles.ContainsKey(collaborateur))
            {
                // Records of this dossier with an application suffix do not match and stay.
                fichiersVerrouilles[collaborateur].RemoveAll(f => f.NomCentral == nomsLogiques[0]);
            }

            EcrireFichiersLoc(collaborateur);
            // Comme on vient de rapatrier le dossier, on regarde s'il reste des fichiers extraits par l'utilisateur, si non on supprime le lien sur const_user
            InterpreterFichierLoc(collaborateur);

            return report;
        }

        /// <summary>
        /// True when the dossier's cluster name is held by the local alias and the dossier
        /// directory has exactly one holder, that same alias; RapatrierDossier uses it to switch to
        /// the whole-dossier path.
        /// </summary>
        public bool IsRapatrierDossierEntier(CalneLia.Kernel.Model.Dossier.Dossier dossier)
        {
            String nomLocalConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();
            // GetLockerOf_ and GetLockersOf_ are each called twice, so the locker is queried four
            // times.
            return
                KernelLocker.GetLockerOf_(dossier.ClusterName()) != null &&
                KernelLocker.GetLockerOf_(dossier.ClusterName()).Equals(nomLocalConnecte) &&
                KernelLocker.GetLockersOf_(dossier.Repertoire).Count == 1 &&
                KernelLocker.GetLockersOf_(dossier.Repertoire)[0].Equals(nomLocalConnecte);
        }

        /// <summary>
        /// Partial rapatriement of the applications in the mask. After an optional contact sync it
        /// defers to RapatrierDossierEntier when the dossier is held whole; otherwise it checks
        /// each selected application with content, copies local to server, releases and verifies
        /// each lock, flushes caches, runs REINTEGRATION and removes one record per released lock.
        /// </summary>
        public CopyReport RapatrierDossier(CalneLia.Kernel.Model.Dossier.Dossier dossier, int applications, String partOfPathRev, String pathCompleteRevision, List<string> cycles)
        {
            String[] fichiersAExclure = new String[] { "personnel.ldb", "synchro.ini", "_estamp_", "rappro", "lettrage.log", "receptions", "contacts.json" };
            String[] fichiersAForcementCopier = new String[] { "personnel.mdb" };
            String nomLocalConnecte = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();
            // Zero applications returns before any contact sync or check.
            if (applications == 0)
            {
                return new CopyReport();
            }
            
            CopyReport report = new CopyReport();

            if (ConfigurerCoala.configurerCoalaClass._NouvelleGestionDesContacts())
            {
                // Contact push then pull; their warnings are lost when the whole-dossier branch
                // below returns its own report.
                report += MongoDeLocalVersCentral();
                report += MongoDeCentralVersLocal();
            }

            // Si le dossier est verrouille en rapatriement complet, on rapatrie
            // les applications choisies en ecriture aussi
            if (IsRapatrierDossierEntier(dossier))
            {
                // The mask, revision arguments and cycles are not used on this path.
                return RapatrierDossierEntier(dossier);
            }
            else
            {
                #region Calcul du rapatriement à faire
                // On cherche les vieux fichiers logiques à partir du dossier moderne		
                String repertoireDossierServeur = dossier.Repertoire;
                // Same path derivation as in extraction; a null result makes the next line throw.
                var nomsLogiques = NomsLogiquesPour(dossier.ClusterName());

                String repertoireDossierLocal = ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal() + nomsLogiques[2];
                bool copierDP = false;
                bool copierCompta = false;
                bool copierPaye = false;
                bool copierImmos = false;
                bool copierConseil = false;
                bool copierBudget = false;
                bool copierRevision = false;

                if ((applications & ((int)ApplicationExtractible.ApplicationDp)) > 0)
                {
                    copierDP = true;
                }
                // Compta and Immo bits both select compta and immos; DP is never implied by
                // another bit here.
                if ((applications & ((int)ApplicationExtractible.ApplicationCompta)) > 0)
                {
                    copierCompta = true;
                    copierImmos = true;
                }
                if ((applications & ((int)ApplicationExtractible.ApplicationPaye)) > 0)
                {
                    copierPaye = true;
                }
                if ((applications & ((int)ApplicationExtractible.ApplicationImmo)) > 0)
                {
                    copierCompta = true;
                    copierImmos = true;
                }
                if ((applications & ((int)ApplicationExtractible.ApplicationConseil)) > 0)
                {
                    copierConseil = true;
                }
                if ((applications & ((int)ApplicationExtractible.ApplicationRevision)) > 0)
                {
                    copierRevision = true;
                }
                if ((applications & ((int)ApplicationExtractible.ApplicationBudget)) > 0)
                {
                    copierBudget = true;
                }
                #endregion

                #region Création des algorithmes de copie
                Copy.DestinationFileValidator destinationFileValidatorDP = delegate(XFileInfo file) { return true; };
                Copy.DestinationDirectoryValidator destinationDirectoryValidatorDP = delegate(XDirectoryInfo file) { return true; };
                Copy.SourceFileValidator sourceFileValidatorDP = delegate(XFileInfo file) { return true; };
                Copy.SourceDirectoryValidator sourceDirectoryValidatorDP = delegate(XDirectoryInfo file) { return true; };
                // Same rules as in RapatrierDossierEntier: personnel.mdb is always taken, and
                // outside revision and dossier paths a local file more than a second older than
                // its server counterpart throws.
                Copy.FilePairValidator filePairValidatorDP = delegate(XFileInfo sourceFile, XFileInfo destinationFile)
                {
                    if (fichiersAForcementCopier.Contains(sourceFile.Name.ToLower()))
                    {
                        return true;
                    }
                    else if (!sourceFile.FullPath.Contains(@"\revision\") && !sourceFile.FullPath.EndsWith(@"\dossier"))
                    {
                        if (sourceFile.LastWriteTime.AddSeconds(1.0) < destinationFile.LastWriteTime)
                        {
                            throw new Exception("Impossible d'écraser le fichier plus récent " + destinationFile.FullPath);
                        }
                    }

                    return sourceFile.LastWriteTime != destinationFile.LastWriteTime;
                };
                Copy.DirectoryPairValidator directoryPairValidatorDP = delegate(XDirectoryInfo sourceDir, XDirectoryInfo destinationDir) { return true; };
                Copy.CopyErrorValidator copyErrorValidatorDP = delegate(XFileInfo source, XItemInfo destination)
                {
                    foreach (String nomFichier in fichiersAExclure)
                    {
                        if (String.Compare(source.Name, nomFichier, true) == 0)
                        {
                            return ErrorLevel.None;
                        }
                    }

                    if (source.Name.EndsWith(".lnk", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return ErrorLevel.None;
                    }
                    else if (source.FullPath.Contains(@"\doc\") || source.FullPath.Contains(@"\conseil\"))
                    {
                        return ErrorLevel.Warning;
                    }
                    else
                    {
                        return ErrorLevel.FatalError;
                    }
                };
                #endregion

                #region Premier test : On ne rapatrie pas si le dossier n'est pas extrait par le connecte
                // Checks run in the order DP, compta, paye, paye2, immos, conseil, budget,
                // revision and stop at the first failure, before any file is copied or lock
                // released.
                if (copierDP)
                {
                    CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "dp"));
                    // FichierEstExtrait looks for a record of the central user for this machine
                    // with this path.
                    if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "dp")))
                    {
                        report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                    // On ne rapatrie pas si le dossier est extrait par un autre.
                    String autreUtilisateur = "";
                    foreach (String user in utilisateurs)
                    {
                        if (user != nomLocalConnecte)
                        {
                            autreUtilisateur = user;
                            break;
                        }
                    }
                    if (autreUtilisateur != "")
                    {
                        report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                    // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                    FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "dp"), KernelLocker.LogicalsNames()));
                    // The record is looked up again by logical name among all collaborators so its
                    // machine serial can be compared.
                    if (infosExtraction == null)
                    {
                        report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                    else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                    {
                        report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                }
                if (copierCompta)
                {
                    if (dossier.GetComptabilitePresente() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "compta"));

                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "compta")))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Comptabilité", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Compta", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "compta"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Compta", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Compta", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                if (copierPaye)
                {
                    if (dossier.GetPayePresente() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye"));

                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "paye")))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "paye"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                    if (dossier.GetPaye2Presente() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye2"));

                        if (utilisateurs.Count == 0)
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "paye2"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                if (copierImmos)
                {
                    if (dossier.GetComptabilitePresente() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "immos"));

                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "immos")))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "immos"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                if (copierConseil)
                {
                    if (dossier.GetConseilsPresents() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "conseil"));
                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "conseil")))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "conseil"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                if (copierBudget)
                {
                    if (dossier.GetBudgetsPresents() != 0)
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, "budget"));

                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, "budget")))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, "budget"), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                    }
                }
                // Whole-revision mode requires every cycle of this revision to be selected and
                // revision.xlsx under partOfPathRev to be held by the local alias; otherwise each
                // chosen cycle under partOfPathRev is checked separately.
                if (copierRevision)
                {
                    //Le rapatriement de la révision dans sa totalité.
                    if (cycles.Count == VueRevisionOpener.CodesCyclesOneRevision(dossier.Code, pathCompleteRevision).Count && ((KernelLocker.GetLockerOf_(System.IO.Path.Combine(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev), "revision.xlsx"))) == nomLocalConnecte))
                    {
                        CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev));

                        if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)))
                        {
                            report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev)), "Révision " + partOfPathRev, ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier est extrait par un autre.
                        String autreUtilisateur = "";
                        foreach (String user in utilisateurs)
                        {
                            if (user != nomLocalConnecte)
                            {
                                autreUtilisateur = user;
                                break;
                            }
                        }
                        if (autreUtilisateur != "")
                        {
                            report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev)), "Révision " + partOfPathRev, ErrorLevel.FatalError));
                            return report;
                        }
                        // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                        FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev), KernelLocker.LogicalsNames()));
                        if (infosExtraction == null)
                        {
                            report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev)), "Révision " + partOfPathRev, ErrorLevel.FatalError));
                            return report;
                        }
                        else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                        {
                            report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev)), "Révision " + partOfPathRev, ErrorLevel.FatalError));
                            return report;
                        }
                    }
                        //Le rapatriement des cycles de la révision en cours.
                    else
                    {
                        foreach (string cycle in cycles)
                        {
                            // Cycle paths are built from partOfPathRev, not from
                            // pathCompleteRevision.
                            string chemin = partOfPathRev + "\\" + cycle;
                            CoalaCollection utilisateurs = KernelLocker.GetLockersOf_(System.IO.Path.Combine(repertoireDossierServeur, chemin));

                            if (utilisateurs.Count == 0 || !FichierEstExtrait(System.IO.Path.Combine(repertoireDossierServeur, chemin)))
                            {
                                report.ErrorList.Add(new NoLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision" + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                            // On ne rapatrie pas si le dossier est extrait par un autre.
                            String autreUtilisateur = "";
                            foreach (String user in utilisateurs)
                            {
                                if (user != nomLocalConnecte)
                                {
                                    autreUtilisateur = user;
                                    break;
                                }
                            }
                            if (autreUtilisateur != "")
                            {
                                report.ErrorList.Add(new OtherLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision" + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                            // On ne rapatrie pas si le dossier n'a pas ete extrait sur cet ordinateur.
                            FichierExtraitNG infosExtraction = GetFichierExtrait(CoalaString.NomPhysiqueToNomLogique_(System.IO.Path.Combine(repertoireDossierServeur, chemin), KernelLocker.LogicalsNames()));
                            if (infosExtraction == null)
                            {
                                report.ErrorList.Add(new InconsistantLockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision" + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                            else if (infosExtraction.SerialNumber != GetTextualSerialNumber())
                            {
                                report.ErrorList.Add(new OtherLaptopError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision" + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                        }
                    }
                }
                #endregion

                // Deuxieme opération : On copie le dossier.
                copier = new Copy(destinationFileValidatorDP, destinationDirectoryValidatorDP, sourceFileValidatorDP, sourceDirectoryValidatorDP, filePairValidatorDP, directoryPairValidatorDP, copyErrorValidatorDP);
                // The dossier subdirectory is always sent back; then each selected application,
                // with paye2 queued next to paye.
                report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "dossier"), System.IO.Path.Combine(repertoireDossierServeur, "dossier"));
                if (copierDP)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "dp"), System.IO.Path.Combine(repertoireDossierServeur, "dp"));
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "gestion"), System.IO.Path.Combine(repertoireDossierServeur, "gestion"));
                }
                if (copierCompta)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "compta"), System.IO.Path.Combine(repertoireDossierServeur, "compta"));
                }
                if (copierImmos)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "immos"), System.IO.Path.Combine(repertoireDossierServeur, "immos"));
                }
                if (copierPaye)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "paye"), System.IO.Path.Combine(repertoireDossierServeur, "paye"));
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "paye2"), System.IO.Path.Combine(repertoireDossierServeur, "paye2"));
                }
                if (copierBudget)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "budget"), System.IO.Path.Combine(repertoireDossierServeur, "budget"));
                }
                if (copierConseil)
                {
                    report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, "conseil"), System.IO.Path.Combine(repertoireDossierServeur, "conseil"));
                }
                if (copierRevision)
                {
                    // The copy chooses between whole revision and cycles by cycle count alone.
                    if (cycles.Count == VueRevisionOpener.CodesCyclesOneRevision(dossier.Code, pathCompleteRevision).Count)
                    {
                        // The whole revision folder under partOfPathRev is copied back in one
                        // subtree.
                        report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev), System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev));
                    }
                    else
                    {
                        foreach (string cycle in cycles)
                        {
                            string chemin = partOfPathRev + "\\" + cycle;
                            // Each cycle folder is queued as its own subtree.
                            report += copier.InitializeCopy(System.IO.Path.Combine(repertoireDossierLocal, chemin), System.IO.Path.Combine(repertoireDossierServeur, chemin));
                        }
                    }
                }

                Log(@"Temps d'analyse du dossier " + dossier.Code + " : " + ((double)report.ElapsedMilliseconds / (double)1000).ToString());
                report += copier.DoCopy();
                Log(@"Temps de copie du dossier " + dossier.Code + " : " + ((double)copier.ElapsedMilliseconds / (double)1000).ToString() + " ; nombre de fichiers copiés : " + copier.NumberOfCopiedFiles);
                
                copier = null;
                // Fatal copy errors return before any lock is released or record removed.
                if (report.ErrorList.Exists(e => e.Fatal))
                {
                    return report;
                }

                // En théorie, le dossier doit être libéré sur le poste local et en central.
                List<string> lockEnCours = new List<string>();
                // Locks are released one application at a time under the local alias; lockEnCours
                // here lists released paths, whose records are removed afterwards.
                if (copierDP)
                {
                    this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "dp"), nomLocalConnecte);
                    // A non-empty holder after release stops with ImpossibleUnlockError.
                    if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "dp"))))
                    {
                        report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "dp")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "dp")), "DP", ErrorLevel.FatalError));
                        return report;
                    }
                    // Added only after the release is confirmed.
                    lockEnCours.Add("dp");

                    this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "gestion"), nomLocalConnecte);
                    if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "gestion"))))
                    {
                        report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "gestion")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "gestion")), "Gestion", ErrorLevel.FatalError));
                        return report;
                    }
                    lockEnCours.Add("gestion");
                }
                if (copierCompta)
                {
                    if (dossier.GetComptabilitePresente() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "compta"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "compta"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "compta")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "compta")), "Comptabilité", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("compta");
                    }
                }
                if (copierPaye)
                {
                    if (dossier.GetPayePresente() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "paye"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("paye");
                    }
                    if (dossier.GetPaye2Presente() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "paye2"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "paye2"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "paye2")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "paye2")), "Paye", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("paye2");
                    }
                }
                if (copierImmos)
                {
                    if (dossier.GetComptabilitePresente() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "immos"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "immos"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "immos")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "immos")), "Investissements et financements", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("immos");
                    }
                }
                if (copierConseil)
                {
                    if (dossier.GetConseilsPresents() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "conseil"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "conseil"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "conseil")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "conseil")), "Conseil", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("conseil");
                    }
                }
                if (copierBudget)
                {
                    if (dossier.GetBudgetsPresents() != 0)
                    {
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, "budget"), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, "budget"))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, "budget")), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, "budget")), "Budget", ErrorLevel.FatalError));
                            return report;
                        }
                        lockEnCours.Add("budget");
                    }
                }
                if (copierRevision)
                {
                    // Here whole-revision mode tests the holder of partOfPathRev itself rather
                    // than revision.xlsx.
                    if (cycles.Count == VueRevisionOpener.CodesCyclesOneRevision(dossier.Code, pathCompleteRevision).Count && ((KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev))) == nomLocalConnecte))
                    {
                        // Released under the local alias, the identity extraction locked it under.
                        this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev), nomLocalConnecte);
                        if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev))))
                        {
                            report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, partOfPathRev)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, partOfPathRev)), "Révision " + partOfPathRev, ErrorLevel.FatalError));
                            return report;
                        }
                        // The suffix matches the one appended to the record's names at extraction
                        // time.
                        lockEnCours.Add(partOfPathRev);
                    }
                    else
                    {
                        foreach (string cycle in cycles)
                        {
                            string chemin = partOfPathRev + "\\" + cycle;
                            this.KernelLocker.Unlock_for_(System.IO.Path.Combine(repertoireDossierServeur, chemin), nomLocalConnecte);
                            if (!String.IsNullOrEmpty(this.KernelLocker.GetLockerOf_(System.IO.Path.Combine(repertoireDossierServeur, chemin))))
                            {
                                report.ErrorList.Add(new ImpossibleUnlockError(dossier, DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierServeur, chemin)), DirectoryInfoFactory.GetDirectoryInfo(System.IO.Path.Combine(repertoireDossierLocal, chemin)), "Révision " + cycle, ErrorLevel.FatalError));
                                return report;
                            }
                            lockEnCours.Add(chemin);
                        }
                    }
                }

                // POST-COPIE
                // 1.1) En local, nettoyage des fichiers de cache.
                // Supprimer les _estampillé_ situé en local !
                if (copierDP || copierPaye)
                {
                    // The bulletins cache is flushed only when DP or payroll came back, the lines
                    // cache when DP or accounting did; each is copied to the server site path and
                    // then deleted locally.
                    CoalaFilename lesBulletinsLocaux = (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal())).Construct_(@"local\bases\majgi\bulletins").Construct_(dossier.Code);
                    if (lesBulletinsLocaux.Exists())
                    {
                        // Same helper and arguments as in RapatrierDossierEntier.
                        CoalaFilenameHelper.CopierVers_signalerA_controleEstampille_(lesBulletinsLocaux, (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite())).Construct_(@"local\bases\majgi\bulletins").Construct_(dossier.Code).AsString(), (Editor)null, false);
                        lesBulletinsLocaux.Delete();
                    }
                }
                if (copierDP || copierCompta)
                {
                    CoalaFilename lesLignesLocales = (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal())).Construct_(@"local\bases\majgi\lignes").Construct_(dossier.Code);
                    if (lesLignesLocales.Exists())
                    {
                        CoalaFilenameHelper.CopierVers_signalerA_controleEstampille_(lesLignesLocales, (new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite())).Construct_(@"local\bases\majgi\lignes").Construct_(dossier.Code).AsString(), (Editor)null, false);
                        lesLignesLocales.Delete();
                    }
                }

                // 1.2) sur central, R.A.S.

                // 2) Dans tous les cas (si le dossier est extrait, rapatrié, déversé) on doit refaire l'analyse critique.
                System.Diagnostics.Stopwatch stopper = new System.Diagnostics.Stopwatch();
                stopper.Start();
                // Runs the connected collaborator's REINTEGRATION rubric for today's date.
                SiteCoala.siteCoalaClass._CollaborateurConnecte().ExecuterRubriqueDeNom_au_(@"REINTEGRATION", CoalaDateTime.Aujourdhui());
                stopper.Stop();
                Log(@"Temps pour REINTEGRATION : " + ((double)stopper.ElapsedMilliseconds / (double)1000).ToString());
                
                // Quatrieme opération : On supprime l'enregistrement du rapatriement.
                // Seulement dans le cas ou on est toujours connecté en local, si on a été flashé, si la connection a sauté ou a été interrompue, il ne faut pas supprimer le fichier !
                String collaborateur = DataBaseEs.dataBaseEsClass._LaDataBase().UserName;
                // Each released path removes the records whose NomCentral equals the central
                // logical name plus a backslash and that path.
                if (fichiersVerrouilles.ContainsKey(collaborateur))
                {
                    foreach (String appli in lockEnCours)
                    {
                        // Comparison is exact and case-sensitive.
                        fichiersVerrouilles[collaborateur].RemoveAll(f => f.NomCentral == nomsLogiques[0] + "\\" + appli);
                    }
                }

                // Rewrites the collaborator's .loc file, or deletes it when no record remains.
                EcrireFichiersLoc(collaborateur);
                // Comme on vient de rapatrier le dossier, on regarde s'il reste des fichiers extraits par l'utilisateur, si non on supprime le lien sur const_user
                InterpreterFichierLoc(collaborateur);
                dossier.RevoirReferences();
                return report;
            }
        }

        /// <summary>
        /// Looks for codeCollabo.loc in the configured users directory: when present the database
        /// locks local clusters from it, otherwise every lock held under codeCollabo_loc is
        /// released. With the parameterless constructor this is the directory EcrireFichiersLoc
        /// writes to.
        /// </summary>
        void InterpreterFichierLoc(String codeCollabo)
        {
            // Checks the file just written or deleted by EcrireFichiersLoc.
            if (System.IO.File.Exists(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs + @"\" + codeCollabo + @".loc"))
            {
                // The file name with its extension is passed to the database.
                DataBaseEs.dataBaseEsClass._LaDataBase().LockLocalsClusters_(codeCollabo + ".loc");
            }
            else
            {
                // The lock identity uses an underscore, codeCollabo_loc, not the file name.
                DataBaseEs.dataBaseEsClass._LaDataBase()._Locker.UnlockAllFor_(codeCollabo + "_loc");
            }
        }

        /// <summary>
        /// Text of the C: volume serial, computed once and then returned from the static cache.
        /// </summary>
        public string GetTextualSerialNumber()
        {
            // The cache is filled on the first call and never refreshed.
            if (localSerialNumber == null)
            {
                localSerialNumber = this.GetSerialNumber().ToString();
            }
            return localSerialNumber;
        }

        #region numero de série
        /// <summary>
        /// Reads the serial of the c:\ volume through the GetVolumeInformation wrapper; the call's
        /// return value is not checked. The serial comes back as a signed int, so its text may
        /// start with a minus sign.
        /// </summary>
        int GetSerialNumber()
        {
            StringBuilder sysNameBuff = new StringBuilder(256);
            StringBuilder fileSystemNameBuff = new StringBuilder(256);
            int serialNumber, maxComponentLen, fileSystemFlags;

            // Only the serial output is used; the name buffers and other outputs are discarded.
            Kernel32.GetVolumeInformation(@"c:\", sysNameBuff, sysNameBuff.Capacity, out serialNumber, out maxComponentLen, out fileSystemFlags, fileSystemNameBuff, fileSystemNameBuff.Capacity);
            return serialNumber;
        }
        #endregion

        #region Emergency Unlock
        /// <summary>
        /// Paths are combined with racine, the server dossier root, so entries must be relative,
        /// such as dp or a revision cycle path, and are released under codeLock.
        /// </summary>
        void EmergencyUnlock(List<String> applicationsVerrouilles, String racine, String codeLock)
        {
            // Libère les applications déjà verrouillées lorsqu'une extraction échoue en cours de route
            foreach (String chemin in applicationsVerrouilles)
            {
                // Each release is independent; its result is not checked.
                KernelLocker.Unlock_for_(System.IO.Path.Combine(racine, chemin), codeLock);
            }
        }
        #endregion
        #endregion

        #region gestion des fichiers loc
        // 1) Lecture des fichiers loc
        public void LireFichiersLoc()
        {
            // Clears before reading so records removed from disk disappear; a null or missing
            // central directory leaves the dictionary empty.
            fichiersVerrouilles.Clear();

            if (cheminUtilisateurCentral == null)
            {
                return;
            }

            // Reads from the central users directory only; the local copies are never read back.
            DirectoryInfo app = new DirectoryInfo(cheminUtilisateurCentral);
            if (!app.Exists)
            {
                return;
            }

            FileInfo[] fichiers = app.GetFiles();
            // On recherche tout les fichiers .loc
            foreach (FileInfo file in fichiers)
            {
                // Reads every .loc file except names containing clusters.loc, ignoring case; each
                // file contributes records under its own stem.
                if ((String.Compare(file.Extension, ".loc", true) == 0) && (file.Name.IndexOf("clusters.loc", StringComparison.CurrentCultureIgnoreCase) == -1))
                {
                    // On va parser le fichier sans traitement.
                    ParseFile(file.FullName);
                }
            }
        }

        /// <summary>
        /// Reloads only the connected collaborator's records: the dictionary is cleared first, so
        /// other collaborators' records leave memory until LireFichiersLoc runs again. Without a
        /// connected collaborator nothing is loaded.
        /// </summary>
        public void LireFichierLocCollaborateur()
        {
            fichiersVerrouilles.Clear();

            if (cheminUtilisateurCentral == null)
            {
                return;
            }

            DirectoryInfo app = new DirectoryInfo(cheminUtilisateurCentral);
            if (!app.Exists)
            {
                return;
            }

            string codeCollabo = null;

            if (SiteCoala.siteCoalaClass._CollaborateurConnecte() != null)
            {
                codeCollabo = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
            }

            // A collaborator with a null Nom is treated as not connected.
            if (codeCollabo == null)
            {
                return;
            }

            FileInfo[] fichiers = app.GetFiles();
            // On recherche tout les fichiers .loc
            foreach (FileInfo file in fichiers)
            {
                // The final name test is case-sensitive, unlike the extension test.
                if ((String.Compare(file.Extension, ".loc", true) == 0) && (file.Name.IndexOf("clusters.loc", StringComparison.CurrentCultureIgnoreCase) == -1) && (file.Name == codeCollabo + ".loc"))
                {
                    // On va parser le fichier sans traitement.
                    ParseFile(file.FullName);
                }
            }
        }

        // 2) Ecriture des fichiers loc (dont _loc)
        void EcrireFichiersLoc(String collaborateur)
        {
            // Writes collaborator.loc in the central directory, one line per record through
            // WriteTo, then copies it over the local one; when the collaborator has no entry or an
            // empty list both files are deleted instead.
            String cheminFichierCentral = System.IO.Path.Combine(cheminUtilisateurCentral, collaborateur + ".loc");
            String cheminFichierLocal = System.IO.Path.Combine(cheminUtilisateurLocal, collaborateur + ".loc");

            // Having a key with an empty list counts the same as having no key.
            if (fichiersVerrouilles.ContainsKey(collaborateur))
            {
                List<FichierExtraitNG> fichiersDuDictionnaire = fichiersVerrouilles[collaborateur];
                if (fichiersDuDictionnaire.Count > 0)
                {
                    // FileMode.Create truncates any existing file; FileShare.None keeps others out
                    // while writing.
                    StreamWriter fichiers = new StreamWriter(new FileStream(cheminFichierCentral, FileMode.Create, FileAccess.Write, FileShare.None));

                    foreach (FichierExtraitNG fileExtracted in fichiersDuDictionnaire)
                    {
                        fileExtracted.WriteTo(fichiers);
                    }

                    // Closed before File.Copy so the copy sees the complete file.
                    fichiers.Close();

                    // Une fois le fichier écrit, on le copie en local (et on écrase sans vergogne !)
                    File.Copy(cheminFichierCentral, cheminFichierLocal, true);
                    return;
                }
            }

            // Cas d'erreur
            // Si plus de fichier, on doit le supprimer aussi bien en central qu'en local
            if (File.Exists(cheminFichierCentral))
            {
                // Deleted in both directories so a reload finds no stale records.
                File.Delete(cheminFichierCentral);
            }
            if (File.Exists(cheminFichierLocal))
            {
                File.Delete(cheminFichierLocal);
            }
        }
        #endregion

        #region Syntaxique

        // 1) Parsing des fichiers lus
        void ParseFile(String filename)
        {
            // Parses one .loc file, read as ISO-8859-1, into records filed under the file name
            // without extension; lines that FichierExtraitNG.ParseLine rejects with null are
            // skipped. A missing file is ignored.
            FileInfo fichier = new FileInfo(filename);
            if (!fichier.Exists)
            {
                return;
            }

            // The part before the last dot is the collaborator code, so ABC.loc gives ABC.
            string nomDossier = fichier.Name.Substring(0, (fichier.Name.LastIndexOf('.')));

            // The whole file is read at once as lines.
            String[] buffer = System.IO.File.ReadAllLines(fichier.FullName, Encoding.GetEncoding("iso-8859-1"));

            // On parse chaque ligne, pour chacune on va créer un FichierExtraitNG 
            foreach (String ligne in buffer)
            {
                // On localise les champs utiles
                FichierExtraitNG currentLigne = FichierExtraitNG.ParseLine(ligne);
                // Qui s'il n'est pas nul (c'est à dire s'il est valide) va dans le dictionnaire
                if (currentLigne != null)
                {
                    //le nom du dossier doit être renseigné.
                    currentLigne.Collaborateur = nomDossier;
                    List<FichierExtraitNG> fichiersSurveillesParLaSession;
                    // Creates the collaborator's list on first use; records from several files
                    // with the same stem would be merged.
                    if (!fichiersVerrouilles.ContainsKey(nomDossier))
                    {
                        fichiersSurveillesParLaSession = new List<FichierExtraitNG>();
                        fichiersVerrouilles[nomDossier] = fichiersSurveillesParLaSession;
                    }
                    else
                    {
                        fichiersSurveillesParLaSession = fichiersVerrouilles[nomDossier];
                    }
                    fichiersSurveillesParLaSession.Add(currentLigne);
                }
            }
        }
        #endregion

        #region Gestion des clés logiques

        /// <summary>
        /// Builds, for the central and local disk tables, a tree keyed by physical path segments:
        /// for each logical-name-to-path entry, every segment but the last becomes a nested
        /// dictionary and the last maps to the logical name. A path split into S1, S2, S3 for key K
        /// gives tree[S1][S2][S3] = K.
        /// </summary>
        public void InitialiserNomsLogiques()
        {
            // At_ is 1-based here: index 1 is the central disk table, index 2 the local one, and
            // setOfPhysical pairs them with the two trees in the same order.
            CoalaCollection setOfDiskSpace = CoalaCollection.Array(ConfigurerCoala.configurerCoalaClass._Disques(),
            ConfigurerCoala.configurerCoalaClass._DisquesLocal());
            CoalaDictionary logicalsSpace = (CoalaDictionary)setOfDiskSpace.At_(1);

            nomsLogiquesSurCentral = new CoalaDictionary();
            CoalaDictionary physicalsSpace = (CoalaDictionary)setOfDiskSpace.At_(2);
            nomsLogiquesSurLocal = new CoalaDictionary();
            CoalaCollection setOfPhysical = CoalaCollection.Array(nomsLogiquesSurCentral, nomsLogiquesSurLocal);
            // i selects both the source table and its target tree.
            for (var i = 1; i <= 2; i++)
            {
                CoalaDictionary currentDictionary = (CoalaDictionary)setOfDiskSpace.At_(i);
                if (!object.ReferenceEquals(currentDictionary, null))
                {
                    // One association object is reused for every entry; only its current key and
                    // value are read within each iteration.
                    var association = new CoalaAssociation();
                    CoalaDictionary iterable = null;
                    System.Collections.IDictionaryEnumerator iterator = null;
                    iterable = currentDictionary;
                    // Enumerates the dictionary as a Hashtable, so entry order is unspecified;
                    // entries sharing leading segments reuse the same branches.
                    iterator = ((System.Collections.Hashtable)iterable).GetEnumerator();
                    while (iterator.MoveNext())
                    {
                        CoalaAssociation currentAssociation = association;
                        association.key = iterator.Key;
                        association.associationType = iterable.GetTypeOf(iterator.Key);
                        association.Value = iterator.Value;
                        // Splits the physical path into segments.
                        CoalaCollection iterableFilename = CoalaString.SepareTokens((string)currentAssociation.Value);
                        CoalaDictionary thought = (CoalaDictionary)setOfPhysical.At_(i);
                        // Walks or creates one level per segment except the last.
                        for (int j = 1; j <= iterableFilename.Count - 1; j++)
                        {
                            string aNameFilename = (string)iterableFilename.At_(j);
                            CoalaDictionary memoDictionary = (CoalaDictionary)thought.At_(aNameFilename);
                            if (object.ReferenceEquals(memoDictionary, null))
                            {
                                memoDictionary = new CoalaDictionary();
                                thought.AtPut(aNameFilename, memoDictionary);
                            }

                            thought = memoDictionary;
                        }

                        // The last segment is the leaf that stores the logical key; an existing
                        // value there is replaced.
                        string theLastName = (string)(iterableFilename.Last());
                        thought.AtPut(theLastName, currentAssociation.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a server physical path to three strings: central logical name, local logical name
        /// and local relative path. Inside a dossier group the local name uses the first local
        /// dossiers entry; inside a cabinet it returns the local entity directory and the path past
        /// the cabinet directory; otherwise null.
        /// </summary>
        public string[] NomsLogiquesPour(string unNomPhysiqueSurCentral)
        {
            // The central tree drives the conversion of the physical path into tokens.
            CoalaCollection iterableTokens = CoalaString.SepareTokensAndConvert_(unNomPhysiqueSurCentral, nomsLogiquesSurCentral);
            string beginPath = null;
            CoalaWriteStream stream = new CoalaWriteStream();
            // Joins converted tokens 1 to Count - 1, leaving out the last, with the file name
            // separator.
            for (var i = 1; i <= iterableTokens.Count - 1; i++)
            {
                if (i != 1)
                {
                    stream.NextPut_(CoalaFilename.Separator());
                }

                stream.NextPutAll_((string)iterableTokens.At_(i));
            }

            beginPath = stream.Contents();
            // Groups are tried in site order.
            CoalaCollection iterableGroupesDossier = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers;
            GroupeDeDossiers iteratorGroupesDossier = null;
            bool matchingResultGroupesDossier = false;
            foreach (GroupeDeDossiers aGroupeDossier in iterableGroupesDossier)
            {
                // A group matches when the path lies two levels below its directory, per the
                // pattern Repertoire\*\*; the first matching group wins.
                matchingResultGroupesDossier = CoalaString.Match(aGroupeDossier.Repertoire + "\\*\\*", unNomPhysiqueSurCentral);
                if (matchingResultGroupesDossier)
                {
                    iteratorGroupesDossier = aGroupeDossier;
                    break;
                }
            }


            if (!matchingResultGroupesDossier)
            {
                iteratorGroupesDossier = null;
            }

            if (object.ReferenceEquals(iteratorGroupesDossier, null))
            {
                CoalaCollection iterableCabinets = SiteCoala.siteCoalaClass._LeSite().Cabinets;
                foreach (EntiteDeFacturation aCabinet in iterableCabinets)
                {
                    // Fallback for paths in a cabinet's own dossier: the first cabinet whose
                    // cluster name prefixes the path supplies the local part.
                    if (CoalaString.Match(aCabinet._Dossier.ClusterName() + "*", unNomPhysiqueSurCentral))
                    {
                        // The third element is taken from position Repertoire.Length + 1 of the
                        // physical name to its end.
                        return new string[] { beginPath, ConfigurerCoala.configurerCoalaClass._RepertoireEntiteLocal(), CoalaString.CopyFromTo(unNomPhysiqueSurCentral, (aCabinet.Repertoire.Length + 1), unNomPhysiqueSurCentral.Length) };
                    }
                }


                // Neither a group nor a cabinet matched; extraction and rapatriement callers index
                // this result and fail on null.
                return null;
            }

            stream.Reset();
            // Copies characters from 0-based index Repertoire.Length onwards: for group G:\grp and
            // path G:\grp\a\D01 this gives \a\D01, separator included.
            for (var j = iteratorGroupesDossier.Repertoire.Length + 1; j <= unNomPhysiqueSurCentral.Length; j++)
            {
                stream.NextPut_(unNomPhysiqueSurCentral[j - 1]);
            }

            string endPath = stream.Contents();
            endPath = CoalaString.DebutCheminEnTirant_(endPath, 1);
            string middlePath;
            // Without a local dossiers table the local logical name is null, and records then
            // store a null NomLocal.
            if (object.ReferenceEquals(ConfigurerCoala.configurerCoalaClass._DossiersLocal(), null))
            {
                middlePath = null;
            }
            else
            {
                // Only the first local dossiers entry is used; its name is lowercased and prefixed
                // to the group-relative tail.
                string nomLocalDuGroupe = (string)((CoalaAssociation)ConfigurerCoala.configurerCoalaClass._DossiersLocal().First()).Value;
                stream.Reset();
                stream.NextPutAll_(nomLocalDuGroupe.ToLower());
                stream.NextPutAll_(endPath);
                middlePath = stream.Contents();
            }

            // Callers read index 0 as NomCentral, 1 as NomLocal and 2 as the local relative path.
            return new string[] { beginPath, middlePath, endPath };
        }
        #endregion

        #region dossiers extraits
        /// <summary>
        /// Rereads every .loc file before grouping, so the result reflects disk and drops unsaved
        /// in-memory changes.
        /// </summary>
        public List<DossierExtraitNG> DossiersExtraitsAJour()
        {
            // Mise a jour du fichier de verrouillage
            LireFichiersLoc();
            return DossiersExtraits();
        }

        /// <summary>
        /// Groups all records by dossier code, tags each group with the applications found and
        /// sorts by code with culture-sensitive String.Compare. The code comes from the segment
        /// before a revision match, from the segment before a known application name, or, for any
        /// other last segment, from that segment itself, which marks an old whole-dossier record.
        /// </summary>
        public List<DossierExtraitNG> DossiersExtraits()
        {
            // Keyed by dossier code, so records of several collaborators for one dossier merge
            // into one entry.
            Dictionary<string, DossierExtraitNG> dossiers = new Dictionary<string, DossierExtraitNG>();

            foreach (KeyValuePair<string, List<FichierExtraitNG>> kvp in fichiersVerrouilles)
            {
                foreach (FichierExtraitNG fichier in kvp.Value)
                {
                    // Detection de l'application
                    string nomCentral = fichier.NomCentral;
                    // Splitting on backslash gives the segments used to read the application and
                    // dossier.
                    string[] pathParts = nomCentral.Split('\\');

                    string dossier;
                    string application;

                    var revisionMatch = revisionPattern.Match(nomCentral);
                    if (revisionMatch.Success)
                    {
                        // Revision
                        string prefix = nomCentral.Substring(0, revisionMatch.Index - 1);
                        string cycleAndJustificationComponents = nomCentral.Substring(revisionMatch.Index);

                        dossier = prefix.Substring(prefix.LastIndexOf('\\') + 1);
                        application = "revision";
                    }
                    else
                    {
                        string shortName = pathParts[pathParts.Length - 1];

                        // Example: X\D01\compta gives dossier D01 and application compta; X\D01
                        // alone gives dossier D01 as an old-style whole extraction.
                        switch (shortName)
                        {
                            case "gestion":
                            case "conseil":
                            case "budget":
                            case "compta":
                            case "dp":
                            case "immos":
                            case "paye2":
                            case "paye":
                                application = shortName;
                                dossier = pathParts[pathParts.Length - 2];
                                break;

                            default:
                                // "Ancienne methode (l'extraction n'est pas nouvelle génération)
                                dossier = shortName;
                                application = null;
                                break;
                        }
                    }


                    // Addition du fichier au dossier
                    DossierExtraitNG dossierExtrait;

                    // Later records of the same dossier add their tags to the existing entry.
                    if (dossiers.ContainsKey(dossier))
                    {
                        dossierExtrait = dossiers[dossier];
                    }
                    else
                    {
                        dossierExtrait = new DossierExtraitNG(dossier);
                        dossiers[dossier] = dossierExtrait;
                    }

                    // Taggage du dossier pour les applications
                    if (application == null)
                    {
                        // A whole-dossier record marks every application and flags the group as
                        // not new-generation, even when other records of the group are per
                        // application.
                        dossierExtrait.ToutExtraire(fichier.Collaborateur);
                        dossierExtrait.ExtractionNouvelleGeneration = false;
                    }
                    else
                    {
                        // paye and paye2 both map to ApplicationPaye; gestion has no case here, so
                        // its record is attached without a tag.
                        switch (application)
                        {
                            case "budget":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationBudget, fichier.Collaborateur);
                                break;

                            case "compta":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationCompta, fichier.Collaborateur);
                                break;

                            case "conseil":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationConseil, fichier.Collaborateur);
                                break;

                            case "dp":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationDp, fichier.Collaborateur);
                                break;

                            case "immos":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationImmo, fichier.Collaborateur);
                                break;

                            case "paye":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationPaye, fichier.Collaborateur);
                                break;

                            case "paye2":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationPaye, fichier.Collaborateur);
                                break;

                            case "revision":
                                dossierExtrait.Extraire(ApplicationExtractible.ApplicationRevision, fichier.Collaborateur);
                                break;
                        }
                    }

                    // Every record is attached to its dossier whatever tag it received.
                    dossierExtrait.Fichiers.Add(fichier);
                }
            }

            List<DossierExtraitNG> result = new List<DossierExtraitNG>();
            foreach (DossierExtraitNG dossier in dossiers.Values)
            {
                result.Add(dossier);
            }
            // Sorting uses the current culture's comparison of codes.
            result.Sort((DossierExtraitNG dossier1, DossierExtraitNG dossier2) => 
            {
                return String.Compare(dossier1.CodeDossier, dossier2.CodeDossier);
            });
            return result;
        }

        /// <summary>
        /// Same grouping limited to one collaborator's records in memory, without rereading files.
        /// </summary>
        public List<DossierExtraitNG> DossiersExtraits(String collaborateur)
        {
            Dictionary<string, DossierExtraitNG> dossiers = new Dictionary<string, DossierExtraitNG>();

            // An unknown collaborator gives an empty list.
            if (!fichiersVerrouilles.ContainsKey(collaborateur))
            {
                return new List<DossierExtraitNG>();
            }

            foreach (FichierExtraitNG fichier in fichiersVerrouilles[collaborateur])
            {
                // Detection de l'application
                string nomCentral = fichier.NomCentral;
                string[] pathParts = nomCentral.Split('\\');

                string dossier;
                string application;

                var revisionMatch = revisionPattern.Match(nomCentral);
                if (revisionMatch.Success)
                {
                    // Revision
                    string prefix = nomCentral.Substring(0, revisionMatch.Index - 1);
                    string cycleAndJustificationComponents = nomCentral.Substring(revisionMatch.Index);

                    dossier = prefix.Substring(prefix.LastIndexOf('\\') + 1);
                    application = "revision";
                }
                else
                {
                    string shortName = pathParts[pathParts.Length - 1];

                    // Same list as in DossiersExtraits(), including gestion.
                    switch (shortName)
                    {
                        case "gestion":
                        case "budget":
                        case "compta":
                        case "conseil":
                        case "dp":
                        case "immos":
                        case "paye2":
                        case "paye":
                            application = shortName;
                            dossier = pathParts[pathParts.Length - 2];
                            break;

                        default:
                            // "Ancienne methode (l'extraction n'est pas nouvelle génération)
                            dossier = shortName;
                            application = null;
                            break;
                    }
                }


                // Addition du fichier au dossier
                DossierExtraitNG dossierExtrait;

                if (dossiers.ContainsKey(dossier))
                {
                    dossierExtrait = dossiers[dossier];
                }
                else
                {
                    dossierExtrait = new DossierExtraitNG(dossier);
                    dossiers[dossier] = dossierExtrait;
                }

                // Taggage du dossier pour les applications
                if (application == null)
                {
                    dossierExtrait.ToutExtraire(fichier.Collaborateur);
                    dossierExtrait.ExtractionNouvelleGeneration = false;
                }
                else
                {
                    switch (application)
                    {
                        case "budget":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationBudget, fichier.Collaborateur);
                            break;

                        case "compta":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationCompta, fichier.Collaborateur);
                            break;

                        case "conseil":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationConseil, fichier.Collaborateur);
                            break;

                        case "dp":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationDp, fichier.Collaborateur);
                            break;

                        case "immos":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationImmo, fichier.Collaborateur);
                            break;

                        case "paye":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationPaye, fichier.Collaborateur);
                            break;

                        case "paye2":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationPaye, fichier.Collaborateur);
                            break;

                        case "revision":
                            dossierExtrait.Extraire(ApplicationExtractible.ApplicationRevision, fichier.Collaborateur);
                            break;
                    }
                }

                dossierExtrait.Fichiers.Add(fichier);
            }
            List<DossierExtraitNG> result = new List<DossierExtraitNG>();
            foreach (DossierExtraitNG dossier in dossiers.Values)
            {
                result.Add(dossier);
            }
            result.Sort((DossierExtraitNG dossier1, DossierExtraitNG dossier2) =>
            {
                return String.Compare(dossier1.CodeDossier, dossier2.CodeDossier);
            });
            return result;
        }

        /// <summary>
        /// Flattens every collaborator's records in dictionary order without rereading files.
        /// </summary>
        public List<FichierExtraitNG> FichiersExtraits()
        {
            List<FichierExtraitNG> results = new List<FichierExtraitNG>();
            foreach (KeyValuePair<string, List<FichierExtraitNG>> busyApps in fichiersVerrouilles)
            {
                // Lists are added by range, so the result holds the same record objects as the
                // dictionary.
                results.AddRange(busyApps.Value);
            }
            return results;
        }

        /// <summary>
        /// Rereads .loc files, then returns the dossier codes in sorted order.
        /// </summary>
        public List<string> GetExtractedCompaniesCode()
        {
            return DossiersExtraitsAJour().Select(d => d.CodeDossier).ToList();
        }
        #endregion
        #endregion

        /// <summary>
        /// Created on first access with the parameterless constructor, which reads configuration
        /// and loads every .loc file; later accesses return the same instance.
        /// </summary>
        public static AdaptateurPortableNG LAdaptateur
        {
            get
            {
                // The field is tested without any lock around it.
                if (lAdaptateur == null)
                {
                    lAdaptateur = new AdaptateurPortableNG();
                }
                return lAdaptateur;
            }
        }
    }
}
