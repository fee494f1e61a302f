/*
 * Runs the restoration of one archived company, driven by LancerRestaurerUnDossier. It shows
 * ChoiceCompanyToRestore, copies the choice into Company and builds the archive source path. The
 * destination comes either from the existing company record on the site (state Existing) or from
 * the chosen group's directory (state ResponsibleForTheCompany). A chain of stages, each guarded
 * by bRetourFinal, then asks for confirmations, tests for a lock, checks the source folder, and
 * scans it to count files and log those that would be overwritten. Only when every stage passes
 * does RestaurerUnDossier hand the work to ArchiveCompanies. After that, the method checks that
 * the company can be found on the site.
 */
using System;
using CalneLia.Kernel.Model.Dossier;
using OffreGenerique;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    /// 08/08/2023
    /// Gère la restauration d'un dossier.
    /// 
    /// 06/07/2023. Pour cf ordre csv Ajout du traitement des dossiers qui sont cabinets et clients.
    /// 
    /// 23/03/2022
    /// AFA-255 Archivage dossiers V2 - Essai 02.
    ///
    /// 13/10/2021. Ajout d'attributs Company.CodeCompanyGroup et Company.NameCompanyGroup
    /// dans la classe CompanyArchiving - Att 06.
    /// </summary>
    public class RestoreCompany
    {
        /// <summary>
        /// Built once per instance by RenvPathFileNameRestaurationLog, so every overwrite message
        /// of one run goes to the same file.
        /// </summary>
        private string PathFileNameRestaurationLog { get; set; }

        /// <summary>
        /// Holds the choice made in the dialog. When the code already exists on the site, the live
        /// company record overwrites its group, name and practice values.
        /// </summary>
        private CompanyArchiving Company { get; set; }

        private string PathLogiqueArchivageForm { get; set; }

        /// <summary>
        /// Source folder: the archive root, then the logical archive path, then the company code.
        /// </summary>
        private string PathArchivingCompany { get; set; }

        /// <summary>
        /// Target folder: the existing company's directory, or the group directory followed by the
        /// company code.
        /// </summary>
        private string PathCompanyDestination { get; set; }

        /// <summary>
        /// Objet qui contient le Label que contient le message de traitement pendant l'archivage
        /// </summary>
        private Label LabelCounter { get; set; }

        /// <summary>
        /// Set together with OriginError by SetErreurSysteme; once it is true, later errors do not
        /// change it.
        /// </summary>
        private bool IsErrorSystem { get; set; }

        private string OriginError { get; set; }

        private TypeArchiving TypeArchiving { get; set; }

        /// <summary>
        /// Free until a choice is made, then Existing or ResponsibleForTheCompany. It decides which
        /// checks run and is passed on to ArchiveCompanies.
        /// </summary>
        private CompanyState CompanyState { get; set; }

        /// <summary>
        /// Nombre de fichiers à restaurer.
        /// </summary>
        private int NumberOfFilesToRestore { get; set; }

        /// <summary>
        /// Nombre de fichiers qui vont être écrasés pas le restauration.
        /// </summary>
        private int NumberOfFilesToCrush { get; set; }

        private ArchivingPresenter ArchPres { get; set; }

        private ArchiveRestore ArchRest { get; set; }

        #region ATTRIBUTS_ET_INITIALISATION

        /// <summary>
        /// Constructeur.
        /// </summary>
        public RestoreCompany(Label lblCompteurArg, TypeArchiving typeArchiving)
        {
            // Progress messages are written to this label. Company starts empty and is replaced in
            // LancerRestaurerUnDossier.
            LabelCounter = lblCompteurArg;
            CompanyState = CompanyState.Free;
            NumberOfFilesToRestore = 0;
            NumberOfFilesToCrush = 0;
            ArchRest = ArchiveRestore.Restaurer;
            Company = new CompanyArchiving();
            TypeArchiving = typeArchiving;
            ArchPres = new ArchivingPresenter();
        }

        #endregion ATTRIBUTS_ET_INITIALISATION

        /// <summary>
        /// Affichage du message de traitement en cours.
        /// </summary>
        private void AffCompteurTraitementRestauration(string szMessArg)
        {
            // Refresh repaints the label at once, because all the work runs on the UI thread and
            // the label would otherwise not update until the work ends.
            LabelCounter.Text = szMessArg;
            LabelCounter.Refresh();
        }

        private void SetErreurSysteme(string szErrArg)
        {
            // The first error wins: later calls leave both IsErrorSystem and OriginError
            // untouched.
            if (!IsErrorSystem)
            {
                IsErrorSystem = true;
                OriginError = szErrArg;
            }
        }

        private string RenvPathFileNameRestaurationLog()
        {
            if (string.IsNullOrWhiteSpace(PathFileNameRestaurationLog))
            {
                // Pattern: temporary folder, then restauration_, the date as yyyyMMdd, an
                // underscore, the time as HHmmss, an underscore, the current collaborator code and
                // .txt.
                var pathOpFileName = ArchPres.ArchivLibra.PathTemporaryFiles(true) +
                                     "restauration_" + DateTime.Now.ToString("yyyyMMdd") +
                                     "_" + DateTime.Now.ToString("HHmmss") +
                                     "_" + ArchPres.ArchivLibra.GetCodeCollaboCurrent()
                                     + ".txt";

                PathFileNameRestaurationLog = pathOpFileName;
            }

            return PathFileNameRestaurationLog;
        }

        private string RenvEnteteMessErreurOneDossier()
        {
            // Example: name X, code ABC and group G give "Dossier X (ABC), groupe de dossier 'G'.
            // ".
            var entente = "Dossier " + Company.CompanyName + " (" + Company.CompanyCode + "), groupe de dossier '" + Company.NameCompanyGroup + "'. ";

            return entente;
        }

        private string SetOrigineErreurOnDossier()
        {
            // Assigns OriginError directly; the callers then pass the result to SetErreurSysteme.
            OriginError = RenvEnteteMessErreurOneDossier() + "Erreur sur ce dossier.";

            return OriginError;
        }

        private bool AddMessageInJournalRestaurationLog(string szMessArg)
        {
            StreamWriter sw = null;
            var bRetour = true;

            try
            {
                // An empty message writes nothing and returns true. Each call opens the log in
                // append mode with ISO-8859-1 encoding, and finally closes it.
                if (szMessArg.Length > 0)
                {
                    sw = new StreamWriter(RenvPathFileNameRestaurationLog(), true, System.Text.Encoding.GetEncoding("iso-8859-1"));
                    sw.WriteLine(szMessArg);
                }
            }
            catch (Exception e)
            {
                // A write failure is recorded, logged and returned as false;
                // ParcourirFichiersARestaurer does not look at the result and keeps counting.
                SetErreurSysteme("Erreur écriture dans : " + RenvPathFileNameRestaurationLog());
                bRetour = false;
                ArchPres.ArchivLibra.LogError(e.Message, e.StackTrace, e.TargetSite, OriginError);
            }
            finally
            {
                sw?.Close();
            }

            return bRetour;
        }

        /// <summary>
        /// Prérequis pour les dossiers archivés qui ont encore le même code que le dossier responsable existant.
        /// Il faut s'assurer que ce dossier responsable dans LanvaFen n'est pas bloqué lorsqu'on
        /// restaure un dossier archivé qui ne répond plus, qui existe encore dans les serveurs actuels, c'est-à-dire
        /// dossier qui ont encore le même code que le dossier responsable existant dans LanvaFen.
        /// </summary>
        private bool TesterCompanyIsLocked(ref bool isCompanyLocked)
        {
            var bRetour = true;
             var szMessRetour = "";

            try
            {
                // The return value tells whether the test could be run. The lock state comes back
                // through isCompanyLocked, and the holder's details through szMessRetour.
                bRetour = UsersLockUnLock.TestIfCompanyIsLocked(ref isCompanyLocked, Company.CompanyCode, ref szMessRetour);

                if (!bRetour)
                {
                    SetErreurSysteme(SetOrigineErreurOnDossier());
                }
                else
                {
                    // A lock is not an error here: the method returns true with isCompanyLocked
                    // set, and the caller stops the restoration.
                    if (isCompanyLocked)
                    {
                        szMessRetour = "Le dossier ne peut être restauré car bloqué par : \n" + szMessRetour;
                        CoalaCommonDialog.MessageInfo_(szMessRetour, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest));
                    }
                }
            }
            catch (Exception e)
            {
                SetErreurSysteme(SetOrigineErreurOnDossier());
                bRetour = false;
                ArchPres.ArchivLibra.LogError(e.Message, e.StackTrace, e.TargetSite, OriginError);
            }

            return bRetour;
        }

        /// <summary>
        /// 11/05/2022
        /// Ajout d'un test sur le groupe de dossier qui doit exister.
        /// </summary>
        private bool RechRepertoireExisteDejaDansGroupeDossier()
        {
            var bRet = false;
            var grpDos = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers;
            GroupeDeDossiers grpDosTrouv = null;
            var trouv = false;

            foreach (GroupeDeDossiers groupeDossiers in grpDos)
            {
                // The chosen code is lowered before comparing, so a match needs
                // RenvCodeCompanyGroup to give that same lowercase text. The first matching group
                // is used.
                trouv = ArchPres.ArchivLibra.RenvCodeCompanyGroup(groupeDossiers) == Company.CodeCompanyGroup.ToLower();
                if (trouv)
                {
                    grpDosTrouv = groupeDossiers;
                    break;
                }
            }

            if (trouv)
            {
                // Example: group directory G:\Groups\G1 and code ABC give G:\Groups\G1\ABC. The
                // group's name and directory replace the values from the dialog.
                PathCompanyDestination = Path.Combine(grpDosTrouv.Repertoire, Company.CompanyCode);
                Company.NameCompanyGroup = grpDosTrouv.GetNom();
                Company.DirectoryCompanyGroup = grpDosTrouv.Repertoire;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Créer le path du dossier en cours de parcours dans la restauration (dossier de destination et pas d'origine).
        /// </summary>
        private string RenvPathDossierOnCoalaForComparaison(string szPathOrigArg)
        {
            // Maps a folder under PathArchivingCompany to the same relative folder under
            // PathCompanyDestination. Example: archive folder A\ABC (5 characters) and source
            // A\ABC\Sub (9 characters): Right is asked for 9 - 5 - 1 = 3 characters, the length of
            // Sub, giving destination\Sub. The extra 1 skips the separator. The archive folder
            // itself maps to PathCompanyDestination.
            var tailleOrigine = PathArchivingCompany.Length;
            string szComparaison;

            if (szPathOrigArg.Length > tailleOrigine)
            {
                // Suppression PathArchivingCompany dans le path en cours de parcours dans la restauration (dossier de destination et pas d'origine).
                // Ajout du path à comparer.
                szComparaison = Path.Combine(PathCompanyDestination, ArchPres.ArchivLibra.Right(szPathOrigArg, (szPathOrigArg.Length - tailleOrigine - 1)));
            }
            else
            {
                szComparaison = PathCompanyDestination;
            }

            return szComparaison;
        }

        /// <summary>
        /// Walks the archive tree depth-first, handling a folder's files before its subfolders. It
        /// counts every file; for each file whose target path already exists, it logs both
        /// modification times and counts the file as overwritten.
        /// </summary>
        private void ParcourirFichiersARestaurer(DirectoryInfo source)
        {
            foreach (FileInfo file in source.GetFiles())
            {
                NumberOfFilesToRestore++;

                // Créer le path du dossier en cours de parcours dans la restauration (dossier de destination et pas d'origine).
                var szTestFile = Path.Combine(RenvPathDossierOnCoalaForComparaison(source.FullName), file.Name);

                if (File.Exists(szTestFile))
                {
                    // Le fichier existe d ans le dossier de destination. Il va être écrasé.
                    string szMess;

                    var fileExisting = new FileInfo(szTestFile);

                    szMess = "Le fichier " + file.FullName + " existe déjà dans le répertoire " + fileExisting.DirectoryName +
                             ".\nDate de modification du fichier archivé : " + file.LastWriteTime.ToString("dd/MM/yyyy") + " " + file.LastWriteTime.ToString("HH:mm:ss") +
                             "\nDate de modification du fichier présent dans 'Génération Experts' : " + fileExisting.LastWriteTime.ToString("dd/MM/yyyy") + " " + fileExisting.LastWriteTime.ToString("HH:mm:ss");
                    AddMessageInJournalRestaurationLog(szMess);
                    NumberOfFilesToCrush++;
                }
            }

            foreach (DirectoryInfo subdir in source.GetDirectories())
            {
                ParcourirFichiersARestaurer(subdir);
            }
        }

        private bool RestaurerUnDossier()
        {
            // ArchiveCompanies gets an empty list, because only its single Company, filled field
            // by field from this one, is restored.
            var listeNEE = new List<CompanyArchiving>();
            var archComp = new ArchiveCompanies(listeNEE, LabelCounter, ArchRest);

            archComp.Company = new CompanyArchiving();
            archComp.CompanyState = CompanyState;
            archComp.Company.DossierCoala = Company.DossierCoala;
            archComp.Company.IsAccountancyPractice = Company.IsAccountancyPractice;
            archComp.Company.CompanyCode = Company.CompanyCode;
            archComp.Company.CompanyName = Company.CompanyName;
            archComp.Company.CodeCompanyGroup = Company.CodeCompanyGroup;
            archComp.Company.NameCompanyGroup = Company.NameCompanyGroup;
            archComp.Company.DirectoryCompanyGroup = Company.DirectoryCompanyGroup;
            archComp.PathDestinationRestauration = PathCompanyDestination;
            // RestaurerOneDossier receives the archive folder as its source, with the destination
            // set just above. The TraiterRetourFonctionArchivageRestauration call that follows
            // runs whether it succeeded or not.
            var isOk = archComp.RestaurerOneDossier(PathArchivingCompany);

            // On n'enregistre pas le dossier après coup avec RenvStrIsAccountancyPratice dans RestaurerOneDossier
            // Le widget de choix que pour le ccolllaborateur qui doit être connecté (OpenWidgetChoiceAboutAccountancyPractice()).
            // Pas bon de faire un enregistrement du dossier après coup sinon cela met la date de modification à jour.
            archComp.TraiterRetourFonctionArchivageRestauration();

            return isOk;
        }

        /// <summary>
        /// Démarrer la restauration d'un dossier
        /// </summary>
        public bool LancerRestaurerUnDossier()
        {
            // Returns true only when all stages pass and RestaurerUnDossier reports success. Any
            // stage that fails sets bRetourFinal to false, which skips all later stages.
            var bRetourFinal = true;
            var szMessage = "";

            var frmChoix = new ChoiceCompanyToRestore(TypeArchiving);
            // The dialog clears its results on cancel or unconfirmed validation, so a blank
            // CompanyCode means there is nothing to restore.
            frmChoix.ShowDialog();

            if (string.IsNullOrWhiteSpace(frmChoix.CompanyCode))
            {
                // Rien choisi.
                bRetourFinal = false;
            }
            else
            {
                AffCompteurTraitementRestauration("Tests avant restauration");
                Company = new CompanyArchiving();
                Company.CompanyCode = frmChoix.CompanyCode;
                Company.CodeCompanyGroup = frmChoix.CodeGroupCompany;
                Company.NameCompanyGroup = frmChoix.LibelleGroupCompany;
                Company.CompanyName = frmChoix.NameOfCompany;
                Company.IsAccountancyPractice = frmChoix.IsAccountancyPractice;
                PathLogiqueArchivageForm = frmChoix.PathLogicalArchiving;

                // AddAntislash is applied to the root and to the logical path, so root R, logical
                // path L and code ABC are joined as R\L\ABC.
                PathArchivingCompany = ArchPres.ArchivLibra.AddAntislash(ArchPres.RenvPathArchivageSuppressionDonneesCoala())
                                       + ArchPres.ArchivLibra.AddAntislash(PathLogiqueArchivageForm)
                                       + Company.CompanyCode;

                // A company with the same code on the site is restored in place. Its directory,
                // group, name and practice flag replace the dialog's values, and the group chosen
                // in the dialog is not used.
                Company.DossierCoala = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(Company.CompanyCode);
                if (Company.DossierCoala != null)
                {
                    CompanyState = CompanyState.Existing;
                    PathCompanyDestination = Company.DossierCoala.Repertoire;
                    Company.CodeCompanyGroup = ArchPres.ArchivLibra.RenvCodeCompanyGroup(Company.DossierCoala.Groupe);
                    Company.NameCompanyGroup = Company.DossierCoala.Groupe.GetNom();
                    Company.CompanyName = Company.DossierCoala.NomDossier();
                    Company.DirectoryCompanyGroup = Company.DossierCoala.Groupe.Repertoire;
                    Company.IsAccountancyPractice = ArchPres.ArchivLibra.IsCompanyAccountancyPractice(Company.CompanyCode);
                }
                else
                {
                    // No such company on the site: the restore goes into the chosen group's
                    // directory, and that group must exist on the site.
                    CompanyState = CompanyState.ResponsibleForTheCompany;
                    if (RechRepertoireExisteDejaDansGroupeDossier())
                    {
                        szMessage = "Confirmez-vous la restauration dans le répertoire suivant\n" + PathCompanyDestination + " ?";
                        if (!CoalaCommonDialog.ChoiceYesNo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest)))
                        {
                            bRetourFinal = false;
                        }
                    }
                    else
                    {
                        szMessage = "Le groupe de dossier destination '" + Company.NameCompanyGroup + "' (" + Company.CodeCompanyGroup + ")\n" +
                                    "n'existe pas dans 'Génération Experts'.\nRestauration impossible.";
                        CoalaCommonDialog.MessageInfo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest));
                        bRetourFinal = false;
                    }
                }

            }

            if (bRetourFinal)
            {
                // An existing company needs one more confirmation and then a lock test.
                if (CompanyState == CompanyState.Existing)
                {
                    // Le code du dossier à rétaorer existe déjà dans le système.
                    szMessage = "Il existe déjà un dossier ayant ce code (" + Company.CompanyCode +
                                ")\nCe dossier est : " + Company.CompanyName +
                                "\nConfirmez-vous la restauration ?";
                    if (!CoalaCommonDialog.ChoiceYesNo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest)))
                    {
                        bRetourFinal = false;
                    }
                }
            }

            if (bRetourFinal)
            {
                if (CompanyState == CompanyState.Existing)
                {
                    var isCompanyLocked = false;
                    // Either a false result (the test could not run) or a lock stops the
                    // restoration here.
                    bRetourFinal = TesterCompanyIsLocked(ref isCompanyLocked);

                    if (isCompanyLocked)
                    {
                        bRetourFinal = false;
                    }
                }
            }

            if (bRetourFinal)
            {
                // The source must exist before the scan, because DirectoryInfo.GetFiles throws on
                // a missing folder.
                if (!Directory.Exists(PathArchivingCompany))
                {
                    szMessage = "Le répertoire dans lequel le dossier a été archivé\n" +
                                "n'existe pas :" + PathArchivingCompany +
                                "\nRestauration impossible.";
                    CoalaCommonDialog.MessageInfo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest));
                    bRetourFinal = false;
                }
            }

            if (bRetourFinal)
            {
                AffCompteurTraitementRestauration("Rechercher les fichiers écrasés");
                ParcourirFichiersARestaurer(new DirectoryInfo(PathArchivingCompany));
                AffCompteurTraitementRestauration("");

                // Zero files means an empty archive tree and stops the restoration. If any files
                // would be overwritten, the log is opened so the user can review them before
                // confirming.
                if (NumberOfFilesToRestore == 0)
                {
                    szMessage = "Aucun fichier n'est présent dans le répertoire\n" + PathArchivingCompany + "\nRestauration impossible.";
                    CoalaCommonDialog.MessageInfo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest));
                    bRetourFinal = false;
                }
                else if (NumberOfFilesToCrush != 0)
                {
                    ArchPres.ArchivLibra.OpenDocument(RenvPathFileNameRestaurationLog());
                    szMessage = "Si vous restaurez les données de ce dossier, des fichiers ayant le\n" +
                                "même nom, présents dans les mêmes répertoires seront écrasés.\n" +
                                "La liste des fichiers est dans le document ouvert précédemment.\n" +
                                "Confirmez-vous la restauration ?";
                    if (!CoalaCommonDialog.ChoiceYesNo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest)))
                    {
                        bRetourFinal = false;
                    }
                }

            }

            if (bRetourFinal)
            {
                if (RestaurerUnDossier())
                {
                    var codeCoOup = (string)null;
                    // After a successful restore, the company must be found on the site. If it is
                    // not, a message is shown, but the method still returns true.
                    if (!ArchPres.ArchivLibra.SearchIfCompanyExistsInGenerationExperts(Company.CompanyCode, ref codeCoOup))
                    {
                        szMessage = "Après restauration, le dossier " + Company.CompanyName + "\n" +
                                    "n'est pas accessible dans 'Génération Experts'.\nLa restauration des données a échoué.";
                        CoalaCommonDialog.MessageInfo_(szMessage, ArchPres.ArchivLibra.RenvTypeArchivageRestauration(ArchRest));
                    }
                }
                else
                {
                    bRetourFinal = false;
                }
            }

            return bRetourFinal;
        }
    }
}
