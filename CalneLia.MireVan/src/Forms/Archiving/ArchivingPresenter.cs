/*
 * Reads and writes the archiving settings kept in the local Coala ini file, under the
 * "Configuration" section. It lets the user change the archive folder and the number of years kept
 * through input boxes, and it launches archiving, total archiving and restoration. Each action
 * builds its message text, then runs TesterArchivageSuppressionPossible or
 * TesterRestaurationPossible, which stop at the first failed check (offline, multisite, connected
 * users, missing folder) and end with a yes/no confirmation. Only a true result lets
 * ArchiveCompanies or RestoreCompany do the work. Every method goes through the ArchivLibra
 * instance, and the ini file is reopened on each read or write, so a value written here is seen by
 * the next read.
 */
using static CalneLia.Kernel.Core.Common.ConfigurerCoala;
using OffreGenerique;
using log4net;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Gui.Dialog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using LanvaFen.Tools;

namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    ///  Classe pour le formulaire d'archivage
    /// </summary>
    public class ArchivingPresenter
    {
        #region des attributs et accesseurs

        /// <summary>
        /// Accesseur pour les libraires d'archivage
        /// </summary>
        public ArchivLibrary ArchivLibra { get; set; }

        #endregion

        #region des attributs

        /// <summary>
        /// Built on ArchivingResource and used only for the "ImpossibleToArchive" text shown when
        /// no archive folder is configured.
        /// </summary>
        private ResourceManager rm;

        #endregion

        #region le constructeur

        /// <summary>
        /// Constructeur 
        /// </summary>
        public ArchivingPresenter()
            : base()
        {
            // Created before any other member runs because every method reads paths, settings and
            // dialog titles through it; assigning another instance through the setter changes the
            // source for all of them.
            ArchivLibra = new ArchivLibrary();
            this.rm = new ResourceManager(typeof(ArchivingResource));
        }

        #endregion

        #region des fonctions utilitaires

        /// <summary>
        ///  Renvoyer le répertoire RepertoireArchivesegalPdfBase
        /// </summary>
        /// <returns></returns>
        public string RenvPathArchivageLegalPdfBase()
        {
            // Stays empty when reading the ini file throws, so callers then get an empty string
            // rather than an exception.
            string szRepertoireArchivesegalPdfBase = string.Empty;

            try
            {
                // The ini path is asked of ArchivLibra on each call rather than cached, so a value
                // written by the Set methods is read back on the next call.
                IniFile ifCoala = new IniFile(ArchivLibra.GetPathLocalBinCoalaIni());
                szRepertoireArchivesegalPdfBase = ifCoala.IniReadValue("Configuration", "REP_ARCHIVES");
                // An empty REP_ARCHIVES setting falls back to an "Archives" subfolder of the Coala
                // root; for a root R the result is R\Archives.
                if (szRepertoireArchivesegalPdfBase.Length == 0)
                {
                    szRepertoireArchivesegalPdfBase = Path.Combine(ArchivLibra.GetPathCoalaRacine(), @"Archives");
                }
            }
            catch (Exception ex)
            {
                // Unlike the other readers, a failure here is logged through ArchivLibra instead
                // of shown in a stop dialog, and the method still returns a value.
                ArchivLibra.LogError(ex.Message, ex.StackTrace, ex.TargetSite, true);
            }
            return szRepertoireArchivesegalPdfBase;
        }

        /// <summary>
        ///  Renvoyer le répertoire RenvPathArchivageSuppressionDonneesCoala
        /// </summary>
        /// <returns></returns>
        public string RenvPathArchivageSuppressionDonneesCoala()
        {
            // There is no fallback here: a missing key gives an empty string, which
            // TesterArchivageSuppressionPossible treats as "no archive folder" and uses to refuse
            // ordinary archiving.
            string szRepertoireArchivesegalPdfBase = string.Empty;

            try
            {
                IniFile ifCoala = new IniFile(ArchivLibra.GetPathLocalBinCoalaIni());
                szRepertoireArchivesegalPdfBase = ifCoala.IniReadValue("Configuration", "PATH_ARCHIVAGE_SUPPR");
            }
            catch (Exception ex)
            {
                // A read failure shows a stop dialog and the method goes on to return the empty
                // string.
                NotifyErrorOnArchivingReadIni(ex);
            }
            return szRepertoireArchivesegalPdfBase;
        }

        /// <summary>
        ///  Renvoyer le nombre d'années de conservation RenvNumberYearsSuppressionDonneesCoala
        /// </summary>
        /// <returns></returns>
        public string RenvNumberYearsSuppressionDonneesCoala()
        {
            // The setting is returned as raw text; conversion, the minimum of 5 and the range
            // check are left to RechDateLimiteArchivage and ModifyNbreExoConserves.
            string szRepertoireArchivesegalPdfBase = string.Empty;

            try
            {
                IniFile ifCoala = new IniFile(ArchivLibra.GetPathLocalBinCoalaIni());
                szRepertoireArchivesegalPdfBase = ifCoala.IniReadValue("Configuration", "NB_YEARS_ARCHIVAGE_SUPPR");
            }
            catch (Exception ex)
            {
                NotifyErrorOnArchivingReadIni(ex);
            }
            return szRepertoireArchivesegalPdfBase;
        }

        /// <summary>
        /// Set le répertoire RenvPathArchivageSuppressionDonneesCoala
        /// </summary>
        /// <returns></returns>
        public void SetPathArchivageSuppressionDonneesCoala(String szPathArg)
        {
            try
            {
                IniFile ifCoala = new IniFile(ArchivLibra.GetPathLocalBinCoalaIni());
                // The path is written exactly as given, with no check of its own;
                // ModifyArchiveDirectory supplies it from a mandatory input box.
                ifCoala.IniWriteValue("Configuration", "PATH_ARCHIVAGE_SUPPR", szPathArg);
            }
            catch (Exception ex)
            {
                NotifyErrorOnArchivingWriteIni(ex);
            }
        }

        /// <summary>
        ///  Set le nombres d'années RenvNumberYearsSuppressionDonneesCoala
        /// </summary>
        /// <returns></returns>
        public void SetNumberYearsSuppressionDonneesCoala(String szPathArg)
        {
            try
            {
                IniFile ifCoala = new IniFile(ArchivLibra.GetPathLocalBinCoalaIni());
                // No range check is done here; ModifyNbreExoConserves calls this only for values
                // from 5 to 15.
                ifCoala.IniWriteValue("Configuration", "NB_YEARS_ARCHIVAGE_SUPPR", szPathArg);
            }
            catch (Exception ex)
            {
                NotifyErrorOnArchivingWriteIni(ex);
            }
        }

        /// <summary>
        ///  Rechercher la date limite d'archivage
        /// </summary>
        /// <returns></returns>
        public DateTime RechDateLimiteArchivage()
        {
            // A missing or non-numeric setting becomes 0 here and is then raised to the minimum of
            // 5.
            int iDifYear = ArchivLibra.NullZero(ArchivLibra.ConvertStringToInt(RenvNumberYearsSuppressionDonneesCoala(), true));
            //Nb min d'années
            if (iDifYear < 5)
            {
                iDifYear = 5;
            }
            // DateTime.Now is read for the year and again for the month. With 7 years kept and a
            // current date in March, the date is 1 March of the year 7 years back.
            DateTime dtDate = new DateTime(DateTime.Now.Year - iDifYear, DateTime.Now.Month, 1);
            // That first day of the month is passed to ArchivLibra.RechDateEndOfMonth, and its
            // result is the cutoff date shown in the archiving messages.
            dtDate = ArchivLibra.RechDateEndOfMonth(dtDate);
            return dtDate;
        }

        /// <summary>
        ///  Modifier le répertoire d'archivage
        /// </summary>
        /// <returns></returns>
        public void ModifyArchiveDirectory()
        {
            InputBox ibString;
            string szMess;
            string szRepDest;
            string szRepOld;
            bool bExecMajRep = true;

            // The old folder is read first, both to prefill the input box and to detect a change
            // afterwards.
            szRepOld = RenvPathArchivageSuppressionDonneesCoala();
            ibString = new InputBox("Répertoire d'archivage des données 'Génération Experts'", EnumInputBox.ChoicePathUncNotDosinact);
            ibString.IsMandatoryValue = true;
            // The box is mandatory and starts on the currently stored folder, which may be empty
            // when none has been set.
            ibString.DefaultValue = szRepOld;
            szMess = ibString.ShowDialogBox(String.Empty);
            // A cancelled or blank answer leaves the stored folder unchanged.
            if (!String.IsNullOrWhiteSpace(szMess))
            {
                szRepDest = szMess;
                // The comparison ignores case; data in the old folder cannot be restored by this
                // tool once the folder changes, hence the warning.
                if (szRepOld.Length > 0 && szRepDest.ToLower() != szRepOld.ToLower())
                {
                    szMess = "Attention ! Vous avez modifié le répertoire d'archivage des données 'Génération Experts'.\n"
                        + "Les données archivées dans l'ancien répertoire (" + szRepOld + ")\nne pourront pas être restaurées par cet outil.\n"
                        + "Confirmez-vous votre choix ?";
                    // A "no" answer clears bExecMajRep, so the new folder is not saved. When no
                    // old folder was stored, no question is asked and the new one is saved
                    // directly.
                    bExecMajRep = CoalaCommonDialog.ChoiceYesNo_(szMess, 
                        ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Archivage), true);
                }
                if (bExecMajRep)
                {
                    SetPathArchivageSuppressionDonneesCoala(szRepDest);
                }
            }
        }

        /// <summary>
        ///  Modifier le nombre d'exercices conservés
        /// </summary>
        /// <returns></returns>
        public void ModifyNbreExoConserves()
        {
            InputBox ibString;
            string szMess;
            // The minimum of 5 in this text matches the lower bound checked below and the floor
            // applied in RechDateLimiteArchivage.
            string szMessEntry = "Indiquez le nombre d’exercices que vous souhaitez conserver dans vos dossiers après l’opération d’archivage.\n" +
                    "Vous devez conserver au minimum " + 5.ToString() + " années d’exercices.";

            ibString = new InputBox("Archivage des données 'Génération Experts' : nombre d'années conservées", EnumInputBox.EnterValueNumericInteger);
            ibString.IsMandatoryValue = true;
            // The box shows the stored text as it is, even when that value lies outside the
            // accepted range.
            ibString.DefaultValue= RenvNumberYearsSuppressionDonneesCoala();
            szMess = ibString.ShowDialogBox(szMessEntry);
            if (!String.IsNullOrWhiteSpace(szMess))
            {
                // A value that does not convert becomes 0 and so is rejected by the lower bound.
                if (ArchivLibra.NullZero(ArchivLibra.ConvertStringToInt(szMess, true))
                    < 5 ||
                    ArchivLibra.NullZero(ArchivLibra.ConvertStringToInt(szMess, true))
                    > 15)
                {
                    // Bounds are inclusive: "5" and "15" are accepted, while "4" or "16" only show
                    // this notice and nothing is written.
                    CoalaCommonDialog.MessageInfo_("il n'est pas possible de saisir un chiffre inférieur à "
                        + 5.ToString() + " ans ou supérieur à " + 15.ToString() + " ans.",
                        "Paramètres");
                }
                else
                {
                    // The text as typed is stored, not the converted integer, so later reads
                    // convert it again.
                    SetNumberYearsSuppressionDonneesCoala(szMess);
                }
            }
        }

        #endregion

        #region des tests avant de faire traitements

        /// <summary>
        /// Message générique avant restauration
        /// </summary>
        /// <returns></returns>
        private string MessGeneriqueAvantRestauration()
        {
            // Built anew on each call, so the archive folder is read from the ini file again; if
            // it is unset, that line shows an empty folder name.
            return "\nVérifier que :\n" +
                   "+ Vous exécutez cette restauration sur la console du serveur\n" +
                   "+ Vous avez les droits 'administrateur' du serveur\n" +
                   "+ Vous avez tous les droits sur le répertoire " + ArchivLibra.GetPathCoalaRacine() + "\n" +
                   "+ Vous avez tous les droits sur le répertoire " + RenvPathArchivageSuppressionDonneesCoala() + "\n" +
                   "+ Aucun utilisateur n'est connecté au serveur\n";
        }

        /// <summary>
        /// Message générique avant archivage
        /// </summary>
        /// <returns></returns>
        private string MessGeneriqueAvantArchivage()
        {
            // Same checklist as MessGeneriqueAvantRestauration except for the word "archivage"; it
            // is inserted into the final confirmation of TesterArchivageSuppressionPossible.
            return "\nVérifier que :\n" +
                  "+ Vous exécutez cet archivage sur la console du serveur\n" +
                  "+ Vous avez les droits 'administrateur' du serveur\n" +
                  "+ Vous avez tous les droits sur le répertoire " + ArchivLibra.GetPathCoalaRacine() + "\n" +
                  "+ Vous avez tous les droits sur le répertoire " + RenvPathArchivageSuppressionDonneesCoala() + "\n" +
                  "+ Aucun utilisateur n'est connecté au serveur\n";
        }

        /// <summary>
        /// Tester si l'archivage/suppression est possible
        /// </summary>
        /// <returns></returns>
        private bool TesterArchivageSuppressionPossible(string debMess, string finMess, bool toDelete)
        {
            // Every check below also tests bContinue, so the first refusal skips the rest and the
            // user sees only one message.
            string szMess = string.Empty;
            string some = string.Empty;
            bool bContinue = true;
            string szAction;
            string szTitre;

            // toDelete selects the wording. Total archiving uses fixed labels, while ordinary
            // archiving takes its dialog title from ArchivLibra.
            if (toDelete)
            {
                szAction = "Archivage total";
                szTitre = "supprimer / archiver totalement";
            }
            else
            {
                szAction = ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Archivage);
                szTitre = "archiver";
            }
            #region Déconnecté

            // Offline mode refuses both kinds of archiving, with no option to continue.
            if (bContinue && ArchivLibra.IsGenerationExpertsIsInOfflineMode())
            {
                szMess = szAction + " impossible en mode déconnecté.";
                CoalaCommonDialog.MessageInfo_(szMess, szAction);
                bContinue = false;
            }


            // Multisite configuration is also a hard stop, checked after offline mode.
            if (bContinue && configurerCoalaClass._EstMultiSites()) 
             { 
                szMess = szAction + " impossible en mode multisite.";
                CoalaCommonDialog.MessageInfo_(szMess, szAction); 
                bContinue = false;
             }

            #endregion

            #region utilisateur connecté
            // When this returns false, 'some' and szMess carry the text shown to the user, who may
            // choose to continue anyway.
            if (bContinue && !UsersLockUnLock.SomeUsersAreConnected(ref some, ref szMess))
            {
                // The question ends with szTitre and finMess; for total archiving it reads
                // "supprimer / archiver totalement les dossiers sélectionnés ?".
                szMess = szMess + some + "\nSouhaitez-vous passer outre et\n" + szTitre + finMess + " ?";
                bContinue = CoalaCommonDialog.ChoiceYesNo_(szMess, szAction);
            }
            #endregion
            #region Pas de répertoire d'archivage
            
            // Total archiving skips this check, so it can run without an archive folder
            // configured.
            if(bContinue && !toDelete && ArchivLibra.NullEmpty(RenvPathArchivageSuppressionDonneesCoala()) == String.Empty )
            {
                // The refusal text comes from the resource file rather than a literal.
                szMess = rm.GetString("ImpossibleToArchive");
                CoalaCommonDialog.MessageInfo_(szMess, szAction);
                bContinue = false;
            }
            #endregion
            #region QUESTION DE CONFIRMATION
            if (bContinue )
            {
                // The confirmation joins the caller's opening text, the generic checklist, the
                // Coala root path for the backup reminder and today's date in dd/MM/yyyy form, so
                // the user can check the server clock.
                szMess = debMess + MessGeneriqueAvantArchivage() +
                    "+ La sauvegarde des données 'Génération Experts' a été faite (" + ArchivLibra.GetPathCoalaRacine() + ")\n" +
                    "+ La date système du serveur " + DateTime.Now.ToString("dd/MM/yyyy") + " est la date du jour." +
                    "\n\nConfirmez-vous ";
                if (toDelete)
                {
                    szMess += "l'archivage total des dossiers";
                }
                else
                {
                    szMess += "l'archivage des données";
                }
                szMess += " ?";

                // This answer is the method's result: "yes" allows the work to start and "no"
                // cancels it.
                bContinue = CoalaCommonDialog.ChoiceYesNo_(szMess, szAction);
            }
            #endregion

            return bContinue;
        }

        #endregion


        #region actions via le bouton

        /// <summary>
        /// Archiver le répertoire répertoire RepertoireArchivesegalPdfBase
        /// </summary>
        /// <returns></returns>
        public void ArchiverLeRepertoireArchive(List<CompanyArchiving> entities, Label lblCompteur)
        {
            // The worker object is created before the checks, so it is built even when the user
            // later cancels; it runs only if the checks pass.
            ArchiveCompanies unArchCompanyLogic = new ArchiveCompanies(entities, lblCompteur, ArchiveRestore.Archivage);
            // The folder is read from the ini file once for each message part, so each string is
            // built from its own read.
            string debMess = "Archivage du répertoire " + RenvPathArchivageLegalPdfBase();
            string finMess =  " le répertoire '" + RenvPathArchivageLegalPdfBase() + "'";

            // The cutoff date is the same one that RechDateLimiteArchivage computes from the years
            // kept.
            debMess += ". Fichiers antérieurs au " + RechDateLimiteArchivage().ToString("dd/MM/yyyy");

            // toDelete is false, so this path needs the archive folder setting to be configured.
            if (TesterArchivageSuppressionPossible(debMess, finMess, false))
            {
                // The archiving runs first, and its outcome is then handled by
                // TraiterRetourFonctionArchivageRestauration; the order matters because the second
                // call reports on the first.
                unArchCompanyLogic.ArchiverRepertoireArchive();
                unArchCompanyLogic.TraiterRetourFonctionArchivageRestauration();
            }
        }
        /// <summary>
        /// Shows a message and returns false for a null or empty selection.
        /// </summary>
        private bool TestIfCompaniesAreSelected(List<CompanyArchiving> entities, ArchiveRestore archRest)
        {

            bool bCompanySelect = true;

            // A null list and an empty list are treated the same way: a notice titled with the
            // archive or restore type, and a false result.
            if (entities == null || entities.Count == 0)
            {
                CoalaCommonDialog.MessageInfo_("Traitement annulé, aucun dossier n’est sélectionné dans la liste", ArchivLibra.RenvTypeArchivageRestauration(archRest));
                bCompanySelect = false;
            }
            return bCompanySelect;
        }


        /// <summary>
        /// Archiver les données des dossiers côchés
        /// </summary>
        /// <returns></returns>
        public void ArchiverDatasOfCompaniesSelectedForm(List<CompanyArchiving> entities, bool withCompta, Label lblCompteur)
        {
            // The selection is checked before any message is built, so an empty selection never
            // reaches the confirmation dialogs.
            if (TestIfCompaniesAreSelected(entities, ArchiveRestore.Archivage))
            {
                string szTexteExoEx;
                // withCompta chooses between accounting years and revisions in the message, and is
                // also passed to ArchiverDatasDossiers.
                if (withCompta)
                {
                    szTexteExoEx = "Exercices comptables";
                }
                else
                {
                    szTexteExoEx = "Révisions";
                }

                string debMess = "Archivage des données des dossiers 'Génération Experts' sélectionnés.\n" +
                        szTexteExoEx + " dont la date fin est antérieure au " + RechDateLimiteArchivage().ToString("dd/MM/yyyy");

                string finMess = " les données des dossiers sélectionnés";

                if (TesterArchivageSuppressionPossible(debMess, finMess, false))
                {
                    // Unlike ArchiverLeRepertoireArchive, the worker is created only after the
                    // checks have passed.
                    ArchiveCompanies unArchCompanyLogic = new ArchiveCompanies(entities, lblCompteur, ArchiveRestore.Archivage);
                    unArchCompanyLogic.ArchiverDatasDossiers(withCompta);
                    unArchCompanyLogic.TraiterRetourFonctionArchivageRestauration();
                }
            }
        }

        /// <summary>
        /// Archiver complétement les données des dossiers côchés
        /// </summary>
        /// <returns></returns>
        public bool ArchiverTotalCompanyFromGenerationExpertsForm(List<CompanyArchiving> entities, Label lblCompteur)
        {
            bool bCompanyAreDeleted = false;
            if (TestIfCompaniesAreSelected(entities, ArchiveRestore.Archivage))
            {
                string debMess = "Archivage total des dossiers sélectionnés";
                string finMess = " les dossiers sélectionnés";

                // Passing true skips the archive folder check and changes the wording to total
                // archiving.
                if (TesterArchivageSuppressionPossible(debMess, finMess, true))
                {
                    ArchiveCompanies unArchCompanyLogic = new ArchiveCompanies(entities, lblCompteur, ArchiveRestore.Archivage);
                    unArchCompanyLogic.SupprimerDossiersDeCoala();
                    unArchCompanyLogic.TraiterRetourFonctionArchivageRestauration();
                    // The result is true only when at least one company was processed. It stays
                    // false for an empty selection, a refused check, or a run that processed no
                    // company.
                    if (unArchCompanyLogic.NumberOfCompaniesTreated > 0)
                        bCompanyAreDeleted = true;
                }
            }
            return bCompanyAreDeleted;
        }

        /// <summary>
        /// Tester si la restauration est possible
        /// </summary>
        /// <returns></returns>
        private bool TesterRestaurationPossible(string szDebMessArg)
        {
            string szMess = string.Empty;
            string some = string.Empty;
            bool bContinue = true;

            #region Déconnecté

            // Restoration runs the same offline, multisite and connected-user checks as archiving,
            // but has no archive folder check.
            if (bContinue && ArchivLibra.IsGenerationExpertsIsInOfflineMode())
            {
                szMess = "Restauration impossible en mode déconnecté.";
                CoalaCommonDialog.MessageInfo_(szMess, ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Restauration));
                bContinue = false;
            }


            if (bContinue && configurerCoalaClass._EstMultiSites()) 
            {
                 szMess = "Restauration impossible en mode multisite.";
                 CoalaCommonDialog.MessageInfo_(szMess, ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Restauration)); 
                 bContinue = false;
            }

            #endregion
            #region utilisateur connecté
            // As for archiving, connected users do not block the work outright; the user may
            // choose to override.
            if (bContinue && !UsersLockUnLock.SomeUsersAreConnected(ref some, ref szMess))
            {
                szMess = szMess + some + "\nSouhaitez-vous passer outre et réaliser la restauration ?";
                bContinue = CoalaCommonDialog.ChoiceYesNo_(szMess, ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Restauration));
            }
            #endregion

            #region QUESTION DE CONFIRMATION
            if (bContinue)
            {
                // The title given for the archive type comes first, then the restoration checklist
                // and the final question.
                szMess = szDebMessArg + MessGeneriqueAvantRestauration() + "\nConfirmez-vous la restauration des données ?";

                bContinue = CoalaCommonDialog.ChoiceYesNo_(szMess, ArchivLibra.RenvTypeArchivageRestauration(ArchiveRestore.Restauration));
            }
            #endregion

            return bContinue;
        }

        /// <summary>
        /// Entities are not passed in; RestoreCompany works from the label and the archive type
        /// only.
        /// </summary>
        private bool RestoreOneCompany(Label lblCompteur, TypeArchiving typeArchiving)
        {
            bool bCompanyRestaured = false;
            // The opening text depends on the archive type, so total and partial restoration show
            // different titles.
            string szDebMess = ArchivLibra.RenvTitleForRestoration(typeArchiving);
            if (TesterRestaurationPossible(szDebMess))
            {
                RestoreCompany unRestoreCompany = new RestoreCompany(lblCompteur, typeArchiving);
                // The result is what LancerRestaurerUnDossier returns; it is false without any
                // restore attempt when a check or the confirmation refuses.
                bCompanyRestaured = unRestoreCompany.LancerRestaurerUnDossier();
            }
            return bCompanyRestaured;
        }

        /// <summary>
        /// Restaurer un dossier avec répertoire inclus
        /// </summary>
        public bool RestoreOneCompanyTotalForm(Label lblCompteur)
        {
            // TotalDossier is the archive type for a company archived with its folder.
            return RestoreOneCompany(lblCompteur, TypeArchiving.TotalDossier);
        }

        /// <summary>
        /// Restaurer un dossier sans répertoire inclus
        /// </summary>
        public bool RestoreOneCompanyPartielForm(Label lblCompteur)
        {
            // Partiel is the archive type for a company archived without its folder.
            return RestoreOneCompany(lblCompteur, TypeArchiving.Partiel);
        }

        #endregion

        #region Méthode de gestion des erreurs.
        /// <summary>
        /// Read and write failures show the same "écriture" message text, including the stack
        /// trace.
        /// </summary>
        public void NotifyErrorOnArchivingWriteIni(Exception ex)
        {
            // The message names the ini file from ArchivLibra and adds the exception message and
            // stack trace on separate lines.
            CoalaCommonDialog.MessageStop_(String.Format("Erreur lors de l'écriture du fichier {0}.\r\n{1}\r\n{2}", ArchivLibra.GetPathLocalBinCoalaIni(), ex.Message, ex.StackTrace));
        }
        public void NotifyErrorOnArchivingReadIni(Exception ex)
        {
            CoalaCommonDialog.MessageStop_(String.Format("Erreur lors de l'écriture du fichier {0}.\r\n{1}\r\n{2}", ArchivLibra.GetPathLocalBinCoalaIni(), ex.Message, ex.StackTrace));
        }

        public void NotifyErrorOther(Exception ex)
        {
            // Unlike the ini notices, this one names no file; it shows only the exception message
            // and stack trace.
            CoalaCommonDialog.MessageStop_(String.Format("Erreur lors de l'exécution.\r\n{0}\r\n{1}", ex.Message, ex.StackTrace));
        }

        #endregion
    }
}
