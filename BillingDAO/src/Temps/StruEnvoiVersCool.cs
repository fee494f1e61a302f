/*
 * Moves files between local Coala folders and a Cool tree below the local bases folder, using
 * plain file copies and deletes. Callers set the public fields (paths, file name and extension,
 * messages, flags), then call a send or fetch method and pass the structure itself; the in-class
 * callers pass this. szPathOnServerCool places each relative server path under the Cool root after
 * turning backslashes into the platform separator. The list sender and the acknowledgement sender
 * start with Initialize, which resets every field, so values set before calling them are lost.
 */
using System;
using System.IO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Exchange of the disconnected time-entry files with the Cool server. The server paths the
    /// callers give are relative (cabinet\local\bases\...); they are taken under the folder "Cool"
    /// of the Coala local bases, and a send or a fetch is a file copy between that tree and the
    /// local folders. Files go as they are (bExtensionZip and szPathForRecupDezipperUnFichierDeCool
    /// are kept for the callers; nothing is zipped).
    /// </summary>
    public class StruEnvoiVersCool
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruRecupOneFileCool strRecupOneFileCool;
        public string szPathOrigOnCoala;
        public string szPathOrigOnServerCool;
        public string szPathDestOnServerCool;
        public string szFileNameXmlArSansExt;
        /// <summary>
        /// Holds the leading dot: Initialize sets ".xml" and Path.GetExtension returns the
        /// extension with its dot, so the file name is built by plain concatenation.
        /// </summary>
        public string szExtensionFile;
        public string szMessDebForAffCpteur;
        public string szMessFinForAffCpteur;
        public string szPathForRecupDezipperUnFichierDeCool;
        public bool bExtensionZip;
        public bool bDeleteFileAfterEnvoi;
        /// <summary>
        /// When false, a failure shows only as a false return or an early stop; no dialog appears.
        /// </summary>
        public bool bDialogErrMess;
        public bool bRecupFileTempsXmlOnCool;
        /// <summary>
        /// bRecupFilesInServeurCool increments this and only Initialize resets it, so two fetches
        /// without Initialize in between add up.
        /// </summary>
        public int lNbreFilesRecuperesFromCool;

        public StruEnvoiVersCool(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void Initialize()
        {
            // strArg is rebuilt here and the caller's is dropped; the methods that need the
            // caller's strArg assign it after this call.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArg.Initialize();
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();
            strRecupOneFileCool = new StruRecupOneFileCool();
            strRecupOneFileCool.Initialize();
            szPathOrigOnCoala = "";
            szPathOrigOnServerCool = "";
            szPathDestOnServerCool = "";
            szFileNameXmlArSansExt = "";
            szExtensionFile = ".xml";
            szMessDebForAffCpteur = "";
            szMessFinForAffCpteur = "";
            szPathForRecupDezipperUnFichierDeCool = "";
            bExtensionZip = false;
            bDeleteFileAfterEnvoi = false;
            bDialogErrMess = false;
            bRecupFileTempsXmlOnCool = false;
            lNbreFilesRecuperesFromCool = 0;
        }

        /// <summary>
        /// Same filter refresh as StruModeleCrw: keeps the caller's strArg and rebuilds the filter
        /// from the shared settings.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            var myAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        private string szPathRacineCool()
        {
            // Example: local bases D:\Bases gives D:\Bases\Cool. The backslash replacement changes
            // nothing on Windows and turns the setting into a slash-separated path elsewhere.
            return Path.Combine(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBases()).Replace('\\', Path.DirectorySeparatorChar), "Cool");
        }

        private string szPathOnServerCool(string szPathRelatifArg)
        {
            // Example: cabinet\local\bases\ChgtMission\AcRecChgtMiss lands under the Cool root. A
            // relative path that starts with a separator counts as rooted for Path.Combine, which
            // then returns that path alone and leaves out the Cool root.
            return Path.Combine(szPathRacineCool(), ClassesDAO.CopyLibrary.szNullVide(szPathRelatifArg).Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The link is there when the Cool tree exists.
        /// </summary>
        public bool bTesterLiaisonWithCoolPossible(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // The length test comes first because Path.Combine with an empty base gives just
            // "Cool". That folder is relative to the current directory and could otherwise make
            // the link look present.
            bool bResult = ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.CoalaIni.szPathLocalBases()) > 0 && Directory.Exists(strEnvoiVersCoolArg.szPathRacineCool());
            // The exception only carries the message to the dialog; it is never thrown.
            if (!bResult && strEnvoiVersCoolArg.bDialogErrMess)
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(new IOException("Liaison avec Cool impossible : " + strEnvoiVersCoolArg.szPathRacineCool()), "bTesterLiaisonWithCoolPossible");
            return bResult;
        }

        /// <summary>
        /// Sends szPathOrigOnCoala\szFileNameXmlArSansExt + szExtensionFile to szPathDestOnServerCool.
        /// </summary>
        public bool bEnvoyerUnFichierVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            try
            {
                // Example: T001 and .xml give T001.xml, the name of both the source and the copy.
                string szFileName = ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.szFileNameXmlArSansExt) + ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.szExtensionFile);
                string szOrig = Path.Combine(ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.szPathOrigOnCoala).Replace('\\', Path.DirectorySeparatorChar), szFileName);
                string szDest = strEnvoiVersCoolArg.szPathOnServerCool(strEnvoiVersCoolArg.szPathDestOnServerCool);
                // Creates the server folder and any missing parents, and does nothing if it
                // already exists, so the first send to a new folder works.
                Directory.CreateDirectory(szDest);
                // Overwrites an earlier copy on the server and keeps the local file. Any failure,
                // such as a missing source, goes to the catch and returns false.
                File.Copy(szOrig, Path.Combine(szDest, szFileName), true);
                return true;
            }
            catch (Exception ex)
            {
                if (strEnvoiVersCoolArg.bDialogErrMess)
                    ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerUnFichierVersCool");
                return false;
            }
        }

        /// <summary>
        /// Fetches every file of szPathOrigOnServerCool into strRecupOneFileCool.szPathDest, counted in
        /// lNbreFilesRecuperesFromCool; the server copy is deleted when bSupprFileAfterRecup is set.
        /// A server folder that does not exist holds no file.
        /// </summary>
        public bool bRecupFilesInServeurCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            try
            {
                string szOrig = strEnvoiVersCoolArg.szPathOnServerCool(strEnvoiVersCoolArg.szPathOrigOnServerCool);
                // A missing server folder counts as success, with nothing fetched and the counter
                // unchanged.
                if (!Directory.Exists(szOrig))
                    return true;
                string szDest = ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.strRecupOneFileCool.szPathDest).Replace('\\', Path.DirectorySeparatorChar);
                Directory.CreateDirectory(szDest);
                // Only files directly in the folder are fetched; subfolders are not entered.
                foreach (string szFile in Directory.GetFiles(szOrig))
                {
                    strEnvoiVersCoolArg.strRecupOneFileCool.szFileName = Path.GetFileName(szFile);
                    ArgumentsDAO.AffCompteurInFrmMain01(ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.szMessDebForAffCpteur) + ". Réception de Cool : " + strEnvoiVersCoolArg.strRecupOneFileCool.szFileName);
                    File.Copy(szFile, Path.Combine(szDest, strEnvoiVersCoolArg.strRecupOneFileCool.szFileName), true);
                    // The server copy is deleted only after its copy succeeded. If a copy throws,
                    // files already handled stay fetched (and deleted), the counter includes them,
                    // the end message is skipped and false is returned.
                    if (strEnvoiVersCoolArg.strRecupOneFileCool.bSupprFileAfterRecup)
                        File.Delete(szFile);
                    strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool++;
                }
                ArgumentsDAO.AffCompteurInFrmMain01(strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool + ClassesDAO.CopyLibrary.szNullVide(strEnvoiVersCoolArg.szMessFinForAffCpteur));
                return true;
            }
            catch (Exception ex)
            {
                if (strEnvoiVersCoolArg.bDialogErrMess)
                    ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRecupFilesInServeurCool");
                return false;
            }
        }

        private string szPathNameLstFileV63(StruArg strArgArg)
        {
            // When no list file name is set, the result is an empty path, which both callers treat
            // as no list.
            if (ClassesDAO.CopyLibrary.LenNullVide(strArgArg.strArgTrait.vszFileNameGenerXmlTPFrm) == 0)
                return "";
            return ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + strArgArg.strArgTrait.vszFileNameGenerXmlTPFrm;
        }

        /// <summary>
        /// Sends to Cool each file that GenerXmlTP01.AjouteFileNameXmlTPInFileTxt listed (lines:
        /// folder, file name, collaborator, kind, tab-separated), to cabinet\local\bases\kind\collaborator.
        /// </summary>
        public void EnvoyerFilesXmlTPAilleursLstFileV63(StruArg strArgArg)
        {
            string szLstFile = szPathNameLstFileV63(strArgArg);
            if (szLstFile.Length == 0 || !File.Exists(szLstFile))
                return;
            Initialize();
            strArg = strArgArg;
            foreach (string szLigne in File.ReadAllLines(szLstFile))
            {
                string[] tszChamps = szLigne.Split('\t');
                // Lines with fewer than four fields or no file name are skipped; fields after the
                // fourth are ignored.
                if (tszChamps.Length < 4 || tszChamps[1].Length == 0)
                    continue;
                szPathOrigOnCoala = tszChamps[0];
                szFileNameXmlArSansExt = Path.GetFileNameWithoutExtension(tszChamps[1]);
                szExtensionFile = Path.GetExtension(tszChamps[1]);
                // Example: the fields C:\Tmp, T1.xml, C01, TP send C:\Tmp\T1.xml to
                // cabinet\local\bases\TP\C01; with an empty third field the destination stops at
                // cabinet\local\bases\TP.
                szPathDestOnServerCool = @"cabinet\local\bases\" + tszChamps[3] + (tszChamps[2].Length > 0 ? @"\" + tszChamps[2] : "");
                // The result is not checked, so a failed send does not stop later lines.
                // Initialize has reset bDialogErrMess to false, so no dialog appears.
                bEnvoyerUnFichierVersCool(this);
            }
        }

        /// <summary>
        /// Deletes the files the list names, then the list.
        /// </summary>
        public void SupprimerFilesInLstFilev63(StruArg strArgArg)
        {
            string szLstFile = szPathNameLstFileV63(strArgArg);
            if (szLstFile.Length == 0 || !File.Exists(szLstFile))
                return;
            foreach (string szLigne in File.ReadAllLines(szLstFile))
            {
                string[] tszChamps = szLigne.Split('\t');
                // Deleting needs only the folder and the name, so lines the sender skipped for
                // having too few fields may still be deleted here.
                if (tszChamps.Length < 2 || tszChamps[1].Length == 0)
                    continue;
                ClassesDAO.CopyLibraries.DetruireFichierWithTest(ClassesDAO.CopyLibrary.szRajouteAntiBarre(tszChamps[0]) + tszChamps[1]);
            }
            ClassesDAO.CopyLibraries.DetruireFichierWithTest(szLstFile);
        }

        /// <summary>
        /// After mission changes are read: the acknowledgements written in ChgtMission\AcRecChgtMiss
        /// go to Cool and are deleted locally once all are sent.
        /// </summary>
        public void ApresTraitementChgtMission(StruArg strArgArg)
        {
            Initialize();
            RensStruFiltrePrcp01(strArgArg);
            szPathOrigOnCoala = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesChgtMission()) + "AcRecChgtMiss";
            szPathDestOnServerCool = @"cabinet\local\bases\ChgtMission\AcRecChgtMiss";
            bDialogErrMess = strFiltrePrcp01.strFiltreAutre.bDialogMessErrEnvoiFilesCmiCoolFrm;
            string szOrig = szPathOrigOnCoala.Replace('\\', Path.DirectorySeparatorChar);
            // When the local folder is missing, the link test is never reached and no link error
            // appears. Either failure returns before anything is deleted.
            if (!Directory.Exists(szOrig) || !bTesterLiaisonWithCoolPossible(this))
                return;
            bool bResult = true;
            string[] tszFiles = Directory.GetFiles(szOrig);
            foreach (string szFile in tszFiles)
            {
                // Once one send fails, no later file is attempted. Empty files and files that
                // bFileIsTypeXml rejects are not sent.
                if (bResult && new FileInfo(szFile).Length > 0 && ClassesDAO.LibraryXml.bFileIsTypeXml(Path.GetFileName(szFile), Path.GetExtension(szFile)))
                {
                    szFileNameXmlArSansExt = Path.GetFileNameWithoutExtension(szFile);
                    szExtensionFile = Path.GetExtension(szFile);
                    bResult = bEnvoyerUnFichierVersCool(this);
                }
            }
            // Deletion runs only if no attempted send failed. It covers every file listed before
            // the loop, including those that were not sent.
            if (bResult)
                foreach (string szFile in tszFiles)
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(szFile);
        }

        /// <summary>
        /// Stamps a folder: every file under it gets the same date and time, now.
        /// </summary>
        public void EstampillerRepertoire(StruArg strArgArg, string szPathArg)
        {
            string szPath = ClassesDAO.CopyLibrary.szNullVide(szPathArg).Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(szPath))
                return;
            // The time is read once, so every file, including those in subfolders, gets exactly
            // the same value.
            DateTime dteNow = DateTime.Now;
            foreach (string szFile in Directory.GetFiles(szPath, "*", SearchOption.AllDirectories))
                File.SetLastWriteTime(szFile, dteNow);
        }
    }
}
