/*
 * Exports reference data from the database opened as EnumBaseOpened.BaseGI into a series of
 * tab-separated text files in the directory returned by szPathLocalBasesSaisieTP.
 * LancerGenererFichierSaisieTPWithStruArg opens the SQL Server base and then runs eleven
 * Generer…Txt methods in a fixed order. It sets szFileNameTxt before each one and skips every
 * later step once bErreurSaisieTP is set. Each generator follows the same cycle:
 * bPreparerFichierTxtSaisieTP opens a temporary output file under a VB file number, the query is
 * read row by row through the shared rcdPmdADO recordset with one PrintLine per row, the recordset
 * is closed, and FermerFichierSaisieTPTxt copies the temporary file over the published one. When a
 * run ends with no error, the _estamp_ file in the target directory is deleted.
 */
using System;

using Microsoft.VisualBasic;
using ADODB;
using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Keeps no per-run state of its own beyond the two injected helper objects. The file number,
    /// paths, recordset, delay and error flag of a run all live in the StruSaisieTP that the
    /// launcher creates and passes to every method.
    /// </summary>
    public class FichierSaisieTP01
    {
        /// <summary>
        /// Read only once, when the launcher builds the StruSaisieTP of a run.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives access to the helper groups CoalaIni, CopyLibraries, CopyLibrary, Library and
        /// LibraryBdd. Every path, file, formatting and database call in this class goes through
        /// one of them.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both references as given, with no null check. A null ClassesDAO therefore only
        /// shows up when a method first uses it, inside that method's try block.
        /// </summary>
        public FichierSaisieTP01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Opens the temporary output file for the export named by szFileNameTxt and stores its
        /// file number in iNumFileSaisieTPTxt, which every later PrintLine and
        /// FermerFichierSaisieTPTxt use. The return value becomes true as soon as the directory
        /// step succeeds. Any later exception turns it back to false and sets bErreurSaisieTP, and
        /// the calling generator then skips its query and publishes nothing.
        /// </summary>
        public bool bPreparerFichierTxtSaisieTP(StruSaisieTP strSaisieTPArg)
        {
            bool bPreparerFichierTxtSaisieTPRet = default;
            try
            {
                // The temporary directory must exist before FileOpen below. It is created, if
                // needed, on every export rather than only on the first one.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
                bPreparerFichierTxtSaisieTPRet = true;
                // The temporary path is szRajouteAntiBarre applied to the configured temporary
                // directory, followed by the name szRenvFileTempoTxt returns for szFileNameTxt.
                // FermerFichierSaisieTPTxt reads this same field to find the file to copy, so it
                // must stay set until the export is published.
                strSaisieTPArg.szPathFileNameTemp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoTxt(strSaisieTPArg.szFileNameTxt);
                // Only the Missions export deletes its published file in advance, and the
                // comparison is exact and case-sensitive. Missions is closed with
                // bTailleSupZeroArg true, so its copy can be skipped. Deleting the file first
                // means that when the copy is skipped, no Missions.txt from an earlier run is left
                // in the target directory.
                if (strSaisieTPArg.szFileNameTxt == "Missions" && Microsoft.VisualBasic.FileIO.FileSystem.FileExists(ClassesDAO.CopyLibrary.szNullVide(System.IO.Path.Combine(strSaisieTPArg.szPathSaisieTP, "Missions.txt"))))
                    FileSystem.Kill(System.IO.Path.Combine(strSaisieTPArg.szPathSaisieTP, "Missions.txt"));
                // A temporary file left behind by an earlier export of the same name, for example
                // after a failed copy, is removed before the file is reopened.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strSaisieTPArg.szPathFileNameTemp, EnumAffDialogException.Yes))
                    FileSystem.Kill(strSaisieTPArg.szPathFileNameTemp);
                // FreeFile returns the next unused VB file number. It is stored on the shared
                // argument because the row writers and the close step receive only strSaisieTPArg.
                strSaisieTPArg.iNumFileSaisieTPTxt = FileSystem.FreeFile();
                // OpenMode.Output creates the file or truncates it. The -1 record length is the
                // FileOpen default for sequential files.
                FileSystem.FileOpen(strSaisieTPArg.iNumFileSaisieTPTxt, strSaisieTPArg.szPathFileNameTemp, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
            }
            catch (Exception ex)
            {
                // bErreurSaisieTP is the flag the launcher tests before starting each later export
                // and before deleting the _estamp_ file.
                bPreparerFichierTxtSaisieTPRet = false;
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bPreparerFichierTxtSaisieTP", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }

            return bPreparerFichierTxtSaisieTPRet;
        }

        /// <summary>
        /// Closes the export's file number and pauses for iDelayForWait milliseconds. It then
        /// publishes the temporary file as szPathSaisieTP plus szFileNameTxt plus ".Txt": it
        /// deletes any existing target, copies the temporary file, and deletes the temporary file.
        /// With bTailleSupZeroArg false the copy is always attempted, so an export that found no
        /// rows still replaces the previous file. With true, the copy depends on what
        /// bTesteExisteFichierTaille returns for the temporary file.
        /// </summary>
        public void FermerFichierSaisieTPTxt(StruSaisieTP strSaisieTPArg, bool bMisVaoArg, bool bTailleSupZeroArg)
        {
            // szPathFileNameTempBis holds a description of the step in progress and is reset to
            // empty after each step. The error handler is therefore passed the path or FileCopy
            // command that failed, or nothing if the failure came outside these steps.
            string szPathFileNameTempBis = "";
            string szPathFileNameTxt = "";
            try
            {
                // The file number must be closed before the copy below, so that all PrintLine
                // output is written to disk before the file is copied.
                FileSystem.FileClose(strSaisieTPArg.iNumFileSaisieTPTxt);
                // Thread.Sleep counts in milliseconds. A value of 0 only yields the rest of the
                // time slice, -1 waits forever, and other negative values throw, which the catch
                // below reports.
                System.Threading.Thread.Sleep(strSaisieTPArg.iDelayForWait);
                // The publish directory is created here because the launcher only reads its path
                // and never creates it before the first export.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(strSaisieTPArg.szPathSaisieTP));
                // The single | evaluates both operands, so bTesteExisteFichierTaille is always
                // called, even when bTailleSupZeroArg is false and the copy goes ahead regardless.
                // For example, Collaborateurs passes true and copies only when the test returns
                // true, while Verrouillage passes false and always copies.
                if ((ClassesDAO.Library.bTesteExisteFichierTaille(strSaisieTPArg.szPathFileNameTemp, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) | !bTailleSupZeroArg))
                {
                    // The target name is assembled in three steps: szRajouteAntiBarre is applied
                    // to the directory, then the export name is appended, then the literal ".Txt".
                    szPathFileNameTxt = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strSaisieTPArg.szPathSaisieTP);
                    szPathFileNameTxt += strSaisieTPArg.szFileNameTxt;
                    szPathFileNameTxt += ".Txt";
                    szPathFileNameTempBis = szPathFileNameTxt;

                    // An existing target is deleted explicitly before the copy instead of relying
                    // on FileCopy to replace it.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameTxt, EnumAffDialogException.Yes))
                        FileSystem.Kill(szPathFileNameTxt);
                    szPathFileNameTempBis = "";

                    // The FileCopy command text, with both paths, is recorded before the call so
                    // that a failed copy reports its source and its destination.
                    szPathFileNameTempBis = "FileCopy " + strSaisieTPArg.szPathFileNameTemp + Strings.Space(1) + szPathFileNameTxt;
                    FileSystem.FileCopy(strSaisieTPArg.szPathFileNameTemp, szPathFileNameTxt);

                    szPathFileNameTempBis = "";
                    szPathFileNameTempBis = strSaisieTPArg.szPathFileNameTemp;

                    // The temporary file is deleted only after a successful copy. If the copy
                    // throws, the file stays in place until the next preparation of the same
                    // export removes it.
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strSaisieTPArg.szPathFileNameTemp, EnumAffDialogException.Yes))
                        FileSystem.Kill(strSaisieTPArg.szPathFileNameTemp);
                    szPathFileNameTempBis = "";
                }
            }
            catch (Exception ex)
            {
                // A failure while publishing sets the same flag as a failed query, so it also
                // stops every later export and keeps the _estamp_ file.
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "FermerFichierSaisieTPTxt", szPathFileNameTempBis, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the current rcdPmdADO row as nine tab-separated fields: misNoEnreg,
        /// grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission, misCodeMillesime, a code
        /// chosen by vaoModeValorisation, vaoMois, and vaoPrixUnitaireVente passed through
        /// szCrypteChaineCoala. It does not move the cursor; the caller advances it after each
        /// line.
        /// </summary>
        private void TraiterUneLigneValorisationsTxt(StruSaisieTP strSaisieTPArg)
        {
            string szChaine = "";
            string szPrdCodeProduit = "";
            // Mode "C" writes the lowercased colCodeCollabo, while "N" and "A" both write
            // prdCodeProduit. Any other value, including an empty one, leaves the field as the
            // empty string it was initialised to. For example, mode C with colCodeCollabo "AB12"
            // gives "ab12".
            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vaoModeValorisation")))
            {
                case "C":
                    {
                        szPrdCodeProduit = Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "colCodeCollabo")));
                        break;
                    }

                case "N":
                    {
                        szPrdCodeProduit = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit"));
                        break;
                    }

                case "A":
                    {
                        szPrdCodeProduit = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit"));
                        break;
                    }
            }

            // misNoEnreg is the first field here, whereas the Missions line carries it in seventh
            // position. Because the field order is the file layout, reordering these
            // concatenations changes the format of the published file.
            szChaine = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misNoEnreg"))) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "grpCodeEntite")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "grpCodeGroupe")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misCodeDossier")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "micCodeMission")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misCodeMillesime")) + Constants.vbTab;
            // szNullVide is applied again to the chosen code. The empty string from an unmatched
            // mode therefore gives an empty field between two tabs, and the column count stays at
            // nine.
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(szPrdCodeProduit) + Constants.vbTab;
            // vaoMois is formatted by szRenvoieDatePourExportCoala, the same routine used for
            // every date field these exports write.
            szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vaoMois")) + Constants.vbTab;
            // The price is turned into text by Convert.ToString, which uses the current culture's
            // decimal separator, and only then passed to szCrypteChaineCoala. Unlike the prices in
            // the history exports, it does not go through lfFix first.
            szChaine += ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vaoPrixUnitaireVente"))));
            FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
        }

        /// <summary>
        /// Exports the rows of viewValorisations01, ordered by entity, group, dossier, mission and
        /// misCodeMillesime, one TraiterUneLigneValorisationsTxt line per row. It runs last in a
        /// run and closes with bTailleSupZeroArg false, so its published file is replaced even when
        /// the view returns no rows.
        /// </summary>
        private void GenererValorisationsTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;

            try
            {
                // When preparation fails, no query is run and nothing is published;
                // bErreurSaisieTP has already been set by then.
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select misNoEnreg, grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission, ";
                    strSql += "misCodeMillesime, misNomSite, vaoModeValorisation, vaoMois, prdCodeProduit, ";
                    strSql += "prdTypeProduit, colCodeCollabo, vaoPrixUnitaireVente ";
                    strSql += "From viewValorisations01 ";
                    strSql += "Order By grpCodeEntite, grpCodeGroupe, misCodeDossier, ";
                    strSql += "micCodeMission, misCodeMillesime";
                    // Every export reuses the recordset object on strSaisieTPArg. Each one opens
                    // it here and closes it before publishing, so two exports never hold it open
                    // at the same time.
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    // With a RecordCount of 0 the loop is skipped, but the empty temporary file is
                    // still closed and published below.
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        bool bBoucle01Ret = default;
                        // The loop ends at EOF. The row writer reads the row under the cursor, so
                        // MoveNext must come after it; moving first would skip the first row and
                        // read past the last.
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                TraiterUneLigneValorisationsTxt(strSaisieTPArg);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    // The recordset is closed before the file is published, so the next export can
                    // open it again with its own query.
                    strSaisieTPArg.rcdPmdADO.Close();
                    FermerFichierSaisieTPTxt(strSaisieTPArg, true, false);
                }
            }
            catch (Exception ex)
            {
                // strSql is passed to the handler so that the log shows the query that was
                // running. It is still empty if the failure happened during preparation, before
                // the query was built.
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererValorisationsTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes nine tab-separated fields: grpCodeEntite, grpCodeGroupe, misCodeDossier,
        /// micCodeMission, mimCodeMillesime, micLibelleMission, misNoEnreg, prdCodeProduit and
        /// misGuid. The names are the aliases of the GenererMissionsTxt query, where grpCodeEntite
        /// is the dossier code reached through the group and misCodeDossier is the mission's own
        /// dossier code.
        /// </summary>
        private void TraiterUneLigneMissionsTxt(StruSaisieTP strSaisieTPArg)
        {
            string szChaine = "";
            szChaine = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "grpCodeEntite")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "grpCodeGroupe")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misCodeDossier")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "micCodeMission")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "mimCodeMillesime")) + Constants.vbTab;
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "micLibelleMission")) + Constants.vbTab;
            szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misNoEnreg"))) + Constants.vbTab;
            // prdCodeProduit comes from two left joins and is null for missions with no
            // MissionAutre row or no product. Like every text field here, it is written through
            // szNullVide.
            szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit")) + Constants.vbTab;
            szChaine += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "misGuid"));
            FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
        }

        /// <summary>
        /// Turns a comma-separated list of codes into a quoted SQL list. Each element is trimmed of
        /// blanks, then of surrounding single quotes, then of blanks again. Empty elements are
        /// dropped, and inner quotes are doubled. For example, " A1, 'B2',, O'K " gives "'A1',
        /// 'B2', 'O''K'". Null, or a value made only of commas, blanks and quotes, gives an empty
        /// string.
        /// </summary>
        private static string szRenvListeCodesSQL(string szListeArg)
        {
            var lstCodes = new System.Collections.Generic.List<string>();
            // Falling back to an empty string when szListeArg is null keeps Split from being
            // called on null. Splitting "" yields one empty element, which the check below drops.
            foreach (string szElement in (szListeArg ?? "").Split(','))
            {
                // Stripping the quotes before escaping lets codes be typed with or without
                // surrounding quotes. A quote inside a code survives the trim and is doubled when
                // the code is added.
                string szCode = szElement.Trim().Trim('\'').Trim();
                if (szCode != "")
                    lstCodes.Add("'" + szCode.Replace("'", "''") + "'");
            }

            return string.Join(", ", lstCodes);
        }

        /// <summary>
        /// Exports missions that are not locked and have misProductionFacturation = 1, optionally
        /// leaving out some entities. Rows are ordered by the mission's dossier code,
        /// micLibelleMission, mimCodeMillesime, micCodeMission and misNoEnreg, one
        /// TraiterUneLigneMissionsTxt line per row. It is closed with bTailleSupZeroArg true, which
        /// is why preparation deletes the old Missions.txt first.
        /// </summary>
        private void GenererMissionsTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;

            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    // Dossiers is joined twice. Dos01, reached through the group, gives the entity
                    // code (aliased grpCodeEntite), and Dos02, reached through the mission, gives
                    // the mission's own dossier code (aliased misCodeDossier).
                    strSql = "Select Dos01.dosCodeDossier As grpCodeEntite, grpCodeGroupe, ";
                    strSql += "Dos02.dosCodeDossier As misCodeDossier, micCodeMission, mimCodeMillesime, ";
                    strSql += "Prd01.prdCodeProduit, micLibelleMission, misNoEnreg, misGuid ";
                    strSql += "From Missions As Mis01 ";
                    strSql += "Inner Join Groupes As Grp01 On (Mis01.misNoEnregGrp = Grp01.grpNoEnreg) ";
                    strSql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos) ";
                    strSql += "Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Mis01.misNoEnregDos) ";
                    strSql += "Inner Join MissionCode As Mic01 On (Mis01.misNoEnregMic = Mic01.micNoEnreg) ";
                    strSql += "Inner Join MissionMillesime As Mim01 On (Mis01.misNoEnregMim = Mim01.mimNoEnreg) ";
                    // These two left joins keep missions that have no MissionAutre row or no
                    // product behind it. As inner joins they would silently drop those missions
                    // from the file.
                    strSql += "Left Join MissionAutre As Mia01 On (Mia01.miaNoEnregMis = Mis01.misNoEnreg) ";
                    strSql += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Mia01.miaNoEnregPrdModeValorisation) ";
                    // The lock test is parenthesised so that the And applies to both of its
                    // branches; a null misVerrouillee counts as unlocked.
                    strSql += "Where (misVerrouillee = 0 Or misVerrouillee Is Null) And misProductionFacturation = 1";
                    // vszCodeEntiteFrm lists entity codes to leave out (not in), not codes to
                    // keep. For example, "E1, E2" appends And Dos01.dosCodeDossier not in ('E1',
                    // 'E2').
                    if (strSaisieTPArg.strArg.strArgTrait.vszCodeEntiteFrm != "")
                    {
                        string szListeCodesEntite = szRenvListeCodesSQL(strSaisieTPArg.strArg.strArgTrait.vszCodeEntiteFrm);
                        // Input made only of commas, blanks or quotes yields an empty list, and
                        // then no clause is added, so the query never ends up with an empty "not
                        // in ()".
                        if (szListeCodesEntite != "")
                            strSql = strSql + " And Dos01.dosCodeDossier not in (" + szListeCodesEntite + ")";
                    }

                    // The leading space keeps Order By apart from the preceding condition, which
                    // ends without a trailing space whether or not the exclusion clause was added.
                    strSql += " Order By Dos02.dosCodeDossier, micLibelleMission, mimCodeMillesime, ";
                    strSql += " micCodeMission, misNoEnreg ";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                TraiterUneLigneMissionsTxt(strSaisieTPArg);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing true makes the publish copy depend on bTesteExisteFichierTaille for
                    // the temporary file.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, true, true);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererMissionsTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes one line per locked month (verVerrouille = 1), in ascending order. Each line
        /// holds only verMoisTemps, formatted by szRenvoieDatePourExportCoala, with no tab.
        /// </summary>
        private void GenererVerrouillageTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select verMoisTemps From Verrouillage ";
                    strSql += "Where verVerrouille = 1 Order By verMoisTemps";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "verMoisTemps"));
                                // No separator is added, so each line is exactly the formatted
                                // date.
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means that a run with no locked month still publishes an empty
                    // Verrouillage file over the previous one.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererVerrouillageTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports value periods of products whose type is in the TP and FD list, in the order the
        /// database returns them, since the query has no Order By. The nine fields are
        /// prdCodeProduit, vapDateDebut, vapDateFin, vapPrixUnitaireVente, prdTypeProduit,
        /// vapPrixUnitaireRevient, vapMontantForfaitFD, vapMontantForfaitPxVenteTP and
        /// vapMontantForfaitPxRevientTP.
        /// </summary>
        private void GenererValeursProduitsTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    // Select * returns the columns of both ValeursProduits and viewProduits01. The
                    // row code reads only the columns it names, by name, so the position of the
                    // other columns does not matter.
                    strSql = "Select * From ValeursProduits ";
                    strSql += " Inner Join viewProduits01 On (viewProduits01.prdNoEnreg = ValeursProduits.vapNoEnregPrd) ";
                    // The In list is the concatenation of szRenvChaineSQL("TP", true) and
                    // szRenvChaineSQL("FD", false), with nothing added between them.
                    // GenererActivitesTxt builds the same list.
                    strSql += "Where viewProduits01.prdTypeProduit In (";
                    strSql += ClassesDAO.Library.szRenvChaineSQL("TP", true);
                    strSql += ClassesDAO.Library.szRenvChaineSQL("FD", false);
                    strSql += ")";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapDateDebut")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapDateFin")) + Constants.vbTab;
                                // Every amount goes through lfNullZero, then lfFix(…, 3, true),
                                // then Convert.ToString in the current culture. None of them
                                // passes through szCrypteChaineCoala in this export, unlike the
                                // prices in the history exports.
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapPrixUnitaireVente")), 3, true)) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdTypeProduit")) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapPrixUnitaireRevient")), 3, true)) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapMontantForfaitFD")), 3, true)) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapMontantForfaitPxVenteTP")), 3, true)) + Constants.vbTab;
                                szChaine += Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "vapMontantForfaitPxRevientTP")), 3, true));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means an empty result still replaces the published
                    // ValeursProduits file.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererValeursProduitsTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports history periods of dossiers with dosCabinetEntite = 1; IsNull makes a null flag
        /// count as 0, so those dossiers are excluded. Rows are ordered by dossier code and dates.
        /// The eight fields are the lowercased dosCodeDossier, hdoDateDebut, hdoDateFin,
        /// hdoTauxTVANormal and hdoTauxTVAReduit through lfFix, hdoCompteTVANormal,
        /// hdoCompteTVAReduit and hdoModeTVA_AcquitteeSelon.
        /// </summary>
        private void GenererHistoDossierTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select * From HistoDossier ";
                    strSql += "Inner Join Dossiers On (Dossiers.dosNoEnreg = HistoDossier.hdoNoEnregDos) ";
                    strSql += "Where IsNull(Dossiers.dosCabinetEntite, 0) = 1 ";
                    strSql += "Order By Dossiers.dosCodeDossier, hdoDateDebut, hdoDateFin";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                // The dossier code is lowercased here, as in HistoQualification
                                // and HistoPuissFiscaleVehic, whereas Collaborateurs,
                                // DossierCompteClient and Missions write dossier codes as stored.
                                szChaine = Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dosCodeDossier"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoDateDebut")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoDateFin")) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoTauxTVANormal")), 3, true)) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoTauxTVAReduit")), 3, true)) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoCompteTVANormal")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoCompteTVAReduit")) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hdoModeTVA_AcquitteeSelon"));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means the file is published even when no dossier has history
                    // rows.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererHistoDossierTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports hourly price periods per dossier and product. Rows must have a product whose
        /// category code is "T", a dossier with dosCabinetEntite = 1, and a non-zero
        /// hqaPrixVenteHoraire; IsNull makes a null price count as 0, so such rows are dropped.
        /// Rows are ordered by dossier, product and dates. The seven fields end with the cost and
        /// sale hourly prices, each passed through lfFix and szCrypteChaineCoala.
        /// </summary>
        private void GenererHistoQualificationTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select * ";
                    strSql += "From HistoQualification As Hqa01 ";
                    strSql += "Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Hqa01.hqaNoEnregPrd) ";
                    strSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
                    strSql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hqa01.hqaNoEnregDos) ";
                    strSql += "Where Caf01.cafCodeCategorie = ";
                    strSql += ClassesDAO.Library.szRenvChaineSQL("T", false);
                    // The leading spaces on these fragments separate them from the value
                    // szRenvChaineSQL placed right after the equals sign.
                    strSql += " And IsNull(Dos01.dosCabinetEntite, 0) = 1 ";
                    strSql += " And IsNull(Hqa01.hqaPrixVenteHoraire, 0) <> 0 ";
                    strSql += "Order By Dos01.dosCodeDossier, Prd01.prdCodeProduit, Hqa01.hqaDateDebut, Hqa01.hqaDateFin";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dosCodeDossier"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLibelleProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hqaDateDebut")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hqaDateFin")) + Constants.vbTab;
                                // The amount is rounded by lfFix and converted to text before
                                // szCrypteChaineCoala, so the current culture's decimal separator
                                // is part of the string it receives.
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hqaPrixRevientHoraire")), 3, true))) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hqaPrixVenteHoraire")), 3, true)));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means the file is replaced even when no row passes the
                    // filters.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererHistoQualificationTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Has the same shape as GenererHistoQualificationTxt, but reads HistoPuissFiscaleVehic for
        /// products of category "PUISS_FISCALE_VEHIC". It keeps only rows with a non-zero
        /// hpfPrixRevientKilometrique, a null price counting as 0. It writes six fields: lowercased
        /// dossier code, product code, label, the two dates, and that price through lfFix and
        /// szCrypteChaineCoala.
        /// </summary>
        private void GenererHistoPuissFiscaleVehicTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select * ";
                    strSql += "From HistoPuissFiscaleVehic As Hpf01 ";
                    strSql += "Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Hpf01.hpfNoEnregPrd) ";
                    strSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
                    strSql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hpf01.hpfNoEnregDos) ";
                    strSql += "Where Caf01.cafCodeCategorie = ";
                    strSql += ClassesDAO.Library.szRenvChaineSQL("PUISS_FISCALE_VEHIC", false);
                    strSql += " And IsNull(Dos01.dosCabinetEntite, 0) = 1 ";
                    // This filter is applied to the column that becomes the last field, so the
                    // exported price is never 0.
                    strSql += " And IsNull(Hpf01.hpfPrixRevientKilometrique, 0) <> 0 ";
                    strSql += "Order By Dos01.dosCodeDossier, Prd01.prdCodeProduit, Hpf01.hpfDateDebut, Hpf01.hpfDateFin";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dosCodeDossier"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLibelleProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hpfDateDebut")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hpfDateFin")) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hpfPrixRevientKilometrique")), 3, true)));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererHistoPuissFiscaleVehicTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Exports every HistoCollaborateur period with no filter, ordered by collaborator code and
        /// dates. Because the join on Produits is a left join, periods with no matching product are
        /// kept, and their product fields come from null columns. The eight fields are the
        /// lowercased colCodeCollabo, the two dates, and then five values that all go through
        /// szCrypteChaineCoala.
        /// </summary>
        private void GenererHistoCollaborateurTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select * From HistoCollaborateur ";
                    strSql += "Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = HistoCollaborateur.hcoNoEnregCol) ";
                    strSql += "Left Join Produits On (Produits.prdNoEnreg = HistoCollaborateur.hcoNoEnregPrd)";
                    strSql += "Order By Collaborateurs.colCodeCollabo, hcoDateDebut, hcoDateFin";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                // The collaborator code is lowercased, matching the lowercased
                                // code that TraiterUneLigneValorisationsTxt writes for mode "C"
                                // and the Collaborateurs export writes.
                                szChaine = Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "colCodeCollabo"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hcoDateDebut")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hcoDateFin")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hcoPrixRevientHoraire")), 3, true))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hcoPrixVenteHoraire")), 3, true))) + Constants.vbTab;
                                // Product code and label are passed through szCrypteChaineCoala as
                                // text. This is the only export in which non-numeric fields go
                                // through it.
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szCrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szCrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLibelleProduit"))) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szCrypteChaineCoala(Convert.ToString(ClassesDAO.Library.lfFix(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "hcoPrixRevientKilometrique")), 3, true)));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means the file is published even when the history table is
                    // empty.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererHistoCollaborateurTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports all collaborators ordered by code. Dossier and product come from left joins, so
        /// collaborators without either are still listed. The four fields are dosCodeDossier as
        /// stored, the lowercased colCodeCollabo, colNomCollabo and prdLibelleProduit.
        /// </summary>
        private void GenererCollaborateursTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select Dos01.dosCodeDossier, Col01.colCodeCollabo, ";
                    strSql += " Col01.colNomCollabo, Prd01.prdLibelleProduit ";
                    strSql += " From Collaborateurs As Col01 ";
                    strSql += " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Col01.colNoEnregPrd) ";
                    strSql += " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos) ";
                    strSql += " Order By colCodeCollabo ";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dosCodeDossier")) + Constants.vbTab;
                                szChaine = szChaine + Strings.LCase(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "colCodeCollabo"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "colNomCollabo")) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLibelleProduit"));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing true makes the copy depend on bTesteExisteFichierTaille. Unlike
                    // Missions, no earlier Collaborateurs file is deleted beforehand, so a skipped
                    // copy leaves the previous one in place.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, true);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererCollaborateursTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports products of types TP and FD from viewProduits01, ordered by type and then label,
        /// as ten fields. The fields are prdCodeProduit, famCodeFamille, prdLibelleProduit, then
        /// prdNonFacturable, prdCouleurProduit, prdVerrou, prdLettreDeMission and
        /// prdArchiveInvisible written as numbers, then prdTypeProduit, and
        /// prdFDAvecCompteAuxiliaire as a number.
        /// </summary>
        private void GenererActivitesTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    strSql = "Select prdCodeProduit, famCodeFamille, prdLibelleProduit, prdNonFacturable, ";
                    strSql += " prdCouleurProduit, prdVerrou, prdLettreDeMission, prdArchiveInvisible, ";
                    strSql += " prdTypeProduit, prdFDAvecCompteAuxiliaire ";
                    strSql += " From viewProduits01 Where prdTypeProduit In (";
                    strSql += ClassesDAO.Library.szRenvChaineSQL("TP", true);
                    strSql += ClassesDAO.Library.szRenvChaineSQL("FD", false);
                    strSql += ") Order By prdTypeProduit, prdLibelleProduit";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCodeProduit")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "famCodeFamille")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLibelleProduit")) + Constants.vbTab;
                                // These columns are read with the long-valued helpers and written
                                // as plain integers, with no lfFix rounding and no
                                // szCrypteChaineCoala.
                                szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdNonFacturable"))) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdCouleurProduit"))) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdVerrou"))) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdLettreDeMission"))) + Constants.vbTab;
                                szChaine = szChaine + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdArchiveInvisible"))) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdTypeProduit")) + Constants.vbTab;
                                szChaine += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "prdFDAvecCompteAuxiliaire")));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Activites runs first in each run. Passing true makes its copy depend on
                    // bTesteExisteFichierTaille, as for Collaborateurs and Missions.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, true);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererActivitesTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Exports entity and dossier pairs from DossierCompteClient where dccCompteForFD or
        /// dccCodeSectionAnalytiqueForFD is neither null nor empty; IsNull with '' excludes both
        /// null and empty values. The four fields are the entity's dossier code, the dossier's code
        /// and those two columns, ordered by entity and then dossier.
        /// </summary>
        private void GenererDossierCompteClientTxt(StruSaisieTP strSaisieTPArg)
        {
            string strSql;
            strSql = string.Empty;
            try
            {
                if (bPreparerFichierTxtSaisieTP(strSaisieTPArg))
                {
                    // Dossiers is joined twice, so the two dossier codes are aliased; the row code
                    // reads them under the aliases codeDossierEntite and codeDossierDossier.
                    strSql = "Select Dos02.dosCodeDossier As codeDossierEntite, ";
                    strSql += " Dos01.dosCodeDossier As codeDossierDossier, ";
                    strSql += " Dcc01.dccCompteForFD, Dcc01.dccCodeSectionAnalytiqueForFD ";
                    strSql += " From DossierCompteClient As Dcc01 ";
                    strSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
                    strSql += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
                    // The extra space before Where is required because the previous fragment ends
                    // with a closing parenthesis and no space.
                    strSql = strSql + Strings.Space(1) + "Where" + Strings.Space(1);
                    // The Or stands unparenthesised as the whole Where clause. A condition later
                    // appended with And would bind only to the second test unless the pair is
                    // wrapped in parentheses.
                    strSql += " IsNull(Dcc01.dccCompteForFD, '') <> '' Or ";
                    strSql += " IsNull(Dcc01.dccCodeSectionAnalytiqueForFD, '') <> ''";
                    strSql += " Order By Dos02.dosCodeDossier, Dos01.dosCodeDossier";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSaisieTPArg.rcdPmdADO, strSql, strSaisieTPArg.strArg);
                    if (strSaisieTPArg.rcdPmdADO.RecordCount > 0)
                    {
                        strSaisieTPArg.rcdPmdADO.MoveFirst();
                        string szChaine;
                        bool bBoucle01Ret = default;
                        while (!bBoucle01Ret)
                        {
                            if (!strSaisieTPArg.rcdPmdADO.EOF)
                            {
                                szChaine = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "codeDossierEntite")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "codeDossierDossier")) + Constants.vbTab;
                                szChaine = szChaine + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dccCompteForFD")) + Constants.vbTab;
                                szChaine += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSaisieTPArg.rcdPmdADO, "dccCodeSectionAnalytiqueForFD"));
                                FileSystem.PrintLine(strSaisieTPArg.iNumFileSaisieTPTxt, szChaine);
                                strSaisieTPArg.rcdPmdADO.MoveNext();
                            }
                            else
                            {
                                bBoucle01Ret = true;
                            }
                        }
                    }

                    strSaisieTPArg.rcdPmdADO.Close();
                    // Passing false means the file is replaced even when no pair has an account or
                    // section.
                    FermerFichierSaisieTPTxt(strSaisieTPArg, false, false);
                }
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "GenererDossierCompteClientTxt", strSql, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Deletes the _estamp_ file directly under szPathSaisieTP, after creating that directory
        /// if it is missing. The launcher calls it only after a run with no error. On failure it
        /// sets bErreurSaisieTP and reports with EnumEndPrgException.No and
        /// EnumAffDialogException.No, whereas the export steps pass Yes for both.
        /// </summary>
        private void DetruireFichierEstampSaisieTP(StruSaisieTP strSaisieTPArg)
        {
            string szPathFileNameFlag;
            try
            {
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CopyLibrary.szNullVide(strSaisieTPArg.szPathSaisieTP));
                // szRajouteAntiBarre is applied to the directory before the fixed name "_estamp_",
                // which has no extension, is appended.
                szPathFileNameFlag = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strSaisieTPArg.szPathSaisieTP) + "_estamp_";
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameFlag, EnumAffDialogException.Yes))
                    ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathFileNameFlag, EnumAffDialogException.Yes);
            }
            catch (Exception ex)
            {
                strSaisieTPArg.bErreurSaisieTP = true;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "DetruireFichierEstampSaisieTP", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Runs one complete export. It opens the SQL Server base described by strArgArg, then runs
        /// the eleven exports in order, each only while bErreurSaisieTP is still false. Afterwards
        /// it closes the base and deletes the _estamp_ file only if the flag is still false.
        /// iDelayForWaitArg is the pause, in milliseconds, after each export file is closed.
        /// </summary>
        public void LancerGenererFichierSaisieTPWithStruArg(StruArg strArgArg, int iDelayForWaitArg)
        {
            // Each run gets a new StruSaisieTP, so no file number, path or error flag from an
            // earlier run is carried into this one.
            StruSaisieTP strSaisieTP = new StruSaisieTP(ArgumentsDAO, ClassesDAO);
            try
            {
                // Initialize is called before the run's settings are assigned, so the values set
                // on the next lines are the ones the exports see.
                strSaisieTP.Initialize();
                strSaisieTP.strArg = strArgArg;
                strSaisieTP.bErreurSaisieTP = false;
                strSaisieTP.iDelayForWait = iDelayForWaitArg;
                // All published files and the _estamp_ file live in this directory. Temporary
                // files are written to the separate directory from szPathLocalBasesTemporaryFiles.
                strSaisieTP.szPathSaisieTP = ClassesDAO.CoalaIni.szPathLocalBasesSaisieTP();
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSaisieTP.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // The export order is fixed. Once a step sets the flag, every step after it is
                // skipped: files published earlier in the run are kept, and later ones keep their
                // content from a previous run.
                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    // szFileNameTxt must be set before each generator runs, because
                    // bPreparerFichierTxtSaisieTP and FermerFichierSaisieTPTxt derive the
                    // temporary and published file names from it.
                    strSaisieTP.szFileNameTxt = "Activites";
                    GenererActivitesTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "DossierCompteClient";
                    GenererDossierCompteClientTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "Collaborateurs";
                    GenererCollaborateursTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "ValeursProduits";
                    GenererValeursProduitsTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "HistoCollaborateur";
                    GenererHistoCollaborateurTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "HistoDossier";
                    GenererHistoDossierTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "HistoQualification";
                    GenererHistoQualificationTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "HistoPuissFiscaleVehic";
                    GenererHistoPuissFiscaleVehicTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "Verrouillage";
                    GenererVerrouillageTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    // The exact value "Missions" is also what makes bPreparerFichierTxtSaisieTP
                    // delete the published Missions.txt before the new one is written.
                    strSaisieTP.szFileNameTxt = "Missions";
                    GenererMissionsTxt(strSaisieTP);
                }

                if (strSaisieTP.bErreurSaisieTP == false)
                {
                    strSaisieTP.szFileNameTxt = "Valorisations";
                    GenererValorisationsTxt(strSaisieTP);
                }

                // The base is closed whether or not an export failed, because each export catches
                // its own exceptions and returns normally.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSaisieTP.strArg.strTbaSql);
                // The _estamp_ file is kept whenever any step failed.
                if (strSaisieTP.bErreurSaisieTP == false)
                    DetruireFichierEstampSaisieTP(strSaisieTP);
            }
            catch (Exception ex)
            {
                // Only exceptions raised outside the export methods reach this handler, for
                // example while opening or closing the base. This handler does not set
                // bErreurSaisieTP.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerGenererFichierSaisieTPWithStruArg", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
