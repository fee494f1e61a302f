/*
 * Moves time-entry, mission-change and acknowledgement files between local folders and the Cool
 * server, in both directions. Each step fills a StruEnvoiVersCool with a server path, a local
 * path, counter messages and dialog and delete flags, then hands the transfer to that object's own
 * send or retrieve method. Steps that cover every collaborator read SQL Server through ADODB and
 * repeat a per-collaborator step for each row. The two public Lancer entry points chain the steps
 * through one boolean, so the first failure skips every later step. The final outcome is then
 * written to a result-test file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using ADODB;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Has no state beyond its two injected dependencies. Each entry point builds its own
    /// StruEnvoiVersCool, so separate calls share no transfer settings through this instance.
    /// </summary>
    public class FichierSaisieTP04
    {
        /// <summary>
        /// Used for the status line and counter messages in the main form, and in
        /// bRecupFichiersSaisieTPCool for the development-mode check.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helper libraries used throughout: path and ini helpers, database
        /// access, file deletion, error dialogs and the result-file writer.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores both dependencies without checking them. Every StruEnvoiVersCool and
        /// StruXmlReadCmi built later receives the same pair.
        /// </summary>
        public FichierSaisieTP04(ArgumentsDAO myArgumentsDAO,
                                 ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Sends every XML file of the local folder szPathOrigOnCoala to the server folder already
        /// set in the argument. It can then delete the local copies. Callers must set
        /// szPathOrigOnCoala, szPathDestOnServerCool, szMessDebForAffCpteur, bDeleteFileAfterEnvoi
        /// and bDialogErrMess first. The method returns false if the connection test fails, if any
        /// send fails, or if an exception is raised.
        /// </summary>
        private bool bEnvoyerAllFilesXmlOneRepertoireVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            bool bResult;
            // StruXmlReadCmi serves here only to hold the file counter, the folder path and the
            // name of the current file.
            StruXmlReadCmi strXmlCmilib = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strXmlCmilib.Initialize();

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                ArgumentsDAO.AffCompteurInFrmMain01("Préparation envoi des fichiers vers Cool");

                string szMess;
                string[] tszCheminFiles = null;
                // These three settings are forced for every call, whatever the caller left in the
                // argument: zipped transfer, ".xml" extension and normal send mode rather than
                // time-file retrieval.
                strEnvoiVersCoolArg.bExtensionZip = true;
                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                strEnvoiVersCoolArg.szExtensionFile = ".xml";

                // The connection test gets the same object as its settings. When it fails, nothing
                // is read or sent and false is returned.
                bResult = strEnvoiVersCoolArg.bTesterLiaisonWithCoolPossible(strEnvoiVersCoolArg);

                if (bResult == true)
                {
                    // lCpteur counts the XML files found, empty ones included. It also serves as
                    // the 1-based slot in tszCheminFiles, so it must start at zero.
                    strXmlCmilib.lCpteur = 0;
                    strXmlCmilib.strReadXml.vszXMLPath = strEnvoiVersCoolArg.szPathOrigOnCoala;

                    // When the folder does not exist, the method skips the loop and returns the
                    // connection-test result, which is true here. A missing folder therefore
                    // counts as success with nothing sent.
                    if (Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(ClassesDAO.CopyLibrary.szNullVide(strXmlCmilib.strReadXml.vszXMLPath)) == true)
                    {
                        DirectoryInfo objDirectoryInfo = new DirectoryInfo(strXmlCmilib.strReadXml.vszXMLPath);
                        foreach (FileInfo objFileInfo in objDirectoryInfo.GetFiles())
                        {
                            // Only files the XML library accepts, judged by name and extension,
                            // are counted, sent and possibly deleted. Other files in the folder
                            // are left alone.
                            if (ClassesDAO.LibraryXml.bFileIsTypeXml(objFileInfo.Name, objFileInfo.Extension) == true)
                            {
                                strXmlCmilib.lCpteur = strXmlCmilib.lCpteur + 1;

                                szMess = strEnvoiVersCoolArg.szMessDebForAffCpteur + ". Envoi vers Cool : " + objFileInfo.Name;
                                ArgumentsDAO.AffCompteurInFrmMain01(szMess);

                                // The array is sized one past the counter and slot 0 is never
                                // used. With three XML files the length becomes 3, then 4, then 5,
                                // and slots 1 to 3 hold the paths.
                                Array.Resize(ref tszCheminFiles, strXmlCmilib.lCpteur + 2);

                                strXmlCmilib.strReadXml.szNameFileXmlRead = objFileInfo.Name;
                                strXmlCmilib.strReadXml.szPathFileNameXmlRead = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(strXmlCmilib.strReadXml.vszXMLPath)) + strXmlCmilib.strReadXml.szNameFileXmlRead;

                                // Zero-length files are not sent, but their path is still stored
                                // below, so they are deleted with the others when deletion
                                // applies.
                                if (objFileInfo.Length > 0)
                                {
                                    // After a failed send, the later files are still counted and
                                    // recorded but no longer sent. The false result also blocks
                                    // the deletion step.
                                    if (bResult == true)
                                    {
                                        // The send call reads the file to upload from
                                        // szFileNameXmlArSansExt in the argument. The bare name is
                                        // set here just before each call.
                                        strEnvoiVersCoolArg.szFileNameXmlArSansExt = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(strXmlCmilib.strReadXml.szNameFileXmlRead);
                                        bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                                    }
                                }

                                // Stores the full path in the slot matching the counter, so slots
                                // 1 to lCpteur line up with the files found.
                                tszCheminFiles[strXmlCmilib.lCpteur] = strXmlCmilib.strReadXml.szPathFileNameXmlRead;
                            }
                        }

                        // Local files are deleted only when every send succeeded, the caller asked
                        // for deletion and at least one XML file was found. A partial failure
                        // leaves all local files in place.
                        if ((bResult == true) && (strEnvoiVersCoolArg.bDeleteFileAfterEnvoi == true) && (strXmlCmilib.lCpteur > 0))
                        {
                            // Walks slots 1 to lCpteur. With lCpteur = 2 it deletes slot 1, then
                            // slot 2, then lLig reaches 3 and the loop stops. Slot 0 is never
                            // touched.
                            int lLig = 1;
                            bool bFini = false;
                            while (!(bFini == true))
                            {
                                ClassesDAO.CopyLibraries.DetruireFichier(tszCheminFiles[lLig]);

                                lLig++;

                                if (lLig > strXmlCmilib.lCpteur)
                                {
                                    bFini = true;
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception turns into false, and the library's error dialog is called with
                // this method's name.
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerAllFilesXmlOneRepertoireVersCool");
            }

            return bResult;
        }


        /// <summary>
        /// Runs the four-step exchange for the collaborator code found in the arguments. First it
        /// pulls that collaborator's time files, then their mission changes. Next it pushes the
        /// local acknowledgements of mission changes. Last it pulls the collaborator's time
        /// acknowledgements. Each step runs only if the previous one succeeded.
        /// </summary>
        public void LancerEnvoyerFichierArChgtMissUnCollVersCool(StruArg strArgArg)
        {
            StruEnvoiVersCool strEnvoiVersCoollib = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
            bool bResult;

            try
            {
                // bResult starts true, so the first retrieval always runs.
                bResult = true;

                strEnvoiVersCoollib.Initialize();
                // The collaborator code read below, strArg.strArgTrait.vszCodeCollaboSiteFrm, is
                // taken from the StruEnvoiVersCool filled here and not from strArgArg directly.
                strEnvoiVersCoollib.RensStruFiltrePrcp01(strArgArg);

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                ArgumentsDAO.AffCompteurInFrmMain01("Préparation réception des fichiers de Cool");

                if (bResult == true)
                {
                    strEnvoiVersCoollib.bDialogErrMess = false;
                    strEnvoiVersCoollib.bRecupFileTempsXmlOnCool = false;
                    // Server folder temps_coll\<code>. For code ABC, files come from
                    // cabinet\local\bases\temps_coll\ABC into the matching local folder.
                    strEnvoiVersCoollib.szPathOrigOnServerCool = @"cabinet\local\bases\temps_coll\" + strEnvoiVersCoollib.strArg.strArgTrait.vszCodeCollaboSiteFrm;
                    strEnvoiVersCoollib.strRecupOneFileCool.szPathDest = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollabo(strEnvoiVersCoollib.strArg.strArgTrait.vszCodeCollaboSiteFrm);
                    strEnvoiVersCoollib.szMessFinForAffCpteur = ". Récupération des fichiers de temps collaborateur";
                    strEnvoiVersCoollib.lNbreFilesRecuperesFromCool = 0;
                    // Each file is removed from the server once retrieved, so a rerun does not
                    // fetch it again.
                    strEnvoiVersCoollib.strRecupOneFileCool.bSupprFileAfterRecup = true;
                    bResult = strEnvoiVersCoollib.bRecupFilesInServeurCool(strEnvoiVersCoollib);
                }

                if (bResult == true)
                {
                    // Uses the same object, so the paths and flags set above are overwritten by
                    // this helper's own settings.
                    bResult = bRecupFilesChgtMissionOneCollFromCool(strEnvoiVersCoollib, strEnvoiVersCoollib.strArg.strArgTrait.vszCodeCollaboSiteFrm);
                }

                if (bResult == true)
                {
                    // Pushes the local ChgtMission\AcRecChgtMiss folder to the same server folder
                    // that bRecupFilesArChgtMissFromCool pulls from. The local copies are deleted
                    // after a fully successful send.
                    strEnvoiVersCoollib.szPathDestOnServerCool = @"cabinet\local\bases\ChgtMission\AcRecChgtMiss";
                    strEnvoiVersCoollib.szPathOrigOnCoala = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesChgtMission()) + "AcRecChgtMiss";
                    strEnvoiVersCoollib.bDeleteFileAfterEnvoi = true;
                    strEnvoiVersCoollib.szMessDebForAffCpteur = "Accusés de réception";
                    // Error dialogs are switched on for this push and switched off again for the
                    // retrieval that follows.
                    strEnvoiVersCoollib.bDialogErrMess = true;
                    bResult = bEnvoyerAllFilesXmlOneRepertoireVersCool(strEnvoiVersCoollib);
                }

                if (bResult == true)
                {
                    // - for GiTemps, il faut prendre le repertoire cabinet\local\bases\temps_coll\AAA(code collabo)
                    strEnvoiVersCoollib.bDialogErrMess = false;
                    strEnvoiVersCoollib.bRecupFileTempsXmlOnCool = false;
                    // Server folder temps_coll\<code>\ar. For code ABC this is
                    // cabinet\local\bases\temps_coll\ABC\ar, retrieved into the local ar folder
                    // for that collaborator.
                    strEnvoiVersCoollib.szPathOrigOnServerCool = @"cabinet\local\bases\temps_coll\" + strEnvoiVersCoollib.strArg.strArgTrait.vszCodeCollaboSiteFrm + @"\ar";
                    strEnvoiVersCoollib.strRecupOneFileCool.szPathDest = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboAr(strEnvoiVersCoollib.strArg.strArgTrait.vszCodeCollaboSiteFrm);
                    strEnvoiVersCoollib.szMessDebForAffCpteur = "Accusés de réception de temps";
                    strEnvoiVersCoollib.lNbreFilesRecuperesFromCool = 0;
                    strEnvoiVersCoollib.strRecupOneFileCool.bSupprFileAfterRecup = true;
                    bResult = strEnvoiVersCoollib.bRecupFilesInServeurCool(strEnvoiVersCoollib);
                }


                // Writes the final true or false to the result-test file. This runs after a failed
                // step too, but not after an exception.
                ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strArgArg, bResult);
            }

            catch (Exception ex)
            {
                bResult = false;
                // Exceptions end the run here with the No options and the local error log. In that
                // case no result is written to the result-test file.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerEnvoyerFichierArChgtMissUnCollVersCool", "",
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //=============================================================================
        private string szRenvQryForCollaborateursForCool()
        {
            // Builds the query listing the codes of collaborators that are not blocked, sorted by
            // code. A NULL colEstBloque counts as not blocked.
            string szQry;

            szQry = "Select colCodeCollabo From Collaborateurs " + " Where IsNull(colEstBloque, 0) = 0 " + " Order by colCodeCollabo ";



            return szQry;
        }

        //=============================================================================
        private bool bEnvoyerFichierChgtMissionUnCollVersCool(StruEnvoiVersCool strEnvoiVersCoolArg,
                                                              string szCodeCollaboArg)
        {
            // Pushes one collaborator's local ChgtMission folder to temps_coll\<code>\ChgtMission
            // on the server. For code ABC the target is
            // cabinet\local\bases\temps_coll\ABC\ChgtMission.
            bool bResult;
            try
            {
                bResult = true;
                strEnvoiVersCoolArg.szPathDestOnServerCool =
                          @"cabinet\local\bases\temps_coll\" + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg) + @"\ChgtMission";
                strEnvoiVersCoolArg.szPathOrigOnCoala = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboChgtMission(szCodeCollaboArg);
                // Local files are kept after the send. The server folder is the one
                // bRecupFilesChgtMissionOneCollFromCool retrieves from.
                strEnvoiVersCoolArg.bDeleteFileAfterEnvoi = false;
                strEnvoiVersCoolArg.szMessDebForAffCpteur = "Transferts de mission - " + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);
                // Whether send errors open a dialog comes from the filter options, not from the
                // caller.
                strEnvoiVersCoolArg.bDialogErrMess = strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrEnvoiFilesCmiCoolFrm;

                bResult = bEnvoyerAllFilesXmlOneRepertoireVersCool(strEnvoiVersCoolArg);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichierChgtMissionUnCollVersCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bEnvoyerFichierXmlForGiTempsMdbUnCollVersCool(StruEnvoiVersCool strEnvoiVersCoolArg,
                                                                   string szCodeCollaboArg)
        {
            // Pushes the XML files of one collaborator's local temps_coll folder to
            // temps_coll\<code> on the server, keeping the local copies.
            bool bResult;
            try
            {
                bResult = true;
                strEnvoiVersCoolArg.szPathDestOnServerCool =
                          @"cabinet\local\bases\temps_coll\" + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);
                // This is the local folder that the first retrieval in
                // LancerEnvoyerFichierArChgtMissUnCollVersCool fills. One folder pair therefore
                // serves both directions.
                strEnvoiVersCoolArg.szPathOrigOnCoala = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollabo(szCodeCollaboArg);
                strEnvoiVersCoolArg.bDeleteFileAfterEnvoi = false;
                strEnvoiVersCoolArg.szMessDebForAffCpteur = "Mise à jour des bases GiTemps.Mdb - " + ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);
                strEnvoiVersCoolArg.bDialogErrMess = strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrEnvoiFilesCmiCoolFrm;

                bResult = bEnvoyerAllFilesXmlOneRepertoireVersCool(strEnvoiVersCoolArg);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichierXmlForGiTempsMdbUnCollVersCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bEnvoyerFichierChgtMissionAllCollabosVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Opens the GI database, then runs bEnvoyerFichierChgtMissionUnCollVersCool for each
            // non-blocked collaborator in code order. It stops at the first collaborator whose
            // send fails.
            Recordset objRstCollabo = new ADODB.Recordset();
            bool bFini;
            bool bResult;

            try
            {
                bResult = true;
                // This connection is closed after the recordset below, on the normal path.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEnvoiVersCoolArg.strArg, 3, EnumBaseOpened.BaseGI);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRstCollabo, szRenvQryForCollaborateursForCool(), strEnvoiVersCoolArg.strArg);
                // With no collaborators the loop is skipped and the method returns true.
                if (objRstCollabo.RecordCount > 0)
                {
                    bFini = false;
                    while (!(bFini == true))
                    {
                        if (!(objRstCollabo.EOF == true))
                        {
                            // A failed collaborator sets false and ends the loop, so later
                            // collaborators are not sent. MoveNext still runs once more before the
                            // loop exits.
                            if (!(bEnvoyerFichierChgtMissionUnCollVersCool(strEnvoiVersCoolArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstCollabo,
                                "colCodeCollabo")) == true))

                            {
                                bResult = false;
                                bFini = true;
                            }
                            objRstCollabo.MoveNext();
                        }
                        else
                        {
                            bFini = true;
                        }
                    }
                }

                // Recordset and connection are closed after the loop whether it ended at EOF or at
                // a failure.
                objRstCollabo.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEnvoiVersCoolArg.strArg.strTbaSql);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichierChgtMissionAllCollabosVersCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bEnvoyerFichierXmlForGiTempsMdbAllCollabosVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Same loop as bEnvoyerFichierChgtMissionAllCollabosVersCool, but each non-blocked
            // collaborator goes through bEnvoyerFichierXmlForGiTempsMdbUnCollVersCool instead.
            Recordset objRstCollabo = new ADODB.Recordset();
            bool bFini;
            bool bResult;

            try
            {
                bResult = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEnvoiVersCoolArg.strArg, 3, EnumBaseOpened.BaseGI);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRstCollabo,
                                                         szRenvQryForCollaborateursForCool(), strEnvoiVersCoolArg.strArg);

                if (objRstCollabo.RecordCount > 0)
                {
                    bFini = false;
                    while (!(bFini == true))
                    {
                        if (!(objRstCollabo.EOF == true))
                        {
                            // The first collaborator whose send fails stops the loop, and false is
                            // returned.
                            if (!(bEnvoyerFichierXmlForGiTempsMdbUnCollVersCool(strEnvoiVersCoolArg,
                                             ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstCollabo, "colCodeCollabo")) == true))
                            {
                                bResult = false;
                                bFini = true;
                            }

                            objRstCollabo.MoveNext();
                        }
                        else
                        {
                            bFini = true;
                        }
                    }
                }

                objRstCollabo.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEnvoiVersCoolArg.strArg.strTbaSql);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichierXmlForGiTempsMdbAllCollabosVersCool");
            }

            return bResult;
        }

        //=============================================================================
        public bool bRecupFilesArChgtMissFromCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Pulls every acknowledgement file from the server folder ChgtMission\AcRecChgtMiss
            // into the local folder of the same name, removing each from the server once
            // retrieved.
            bool bResult;

            try
            {
                bResult = true;
                // Whether dialogs appear comes from the filter option for acknowledgement
                // retrieval.
                strEnvoiVersCoolArg.bDialogErrMess = strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesAmiCoolFrm;
                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                strEnvoiVersCoolArg.szPathOrigOnServerCool = @"cabinet\local\bases\ChgtMission\AcRecChgtMiss";
                // The local target is built from the ini ChgtMission path plus a backslash, if
                // needed, plus AcRecChgtMiss. This is the folder that
                // LancerEnvoyerFichierArChgtMissUnCollVersCool sends from.
                strEnvoiVersCoolArg.strRecupOneFileCool.szPathDest =
                          ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesChgtMission()) + "AcRecChgtMiss";
                strEnvoiVersCoolArg.szMessFinForAffCpteur = ". Récupération des accusés de réception";
                // The counter is reset so the retrieval call counts only this run's files.
                strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool = 0;
                strEnvoiVersCoolArg.strRecupOneFileCool.bSupprFileAfterRecup = true;
                bResult = strEnvoiVersCoolArg.bRecupFilesInServeurCool(strEnvoiVersCoolArg);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRecupFilesArChgtMissFromCool");
            }

            return bResult;
        }

        //=============================================================================
        public bool bRecupFilesChgtMissionOneCollFromCool(StruEnvoiVersCool strEnvoiVersCoolArg,
                                                          string szCodeCollaboArg)
        {
            // Pulls one collaborator's mission-change files from temps_coll\<code>\ChgtMission
            // into the local ChgtMission folder for that code. The server copies are removed
            // afterwards.
            bool bResult;

            try
            {
                bResult = true;
                // Dialogs are switched off here whatever the filter says.
                strEnvoiVersCoolArg.bDialogErrMess = false;
                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                // The code is joined as given. For code ABC the source is
                // cabinet\local\bases\temps_coll\ABC\ChgtMission.
                strEnvoiVersCoolArg.szPathOrigOnServerCool = @"cabinet\local\bases\temps_coll\" + szCodeCollaboArg + @"\ChgtMission";
                strEnvoiVersCoolArg.strRecupOneFileCool.szPathDest = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboChgtMission(szCodeCollaboArg);
                strEnvoiVersCoolArg.szMessFinForAffCpteur = ". Récupération des changements mission collaborateur";
                strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool = 0;
                strEnvoiVersCoolArg.strRecupOneFileCool.bSupprFileAfterRecup = true;
                bResult = strEnvoiVersCoolArg.bRecupFilesInServeurCool(strEnvoiVersCoolArg);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRecupFilesChgtMissionOneCollFromCool");
            }

            return bResult;
        }

        //==========================================================================={
        // ATTENTION : il ne faut  plus prendre le fichier car il n'existe plus      |
        // A la place, il faut prendre le fichier xml de ar (table AccRecept)        |
        // Dans la fonction bEnvoyerFichiersARTpsVersCoolOneFileOneColl il faut    |
        //  que les fichiers à envoyer soient oxml mais il faut supprimer la         |
        //  recup du fichier dans GiValotemp.mdb car le fichier Extrait de Certit    |
        //  ne le contient pas                                                       |
        //} ===================================================================
        private bool bEnvoyerFichiersARTpsVersCoolOneFileOneColl(StruEnvoiVersCool strEnvoiVersCoolArg,
                                                                 string szCodeCollaboArg,
                                                                 string szAcrFileNameXmlArg)
        {
            // Sends one acknowledgement file, named from an AccRecept row, from the collaborator's
            // local ar folder to the server. On success it marks the row as sent.
            bool bResult;

            try
            {
                bResult = true;
                // ==================================
                string szFileNameXmlArSansExt;
                // The ".xml" test is case-insensitive on the last four characters. "abc.XML" loses
                // its extension, while "abc" is kept as it is.
                if (Strings.UCase(Microsoft.VisualBasic.Strings.Right(szAcrFileNameXmlArg, 4)) == Strings.UCase(".xml"))
                {
                    szFileNameXmlArSansExt = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(szAcrFileNameXmlArg);
                }
                else
                {
                    szFileNameXmlArSansExt = szAcrFileNameXmlArg;
                }

                // ==================================
                szFileNameXmlArSansExt = "ar." + szFileNameXmlArSansExt;
                // The local name gets an "ar." prefix and a ".xml" suffix. Both "abc.xml" and
                // "abc" become "ar.abc.xml", and szFileNameXmlArSansExt holds "ar.abc".
                string szFileNameXml = szFileNameXmlArSansExt + ".xml";
                // ==================================

                string szPathFileNameMdb;
                string szPathCoala = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollaboAr(szCodeCollaboArg);
                // Full local path: the collaborator's ar folder, a backslash if needed, then the
                // built name.
                szPathFileNameMdb = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathCoala) + szFileNameXml;

                // When this file check fails, nothing is sent, bResult stays true and the row is
                // not marked. The row is then picked up again on the next run.
                if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileNameMdb, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true)
                {
                    // Server target temps_coll\<code>\ar. For code ABC this is
                    // cabinet\local\bases\temps_coll\ABC\ar.
                    strEnvoiVersCoolArg.szPathDestOnServerCool = @"cabinet\local\bases\temps_coll\" + szCodeCollaboArg + @"\ar";
                    strEnvoiVersCoolArg.szPathOrigOnCoala = szPathCoala;
                    strEnvoiVersCoolArg.bExtensionZip = true;
                    strEnvoiVersCoolArg.bDialogErrMess = true;
                    strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                    strEnvoiVersCoolArg.szExtensionFile = ".xml";
                    // The send reads the name without extension from here, and the extension from
                    // szExtensionFile set above.
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = szFileNameXmlArSansExt;

                    string szMess;
                    szMess = "Envoi du fichier " + szFileNameXml + " vers Cool";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMess);

                    // A new StruEnvoiVersCool performs the send, but every setting comes from
                    // strEnvoiVersCoolArg, which is passed as its argument.
                    var strEnvoiVersCool = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                    bResult = strEnvoiVersCool.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                    if ((bResult == true))
                    {
                        string szQry;

                        // Marks the row by the file name exactly as stored in AccRecept, without
                        // the "ar." prefix. The all-collaborators query then excludes it on later
                        // runs.
                        szQry = "Update AccRecept Set acrEnvoiVersCool = 1 ";
                        szQry += "Where acrFileNameXml = ";
                        szQry += ClassesDAO.Library.szRenvChaineSQL(szAcrFileNameXmlArg, false);

                        // bResult is not updated from this update call, so the file counts as sent
                        // once the transfer itself succeeded.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strEnvoiVersCoolArg.strArg.strTbaSql,
                                                                      EnumAffDialogException.No, EnumEndPrgException.No,
                                                                      EnumQUOTED_IDENTIFIER.No);
                    }
                }
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichiersARTpsVersCoolOneFileOneColl");
            }

            return bResult;
        }

        //=============================================================================
        //==========================================================================={
        // ATTENTION : il ne faut  plus prendre le fichier car il n'existe plus, |
        // A la place, il faut prendre le fichier xml de ar (table AccRecept)    |
        // Dans la fonction  bEnvoyerFichiersARTpsVersCoolOneFileOneColl il    |
        // faut que les fichiers à envoyer soient oxml mais il faut supprimer   |
        // la recup du fichier dans GiValotemp.mdb car le                        |
        // fichier Extrait de Certit ne le contient pas					    |
        //                                                                       |
        // Ici, il ne faut prendre en compte que les ar pour les collabos        |
        // non bloques                                                         |
        //} ===================================================================
        private bool bEnvoyerFichiersARTpsAllCollabosVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Lists AccRecept rows not yet sent that belong to non-blocked collaborators with a
            // code and a file name. It sends them one by one, in code order then file-name order,
            // and stops at the first failure.
            Recordset objRstCollabo = new ADODB.Recordset();
            bool bFini;
            bool bResult;

            try
            {
                bResult = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEnvoiVersCoolArg.strArg, 3, EnumBaseOpened.BaseGI);

                string szQry;

                // The join links each acknowledgement to its collaborator through colNoEnreg =
                // acrNoEnregCol. A NULL acrEnvoiVersCool counts as not sent.
                szQry = "Select Acr01.acrFileNameXml, Col01.colCodeCollabo From AccRecept As Acr01 ";
                szQry += " Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Acr01.acrNoEnregCol)";
                szQry += " Where IsNull(Acr01.acrEnvoiVersCool, 0) = 0";  // Non encore envoyé
                szQry += " And IsNull(Col01.colEstBloque, 0) = 0";
                // Rows with an empty or NULL code or file name are excluded, so the per-file
                // method never builds a path from a blank value.
                szQry += " And IsNull(Col01.colCodeCollabo, '') <> ''";
                szQry += " And IsNull(Acr01.acrFileNameXml, '') <> ''";
                szQry += " Order by Col01.colCodeCollabo, Acr01.acrFileNameXml";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRstCollabo, szQry, strEnvoiVersCoolArg.strArg);
                if (objRstCollabo.RecordCount > 0)
                {
                    bFini = false;
                    while (!(bFini == true))
                    {
                        if (!(objRstCollabo.EOF == true))
                        {
                            // A collaborator may appear on several rows, one per file. Each row is
                            // a separate send and a separate database update.
                            if (!(bEnvoyerFichiersARTpsVersCoolOneFileOneColl(strEnvoiVersCoolArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstCollabo,
                                 "colCodeCollabo"), ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstCollabo,
                                 "acrFileNameXml")) == true))
                            {
                                bResult = false;
                                bFini = true;
                            }

                            objRstCollabo.MoveNext();
                        }
                        else
                        {
                            bFini = true;
                        }
                    }
                }

                objRstCollabo.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEnvoiVersCoolArg.strArg.strTbaSql);
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichiersARTpsAllCollabosVersCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bEnvoyerFichiersSaisieTPVersCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Sends the fixed set of text files used for time entry from the local saisieTP folder
            // to the server saisieTP folder. The files go one name at a time and stop at the first
            // failure.
            bool bResult;
            string szMefSaisieTP;

            try
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Préparation envoi des fichiers vers Cool");

                strEnvoiVersCoolArg.szPathDestOnServerCool = @"cabinet\local\bases\saisieTP";
                strEnvoiVersCoolArg.szPathOrigOnCoala = ClassesDAO.CoalaIni.szPathLocalBasesSaisieTP();
                // Files are zipped, use the ".Txt" extension and always show error dialogs,
                // whatever the filter options say.
                strEnvoiVersCoolArg.bExtensionZip = true;
                strEnvoiVersCoolArg.bDialogErrMess = true;
                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                strEnvoiVersCoolArg.szExtensionFile = ".Txt";

                szMefSaisieTP = "Fichiers pour la saisie des temps. Envoi vers Cool : ";
                // If the connection test fails, none of the eight files is attempted.
                bResult = strEnvoiVersCoolArg.bTesterLiaisonWithCoolPossible(strEnvoiVersCoolArg);

                if (bResult == true)
                {
                    // The eight base names go in this order: Activites, Missions, Collaborateurs,
                    // Valorisations, ValeursProduits, Verrouillage, HistoCollaborateur,
                    // DossierCompteClient. A failure on one skips all the following names.
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "Activites";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "Missions";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "Collaborateurs";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "Valorisations";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "ValeursProduits";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "Verrouillage";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "HistoCollaborateur";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szFileNameXmlArSansExt = "DossierCompteClient";
                    ArgumentsDAO.AffCompteurInFrmMain01(szMefSaisieTP + strEnvoiVersCoolArg.szFileNameXmlArSansExt);
                    bResult = strEnvoiVersCoolArg.bEnvoyerUnFichierVersCool(strEnvoiVersCoolArg);
                }

            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bEnvoyerFichiersSaisieTPVersCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bRecupFileTempsXmlOnCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Pulls the time files from the server temps folder into the local temps folder,
            // removing them from the server. It then optionally reports how many arrived.
            bool bResult;

            try
            {
                bResult = true;

                string szMess = "";
                // Dialog behaviour follows the filter option for time-file retrieval. The same
                // option also controls the summary message below.
                strEnvoiVersCoolArg.bDialogErrMess = strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesTpsCoolFrm;
                // This is the one place in this file that sets the time-file retrieval mode to
                // true. Every other step sets it to false before its own transfer.
                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = true;
                strEnvoiVersCoolArg.szPathOrigOnServerCool = @"cabinet\local\bases\temps";
                strEnvoiVersCoolArg.strRecupOneFileCool.szPathDest = ClassesDAO.CoalaIni.szPathLocalBasesTemps();
                strEnvoiVersCoolArg.szMessFinForAffCpteur = ". Récupération des fichiers de temps";
                strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool = 0;
                strEnvoiVersCoolArg.strRecupOneFileCool.bSupprFileAfterRecup = true;
                bResult = strEnvoiVersCoolArg.bRecupFilesInServeurCool(strEnvoiVersCoolArg);

                if ((bResult == true) && (strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesTpsCoolFrm == true))
                {
                    // The message reads the counter after the retrieval call, so it shows this
                    // run's count, reset to zero just above.
                    if (strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool == 0)
                    {
                        szMess = "Pas de fichier de temps présent sur le serveur de médiation.";
                    }
                    else
                    {
                        // The count comes first. With 4 files the text reads "4 fichiers de temps
                        // ont été récupérés sur le serveur de médiation.", followed by the closing
                        // line.
                        szMess = Convert.ToString(strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool);
                        szMess += " fichiers de temps ont été récupérés sur le serveur de médiation.";
                    }

                    szMess += "\r\nOpération terminée";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRecupFileTempsXmlOnCool");
            }

            return bResult;
        }

        //=============================================================================
        private bool bRecupFichiersSaisieTPCool(StruEnvoiVersCool strEnvoiVersCoolArg)
        {
            // Pulls the time-entry files from the server saisieTP folder into the local saisieTP
            // folder. Server copies are kept. The method then removes the temporary unzip folder
            // and reports success or failure.
            bool bResult;
            try
            {
                bResult = true;

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                ArgumentsDAO.AffCompteurInFrmMain01("Préparation récupération des fichiers de la saisie des temps");

                string szPathTempForDezipperUnFichierDeCool;
                // A temporary GUID-based local folder is used for unzipping during the retrieval.
                // It is deleted further down.
                szPathTempForDezipperUnFichierDeCool = ClassesDAO.CoalaIni.szRenvPathTemporaireGuidOnPosteLocal();

                strEnvoiVersCoolArg.szPathForRecupDezipperUnFichierDeCool = szPathTempForDezipperUnFichierDeCool;

                strEnvoiVersCoolArg.bRecupFileTempsXmlOnCool = false;
                strEnvoiVersCoolArg.szPathOrigOnServerCool = @"cabinet\local\bases\saisieTP";
                strEnvoiVersCoolArg.bDialogErrMess = strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesSaisieTPCoolFrm;

                string szMess;

                if (bResult == true)
                {
                    strEnvoiVersCoolArg.szPathOrigOnServerCool = @"cabinet\local\bases\saisieTP";
                    strEnvoiVersCoolArg.strRecupOneFileCool.szPathDest = ClassesDAO.CoalaIni.szPathLocalBasesSaisieTP();
                    strEnvoiVersCoolArg.szMessFinForAffCpteur = ". Récupération des fichiers de la saisie des temps";
                    strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool = 0;
                    // Unlike the other retrievals in this file, the server files are left in place
                    // after download.
                    strEnvoiVersCoolArg.strRecupOneFileCool.bSupprFileAfterRecup = false;
                    bResult = strEnvoiVersCoolArg.bRecupFilesInServeurCool(strEnvoiVersCoolArg);

                    // On success with the dialog option set, the user is asked to reopen their
                    // times. The result-test file named in the filter options then receives the
                    // library's text for true.
                    if ((bResult == true) && (strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesSaisieTPCoolFrm == true))
                    {
                        szMess = "Récupération terminée.\r\n";
                        szMess += "Veuillez fermer puis rouvrir vos temps afin\r\n";
                        szMess += "de prendre en compte les nouvelles données.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                        ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTestWithArg(strEnvoiVersCoolArg.strArg, strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.szFileNameForResultSaisieTPFromCoolFrm,
                                                                                                        ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(true));
                    }
                }

                // The temporary unzip folder is removed only after a successful retrieval and when
                // the development flag is off. Otherwise it stays on disk.
                if ((bResult == true) && (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == false))
                {
                    ClassesDAO.DeleteFolder01.bSupprimeRepertoireRecursif(strEnvoiVersCoolArg.szPathForRecupDezipperUnFichierDeCool, EnumDeleteDirectory.FileSystemRmDir);
                }


                if (strEnvoiVersCoolArg.strFiltrePrcp01.strFiltreAutre.bDialogMessErrRecupFilesSaisieTPCoolFrm)
                {
                    // The error message also appears when the retrieval succeeded but the counter
                    // is zero. With the dialog option on, the success message and this error can
                    // then both be shown.
                    if ((!(bResult == true)) || (strEnvoiVersCoolArg.lNbreFilesRecuperesFromCool == 0))
                    {
                        szMess = "Erreur : les fichiers servant à la saisie des temps\r\n";
                        szMess += "n'ont pu être récupérés.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    }
                }

            }

            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRecupFichiersSaisieTPCool", "",
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bResult;
        }

        //=============================================================================
        public void LancerEnvoyerFichierChgtMissionVersCool(StruArg strArgArg)
        {
            // Runs up to eight optional steps in a fixed order, each switched on by its own filter
            // flag. A false result skips every later step, and the final result is written to the
            // result-test file.
            StruEnvoiVersCool strEnvoiVersCoollib = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
            bool bResult;

            try
            {
                bResult = true;

                strEnvoiVersCoollib.Initialize();
                strEnvoiVersCoollib.RensStruFiltrePrcp01(strArgArg);

                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                ArgumentsDAO.AffCompteurInFrmMain01("Préparation envoi des fichiers vers Cool");

                if (bResult == true)
                {
                    // Step 1 pushes the mission-change folders of every non-blocked collaborator.
                    // A disabled flag leaves bResult true, so later steps still run.
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerEnvoyerFileChgtMissionVersCoolFrm == true)
                    {
                        bResult = bEnvoyerFichierChgtMissionAllCollabosVersCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerEnvoyerFileXmlForGiTempsMdbVersCoolFrm == true)
                    {
                        // Step 2 pushes each non-blocked collaborator's temps_coll XML files to
                        // the server.
                        bResult = bEnvoyerFichierXmlForGiTempsMdbAllCollabosVersCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerCreerFilesSaisieTPFrm == true)
                    {
                        // Step 3 generates the time-entry files before step 4 sends them. Its
                        // outcome does not change bResult.
                        ClassesDAO.FichierSaisieTP01.LancerGenererFichierSaisieTPWithStruArg(strEnvoiVersCoollib.strArg, 10000);
                    }
                }
                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerEnvoyerSaisieTPVersCoolFrm == true)
                    {
                        // Step 4 sends the eight time-entry text files from the local saisieTP
                        // folder.
                        bResult = bEnvoyerFichiersSaisieTPVersCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerEnvoyerFichiersARTpsVersCoolFrm == true)
                    {
                        // Step 5 sends the acknowledgement files not yet sent and marks each one
                        // in AccRecept.
                        bResult = bEnvoyerFichiersARTpsAllCollabosVersCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerRecupFileTempsXmlOnCoolFrm == true)
                    {
                        // Step 6 pulls the time files from the server temps folder.
                        bResult = bRecupFileTempsXmlOnCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerRecupFilesArChgtMissFromCoolFrm == true)
                    {
                        // Step 7 pulls the acknowledgements of mission changes from the server.
                        bResult = bRecupFilesArChgtMissFromCool(strEnvoiVersCoollib);
                    }
                }

                if (bResult == true)
                {
                    if (strEnvoiVersCoollib.strFiltrePrcp01.strFiltreAutre.bLancerRecupFichiersSaisieTPOnCoolFrm == true)
                    {
                        // Step 8 pulls the time-entry files back from the server without removing
                        // them there.
                        bResult = bRecupFichiersSaisieTPCool(strEnvoiVersCoollib);
                    }
                }

                // Records the combined result of the steps that ran. If no flag was set, this is
                // true.
                ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strArgArg, bResult);
            }

            catch (Exception ex)
            {
                bResult = false;
                // An exception skips the remaining steps and the result-file write, and is
                // reported through the local error log options.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerEnvoyerFichierChgtMissionVersCool", "",
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
