/*
 * Finds invoice model files and launches the external report programs that work on them. Models
 * are XML files read from a local directory and then a global one. They are kept in a
 * StruListSection of parallel name and directory lists, which ImprFact09 and
 * bLoadDbcComboListeModeles both get through loadListeModelesForImprFacture. For output,
 * LancerOuvrirViewerOrLauncherModelisation resolves the output code and the config XML path and
 * starts the designer, launcher or viewer through ExecuterLanvaFenFormsViewerOrLauncherExe. It
 * then merges the PDFs of the local "Modelisateur" directory into the target PDF and may open that
 * file.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Newtonsoft.Json.Linq;
using CalneLia.BillingCore.Database;
using CalneLia.Core;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Timers;
using System.Windows.Forms;
using MsgBox = Microsoft.VisualBasic.Interaction;
using Microsoft.VisualBasic;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class ModelisationFacture01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public ModelisationFacture01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Compares names case-insensitively through Strings.UCase and scans the whole list even
        /// after a match; an empty list gives false. Example: "std" matches a listed "STD".
        /// </summary>
        private bool bRechModeleInListeModele(ref StruListSection strListSectionArg, string szModeleNameArg)
        {
            const string TITLE_FUNCTION = "bRechModeleInListeModele";
            int i;
            bool bEnd;
            bool bFound = false;
            i = 0;
            if (strListSectionArg.lNbreSections > 0)
            {
                bEnd = false;
                while (!bEnd)
                {
                    // szNullVide is applied only to the searched name; list entries are compared
                    // as stored.
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(szModeleNameArg)) == Strings.UCase(strListSectionArg.szTabNameSection[i]))
                    {
                        bFound = true;
                    }
                    i++;
                    if (i >= strListSectionArg.lNbreSections) bEnd = true;
                }
            }
            return bFound;
        }

        /// <summary>
        /// Adds the usable model files of one directory to the list. bPremierAppelArg empties the
        /// list first, and bLocalArg picks the local or the global model directory. A file is kept
        /// only when LibraryXml accepts it as XML, bTesteExisteFichierTaille passes, its length is
        /// not zero and its name without extension is not listed yet. An exception is logged
        /// without a dialog and keeps the entries added so far.
        /// </summary>
        private void listerModelesInGlobalOrLocal(ref StruArg strArgArg ,ref StruListSection strListSectionArg, bool bLocalArg, bool bPremierAppelArg)
        {
            const string TITLE_FUNCTION = "listerModelesInGlobalOrLocal";
            string szFileNameModel;
            string szPathAndNameFile;
            string szPathModel;
            try
            {
                if (bPremierAppelArg)
                {
                    // The lists are set to null here and created on the first file added, so an
                    // empty result leaves them null with lNbreSections at 0.
                    strListSectionArg.lNbreSections = 0;
                    strListSectionArg.szTabNameSection = null;
                    strListSectionArg.szTabPathSection = null;
                }
                
                if (bLocalArg)
                {
                    szPathModel = ClassesDAO.CoalaIni.szPathLocalModelesGi2Factures();
                }
                else
                {
                    szPathModel = ClassesDAO.CoalaIni.szPathGlobalModelesGi2Factures();
                }
                // A missing directory adds nothing and raises no error.
                if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(szPathModel)))
                {
                    var dirInfo = new System.IO.DirectoryInfo(szPathModel);
                    foreach (var fileInfo in dirInfo.GetFiles())
                    {
                        if (ClassesDAO.LibraryXml.bFileIsTypeXml(fileInfo.Name, fileInfo.Extension))
                        {
                            szFileNameModel = fileInfo.Name;
                            szPathAndNameFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(szPathModel)) + szFileNameModel;
                            string szModeleNameLocal = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(szFileNameModel);
                            if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathAndNameFile, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) && fileInfo.Length > 0
                                && !bRechModeleInListeModele(ref strListSectionArg, szModeleNameLocal))
                            {
                                // The count goes up together with one addition to each list, so
                                // lNbreSections stays equal to both list lengths and the name and
                                // directory of a model share one index.
                                strListSectionArg.lNbreSections = strListSectionArg.lNbreSections + 1;
                                if (strListSectionArg.szTabNameSection == null)
                                {
                                    strListSectionArg.szTabNameSection = new List<string>();
                                }
                                strListSectionArg.szTabNameSection.Add(szModeleNameLocal);
                                if (strListSectionArg.szTabPathSection == null)
                                {
                                    strListSectionArg.szTabPathSection = new List<string>();
                                }
                                // The directory is stored, not the full file path; ImprFact09
                                // rebuilds the file as the directory plus the name and ".xml".
                                strListSectionArg.szTabPathSection.Add(szPathModel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, TITLE_FUNCTION, "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// The local pass resets the list, and the global pass then adds only names not yet
        /// present, so a model found in both directories keeps its local path. Example: "Std.xml"
        /// in both gives one entry with the local directory.
        /// </summary>
        public void loadListeModelesForImprFacture(ref StruArg strArgArg, ref StruListSection strListSectionArg)
        {
            listerModelesInGlobalOrLocal(ref strArgArg, ref strListSectionArg, true, true);
            listerModelesInGlobalOrLocal(ref strArgArg, ref strListSectionArg, false, false);
        }
        /// <summary>
        /// Fills the combo with "?" followed by every model name in list order. Returns false only
        /// when szNomModeleArg is not empty and matches no listed model, ignoring case; an empty
        /// name or a found one gives true.
        /// </summary>
        public bool bLoadDbcComboListeModeles(ref StruArg strArgArg, ref ComboBox dbcComboArg, string szNomModeleArg)
        {
            StruListSection strListSectionLocal = new StruListSection();
            strListSectionLocal.Initialize();
            loadListeModelesForImprFacture(ref strArgArg, ref strListSectionLocal);
            dbcComboArg.Items.Clear();
            dbcComboArg.Items.Add("?");
            int i = 0;
            if (strListSectionLocal.lNbreSections > 0)
            {
                bool bEnd = false;
                while (!bEnd)
                {
                    dbcComboArg.Items.Add(strListSectionLocal.szTabNameSection[i]);
                    i++;
                    if (i >= strListSectionLocal.lNbreSections) bEnd = true;
                }
            }

            bool bRechModeleInModeleLocal;
            bRechModeleInModeleLocal = true;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNomModeleArg)) > 0 && !bRechModeleInListeModele(ref strListSectionLocal, szNomModeleArg))
            {
                bRechModeleInModeleLocal = false;
            }
            return bRechModeleInModeleLocal;
        }
        /// <summary>
        /// Polls for the modelisation PDF every 500 ms. Each pass counts, and the loop stops once
        /// the count passes 20, so there are at most 21 checks and about 10.5 seconds of sleep; the
        /// method returns the same way whether or not the file appeared.
        /// </summary>
        private void WaitGenerationFilePDF(ref StruImprFactures strImprFacturesArg)
        {
            // Attente Generation du fichier PDF.
            bool bEndWaitFichier = false;
            var iBoucle = 0;
            while (!bEndWaitFichier)
            {
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation, EnumAffDialogException.Yes))
                {
                    bEndWaitFichier = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(500);
                }
                iBoucle++;
                if (iBoucle > 20) bEndWaitFichier = true;
            }
        }
        /// <summary>
        /// Uses EnumEndPrgException.No and discards the success flag.
        /// </summary>
        public void ExecuterLanvaFenFormsViewerOrLauncherExe(ref StruImprFactures strImprFacturesArg)
        {
            ExecuterLanvaFenFormsViewerOrLauncherExe(ref strImprFacturesArg, EnumEndPrgException.No);
        }

        /// <summary>
        /// Chooses the program and its launch flags, then starts it with the config XML path as its
        /// quoted argument. Designer mode (bXmlForDesignerMod) overrides the output code. Returns
        /// false when ShellProcessusOther fails or an exception is caught, which is logged with a
        /// dialog; a missing executable is only logged, and the method still returns true.
        /// </summary>
        public bool ExecuterLanvaFenFormsViewerOrLauncherExe(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            const string TITLE_FUNCTION = "ExecuterLanvaFenFormsViewerOrLauncherExe";
            ExportDossierCoala01 ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            string szPathFileNameExe = string.Empty;
            string szArgLigneCmde;
            string szPathFileExe;
            bool bWaitProcess, bWithActivation, bWatchExit;
            string szChoixSortie;
            string szPathFileName = "";
            // Both values are resolved before the try block, with the form values taking
            // precedence over the filter values.
            szChoixSortie = szRenvChoixSortieForModelisation(ref strImprFacturesArg);
            szPathFileName = szRenvPathFileNameConfigXmlForModelisation(ref strImprFacturesArg);
            try
            {
                szArgLigneCmde = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileName);
                szPathFileExe = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(ClassesDAO.CoalaIni.szRenvPathForBinDotNetReportGI2Exe());
                if (strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
                {
                    bWithActivation = true;
                    bWatchExit = false;
                    bWaitProcess = true;
                    szPathFileNameExe = ExportDossierCoala01.szRenvPathFileNameForLanvaFenReportDesignerExe(false);
                }
                else
                {
                    // The output code "P" runs the launcher, while "I" and "E" run the viewer with
                    // different activation and exit flags. Any other code, empty included, runs
                    // the viewer without waiting for it.
                    switch (ClassesDAO.CopyLibrary.szNullVide(szChoixSortie))
                    {
                        case "P":
                            bWithActivation = true;
                            bWatchExit = true;
                            bWaitProcess = true;
                            szPathFileNameExe = ExportDossierCoala01.szRenvPathFileNameForLanvaFenFormsLauncherExe(false);
                            // An old PDF is deleted before the launcher runs, so the wait after
                            // launch can only succeed on a file written by this run.
                            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation, EnumAffDialogException.Yes))
                            {
                                //Degomme du fichier par le processu appelant.
                                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation, EnumAffDialogException.Yes);
                            }
                            break;
                        case "I":
                            bWithActivation = true;
                            bWatchExit = true;
                            bWaitProcess = true;
                            szPathFileNameExe = ExportDossierCoala01.szRenvPathFileNameForLanvaFenFormsViewerExe(false);
                            break;
                        case "E":
                            bWithActivation = false;
                            bWatchExit = false;
                            bWaitProcess = true;
                            szPathFileNameExe = ExportDossierCoala01.szRenvPathFileNameForLanvaFenFormsViewerExe(false);
                            break;
                        default:  // Traitement par defaut.
                            bWithActivation = true;
                            bWatchExit = false;
                            bWaitProcess = false;
                            szPathFileNameExe = ExportDossierCoala01.szRenvPathFileNameForLanvaFenFormsViewerExe(false);
                            break;
                    }
                }
                if (!ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameExe, EnumAffDialogException.Yes))
                {
                    ClassesDAO.CopyLibraries.logErreur("Fichier introuvable : " + szPathFileNameExe, szPathFileName, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                }
                else
                {
                    // In development mode the executable path is written to the error log as a
                    // trace.
                    if (strImprFacturesArg.strArg.GetCoalaEnDevFrm())
                    {
                        ClassesDAO.CopyLibraries.logErreur("VB-" + TITLE_FUNCTION, szPathFileNameExe, null, null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                    }
                    if (!ClassesDAO.CopyLibraries.ShellProcessusOther(szPathFileExe, szPathFileNameExe, szArgLigneCmde, bWithActivation, bWaitProcess, bWatchExit)) return false;
                }
                // Only output code "P" waits for the PDF, and that wait is bounded by
                // WaitGenerationFilePDF.
                if (szChoixSortie == "P")
                {
                    WaitGenerationFilePDF(ref strImprFacturesArg);
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, TITLE_FUNCTION, szPathFileName, EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Returns the config XML path set on the form (szPathFileNameConfigXmlFrm) when it is not
        /// empty, otherwise the one from the main filter's invoice XML settings.
        /// </summary>
        public string szRenvPathFileNameConfigXmlForModelisation(ref StruImprFactures strImprFacturesArg)
        {
            string szPathFileNameConfigXml = "";
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFacGenerPDF.szPathFileNameConfigXmlFrm)) > 0)
            {
                szPathFileNameConfigXml = strImprFacturesArg.strFacGenerPDF.szPathFileNameConfigXmlFrm;
            }
            else
            {
                szPathFileNameConfigXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameConfigXmlFactureModelisation;
            }
            return szPathFileNameConfigXml;
        }
        /// <summary>
        /// Same precedence for the output code: szCodeChoixSortieMod when not empty, otherwise
        /// vszChoixSortieForImprFacFrm. Example: an empty form code with the filter code "P" gives
        /// "P".
        /// </summary>
        public string szRenvChoixSortieForModelisation(ref StruImprFactures strImprFacturesArg)
        {
            string szChoixSortie;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFacGenerPDF.szCodeChoixSortieMod)) > 0)
            {
                szChoixSortie = strImprFacturesArg.strFacGenerPDF.szCodeChoixSortieMod;
            }
            else
            {
                szChoixSortie = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszChoixSortieForImprFacFrm;
            }
            return szChoixSortie;
        }
            /// <summary>
            /// Uses EnumEndPrgException.No and discards the success flag.
            /// </summary>
            public void LancerOuvrirViewerOrLauncherModelisation(ref StruImprFactures strImprFacturesArg)
        {
            LancerOuvrirViewerOrLauncherModelisation(ref strImprFacturesArg, EnumEndPrgException.No);
        }
        /// <summary>
        /// Runs the external program, merges every PDF of the local "Modelisateur" temporary
        /// directory into szPathFileNamePdfForModelisation, and opens that PDF for output code "P"
        /// when bOuvertureFilePdf is set. Returns false only when the launch fails; exceptions from
        /// merging or opening are not caught here and reach the caller.
        /// </summary>
        public bool LancerOuvrirViewerOrLauncherModelisation(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            const string TITLE_FUNCTION = "LancerOuvrirViewerOrLauncherModelisation";
            string szChoixSortie;
            szChoixSortie = szRenvChoixSortieForModelisation(ref strImprFacturesArg);
            if (!ExecuterLanvaFenFormsViewerOrLauncherExe(ref strImprFacturesArg, enumEndPrgExceptionArg)) return false;

            // ajout des fichiers PDF créés (normalement un seul) dans le répertoire Modelisateur.
            string zoneDestination = System.IO.Path.Combine(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), "Modelisateur");
            if (System.IO.Directory.Exists(zoneDestination))
            {
                // Only files matching "*.pdf" in that directory are merged, in the order GetFiles
                // returns them; when there are none, no merge is done.
                string[] allpdfs = System.IO.Directory.GetFiles(zoneDestination, "*.pdf");
                if (allpdfs.Length > 0)
                {
                    PdfConverter pdfConverter = new PdfConverter(ArgumentsDAO, ClassesDAO);
                    pdfConverter.ConcatenatePDF(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation, allpdfs);
                }
            }

            // Ouverture du fichier PDF seulement si la modélisation est affichée, c.a.d. sortie en PDF ou impression.
            if (szChoixSortie == "P")  // Sortie en PDF seulement.
            {
                // Autorisée par l'utilisateur. Possibilité à cocher dans le form des prestations.
                if (strImprFacturesArg.strFacGenerPDF.bOuvertureFilePdf)
                {
                    EtatsPdf01 EtatsPdf01 = new EtatsPdf01(ArgumentsDAO, ClassesDAO);
                    EtatsPdf01.OuvertureFilePdfForVisualisation(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation);
                }
            }
            return true;
        }
    }
}
