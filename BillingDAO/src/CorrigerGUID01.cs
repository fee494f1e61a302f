/*
 * Repairs GUID values in the Production table of the SQL Server billing database and reports the
 * error rows left behind. The row-by-row repair reads old and new GUID pairs from ProdRecup and
 * calls a stored procedure once per matching Production row. The batch repair runs
 * procGICorrigerLignesProduction and then procGICorrigerGUIDProductionParPaquet, gated by a
 * parameter, the hour of day and whether proGuid and proGuidRefTP are already uniqueidentifier
 * columns. Messages in the Erreur table for the current user and an application code are either
 * shown in one dialog or appended to a text file. All database work goes through ClassesDAO: the
 * main connection is opened with OuvrirBaseSqlServerADO and closed with CloseBaseSqlServerADO, and
 * a second "Bis" connection serves some reads.
 */
using System;
using System.Linq;
using System.Text;
using ADODB;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO
{
    namespace Temps
    {
        /// <summary>
        /// Holds the two context objects given to the constructor; every method reaches the
        /// database helpers, libraries and parameters through ClassesDAO.
        /// </summary>
        public class CorrigerGUID01
        {
            #region Propriétés

            /// <summary>
            /// Read for the bNewLifeFlagMajStruBaseFrm check that gates the batch repair, and
            /// passed into the StruMouli and StruCreateDatabase structures built below.
            /// </summary>
            private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
            private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; } = null;

            #endregion Propriétés

            #region Constructeur

            public CorrigerGUID01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
            {
                this.ArgumentsDAO = myArgumentsDAO;
                this.ClassesDAO = myClassesDAO;
            }

            #endregion Constructeur

            #region Méthodes

            /// <summary>
            /// Opens both connections, then walks every ProdRecup row linked through Radical to the
            /// Production table. For each row whose prpRefGuidOld matches a proGuid, it calls
            /// procGICorrigerOneGuidOnTableProduction with the new GUID. ProdRecup and
            /// CollTableTimeStamp are read through the Bis connection and Production through the
            /// main one, so both connections must be open.
            /// </summary>
            public void LancerCorrigerGUIDWithBaseSqlSvrBis(ref StruMouli strMouliArg)
            {
                string sqlSvrRequest = "", sqlSvrRequest2 = "";
                bool bOneFind = false;
                Recordset rstRecor01 = new Recordset(), rstRecor02 = new Recordset(), rstRecor03 = new Recordset();

                try
                {
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMouliArg.strArg, 3, EnumBaseOpened.BaseGI);
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOBis(strMouliArg.strArg, 3, EnumBaseOpened.BaseGI);

                    // bOneFind becomes true only when the count read from CollTableTimeStamp is
                    // non-zero. It is passed to the procedure as an integer flag on every call in
                    // the loop below.
                    bOneFind = false;
                    sqlSvrRequest = "Select Count(*) As Nbre001 From CollTableTimeStamp";
                    this.ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rstRecor02, sqlSvrRequest, strMouliArg.strArg);
                    // The count query returns one row, but the guard avoids MoveFirst on an empty
                    // recordset.
                    if (rstRecor02.RecordCount > 0)
                    {
                        rstRecor02.MoveFirst();
                        if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecor02, "Nbre001")) != 0)
                        {
                            bOneFind = true;
                        }
                    }
                    this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecor02);

                    // Selects only the ProdRecup entries whose Radical row names the Production
                    // table.
                    sqlSvrRequest = "Select Prp01.* From ProdRecup As Prp01";
                    sqlSvrRequest += " INNER JOIN Radical As Rad01 On (Prp01.prpNoEnregRad = Rad01.radNoEnreg)";
                    sqlSvrRequest += " " + "Where" + " " + "Rad01.radNomTable = " + this.ClassesDAO.Library.szRenvChaineSQL("Production", false);

                    this.ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rstRecor01, sqlSvrRequest, strMouliArg.strArg);
                    if (rstRecor01.RecordCount > 0)
                    {
                        rstRecor01.MoveFirst();
                        // bMoveNext is only an exit flag and is set once EOF is reached, so each
                        // pass of this loop handles exactly one ProdRecup row.
                        for (bool bMoveNext = false; !bMoveNext;)
                        {
                            if (!rstRecor01.EOF)
                            {
                                // The fixed part of the Production lookup is built here, and the
                                // quoted old GUID of the current row is appended on the next line.
                                // The CategorieFamille join is inner, so a production row without
                                // a category is not found. The Collaborateurs join is left, so a
                                // missing collaborator gives a null code.
                                sqlSvrRequest2 = "Select Pro01.*, Caf01.cafCodeCategorie, Col01.colCodeCollabo From Production As Pro01";
                                sqlSvrRequest2 += " INNER JOIN CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf)";
                                sqlSvrRequest2 += " LEFT JOIN Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol)";
                                sqlSvrRequest2 += " " + "Where" + " " + "proGuid = ";

                                sqlSvrRequest = sqlSvrRequest2 + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "prpRefGuidOld"), false);
                                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecor03, sqlSvrRequest, strMouliArg.strArg);

                                // When no Production row carries the old GUID, nothing is executed
                                // for this entry. When several rows match, only the first one is
                                // used, because there is no loop over rstRecor03.
                                if (rstRecor03.RecordCount > 0)
                                {
                                    rstRecor03.MoveFirst();
                                    // The argument order is: user id, four NULLs, proNoEnreg, old
                                    // GUID, category code, collaborator code, new GUID, bOneFind,
                                    // and a final null string. Every helper call except the last
                                    // passes true, matching the commas written after the literal
                                    // NULLs.
                                    sqlSvrRequest = "EXECUTE procGICorrigerOneGuidOnTableProduction ";
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(strMouliArg.strArg.GetUserIdCoalaFrm(), true);
                                    sqlSvrRequest += "NULL, ";
                                    sqlSvrRequest += "NULL, ";
                                    sqlSvrRequest += "NULL, ";
                                    sqlSvrRequest += "NULL, ";
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecor03, "proNoEnreg"), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "prpRefGuidOld"), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor03, "cafCodeCategorie"), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor03, "colCodeCollabo"), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "prpRefGuidNew"), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bOneFind), true);
                                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(null, false);

                                    // Execution errors are neither shown in a dialog nor allowed
                                    // to end the program, so the loop continues with the next
                                    // entry.
                                    this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlSvrRequest, strMouliArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                                }
                                // Closed on every pass because the same Recordset object is
                                // reopened for the next ProdRecup row.
                                rstRecor03.Close();
                                rstRecor01.MoveNext();
                            }
                            else
                            {
                                bMoveNext = true;
                            }
                        }
                    }

                    this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecor01);
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMouliArg.strArg.strTbaSql);
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADOBis(strMouliArg.strArg.strTbaSql);
                }
                catch (Exception exp)
                {
                    // Exceptions are handed to the error helper with program end and dialog both
                    // set to No, so the method returns to its caller normally.
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "LancerCorrigerGUIDWithBaseSqlSvrBis", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No);
                }
            }

            /// <summary>
            /// Concatenates every non-blank errLibelle from Erreur for the current user id
            /// (errNoPoste) and the given application code, then shows the result in one dialog. No
            /// dialog appears when no rows match. The method opens no connection, so the main
            /// connection must already be open. It has no try block, so query failures reach the
            /// caller.
            /// </summary>
            public void AfficherContenuTableErreurOnDialogBox(ref StruArg strArgArg, string vszCodeAppliArg)
            {
                string sqlSvrRequest = "", szMess001 = "";
                bool bMoveNext = false;
                Recordset rstRecor01 = new Recordset();
                StringBuilder sbTexte001 = new StringBuilder();

                // dbo.szGI_CRLF() is appended in SQL, so each message brings its own line break
                // into the concatenated text.
                sqlSvrRequest = "Select errLibelle+dbo.szGI_CRLF() As errLibelle From Erreur ";
                sqlSvrRequest += "Where errNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                sqlSvrRequest += " And errCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg, false);
                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecor01, sqlSvrRequest, strArgArg);
                if (rstRecor01.RecordCount > 0)
                {
                    rstRecor01.MoveFirst();
                    bMoveNext = false;
                    while (!bMoveNext)
                    {
                        if (!rstRecor01.EOF)
                        {
                            szMess001 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "errLibelle");
                            // Null or whitespace-only messages are skipped rather than adding
                            // empty lines to the dialog.
                            if (!string.IsNullOrWhiteSpace(szMess001))
                            {
                                sbTexte001.Append(szMess001);
                            }
                            rstRecor01.MoveNext();
                        }
                        else
                        {
                            bMoveNext = true;
                        }
                    }
                }
                this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecor01);
                if (sbTexte001.Length > 0)
                {
                    this.ClassesDAO.CopyLibrary.DialogMess(true, sbTexte001.ToString(), "Gestion Cabinet Experts");
                }
            }

            /// <summary>
            /// Appends the Erreur messages for the given application code to the file named by
            /// strArgTrait.vszPathFileNameResultTestFrm. Each non-null message is written with one
            /// PrintLine call. No connection is opened here; bBaseDistanteArg chooses between the
            /// Bis connection and the main one, and whichever is chosen must already be open.
            /// </summary>
            public void LancerTransfertErreurVersFileTxtWithoutOpenDatabase(ref StruArg strArgArg, string vszCodeAppliArg, bool bBaseDistanteArg)
            {
                string sqlSvrRequest = "", szPathName = "", szChaine = "", szCar = "";
                bool bMoveNext = false;
                int iLen1 = 0, k = 0, iNoFile = 0;
                Recordset rstRecor01 = new Recordset();

                try
                {
                    // The directory part of the target path is created first, so opening the file
                    // in Append mode only has to create the file itself.
                    szPathName = this.ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameResultTestFrm));
                    this.ClassesDAO.CopyLibraries.CreerRepertoire(szPathName);

                    szChaine = this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameResultTestFrm);
                    // FreeFile returns an unused Visual Basic file number. The same number is used
                    // by PrintLine and by FileClose at the end.
                    iNoFile = Microsoft.VisualBasic.FileSystem.FreeFile();
                    Microsoft.VisualBasic.FileSystem.FileOpen(iNoFile, szChaine, Microsoft.VisualBasic.OpenMode.Append, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);

                    sqlSvrRequest = "Select errLibelle+dbo.szGI_CRLF() As errLibelle From Erreur ";
                    sqlSvrRequest += "Where errNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                    sqlSvrRequest += " And errCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg, false);
                    if (bBaseDistanteArg)
                    {
                        this.ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rstRecor01, sqlSvrRequest, strArgArg);
                    }
                    else
                    {
                        this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecor01, sqlSvrRequest, strArgArg);
                    }
                    // With no matching rows, the file is still opened and closed but nothing is
                    // appended.
                    if (rstRecor01.RecordCount > 0)
                    {
                        rstRecor01.MoveFirst();
                        bMoveNext = false;
                        while (!bMoveNext)
                        {
                            if (!rstRecor01.EOF)
                            {
                                szChaine = "";
                                // A null errLibelle writes nothing at all, not even an empty line.
                                if (!this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rstRecor01, "errLibelle"))
                                {
                                    iLen1 = Microsoft.VisualBasic.Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "errLibelle")));
                                    // Mid and Len are 1-based, so k runs from 1 to iLen1. Each
                                    // line feed (code 10) is replaced by "\r\n" and every other
                                    // character is copied unchanged; for example "A\nB" becomes
                                    // "A\r\nB". The field is read again from the recordset for
                                    // each character.
                                    for (k = 1; k <= iLen1; k++)
                                    {
                                        szCar = Microsoft.VisualBasic.Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecor01, "errLibelle")), k, 1);
                                        if (Microsoft.VisualBasic.Strings.Asc(szCar) == 10)
                                        {
                                            szChaine += "\r\n";
                                        }
                                        else
                                        {
                                            szChaine += szCar;
                                        }
                                    }
                                    // PrintLine adds its own line ending after the rebuilt text.
                                    Microsoft.VisualBasic.FileSystem.PrintLine(iNoFile, szChaine);
                                }
                                rstRecor01.MoveNext();
                            }
                            else
                            {
                                bMoveNext = true;
                            }
                        }
                    }

                    this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecor01);
                    Microsoft.VisualBasic.FileSystem.FileClose(iNoFile);
                }
                catch (Exception exp)
                {
                    // Here the exception helper is called with EnumEndPrgException.Yes, unlike the
                    // row-by-row repair.
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "LancerTransfertErreurVersFileTxtWithoutOpenDatabase", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
                }
            }

            /// <summary>
            /// Opens the main connection, writes the messages logged under vszCodeApplicationErrFrm
            /// to the file path already held in strArg, and closes the connection. The false
            /// argument selects the main connection that was just opened.
            /// </summary>
            public void LancerTransfertErreurVersFileTxt(ref StruMouli strMouliArg)
            {
                try
                {
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMouliArg.strArg, 3, EnumBaseOpened.BaseGI);
                    this.LancerTransfertErreurVersFileTxtWithoutOpenDatabase(ref strMouliArg.strArg, strMouliArg.strArg.strArgConst.vszCodeApplicationErrFrm, false);
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMouliArg.strArg.strTbaSql);
                }
                catch (Exception exp)
                {
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "LancerTransfertErreurVersFileTxt", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
                }
            }

            /// <summary>
            /// Runs procGICorrigerLignesProduction for the current user under the
            /// vszCodeApplicationCorrProdFrm code, with a true flag then a false flag. It then
            /// appends the messages logged under that same code to CorrectionsGI2BaseSql.txt in the
            /// local bases folder.
            /// </summary>
            public void LancerCorrigerLignesProduction(StruArg strArgArg, bool bCloseDataBaseArg)
            {
                string sqlSvrRequest = "", strPathNameFichier = "";
                StruMouli strMouliArgSAE = new StruMouli(ArgumentsDAO, ClassesDAO);

                strMouliArgSAE.Initialize();
                // The work is done on a StruMouli built from strArgArg.Clone(). The output path
                // set below is stored in that structure's strArg, which is what the transfer call
                // reads.
                strMouliArgSAE.strArg = strArgArg.Clone();
                try
                {
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMouliArgSAE.strArg, 3, EnumBaseOpened.BaseGI);

                    sqlSvrRequest = "EXECUTE procGICorrigerLignesProduction ";
                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(strMouliArgSAE.strArg.GetUserIdCoalaFrm(), true);
                    sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(strMouliArgSAE.strArg.strArgConst.vszCodeApplicationCorrProdFrm, true);
                    sqlSvrRequest += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                    sqlSvrRequest += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                    // Procedure errors are not shown and do not end the program, so the error
                    // transfer below still runs.
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlSvrRequest, strMouliArgSAE.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    strPathNameFichier = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases()) + "CorrectionsGI2BaseSql.txt";
                    strMouliArgSAE.strArg.strArgTrait.vszPathFileNameResultTestFrm = strPathNameFichier;
                    this.LancerTransfertErreurVersFileTxtWithoutOpenDatabase(ref strMouliArgSAE.strArg, strMouliArgSAE.strArg.strArgConst.vszCodeApplicationCorrProdFrm, false);

                    // When bCloseDataBaseArg is false, the main connection is left open and the
                    // caller is responsible for closing it.
                    if (bCloseDataBaseArg)
                    {
                        this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMouliArgSAE.strArg.strTbaSql);
                    }
                }
                catch (Exception exp)
                {
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "LancerCorrigerLignesProduction", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
                }
            }

            /// <summary>
            /// Returns true only when the helper reports both proGuid and proGuidRefTP in
            /// Production as uniqueidentifier columns. proGuidRefTP is checked only after proGuid
            /// passes.
            /// </summary>
            public bool bRechFieldsProductionIsUniqueIdentifier(StruArg strArgArg)
            {
                bool bResult = false;

                if (this.ClassesDAO.LibraryBdd.bRechFieldIsUniqueIdentifierSqlServerDatabaseGI(ref strArgArg, "Production", "proGuid"))
                {
                    if (this.ClassesDAO.LibraryBdd.bRechFieldIsUniqueIdentifierSqlServerDatabaseGI(ref strArgArg, "Production", "proGuidRefTP"))
                    {
                        bResult = true;
                    }
                }

                return bResult;
            }

            /// <summary>
            /// Runs the SQL Server structure update with bViewesAMettreAJourOnBdd set, on copies of
            /// the caller's arguments. The update flag is true while the forced and portable
            /// variants are false. All optional steps are passed No except
            /// EnumCreateBaseWithAttachDb, and the boolean result is ignored.
            /// </summary>
            private void MajVuesStructureBase(ref StruArg strArgArg, ref StruArgs strArgsArg)
            {
                StruCreateDatabase strCreateDatabaseArg = new StruCreateDatabase(ArgumentsDAO, ClassesDAO);

                try
                {
                    strCreateDatabaseArg.Initialize();
                    strCreateDatabaseArg.strArg = strArgArg.Clone();
                    strCreateDatabaseArg.strArgs = strArgsArg.Clone();
                    strCreateDatabaseArg.RensStruFiltrePrcp01(ref strCreateDatabaseArg.strArg);
                    strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseFrm = true;
                    strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBaseForcerFrm = false;
                    strCreateDatabaseArg.strArg.strArgTrait.bMajStructureBasePortableFrm = false;
                    strCreateDatabaseArg.bViewesAMettreAJourOnBdd = true;
                    this.ClassesDAO.MajStruBase01.bLancerMajStructureBaseSqlServer(ref strCreateDatabaseArg.strArg, 
                                                                                   ref strCreateDatabaseArg.strArgs, 
                                                                                   "",
                                                                                   BillingDAO.MajStruBase.EnumLockMongoToSql.No, 
                                                                                   BillingDAO.MajStruBase.EnumCreateBaseWithAttachDb.Yes, 
                                                                                   BillingDAO.MajStruBase.EnumCorrigerGuidProduction.No, 
                                                                                   BillingDAO.MajStruBase.EnumChgtVersionFinLIBGestCab.No, 
                                                                                   BillingDAO.MajStruBase.EnumTruncateGiLogLdf.No, 
                                                                                   BillingDAO.MajStruBase.EnumUpdateCompatibilityLevel.No,
                                                                                   BillingDAO.MajStruBase.EnumUpdateAutoClose.No,
                                                                                   BillingDAO.MajStruBase.EnumInitializeHashVersion.No);
                }
                catch (Exception exp)
                {
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "MajVuesStructureBase", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
                }
            }

            /// <summary>
            /// Runs the batch GUID repair through a chain of checks, each able to clear
            /// bLancerCorrigerGUIDLignesProductionParPaquet. Nothing runs if
            /// bNewLifeFlagMajStruBaseFrm is false, in disconnected mode, or for a portable
            /// structure. When bChgtProGuidInUniqueIdentifierArg is true, the parameter and hour
            /// checks are skipped.
            /// </summary>
            public void LancerCorrigerGUIDLignesProductionParPaquet(StruArg strArgArg, StruArgs strArgsArg, bool bChgtProGuidInUniqueIdentifierArg)
            {
                string sqlSvrRequest = "", szParamCode = "CORR_GUID_PROD_PAR_PAQUETS";
                bool bLancerCorrigerGUIDLignesProductionParPaquet = false;

                try
                {
                    if (!this.ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.bNewLifeFlagMajStruBaseFrm)
                    {
                        string szMess = "Traitement impossible à lancer. L'installation de 'Génération Experts' est incomplète.";
                        this.ClassesDAO.CopyLibraries.logErreur("LancerCorrigerGUIDLignesProductionParPaquet", szMess);
                    }
                    else
                    {
                        if (!strArgArg.strArgConst.bModeDeconnecteFrm && !strArgArg.strArgTrait.bMajStructureBasePortableFrm)
                        {
                            bLancerCorrigerGUIDLignesProductionParPaquet = true;
                            // Outside development mode, and when no uniqueidentifier conversion is
                            // requested, the thread blocks for 120000 ms (two minutes) before any
                            // check.
                            if (!strArgArg.GetCoalaEnDevFrm() && !bChgtProGuidInUniqueIdentifierArg) { System.Threading.Thread.Sleep(120000); }

                            if (bLancerCorrigerGUIDLignesProductionParPaquet)
                            {
                                // If the batch procedure already exists and both GUID columns are
                                // already uniqueidentifier, the work is treated as done and
                                // everything below is skipped.
                                if (this.ClassesDAO.LibraryBdd.bRechStoredProcedureInSqlServerDatabaseGI(ref strArgArg, "procGICorrigerGUIDProductionParPaquet") && this.bRechFieldsProductionIsUniqueIdentifier(strArgArg))
                                {
                                    bLancerCorrigerGUIDLignesProductionParPaquet = false;
                                }
                                // The connection is closed after these lookups, whatever their
                                // outcome.
                                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                            }

                            if (bLancerCorrigerGUIDLignesProductionParPaquet && !bChgtProGuidInUniqueIdentifierArg && !bChgtProGuidInUniqueIdentifierArg)
                            {
                                // The CORR_GUID_PROD_PAR_PAQUETS parameter test decides whether
                                // the repair may continue; EnumCloseDatabase.Yes is passed to it.
                                bLancerCorrigerGUIDLignesProductionParPaquet = this.ClassesDAO.ParametreGI03.bTesterLancerCorrigerGUIDLignesProductionParPaquet(szParamCode, EnumCloseDatabase.Yes);
                            }

                            // Hours above 19 cancel the run. For example, at 19:45 the hour is 19
                            // and the run continues, while at 20:05 the hour is 20 and it stops.
                            if (bLancerCorrigerGUIDLignesProductionParPaquet && !bChgtProGuidInUniqueIdentifierArg && this.ClassesDAO.CopyLibrary.lHeureDate(this.ClassesDAO.CopyLibrary.vHeureCourante()) > 19)
                            {
                                bLancerCorrigerGUIDLignesProductionParPaquet = false;
                            }

                            if (bLancerCorrigerGUIDLignesProductionParPaquet)
                            {
                                // The line correction runs first and closes its own connection,
                                // since true is passed.
                                this.LancerCorrigerLignesProduction(strArgArg, true);
                            }

                            if (bLancerCorrigerGUIDLignesProductionParPaquet && !bChgtProGuidInUniqueIdentifierArg)
                            {
                                // The parameter is read again after the line correction, so the
                                // batch procedure is skipped if the parameter no longer allows it.
                                bLancerCorrigerGUIDLignesProductionParPaquet = this.ClassesDAO.ParametreGI03.bTesterLancerCorrigerGUIDLignesProductionParPaquet(szParamCode, EnumCloseDatabase.Yes);
                            }

                            if (bLancerCorrigerGUIDLignesProductionParPaquet)
                            {
                                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI);
                                // The arguments are the user id, the parameter code, and the
                                // conversion flag as an integer.
                                sqlSvrRequest = "EXECUTE procGICorrigerGUIDProductionParPaquet ";
                                sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
                                sqlSvrRequest += this.ClassesDAO.Library.szRenvChaineSQL(szParamCode, true);
                                sqlSvrRequest += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bChgtProGuidInUniqueIdentifierArg), false);
                                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlSvrRequest, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

                                // Once both columns report uniqueidentifier, the
                                // disconnected-entry XML file is sent and the database views are
                                // refreshed through MajVuesStructureBase.
                                if (this.bRechFieldsProductionIsUniqueIdentifier(strArgArg))
                                {
                                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                                    this.ClassesDAO.FichierSaisieTP03.LancerEnvoyerFichierXMLSaisieDeconnectee(strArgArg);
                                    this.MajVuesStructureBase(ref strArgArg, ref strArgsArg);
                                }
                            }

                            // A final close is issued on every path that reached this block.
                            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Any exception is reported through the error helper with
                    // EnumEndPrgException.Yes.
                    this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exp, "LancerCorrigerGUIDLignesProductionParPaquet", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
                }
            }

            #endregion Méthodes
        }
    }
}
