/*
 * Merges two SQL Server databases, reached through a main ADO connection and a second "Bis"
 * connection, by running a fixed sequence of stored-procedure calls. LancerFusionBasesSQL opens
 * both connections and compares the ChgtMission row counts to set bCmiAmiInBaseDistante. It then
 * prepares the current base, prepares the remote base and finally runs the merge, checking a
 * synchronisation flag after each step and stopping at the first failure. Every helper shares one
 * StruFusionBases passed by ref, whose strArg carries the connection settings and receives the
 * result file path. Whatever the outcome, errors logged on the remote base are copied into the
 * current base and exported to a text file before both connections close.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Others
{
    /// <summary>
    /// Every method reaches the database, dialog and main-window helpers through the two containers
    /// given to the constructor, so neither may be null when a method runs.
    /// </summary>
    public class ComparerBases02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; } = default;
        private ClassesDAO ClassesDAO { get; set; } = default;

        public ComparerBases02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Builds a temporary text-file path under the local temporary-files folder and stores it
        /// in strArgTrait.vszPathFileNameResultTestFrm of the shared strArg. The same strArg is
        /// then passed to the error export, and the resulting file is launched with a shell
        /// command.
        /// </summary>
        private void TransfererTableErreurInFileTxtForFusion(ref StruFusionBases strFusionBasesArg, bool bBaseDistantePortableArg)
        {
            string szFileName = "";

            szFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoTxt("Fusion");
            strFusionBasesArg.strArg.strArgTrait.vszPathFileNameResultTestFrm = szFileName;
            ClassesDAO.CorrigerGUID01.LancerTransfertErreurVersFileTxtWithoutOpenDatabase(ref strFusionBasesArg.strArg, strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, bBaseDistantePortableArg);

            // The file is launched only when this check passes; the Yes and LocalBaseErreursLog
            // arguments make the check show a dialog and log to the local error log when it does
            // not.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(szFileName, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
            {
                ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szFileName));
            }
        }

        /// <summary>
        /// Appends every error row read through the second connection to the current base's error
        /// table, numbering the rows after the current highest error number. Each label is prefixed
        /// with "[Base distante]". Any exception is shown in a dialog and swallowed, so
        /// LancerFusionBasesSQL still goes on to the text export.
        /// </summary>
        private void TransfertErreurBaseDistanteVersBaseCourante(ref StruFusionBases strFusionBasesArg)
        {
            int lNoOrdre = 0;
            Recordset adoTemp = new Recordset();
            string szQuery = "";

            //on copie les erreurs de la base distante vers la base courante
            try
            {
                // Starting point for numbering: if the current maximum is 12 and three remote rows
                // are read, they are stored as 13, 14 and 15.
                lNoOrdre = ClassesDAO.LibraryBdd.lRechNoEnregMaxErreur(ref strFusionBasesArg.strArg, strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, false);
                // Resets the destination recordset held in strRcdDestErr before rows are added to
                // it; it is closed again once the loop ends.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strFusionBasesArg.strRcdDestErr, strFusionBasesArg.strArg);
                szQuery = ClassesDAO.LibraryBdd.szRenvQryErreur(ref strFusionBasesArg.strArg, strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, false, true);

                // The query is opened on the Bis connection, the one opened by
                // OuvrirBaseSqlServerADOBis in LancerFusionBasesSQL. When it returns no row,
                // nothing is added and the numbering is left untouched.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(adoTemp, szQuery, strFusionBasesArg.strArg);
                if (adoTemp.RecordCount > 0)
                {
                    adoTemp.MoveFirst();
                    while (!(adoTemp.EOF))
                    {
                        // A null label becomes an empty string through szNullVide, so the stored
                        // text is then just the prefix.
                        string szErrLibelle = "[Base distante]" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoTemp, "errLibelle"));

                        lNoOrdre++;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strFusionBasesArg.strRcdDestErr, strFusionBasesArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strFusionBasesArg.strRcdDestErr.rcdDest, "errNoPoste", strFusionBasesArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strFusionBasesArg.strRcdDestErr.rcdDest, "errCodeApplication", strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strFusionBasesArg.strRcdDestErr.rcdDest, "errNoEnreg", lNoOrdre);
                        // Mid is 1-based and keeps characters 1 to 3760 of the prefixed label, so
                        // the prefix counts toward the limit; shorter text is kept whole.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strFusionBasesArg.strRcdDestErr.rcdDest, "errLibelle", Strings.Mid(szErrLibelle, 1, 3760));
                        // The timestamp records when the copy happens, not when the original error
                        // occurred.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strFusionBasesArg.strRcdDestErr.rcdDest, "errDateHeure", DateTime.Now);
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strFusionBasesArg.strRcdDestErr, strFusionBasesArg.strArg);

                        adoTemp.MoveNext();
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoTemp);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strFusionBasesArg.strRcdDestErr, strFusionBasesArg.strArg);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertErreurBaseDistanteVersBaseCourante", "");
            }

        }//fin private void TransfertErreurBaseDistanteVersBaseCourante(ref StruFusionBases strFusionBasesArg)


        /// <summary>
        /// Reads the synchronisation-success flag through NumAutoUser01 for the fusion application
        /// code, on the side chosen by bBaseDistantePortableArg. An exception gives false after a
        /// dialog, and LancerFusionBasesSQL treats that as a failed step.
        /// </summary>
        private bool bTesterSynchroReussie(ref StruFusionBases strFusionBasesArg, bool bBaseDistantePortableArg)
        {
            bool bTesterSynchroReussieRet = false;
            int iLocationVariableNAU = 0;

            try
            {
                //1 : Base courante
                //2 : Base distante portable
                if (bBaseDistantePortableArg)
                {
                    iLocationVariableNAU = 2;
                }
                else
                {
                    iLocationVariableNAU = 1;
                }

                var numAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                bTesterSynchroReussieRet = numAutoUser01.bGetFlagNauSynchroOK(ref strFusionBasesArg.strArg, strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, iLocationVariableNAU);
            }
            catch (Exception ex)
            {
                bTesterSynchroReussieRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesterSynchroReussie", "");
            }//fin try

            return bTesterSynchroReussieRet;
        }//fin private bool bTesterSynchroReussie(ref StruFusionBases strFusionBasesArg, bool bBaseDistantePortableArg)


        /// <summary>
        /// Counts ChgtMission rows on both connections and sets bCmiAmiInBaseDistante, which
        /// bMettreAJourFusionnerBaseCourante later passes to the merge procedure, so this method
        /// must run first. It returns true unless an exception occurs; the counts alone never make
        /// it fail.
        /// </summary>
        private bool bRechEnregInChgtMission(ref StruFusionBases strFusionBasesArg)
        {
            Recordset adoTemp = new Recordset();
            string szQuery = "";
            // iNbreCMI receives the remote-base count and iNbreAMI the current-base count; each
            // stays 0 when its query returns no row.
            int iNbreCMI = 0;
            int iNbreAMI = 0;
            bool bRechEnregInChgtMissionRet = false;

            try
            {
                bRechEnregInChgtMissionRet = true;

                //Base courante
                szQuery = "Select Count(*) As Nbre001 From ChgtMission";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoTemp, szQuery, strFusionBasesArg.strArg);
                if (adoTemp.RecordCount > 0)
                {
                    adoTemp.MoveFirst();
                    // A null count is turned into 0 before being converted to int.
                    iNbreAMI = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(adoTemp, "Nbre001")));
                }
                // The same Recordset object is reused for the second query, so it is closed here
                // before being reopened on the Bis connection.
                adoTemp.Close();

                //Base distante
                ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(adoTemp, szQuery, strFusionBasesArg.strArg);
                if (adoTemp.RecordCount > 0)
                {
                    adoTemp.MoveFirst();
                    iNbreCMI = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(adoTemp, "Nbre001")));
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoTemp);

                //C'est le nombre d'enregistrements en base distante qui est le plus important,
                //donc ca veut dire qu'il faudra propager les modifications de la base distante
                //vers les bases locales au prochain lancement du programme
                if (iNbreCMI > iNbreAMI)
                {
                    // The test is strictly greater: with 5 remote rows and 3 local rows the flag
                    // is true, while equal counts, such as 4 and 4, leave it false.
                    strFusionBasesArg.bCmiAmiInBaseDistante = true;
                }
                else
                {
                    strFusionBasesArg.bCmiAmiInBaseDistante = false;
                }
            }
            catch (Exception ex)
            {
                bRechEnregInChgtMissionRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechEnregInChgtMission", "");
            }

            return bRechEnregInChgtMissionRet;
        }//fin private bool bRechEnregInChgtMission(ref StruFusionBases strFusionBasesArg)


        /// <summary>
        /// Calls procEELancerSynchroJournalSynchro on the main connection with the user id, the
        /// fusion application code, the Bis server, login and database, the decrypted password, and
        /// then four false flags. Only bMettreAJourBaseDistante calls it, and a false result here
        /// makes that method return false. An exception gives false after a dialog.
        /// </summary>
        private bool bMajSynchroJournalSynchro(ref StruFusionBases strFusionBasesArg)
        {
            string szQuery = "";
            bool bMajSynchroJournalSynchroRet = false;

            try
            {
                bMajSynchroJournalSynchroRet = true;

                szQuery = "EXECUTE procEELancerSynchroJournalSynchro ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.GetUserIdCoalaFrm(), true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.StruPwd.GetPassWordDecrypte(), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                // Only this last parameter is built with false as the helper's second argument,
                // whereas every earlier parameter passes true.
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strFusionBasesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception ex)
            {
                bMajSynchroJournalSynchroRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bMajSynchroJournalSynchro", "");
            }

            return bMajSynchroJournalSynchroRet;
        }//fin private bool bMajSynchroJournalSynchro(ref strFusionBasesArg)


        /// <summary>
        /// Returns the query with every occurrence of the already-quoted password replaced by a
        /// quoted "****", for logging. The null-or-empty guard matters because string.Replace
        /// throws on an empty search string, which is what szPwdSql holds if no password was
        /// appended.
        /// </summary>
        private string szMasquerMotDePasse(string szQueryArg, string szPwdSqlArg)
        {
            if (string.IsNullOrEmpty(szQueryArg) || string.IsNullOrEmpty(szPwdSqlArg))
            {
                return szQueryArg;
            }
            return szQueryArg.Replace(szPwdSqlArg, ClassesDAO.Library.szRenvChaineSQL("****", true));
        }


        /// <summary>
        /// Runs procEEFusionPreparerBaseServeurPortable on one side and gives it the other side's
        /// connection details. With bBaseDistantePortableArg false it runs on the main connection
        /// with the Bis server settings; with true it runs on the Bis connection with the main
        /// server settings. The query is logged first with the password masked. Afterwards
        /// bMajSynchroJournalSynchro always runs.
        /// </summary>
        private bool bMettreAJourBaseDistante(ref StruFusionBases strFusionBasesArg, bool bBaseDistantePortableArg)
        {
            string szQuery = "";
            string szPwdSql = "";
            bool bMettreAJourBaseDistanteRet = false;

            try
            {
                bMettreAJourBaseDistanteRet = true;

                szQuery = "EXECUTE procEEFusionPreparerBaseServeurPortable ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.GetUserIdCoalaFrm(), true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, true);
                // Flag layout after the six strings: when the argument is false, all seven integer
                // flags are false; when it is true, the first two and the last are true and the
                // middle four are false.
                if (!(bBaseDistantePortableArg))
                {
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm, true);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm, true);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm, true);
                    szPwdSql = ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.StruPwd.GetPassWordDecrypte(), true);
                    szQuery += szPwdSql;
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseDistantePortableArg), true);
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                }
                else
                {
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm, true);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm, true);
                    szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm, true);
                    szPwdSql = ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassWordDecrypte(), true);
                    szQuery += szPwdSql;
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseDistantePortableArg), true);
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                }
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                if (bBaseDistantePortableArg)
                {
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                }
                else
                {
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                }

                // szPwdSql holds the quoted password exactly as it was appended, so the masking
                // matches the text inside the query.
                ClassesDAO.CopyLibraries.logErreur("bMettreAJourBaseDistante", szMasquerMotDePasse(szQuery, szPwdSql));

                // The connection that executes the query follows the flag, opposite to the side
                // whose settings were placed in the query.
                if (bBaseDistantePortableArg)
                {
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADOBis(szQuery, strFusionBasesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
                else
                {
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strFusionBasesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }

                // This call runs on the main connection in both cases.
                if (!(bMajSynchroJournalSynchro(ref strFusionBasesArg)))
                {
                    bMettreAJourBaseDistanteRet = false;
                }
            }
            catch (Exception ex)
            {
                bMettreAJourBaseDistanteRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bMettreAJourBaseDistante", "");
            }//fin try

            return bMettreAJourBaseDistanteRet;
        }//fin private bool bMettreAJourBaseDistante(ref StruFusionBases strFusionBasesArg)


        /// <summary>
        /// Runs the same procedure as the merge step, on the main connection with the Bis server
        /// settings. The fourth integer flag carries bCmiAmiInBaseDistante, the fifth and sixth are
        /// true, and the rest are false. Unlike bMettreAJourBaseDistante, this method does not call
        /// bMajSynchroJournalSynchro.
        /// </summary>
        private bool bMettreAJourFusionnerBaseCourante(ref StruFusionBases strFusionBasesArg)
        {
            string szQuery = "";
            string szPwdSql = "";
            bool bMettreAJourFusionnerBaseCouranteRet = false;

            try
            {
                bMettreAJourFusionnerBaseCouranteRet = true;

                szQuery = "EXECUTE procEEFusionPreparerBaseServeurPortable ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.GetUserIdCoalaFrm(), true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm, true);
                szPwdSql = ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.StruPwd.GetPassWordDecrypte(), true);
                szQuery += szPwdSql;
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                // The flag is read from the shared structure, so the row-count comparison in
                // bRechEnregInChgtMission must already have run on this same StruFusionBases.
                if (strFusionBasesArg.bCmiAmiInBaseDistante)
                {
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                }
                else
                {
                    szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                }
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                ClassesDAO.CopyLibraries.logErreur("bMettreAJourFusionnerBaseCourante", szMasquerMotDePasse(szQuery, szPwdSql));

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strFusionBasesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception ex)
            {
                bMettreAJourFusionnerBaseCouranteRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bMettreAJourFusionnerBaseCourante", "");
            }//fin try

            return bMettreAJourFusionnerBaseCouranteRet;
        }//fin private bool bMettreAJourFusionnerBaseCourante(ref StruFusionBases strFusionBasesArg)


        //mouli21
        //_moulinette sql_ Lancer Fusion Bases SQL
        public void LancerFusionBasesSQL(ref StruMouli strMouliArg)
        {
            // One StruFusionBases is created per run and passed by ref to every helper, so values
            // set by one step, such as bCmiAmiInBaseDistante or the result file path, are seen by
            // the later ones.
            StruFusionBases strFusionBasesArg = new StruFusionBases(ArgumentsDAO, ClassesDAO);

            try
            {
                strFusionBasesArg.Initialize();
                strFusionBasesArg.strArg = strMouliArg.strArg.Clone();

                ClassesDAO.CopyLibraries.logErreur("LancerFusionBasesSQL", "Début du traitement");

                ArgumentsDAO.CacherControlesFrmMain01();
                ArgumentsDAO.SetTitleInFrmMain01("Fusion de bases SQL");
                ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour de la base courante en cours...");

                // Opens the main connection and the Bis connection with the same arguments. Every
                // later step reads or executes through one of these two, and both stay open until
                // the closes that follow the error export.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFusionBasesArg.strArg, 2, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOBis(strFusionBasesArg.strArg, 2, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Steps run in a fixed order, and each runs only if every earlier one succeeded. A
                // helper that fails has already shown its own exception dialog; a false
                // synchronisation flag gets one of the messages below instead.
                bool bTraitementOK = bRechEnregInChgtMission(ref strFusionBasesArg);

                if (bTraitementOK)
                {
                    bTraitementOK = bMettreAJourBaseDistante(ref strFusionBasesArg, false);

                    // The flag is read for the current base because this step updated the current
                    // base.
                    if (bTraitementOK && (!(bTesterSynchroReussie(ref strFusionBasesArg, false))))
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Erreur sur la mise à jour de la base courante. Fusion non réalisée.", "Sage Gestion Cabinet Experts");
                        bTraitementOK = false;
                    }
                }
                // Progress text is updated even after a failure, so the window shows each stage
                // label in turn.
                ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour de la base distante en cours...");

                if (bTraitementOK)
                {
                    bTraitementOK = bMettreAJourBaseDistante(ref strFusionBasesArg, true);
                    // The flag is read for the remote base, matching the execution on the Bis
                    // connection.
                    if (bTraitementOK && (!(bTesterSynchroReussie(ref strFusionBasesArg, true))))
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Erreur sur la mise à jour de la base distante. Fusion non réalisée.", "Sage Gestion Cabinet Experts");
                        bTraitementOK = false;
                    }
                }

                ArgumentsDAO.AffCompteurInFrmMain01("Fusion des bases en cours...");

                if (bTraitementOK)
                {
                    bTraitementOK = bMettreAJourFusionnerBaseCourante(ref strFusionBasesArg);
                    // The merge result is checked back on the current base.
                    if (bTraitementOK && (!(bTesterSynchroReussie(ref strFusionBasesArg,   false))))
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Erreur sur la fusion de la base courante. Fusion non réalisée.", "Sage Gestion Cabinet Experts");
                        bTraitementOK = false;
                    }
                }
                ArgumentsDAO.AffCompteurInFrmMain01("Dernières opérations en cours...");

                // Runs whatever the outcome, so remote errors from any attempted step are brought
                // back. It reads through the Bis connection, which is why it comes before the
                // closes.
                TransfertErreurBaseDistanteVersBaseCourante(ref strFusionBasesArg);
                TransfererTableErreurInFileTxtForFusion(ref strFusionBasesArg, false);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADOBis(strFusionBasesArg.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFusionBasesArg.strArg.strTbaSql);

                // On failure no closing message is shown and the main window stays visible; the
                // failing step has already shown its own dialog.
                if (bTraitementOK)
                {
                    ArgumentsDAO.CacherFenFrmMain01();
                    ClassesDAO.CopyLibraries.logErreur("LancerFusionBasesSQL", "Fin du traitement : succès");
                    ClassesDAO.CopyLibrary.DialogMess(true, "Fusion des bases SQL terminée.", "Sage Gestion Cabinet Experts");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the window calls or from opening the connections land here and
                // are shown in a dialog; the calls after the one that threw do not run.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerFusionBasesSQL", "");
            }
        }//fin public void LancerFusionBasesSQL(ref StruMouli strMouliArg)
    }
}
