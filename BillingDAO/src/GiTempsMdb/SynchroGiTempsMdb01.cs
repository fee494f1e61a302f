/*
 * Reconciles two Access databases opened through DAO, one at a server path and one at a portable
 * path, with each other and, when a SQL Server billing database exists, with that database through
 * ADODB. LancerSynchroBasesGiTemps is the only public method: it fills one StruSynchroMdb, opens
 * both MDB files, then runs the private passes in a fixed order, mostly once per side. The boolean
 * argument names the side read, true meaning the Svr database; in cross-database passes its
 * negation is the side written. Every pass shares the recordset slots, open flags and progress
 * counters of that StruSynchroMdb, passed by ref.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Temps;

namespace BillingDAO.GiTempsMdb
{

    /// <summary>
    /// Holds no synchronisation state of its own beyond the two injected objects; every pass gets
    /// its state through the StruSynchroMdb argument.
    /// </summary>
    public class SynchroGiTempsMdb01
    {
        /// <summary>
        /// Supplies the main-form hooks used here for the window title and progress text, the
        /// filter settings passed to GetStruFiltrePrcp01, and DatasCopyFilesOdbcVALBEDOR.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helper objects this class calls for SQL literal formatting, field
        /// copying between recordsets, logging, error dialogs and the XML exchange steps.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both dependencies; nothing is opened until LancerSynchroBasesGiTemps runs.
        /// </summary>
        public SynchroGiTempsMdb01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Opens each MDB only when its open flag is false, so a call after CloseBasesMdbSynchro
        /// reopens them and a call with both already open opens nothing. Each flag is set only
        /// after its OpenDatabase returns, so a failure on the server file leaves both flags false
        /// and the portable file is not tried; LancerSynchroBasesGiTemps checks both flags before
        /// running any pass.
        /// </summary>
        private void OpenBasesMdbSynchro(
             ref StruSynchroMdb strSynchroMdbArg)
        {
            try
            {
                // The workspace is opened on every call, before either database, because both
                // OpenDatabase calls go through it.
                strSynchroMdbArg.OpenDAOWorkSpace();
                if (!strSynchroMdbArg.bBddOpenGiTempsMdbSvr)
                {
                    // The two false arguments open the file non-exclusive and not read-only, which
                    // the passes need since they write to both files.
                    strSynchroMdbArg.bddGiTempsMdbSvr = strSynchroMdbArg.DAOWorkSpace.OpenDatabase(strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbServerFrm, false, false, Type.Missing);
                    strSynchroMdbArg.bBddOpenGiTempsMdbSvr = true;
                }
                if (!strSynchroMdbArg.bBddOpenGiTempsMdbPor)
                {
                    strSynchroMdbArg.bddGiTempsMdbPor = strSynchroMdbArg.DAOWorkSpace.OpenDatabase(strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbPortableFrm, false, false, Type.Missing);
                    strSynchroMdbArg.bBddOpenGiTempsMdbPor = true;
                }
            }
            catch (Exception exc)
            {
                // Errors are not rethrown here; they go to the shared dialog helper with the
                // method name as context.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "OpenBasesMdbSynchro", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }

        /// <summary>
        /// Closes only the databases whose flag is true and clears each flag right after its Close,
        /// so a second call, or a call after a failed open, closes nothing twice.
        /// </summary>
        private void CloseBasesMdbSynchro(
             ref StruSynchroMdb strSynchroMdbArg)
        {
            try
            {
                if (strSynchroMdbArg.bBddOpenGiTempsMdbSvr)
                {
                    strSynchroMdbArg.bddGiTempsMdbSvr.Close();
                    strSynchroMdbArg.bBddOpenGiTempsMdbSvr = false;
                }
                if (strSynchroMdbArg.bBddOpenGiTempsMdbPor)
                {
                    strSynchroMdbArg.bddGiTempsMdbPor.Close();
                    strSynchroMdbArg.bBddOpenGiTempsMdbPor = false;
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "CloseBasesMdbSynchro", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
            }
        }

        /// <summary>
        /// Primes the progress counter: lCpteurBis at -100 makes the very first AffCpteurForSynchro
        /// call display, since 1 &gt; -100 + 44. Each pass calls this right after setting szMessAff
        /// so its count starts from zero.
        /// </summary>
        private void SetToZeroCpteurForAffichageSynchro(
             ref StruSynchroMdb strSynchroMdbArg)
        {
            strSynchroMdbArg.lCpteurBis = -100;
            strSynchroMdbArg.lCpteur = 0;
        }

        /// <summary>
        /// Advances the per-pass record count and refreshes the main form only when the count has
        /// moved more than 44 past the last value shown. Traced from a reset: count 1 is shown
        /// because 1 &gt; -56, lCpteurBis becomes 1, and the next display happens at 46, then 91,
        /// so every 45th record after the first.
        /// </summary>
        private void AffCpteurForSynchro(
             ref StruSynchroMdb strSynchroMdbArg)
        {
            strSynchroMdbArg.lCpteur = strSynchroMdbArg.lCpteur + 1;
            if (strSynchroMdbArg.lCpteur > (strSynchroMdbArg.lCpteurBis + 44))
            {
                // The text shown is szMessAff, a space, then the count, for example the pass label
                // followed by 46.
                ArgumentsDAO.AffCompteurInFrmMain01(strSynchroMdbArg.szMessAff + Strings.Space(1) + Convert.ToString(strSynchroMdbArg.lCpteur));
                strSynchroMdbArg.lCpteurBis = strSynchroMdbArg.lCpteur;
            }
        }

        /// <summary>
        /// Writes a log entry only when strArg.GetCoalaEnDevFrm() is true; the flag picks the tag
        /// "Srv" for the server database or "Por" for the portable one. Both
        /// OpenRecordSetOnMdbSynchro and ExecuteSqlOnMdbSynchro end with a call here, and passes
        /// that change rows through a recordset call it themselves.
        /// </summary>
        private void AddOneLigneInErreursLogSynchro(
             ref StruSynchroMdb strSynchroMdbArg,
             ref string szQryArg,
             bool bBaseMdbServeurArg)
        {
            if (strSynchroMdbArg.strArg.GetCoalaEnDevFrm())
            {
                string szFrm;
                if (bBaseMdbServeurArg)
                {
                    szFrm = "Srv";
                }
                else
                {
                    szFrm = "Por";
                }
                ClassesDAO.CopyLibraries.logErreur("SQLMdbSyn", szFrm, null, null, 0);
            }
        }

        /// <summary>
        /// Builds the comparison that follows a GUID column name in the SQL strings here. When
        /// bGITestStringInUniqueIdentifier accepts the value, the result is " In (a, b)" where a is
        /// the value passed through szEnleverAccoladesOfGUIDWithoutTest and b the value itself,
        /// each quoted by szRenvChaineSQL, so a row matches on either string; otherwise it is " = "
        /// plus the single quoted value. Callers prefix the column, as in "Where proGuid" + result.
        /// </summary>
        private string szRenvOneGuidEgalInForSqlSynchro(
             ref StruSynchroMdb strSynchroMdbArg,
             string szGuidArg)
        {
            string szRenvOneGuidEgalInForSqlSynchroRet;
            if (ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(szGuidArg))
            {
                szRenvOneGuidEgalInForSqlSynchroRet = " In (" + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szEnleverAccoladesOfGUIDWithoutTest(szGuidArg), false);
                szRenvOneGuidEgalInForSqlSynchroRet = szRenvOneGuidEgalInForSqlSynchroRet + ", " + ClassesDAO.Library.szRenvChaineSQL(szGuidArg, false) + ")";
            }
            else
            {
                szRenvOneGuidEgalInForSqlSynchroRet = Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(szGuidArg, false);
            }
            return szRenvOneGuidEgalInForSqlSynchroRet;
        }

        /// <summary>
        /// Opens a dynaset on the Svr database when the flag is true, else on the Por database, and
        /// stores it in the recordset slot the caller passes by ref. A dynaset is used because
        /// callers later call Edit, AddNew, Update and Delete on these recordsets; each caller
        /// closes the slot when done.
        /// </summary>
        private void OpenRecordSetOnMdbSynchro(
             ref StruSynchroMdb strSynchroMdbArg,
             ref DAO.Recordset rcdDAODestArg,
             ref string szQryArg,
             bool bBaseMdbServeurArg)
        {
            if (bBaseMdbServeurArg)
            {
                rcdDAODestArg = strSynchroMdbArg.bddGiTempsMdbSvr.OpenRecordset(szQryArg, DAO.RecordsetTypeEnum.dbOpenDynaset, Type.Missing, Type.Missing);
            }
            else
            {
                rcdDAODestArg = strSynchroMdbArg.bddGiTempsMdbPor.OpenRecordset(szQryArg, DAO.RecordsetTypeEnum.dbOpenDynaset, Type.Missing, Type.Missing);
            }
            AddOneLigneInErreursLogSynchro(ref strSynchroMdbArg, ref szQryArg, bBaseMdbServeurArg);
        }

        /// <summary>
        /// Runs an action query on the database picked by the flag, true meaning Svr, then logs the
        /// call.
        /// </summary>
        private void ExecuteSqlOnMdbSynchro(
             ref StruSynchroMdb strSynchroMdbArg,
             ref string szQryArg,
             bool bBaseMdbServeurArg)
        {
            if (bBaseMdbServeurArg)
            {
                strSynchroMdbArg.bddGiTempsMdbSvr.Execute(szQryArg, Type.Missing);
            }
            else
            {
                strSynchroMdbArg.bddGiTempsMdbPor.Execute(szQryArg, Type.Missing);
            }
            AddOneLigneInErreursLogSynchro(ref strSynchroMdbArg, ref szQryArg, bBaseMdbServeurArg);
        }

        /// <summary>
        /// Deletes the rows that the "From ..." clause szFinQryArg selects in the chosen database.
        /// When strArg.GetCoalaEnDevFrm() is true it first opens "Select * " + the clause and
        /// deletes only when rows come back; otherwise it deletes without probing. Example: "From
        /// ProdModif Where pmdAction In ('I', 'U', 'R')" becomes "Delete From ProdModif Where
        /// pmdAction In ('I', 'U', 'R')".
        /// </summary>
        private void RechIfEnregSupprAndLogInErreursLog(
             ref StruSynchroMdb strSynchroMdbArg,
             ref string szFinQryArg,
             bool bBaseMdbServeurArg)
        {
            bool bSupprEnregArg;
            string szQryLocal;
            if (strSynchroMdbArg.strArg.GetCoalaEnDevFrm())
            {
                szQryLocal = "Select * " + szFinQryArg;
                // The probe reuses the rcdDAORechSvr slot whichever database is targeted, and
                // closes it before the delete runs.
                OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAORechSvr, ref szQryLocal, bBaseMdbServeurArg);
                if (strSynchroMdbArg.rcdDAORechSvr.RecordCount > 0)
                {
                    bSupprEnregArg = true;
                }
                else
                {
                    bSupprEnregArg = false;
                }
                strSynchroMdbArg.rcdDAORechSvr.Close();
            }
            else
            {
                bSupprEnregArg = true;
            }
            if (bSupprEnregArg)
            {
                szQryLocal = "Delete " + szFinQryArg;
                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
            }
        }

        /// <summary>
        /// Removes 'R' rows in ProdModif whose referenced Production row still exists in the same
        /// database. The join yields each such proGuid once; for each non-null one,
        /// RechIfEnregSupprAndLogInErreursLog deletes the ProdModif rows with that guid and action
        /// 'R'. Because this runs before ReintSupprEnregMarquesRMdbMdb, only 'R' rows whose guid
        /// has no local Production row are left to drive deletions in the other database.
        /// </summary>
        private void ReinSupprEnregPmdMarquesRMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements supprimés (Pmd-R-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT Distinct Production.proGuid ";
            szQryLocal += "FROM ProdModif Inner join Production On ProdModif.pmdRefGuidPro = Production.proGuid ";
            szQryLocal += "Where ProdModif.pmdAction = 'R'";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                string szQryEndValue;
                bool bExitForValue = false;
                while (!bExitForValue)
                {
                    // The loop ends at the first EOF or BOF; every record advances the progress
                    // counter whether or not it led to a delete.
                    if (!(strSynchroMdbArg.rcdDAOOrig.EOF || strSynchroMdbArg.rcdDAOOrig.BOF))
                    {
                        // Rows with a null proGuid are skipped but still counted.
                        if (!ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(strSynchroMdbArg.rcdDAOOrig, "proGuid"))
                        {
                            szQryEndValue = "From ProdModif ";
                            szQryEndValue = szQryEndValue + "Where pmdRefGuidPro" + szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "proGuid"));
                            szQryEndValue += " And pmdAction = 'R'";
                            RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryEndValue, bBaseMdbServeurArg);
                        }
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        bExitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Removes 'D' rows from the chosen MDB's ProdModif when SQL Server's Production still has
        /// a row with that guid. Each guid gets a Count(*) query through the shared ADODB
        /// recordset, and a positive count deletes the current DAO row in place. When
        /// bProGuidIsUniqueIdentifier is set and the guid fails bGITestStringInUniqueIdentifier,
        /// the SQL lookup is skipped and the row is kept.
        /// </summary>
        private void ReintSupprEnregMarquesDMdbSql(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements supprimés (Pmd-D-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select * From ProdModif Where pmdAction = 'D'";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                // Moving to the last record makes RecordCount the full row count, which bounds the
                // loop below; MoveFirst then returns to the start.
                strSynchroMdbArg.rcdDAOOrig.MoveLast(0);
                int clgCountMdb = strSynchroMdbArg.rcdDAOOrig.RecordCount;
                int clgSupprMdb = 0;
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!(strSynchroMdbArg.rcdDAOOrig.EOF || strSynchroMdbArg.rcdDAOOrig.BOF))
                    {
                        string szCtrlGUIDLoc;
                        string szProGuidForValue = ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro");
                        bool exitdo = true;
                        // Here exitdo true means the lookup runs; it turns false only when
                        // bProGuidIsUniqueIdentifier is set and the guid fails the test.
                        if (strSynchroMdbArg.bProGuidIsUniqueIdentifier && !ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(szProGuidForValue))
                        {
                            exitdo = false;
                        }
                        if (exitdo)
                        {
                            szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, szProGuidForValue);
                            szQryLocal = "Select Count(*) As Nbre005 From Production ";
                            szQryLocal = szQryLocal + "Where proGuid" + szCtrlGUIDLoc;
                            // rcdADODBPmdSql is shared with ReintSupprEnregMarquesDSqlMdb and is
                            // closed after each lookup so it can be reopened for the next row.
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroMdbArg.rcdADODBPmdSql, szQryLocal, strSynchroMdbArg.strArg);
                            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroMdbArg.rcdADODBPmdSql, "Nbre005")) > 0)
                            {
                                clgSupprMdb += 1;
                                // Delete leaves the cursor on the removed row; the MoveNext below
                                // steps past it.
                                strSynchroMdbArg.rcdDAOOrig.Delete();
                                // In development mode the equivalent Delete text is built and the
                                // log helper called, because this removal goes through the
                                // recordset and not through ExecuteSqlOnMdbSynchro.
                                if (strSynchroMdbArg.strArg.GetCoalaEnDevFrm())
                                {
                                    string szCtrlQry = "Delete From ProdModif Where pmdAction = 'D' And pmdRefGuidPro";
                                    szCtrlQry += szCtrlGUIDLoc;
                                    AddOneLigneInErreursLogSynchro(ref strSynchroMdbArg, ref szCtrlQry, bBaseMdbServeurArg);
                                }
                            }
                            strSynchroMdbArg.rcdADODBPmdSql.Close();
                        }
                        // The walk stops once as many rows have been deleted as the recordset
                        // held, or at EOF/BOF. Example: with 3 rows all deleted, clgSupprMdb
                        // reaches 3 after the third and the loop exits without a last MoveNext or
                        // counter update.
                        if (clgSupprMdb < clgCountMdb)
                        {
                            AffCpteurForSynchro(ref strSynchroMdbArg);
                            strSynchroMdbArg.rcdDAOOrig.MoveNext();
                        }
                        else
                        {
                            exitForValue = true;
                        }
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Deletes every ProdModif row in the chosen database whose pmdRefGuidPro fails
        /// bGITestStringInUniqueIdentifier, using the same count-bounded cursor walk as
        /// ReintSupprEnregMarquesDMdbSql. It is called only when SQL Server is in use and its
        /// Production GUID columns are uniqueidentifier.
        /// </summary>
        private void ReintSupprEnregInProdModifWithBadGuidMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements ayant un mauvais identifiant";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select * From ProdModif";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveLast(0);
                int clgCountMdb = strSynchroMdbArg.rcdDAOOrig.RecordCount;
                int clgSupprMdb = 0;
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!(strSynchroMdbArg.rcdDAOOrig.EOF || strSynchroMdbArg.rcdDAOOrig.BOF))
                    {
                        bool exitdo;
                        string szProGuidForValue = ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro");
                        // exitdo true is the delete case, set for a guid the test rejects.
                        if (!ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(szProGuidForValue))
                        {
                            exitdo = true;
                        }
                        else
                        {
                            exitdo = false;
                        }
                        if (exitdo)
                        {
                            clgSupprMdb += 1;
                            strSynchroMdbArg.rcdDAOOrig.Delete();

                            if (strSynchroMdbArg.strArg.GetCoalaEnDevFrm())
                            {
                                string szCtrlQry = "Delete From ProdModif Where pmdRefGuidPro";
                                szCtrlQry += szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, szProGuidForValue);
                                AddOneLigneInErreursLogSynchro(ref strSynchroMdbArg, ref szCtrlQry, bBaseMdbServeurArg);
                            }
                        }
                        // Same stop rule as the 'D' pass. Example: 10 rows with 2 rejected guids
                        // give clgSupprMdb 2, which stays below 10, so the walk visits all 10 and
                        // ends at EOF.
                        if (clgSupprMdb < clgCountMdb)
                        {
                            AffCpteurForSynchro(ref strSynchroMdbArg);
                            strSynchroMdbArg.rcdDAOOrig.MoveNext();
                        }
                        else
                        {
                            exitForValue = true;
                        }
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Takes from SQL Server the ProdModif rows this site must act on and deletes the matching
        /// rows from both MDBs. The query selects rows with action 'D' whose category is 'FD' or
        /// whose collaborator code equals vszCodeCollaboSiteFrm, plus rows for that collaborator
        /// where pmdNoEnregColNew is set and differs from pmdNoEnregCol. For each guid, Production
        /// rows matched on proGuid and on proGuidRefTP, and ProdModif 'I'/'U' rows, are deleted on
        /// the Svr side and then the Por side.
        /// </summary>
        private void ReintSupprEnregMarquesDSqlMdb(
             ref StruSynchroMdb strSynchroMdbArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements supprimés (Sql)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select pmdRefGuidPro ";
            szQryLocal += "From ProdModif ";
            szQryLocal += "Inner Join CategorieFamille On (CategorieFamille.cafNoEnreg = ProdModif.pmdNoEnregCaf) ";
            szQryLocal += "Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = ProdModif.pmdNoEnregCol) ";
            szQryLocal += "Where (pmdAction = 'D' And (";
            szQryLocal += "cafCodeCategorie = 'FD' Or Collaborateurs.colCodeCollabo = ";
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strSynchroMdbArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
            szQryLocal += ")) Or (Collaborateurs.colCodeCollabo = ";
            szQryLocal += ClassesDAO.Library.szRenvChaineSQL(strSynchroMdbArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
            szQryLocal += " And pmdNoEnregColNew Is Not NULL";
            // IsNull(..., 0) on both sides makes a null pmdNoEnregCol compare as 0 against the new
            // value instead of giving an unknown result that would drop the row.
            szQryLocal += " And IsNull(pmdNoEnregColNew, 0) <> IsNull(pmdNoEnregCol, 0))";
            szQryLocal += " Order By pmdNoEnreg";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroMdbArg.rcdADODBPmdSql, szQryLocal, strSynchroMdbArg.strArg);
            // An empty result skips the loop; the recordset is still closed below.
            if (strSynchroMdbArg.rcdADODBPmdSql.RecordCount > 0)
            {
                strSynchroMdbArg.rcdADODBPmdSql.MoveFirst();
                string szCtrlGUIDLoc;
                bool bExitForValue = false;
                // Each of the three "From ..." prefixes ends with a column name so the comparison
                // from szRenvOneGuidEgalInForSqlSynchro can be appended directly.
                string szSqlQuery01 = "From Production Where proGuid";
                string szSqlQuery02 = "From Production Where proGuidRefTP";
                string szSqlQuery03 = "From ProdModif Where pmdAction In ('I', 'U') And pmdRefGuidPro";
                while (!bExitForValue)
                {
                    if (!strSynchroMdbArg.rcdADODBPmdSql.EOF)
                    {
                        szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroMdbArg.rcdADODBPmdSql, "pmdRefGuidPro"));
                        szQryLocal = szSqlQuery01 + szCtrlGUIDLoc;
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, true);
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, false);
                        szQryLocal = szSqlQuery02 + szCtrlGUIDLoc;
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, true);
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, false);
                        szQryLocal = szSqlQuery03 + szCtrlGUIDLoc;
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, true);
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryLocal, false);
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdADODBPmdSql.MoveNext();
                    }
                    else
                    {
                        bExitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdADODBPmdSql.Close();
        }

        /// <summary>
        /// Uses the 'D' rows of one MDB to delete, in the other MDB, Production rows whose proGuid
        /// or proGuidRefTP matches and whose proLigneEnvoyee is 0 or null; rows with a nonzero
        /// proLigneEnvoyee are kept. Called for the Svr side and then the Por side, so each
        /// database's markers act on the other.
        /// </summary>
        private void ReintSupprEnregMarquesDMdbMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements supprimés non envoyés (Pro-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select pmdRefGuidPro From ProdModif Where pmdAction = 'D'";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                string szCtrlGUIDLoc;
                string szQryEndValue;
                bool bexitForValue = false;
                while (!bexitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {
                        szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro"));
                        szQryEndValue = "From Production Where proGuid" + szCtrlGUIDLoc;
                        szQryEndValue += " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
                        // The negated flag targets the database not read from.
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryEndValue, !bBaseMdbServeurArg);
                        szQryEndValue = "From Production Where proGuidRefTP" + szCtrlGUIDLoc;
                        szQryEndValue += " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryEndValue, !bBaseMdbServeurArg);
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        bexitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }
        /// <summary>
        /// Same walk as the 'D' pass for 'R' rows, but without the proLigneEnvoyee filter, so
        /// matching Production rows in the other database are deleted whatever that column holds.
        /// ReinSupprEnregPmdMarquesRMdb has already removed the 'R' rows whose guid still has a
        /// local Production row.
        /// </summary>
        private void ReintSupprEnregMarquesRMdbMdb(
                 ref StruSynchroMdb strSynchroMdbArg,
                 bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements supprimés (Pro-R-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select pmdRefGuidPro From ProdModif Where pmdAction = 'R'";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                string szCtrlGUIDLoc;
                string szQryEndValue;
                bool bexitForValue = false;
                while (!bexitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {
                        szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro"));
                        szQryEndValue = "From Production Where proGuid" + szCtrlGUIDLoc;
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryEndValue, !bBaseMdbServeurArg);
                        szQryEndValue = "From Production Where proGuidRefTP" + szCtrlGUIDLoc;
                        RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref szQryEndValue, !bBaseMdbServeurArg);
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        bexitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// For each Production row of the chosen database with proLigneEnvoyee 0 or null, reads the
        /// row with the same proGuid from the other database and, when its proLigneEnvoyee is
        /// nonzero, writes that value back with an Update. Example: a Svr row holding 0 whose Por
        /// copy holds a nonzero value receives that value. The lookup reuses the rcdDAOPmdSvr slot
        /// even though it reads Production.
        /// </summary>
        private void ReintMarquerEnvoyeesLignesMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements envoyés (Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select proGuid From Production ";
            szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + "(proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null) ";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                string szCtrlGUIDLoc;
                bool bExitForValue = false;
                while (!bExitForValue)
                {
                    if (!(strSynchroMdbArg.rcdDAOOrig.EOF || strSynchroMdbArg.rcdDAOOrig.BOF))
                    {
                        szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "proGuid"));
                        szQryLocal = "Select * From Production Where proGuid" + szCtrlGUIDLoc;
                        OpenRecordSetOnMdbSynchro(
                            ref strSynchroMdbArg,
                            ref strSynchroMdbArg.rcdDAOPmdSvr,
                            ref szQryLocal,
                            !bBaseMdbServeurArg);
                        // When the other database has no such row nothing is written; the slot is
                        // closed either way before moving on.
                        if (strSynchroMdbArg.rcdDAOPmdSvr.RecordCount > 0)
                        {
                            strSynchroMdbArg.rcdDAOPmdSvr.MoveFirst();
                            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbDAO(strSynchroMdbArg.rcdDAOPmdSvr, "proLigneEnvoyee")) != 0)
                            {
                                szQryLocal = "Update Production Set proLigneEnvoyee = ";
                                szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbDAO(strSynchroMdbArg.rcdDAOPmdSvr, "proLigneEnvoyee"), false);
                                szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + "proGuid" + szCtrlGUIDLoc;
                                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
                            }
                        }
                        strSynchroMdbArg.rcdDAOPmdSvr.Close();
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        bExitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Trims the chosen MDB's ChgtMission and AcRecChgtMiss tables against the lowest
        /// cmiNoEnreg in SQL Server's ChgtMission. With a positive minimum, say 120, rows whose
        /// cmiNoEnregAutreSite or amiNoEnregCmi is below 120 are deleted; otherwise both tables are
        /// emptied. The label is set and the counter reset, but no record count is advanced in this
        /// pass.
        /// </summary>
        private void SupprEnregInChgtMissionAndAcRecChgtMissMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Mise à jour de l'historique des transferts de mission";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "Select Min(cmiNoEnreg) As Nbre006 From ChgtMission ";
            // A fresh ADODB recordset is used here instead of the shared rcdADODBPmdSql slot, and
            // it is closed as soon as the minimum is read.
            ADODB.Recordset rcdADODBLoc = new ADODB.Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADODBLoc, szQryLocal, strSynchroMdbArg.strArg);
            int? CmiNoEnregMin;
            if (rcdADODBLoc.RecordCount > 0)
            {
                CmiNoEnregMin = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADODBLoc, "Nbre006");
            }
            else
            {
                CmiNoEnregMin = default;
            }
            rcdADODBLoc.Close();
            if (ClassesDAO.CopyLibrary.lNullZero(CmiNoEnregMin) > 0)
            {
                szQryLocal = "Delete From ChgtMission Where cmiNoEnregAutreSite < ";
                szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(CmiNoEnregMin, false);
                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
                szQryLocal = "Delete From AcRecChgtMiss Where amiNoEnregCmi < ";
                szQryLocal += ClassesDAO.Library.szRenvNbreSQLInteger(CmiNoEnregMin, false);
                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
            }
            else
            {
                // This branch runs whenever lNullZero of the minimum is not above zero, and it
                // removes every row from both local tables.
                szQryLocal = "Delete From ChgtMission";
                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
                szQryLocal = "Delete From AcRecChgtMiss";
                ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, bBaseMdbServeurArg);
            }
        }

        /// <summary>
        /// Copies Production rows that carry an 'I' or 'U' ProdModif marker from the chosen
        /// database into the other one. Each distinct guid is read in full from the chosen side
        /// into rcdDAOProSvr; the other side is opened into rcdDAOProPort and edited when a row
        /// exists, otherwise a new row is added with proGuid copied. The listed columns are then
        /// copied and Update writes the row.
        /// </summary>
        private void ReinAjouterEnregMarquesIUMdbMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Ajout des enregistrements manquants (Pro-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT Distinct Production.proGuid ";
            szQryLocal += "FROM ProdModif Inner Join Production On ProdModif.pmdRefGuidPro = Production.proGuid ";
            szQryLocal += "Where ProdModif.pmdAction In ('I', 'U')";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                string szCtrlGUIDLoc;
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {
                        szCtrlGUIDLoc = szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "proGuid"));
                        szQryLocal = "Select * From Production Where proGuid" + szCtrlGUIDLoc;
                        OpenRecordSetOnMdbSynchro(
                            ref strSynchroMdbArg,
                            ref strSynchroMdbArg.rcdDAOProSvr,
                            ref szQryLocal,
                            bBaseMdbServeurArg);
                        // If the source row is not found, nothing is written and only the source
                        // slot is closed.
                        if (strSynchroMdbArg.rcdDAOProSvr.RecordCount > 0)
                        {
                            strSynchroMdbArg.rcdDAOProSvr.MoveFirst();
                            szQryLocal = "SELECT * From Production Where proGuid" + szCtrlGUIDLoc;
                            OpenRecordSetOnMdbSynchro(
                                ref strSynchroMdbArg,
                                ref strSynchroMdbArg.rcdDAOProPort,
                                ref szQryLocal,
                                !bBaseMdbServeurArg);
                            if (strSynchroMdbArg.rcdDAOProPort.RecordCount > 0)
                            {
                                // With several matching rows only the current, first one is
                                // edited.
                                strSynchroMdbArg.rcdDAOProPort.Edit();
                            }
                            else
                            {
                                // The Insert text is only built for the log call; the row itself
                                // is added through AddNew below.
                                if (strSynchroMdbArg.strArg.GetCoalaEnDevFrm())
                                {
                                    string szCtrlQry = "Insert Into Production (proGuid) Values (";
                                    szCtrlQry = szCtrlQry + szCtrlGUIDLoc + ")";
                                    AddOneLigneInErreursLogSynchro(ref strSynchroMdbArg, ref szCtrlQry, bBaseMdbServeurArg);
                                }
                                strSynchroMdbArg.rcdDAOProPort.AddNew();
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proGuid", strSynchroMdbArg.rcdDAOProSvr, "proGuid");
                            }
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNomSite", strSynchroMdbArg.rcdDAOProSvr, "proNomSite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCollaboDateHeureXML", strSynchroMdbArg.rcdDAOProSvr, "proCollaboDateHeureXML");
                            // proRefGiTemps, proNoEnregProTP and proRefLigCollabo are not copied
                            // from the source; SetDbValueIntegerToFieldDAO is called on them with
                            // no source value.
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGiTemps");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proGuidRefTP", strSynchroMdbArg.rcdDAOProSvr, "proGuidRefTP");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proEtatEnCours", strSynchroMdbArg.rcdDAOProSvr, "proEtatEnCours");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRepriseAN", strSynchroMdbArg.rcdDAOProSvr, "proRepriseAN");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proForfaitFD", strSynchroMdbArg.rcdDAOProSvr, "proForfaitFD");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNonRevalorisable", strSynchroMdbArg.rcdDAOProSvr, "proNonRevalorisable");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proDate", strSynchroMdbArg.rcdDAOProSvr, "proDate");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeEntite", strSynchroMdbArg.rcdDAOProSvr, "proCodeEntite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeGroupe", strSynchroMdbArg.rcdDAOProSvr, "proCodeGroupe");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeCollabo", strSynchroMdbArg.rcdDAOProSvr, "proCodeCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeDossier", strSynchroMdbArg.rcdDAOProSvr, "proCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeMission", strSynchroMdbArg.rcdDAOProSvr, "proCodeMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLibelleMission", strSynchroMdbArg.rcdDAOProSvr, "proLibelleMission");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeMillesime", strSynchroMdbArg.rcdDAOProSvr, "proCodeMillesime");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLieu", strSynchroMdbArg.rcdDAOProSvr, "proLieu");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeCategorie", strSynchroMdbArg.rcdDAOProSvr, "proCodeCategorie");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proTypeProduit", strSynchroMdbArg.rcdDAOProSvr, "proTypeProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCodeProduit", strSynchroMdbArg.rcdDAOProSvr, "proCodeProduit");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLibelle", strSynchroMdbArg.rcdDAOProSvr, "proLibelle");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNombre", strSynchroMdbArg.rcdDAOProSvr, "proNombre");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proForfaitActivite", strSynchroMdbArg.rcdDAOProSvr, "proForfaitActivite");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proQuantiteForfaitActivite", strSynchroMdbArg.rcdDAOProSvr, "proQuantiteForfaitActivite");
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregProTP");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proPrixRevientTotal", strSynchroMdbArg.rcdDAOProSvr, "proPrixRevientTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proPrixVenteTotal", strSynchroMdbArg.rcdDAOProSvr, "proPrixVenteTotal");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proMontantTVA_FM", strSynchroMdbArg.rcdDAOProSvr, "proMontantTVA_FM");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregLfa", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregLfa");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLigneNonFacturable", strSynchroMdbArg.rcdDAOProSvr, "proLigneNonFacturable");
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(strSynchroMdbArg.rcdDAOProPort, "proRefLigCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLigneFacturee", strSynchroMdbArg.rcdDAOProSvr, "proLigneFacturee");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidLfa", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidLfa");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidMis", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidMis");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregMis", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregMis");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLigneEnvoyee", strSynchroMdbArg.rcdDAOProSvr, "proLigneEnvoyee");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proJustificatifFM", strSynchroMdbArg.rcdDAOProSvr, "proJustificatifFM");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLigneAFacturerAnp", strSynchroMdbArg.rcdDAOProSvr, "proLigneAFacturerAnp");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proDateFacturationUlterieure", strSynchroMdbArg.rcdDAOProSvr, "proDateFacturationUlterieure");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proCommentaireFacturation", strSynchroMdbArg.rcdDAOProSvr, "proCommentaireFacturation");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidCoa", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidCoa");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregCoa", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregCoa");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidAnp", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidAnp");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregAnp", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregAnp");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidTag", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidTag");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregTag", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregTag");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proRefGuidTac", strSynchroMdbArg.rcdDAOProSvr, "proRefGuidTac");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proNoEnregTac", strSynchroMdbArg.rcdDAOProSvr, "proNoEnregTac");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOProPort, "proLibelleProduit", strSynchroMdbArg.rcdDAOProSvr, "proLibelleProduit");
                            // Update commits either the edited or the added row; the target slot
                            // is closed inside this branch because it is opened only here.
                            strSynchroMdbArg.rcdDAOProPort.Update(1, false);
                            strSynchroMdbArg.rcdDAOProPort.Close();
                        }
                        strSynchroMdbArg.rcdDAOProSvr.Close();
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Deletes every 'I', 'U' and 'R' row from the chosen database's ProdModif.
        /// LancerSynchroBasesGiTemps calls it after the 'R' and 'I'/'U' propagation passes, so
        /// those markers are removed once applied; in development mode nothing is deleted when
        /// nothing matches.
        /// </summary>
        private void ReinSupprEnregMarques_IUR_InPmdMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            string rsSupprQry = "From ProdModif ";
            rsSupprQry += "Where pmdAction In ('I', 'U', 'R')";
            RechIfEnregSupprAndLogInErreursLog(ref strSynchroMdbArg, ref rsSupprQry, bBaseMdbServeurArg);
        }

        /// <summary>
        /// Copies each ProdModif row of the chosen database into the other database when no row
        /// with the same pmdRefGuidPro and pmdAction exists there; existing matches are left as
        /// they are. Since this runs after the 'I', 'U', 'R' purge on both sides, the rows it sees
        /// carry other actions, such as 'D'.
        /// </summary>
        private void ReintAjouterEnregProdModifMdbMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements manquants (Pmd-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT * FROM ProdModif";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {
                        szQryLocal = "SELECT * From ProdModif ";
                        szQryLocal = szQryLocal + "Where pmdRefGuidPro" + szRenvOneGuidEgalInForSqlSynchro(ref strSynchroMdbArg, ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro"));
                        szQryLocal = szQryLocal + " And pmdAction = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdAction"), false);
                        OpenRecordSetOnMdbSynchro(
                            ref strSynchroMdbArg,
                            ref strSynchroMdbArg.rcdDAOPmdPort,
                            ref szQryLocal,
                            !bBaseMdbServeurArg);
                        if (strSynchroMdbArg.rcdDAOPmdPort.RecordCount == 0)
                        {
                            strSynchroMdbArg.rcdDAOPmdPort.AddNew();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdAction", strSynchroMdbArg.rcdDAOOrig, "pmdAction");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdRefGuidPro", strSynchroMdbArg.rcdDAOOrig, "pmdRefGuidPro");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdCodeCollabo", strSynchroMdbArg.rcdDAOOrig, "pmdCodeCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdDate", strSynchroMdbArg.rcdDAOOrig, "pmdDate");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdTransfertXML", strSynchroMdbArg.rcdDAOOrig, "pmdTransfertXML");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdCodeCategorie", strSynchroMdbArg.rcdDAOOrig, "pmdCodeCategorie");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdCodeCollaboNew", strSynchroMdbArg.rcdDAOOrig, "pmdCodeCollaboNew");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdSynchroBasesSql", strSynchroMdbArg.rcdDAOOrig, "pmdSynchroBasesSql");
                            // An empty or missing pmdGuid is replaced by a new value from
                            // szCreateGUID instead of being copied.
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "pmdGuid"))) > 0)
                            {
                                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdGuid", strSynchroMdbArg.rcdDAOOrig, "pmdGuid");
                            }
                            else
                            {
                                ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strSynchroMdbArg.rcdDAOPmdPort, "pmdGuid", ClassesDAO.CopyLibrary.szCreateGUID(true));
                            }
                            strSynchroMdbArg.rcdDAOPmdPort.Update(1, false);
                        }
                        strSynchroMdbArg.rcdDAOPmdPort.Close();
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Merges AccRecept rows keyed by acrFileNameXml from the chosen database into the other. A
        /// missing file name is inserted with all nine columns; an existing row gets the treatment
        /// date, reception date and acrReceptionAR when the source's acrReceptionAR is nonzero;
        /// otherwise its acrDateEnvoi is replaced when the source date is not null and
        /// iCompDate(target date, source date) is positive. It runs for both directions.
        /// </summary>
        private void ReintSynchroAccReceptMdbMdb(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements manquants (Acr-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT * FROM AccRecept";
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {
                        szQryLocal = "SELECT * From AccRecept ";
                        szQryLocal = szQryLocal + "Where acrFileNameXml = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "acrFileNameXml"), false);
                        OpenRecordSetOnMdbSynchro(
                                             ref strSynchroMdbArg,
                                             ref strSynchroMdbArg.rcdDAOAcrPort,
                                             ref szQryLocal,
                                             !bBaseMdbServeurArg);
                        if (strSynchroMdbArg.rcdDAOAcrPort.RecordCount == 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.AddNew();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrFileNameXml", strSynchroMdbArg.rcdDAOOrig, "acrFileNameXml");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateEnvoi", strSynchroMdbArg.rcdDAOOrig, "acrDateEnvoi");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateDebutTemps", strSynchroMdbArg.rcdDAOOrig, "acrDateDebutTemps");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateFinTemps", strSynchroMdbArg.rcdDAOOrig, "acrDateFinTemps");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrCodeCollabo", strSynchroMdbArg.rcdDAOOrig, "acrCodeCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrEnvoiVersCool", strSynchroMdbArg.rcdDAOOrig, "acrEnvoiVersCool");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateTraitementFileXml", strSynchroMdbArg.rcdDAOOrig, "acrDateTraitementFileXml");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateReceptionAR", strSynchroMdbArg.rcdDAOOrig, "acrDateReceptionAR");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrReceptionAR", strSynchroMdbArg.rcdDAOOrig, "acrReceptionAR");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        else if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "acrReceptionAR")) != 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.Edit();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateTraitementFileXml", strSynchroMdbArg.rcdDAOOrig, "acrDateTraitementFileXml");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateReceptionAR", strSynchroMdbArg.rcdDAOOrig, "acrDateReceptionAR");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrReceptionAR", strSynchroMdbArg.rcdDAOOrig, "acrReceptionAR");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        else if ((ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(strSynchroMdbArg.rcdDAOOrig, "acrDateEnvoi")== false) && ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateEnvoi"), ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "acrDateEnvoi")) > 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.Edit();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "acrDateEnvoi", strSynchroMdbArg.rcdDAOOrig, "acrDateEnvoi");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        strSynchroMdbArg.rcdDAOAcrPort.Close();
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Same three-way merge as ReintSynchroAccReceptMdbMdb, for AcRecChgtMiss keyed by the pair
        /// amiNoEnregCmi and amiCodeCollabo. The acknowledgement branch copies amiDateEnvoi,
        /// amiReceptionAR and amiDateReception; the date branch copies amiDateEnvoi alone. It
        /// reuses the rcdDAOAcrPort slot for the target table.
        /// </summary>
        private void ReintSynchroAcRecChgtMissMdbMdb01(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Enregistrements manquants (Ami-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT * FROM AcRecChgtMiss";
            string szChampTestLoc;
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOOrig, ref szQryLocal, bBaseMdbServeurArg);
            if (strSynchroMdbArg.rcdDAOOrig.RecordCount > 0)
            {
                strSynchroMdbArg.rcdDAOOrig.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOOrig.EOF)
                    {

                        szQryLocal = "SELECT * From AcRecChgtMiss";
                        szChampTestLoc = "amiNoEnregCmi";
                        szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + szChampTestLoc;
                        // A null key part is matched with "is Null" because "= Null" matches no
                        // row in SQL; for example a source row with amiNoEnregCmi set and no
                        // collaborator code gives "Where amiNoEnregCmi = n And amiCodeCollabo is
                        // Null".
                        if (!ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(strSynchroMdbArg.rcdDAOOrig, szChampTestLoc))
                        {
                            szQryLocal = szQryLocal + " = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, szChampTestLoc), false);
                        }
                        else
                        {
                            szQryLocal = szQryLocal + Strings.Space(1) + "is Null";
                        }
                        szChampTestLoc = "amiCodeCollabo";
                        szQryLocal = szQryLocal + " And " + szChampTestLoc;
                        if (!ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(strSynchroMdbArg.rcdDAOOrig, szChampTestLoc))
                        {
                            szQryLocal = szQryLocal + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, szChampTestLoc), false);
                        }
                        else
                        {
                            szQryLocal = szQryLocal + Strings.Space(1) + "is Null";
                        }
                        OpenRecordSetOnMdbSynchro(
                                             ref strSynchroMdbArg,
                                             ref strSynchroMdbArg.rcdDAOAcrPort,
                                             ref szQryLocal,
                                             !bBaseMdbServeurArg);
                        if (strSynchroMdbArg.rcdDAOAcrPort.RecordCount == 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.AddNew();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiNoEnregCmi", strSynchroMdbArg.rcdDAOOrig, "amiNoEnregCmi");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiCodeCollabo", strSynchroMdbArg.rcdDAOOrig, "amiCodeCollabo");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateEnvoi", strSynchroMdbArg.rcdDAOOrig, "amiDateEnvoi");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiReceptionAR", strSynchroMdbArg.rcdDAOOrig, "amiReceptionAR");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateReception", strSynchroMdbArg.rcdDAOOrig, "amiDateReception");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        else if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "amiReceptionAR")) != 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.Edit();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateEnvoi", strSynchroMdbArg.rcdDAOOrig, "amiDateEnvoi");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiReceptionAR", strSynchroMdbArg.rcdDAOOrig, "amiReceptionAR");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateReception", strSynchroMdbArg.rcdDAOOrig, "amiDateReception");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        else if ((ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(strSynchroMdbArg.rcdDAOOrig, "amiDateEnvoi") == false) && ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateEnvoi"), ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOOrig, "amiDateEnvoi")) > 0)
                        {
                            strSynchroMdbArg.rcdDAOAcrPort.Edit();
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOAcrPort, "amiDateEnvoi", strSynchroMdbArg.rcdDAOOrig, "amiDateEnvoi");
                            strSynchroMdbArg.rcdDAOAcrPort.Update(1, false);
                        }
                        strSynchroMdbArg.rcdDAOAcrPort.Close();
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOOrig.MoveNext();
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
            }
            strSynchroMdbArg.rcdDAOOrig.Close();
        }

        /// <summary>
        /// Generates the XML time files for lines not yet sent, working on a cloned argument set so
        /// the shared strArg keeps its values. The six start and end date parts are set to null,
        /// the line status filter is set to "NON_ENV", and the generator receives the portable MDB
        /// path and the portable collaborator base path.
        /// </summary>
        private void ReintEnvoyerLesTempsNonEnvoyes(ref StruSynchroMdb strSynchroMdbArg)
        {
            // Only the strArg of this StruMouli is used; Initialize runs before that strArg is
            // replaced.
            StruMouli strMouliLoc = new StruMouli(ArgumentsDAO, ClassesDAO);
            strMouliLoc.Initialize();
            strMouliLoc.strArg = strSynchroMdbArg.strArg.Clone();
            strMouliLoc.strArg.strArgTrait.vszJJ_DatePeriodeFinFrm = null;
            strMouliLoc.strArg.strArgTrait.vszMM_DatePeriodeFinFrm = null;
            strMouliLoc.strArg.strArgTrait.vszAAAA_DatePeriodeFinFrm = null;
            strMouliLoc.strArg.strArgTrait.vszJJ_DatePeriodeDebFrm = null;
            strMouliLoc.strArg.strArgTrait.vszMM_DatePeriodeDebFrm = null;
            strMouliLoc.strArg.strArgTrait.vszAAAA_DatePeriodeDebFrm = null;
            strMouliLoc.strArg.strArgTrait.vszStatutLinesTPXmlFrm = "NON_ENV";
            ClassesDAO.GenerXmlTP01.LancerGenererFichierXmlTPForFacturation(strMouliLoc.strArg, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbPortableFrm, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboPortableFrm);
        }

        /// <summary>
        /// Imports the XML time files through RecupXmlTP01 with the server MDB and server
        /// collaborator paths. The clone's bCollaboFrm is false, overriding, for this call only,
        /// the true value LancerSynchroBasesGiTemps set on the shared arguments just before.
        /// </summary>
        private void ReintImporterTempsInSqlServer(ref StruSynchroMdb strSynchroMdbArg)
        {
            StruMouli strMouliLoc = new StruMouli(ArgumentsDAO, ClassesDAO);
            strMouliLoc.Initialize();
            strMouliLoc.strArg = strSynchroMdbArg.strArg.Clone();
            strMouliLoc.strArg.strArgTrait.bCollaboFrm = false;
            ClassesDAO.RecupXmlTP01.LancerRecupFichierXML_TP(strMouliLoc.strArg, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbServerFrm, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboServerFrm);
        }

        /// <summary>
        /// Reads the XML acknowledgement files against the portable MDB and portable collaborator
        /// path; unlike the two steps before it, it passes the shared strArg without cloning.
        /// </summary>
        private void ReintTraiterARTemps(ref StruSynchroMdb strSynchroMdbArg)
        {
            ClassesDAO.RecupXmlAcr01.LanceReadXmlAcr(strSynchroMdbArg.strArg, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddMdbPortableFrm, strSynchroMdbArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboPortableFrm);
        }

        /// <summary>
        /// Aligns colDateVerrou between the two MDBs for the collaborator whose code equals
        /// vszCodeCollaboSiteFrm. The date is read from each side when that row exists; if both are
        /// null nothing is written. When iCompDateNull(Svr, Por) is positive the Svr database
        /// receives the Por date, and when iCompDateNull(Por, Svr) is positive the Por database
        /// receives the Svr date.
        /// </summary>
        private void ReintSynchroVerrouTemporel(ref StruSynchroMdb strSynchroMdbArg)
        {
            DateTime? dDateVerrouSvr = default;
            DateTime? dDateVerrouPor = default;
            string szQryLocal = "Select * From Collaborateurs ";
            szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strSynchroMdbArg.strArg.strArgTrait.vszCodeCollaboSiteFrm, false);
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOColSvr, ref szQryLocal, true);
            if (strSynchroMdbArg.rcdDAOColSvr.RecordCount > 0)
            {
                dDateVerrouSvr = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOColSvr, "colDateVerrou");
            }
            OpenRecordSetOnMdbSynchro(ref strSynchroMdbArg, ref strSynchroMdbArg.rcdDAOColPort, ref szQryLocal, false);
            if (strSynchroMdbArg.rcdDAOColPort.RecordCount > 0)
            {
                dDateVerrouPor = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(strSynchroMdbArg.rcdDAOColPort, "colDateVerrou");
            }
            // The write step runs unless both dates are null, so a date present on one side only
            // can reach the other, depending on what iCompDateNull returns for a null.
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(dDateVerrouSvr) && ClassesDAO.CopyLibrary.bTesteIsNull(dDateVerrouPor)))
            {
                szQryLocal = "Update Collaborateurs Set colDateVerrou = ";
                if (ClassesDAO.CopyLibrary.iCompDateNull(dDateVerrouSvr, dDateVerrouPor) > 0)
                {
                    szQryLocal += ClassesDAO.Library.szRenvDateSQL(dDateVerrouPor, false);
                    ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, true);
                }
                if (ClassesDAO.CopyLibrary.iCompDateNull(dDateVerrouPor, dDateVerrouSvr) > 0)
                {
                    szQryLocal += ClassesDAO.Library.szRenvDateSQL(dDateVerrouSvr, false);
                    ExecuteSqlOnMdbSynchro(ref strSynchroMdbArg, ref szQryLocal, false);
                }
            }
            // Both collaborator recordsets are closed here whether or not they held a row.
            strSynchroMdbArg.rcdDAOColPort.Close();
            strSynchroMdbArg.rcdDAOColSvr.Close();
        }
        /// <summary>
        /// Adds an 'I' row to ProdModif for every Production row of the chosen database that has a
        /// non-empty proGuid and no 'I' row yet. The left join keeps the action test in its On
        /// clause, so Production rows without an 'I' marker come back with a null pmdRefGuidPro,
        /// which the Where clause selects. Each new row copies category, date, collaborator and
        /// guid, gets action "I" and a new pmdGuid, and is appended through a dynaset over the
        /// whole ProdModif table.
        /// </summary>
        private void CopierAllEnregProductionInProdModif(
             ref StruSynchroMdb strSynchroMdbArg,
             bool bBaseMdbServeurArg)
        {
            strSynchroMdbArg.szMessAff = "Copier les identifiants des lignes de temps (Pro vers Pmd-Mdb)";
            SetToZeroCpteurForAffichageSynchro(ref strSynchroMdbArg);
            string szQryLocal = "SELECT Production.* FROM Production";
            szQryLocal += " Left Join ProdModif On (Production.proGuid = ProdModif.pmdRefGuidPro And ProdModif.pmdAction = 'I')";
            szQryLocal += " Where ProdModif.pmdRefGuidPro is Null ";
            // Null and empty guids are excluded, so every added marker carries a proGuid.
            szQryLocal += " And Production.proGuid Is Not Null And Production.proGuid <> ''";
            OpenRecordSetOnMdbSynchro(
                 ref strSynchroMdbArg,
                 ref strSynchroMdbArg.rcdDAOProSvr,
                 ref szQryLocal,
                 bBaseMdbServeurArg);
            // The ProdModif dynaset is opened only when there is something to add and is closed
            // inside this branch.
            if (strSynchroMdbArg.rcdDAOProSvr.RecordCount > 0)
            {
                szQryLocal = "SELECT * From ProdModif ";
                OpenRecordSetOnMdbSynchro(
                         ref strSynchroMdbArg,
                         ref strSynchroMdbArg.rcdDAOPmdSvr,
                         ref szQryLocal,
                         bBaseMdbServeurArg);
                strSynchroMdbArg.rcdDAOProSvr.MoveFirst();
                bool exitForValue = false;
                while (!exitForValue)
                {
                    if (!strSynchroMdbArg.rcdDAOProSvr.EOF)
                    {
                        strSynchroMdbArg.rcdDAOPmdSvr.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdCodeCategorie", strSynchroMdbArg.rcdDAOProSvr, "proCodeCategorie");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdDate", strSynchroMdbArg.rcdDAOProSvr, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdCodeCollabo", strSynchroMdbArg.rcdDAOProSvr, "proCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdRefGuidPro", strSynchroMdbArg.rcdDAOProSvr, "proGuid");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdAction", "I");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(strSynchroMdbArg.rcdDAOPmdSvr, "pmdGuid", ClassesDAO.CopyLibrary.szCreateGUID(true));
                        strSynchroMdbArg.rcdDAOPmdSvr.Update(1, false);
                        AffCpteurForSynchro(ref strSynchroMdbArg);
                        strSynchroMdbArg.rcdDAOProSvr.MoveNext();
                    }
                    else
                    {
                        exitForValue = true;
                    }
                }
                strSynchroMdbArg.rcdDAOPmdSvr.Close();
            }
            strSynchroMdbArg.rcdDAOProSvr.Close();
        }
        /// <summary>
        /// Runs the whole synchronisation for the arguments in strMouliArg. Setup reads the filter
        /// settings and, when a SQL Server billing database is found, records whether Production
        /// GUIDs are uniqueidentifier, opens the ADO connection and reads the FM justification
        /// storage parameter. The MDB passes run only if both files opened; closing, XML file
        /// sending and the justification sync run in every case.
        /// </summary>
        public void LancerSynchroBasesGiTemps(
             ref StruMouli strMouliArg)
        {
            StruSynchroMdb strSynchroMdbLoc = new StruSynchroMdb(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 appliFiltrePrcp01Loc = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strSynchroMdbLoc.Initialize();

            // Later steps read the site code, development mode and deported-entry setting from
            // this strArg.
            strSynchroMdbLoc.strArg = strMouliArg.strArg;

            // strFiltrePrcp01 supplies the two MDB paths, the two collaborator base paths and the
            // all-data flag used below.
            strSynchroMdbLoc.strFiltrePrcp01 = appliFiltrePrcp01Loc.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            ArgumentsDAO.SetTitleInFrmMain01("Synchronisation de la saisie des temps");
            // All three open flags start false so OpenBasesMdbSynchro opens both files and the
            // final cleanup closes only what was opened.
            strSynchroMdbLoc.bBddOpenGiTempsMdbSvr = false;
            strSynchroMdbLoc.bBddOpenGiTempsMdbPor = false;
            strSynchroMdbLoc.bZoneTravOpenDAO = false;

            // bSqlServer gates every pass that queries SQL Server; bProGuidIsUniqueIdentifier and
            // bStockageJustificatifFMInBddSql are set only in this branch, and otherwise keep what
            // Initialize left in them.
            if (ClassesDAO.RenameFieldMdb02.bExisteBaseSqlServerFacturationForGiTempsMdb(strSynchroMdbLoc.strArg))
            {
                strSynchroMdbLoc.bProGuidIsUniqueIdentifier = ClassesDAO.CorrigerGUID01.bRechFieldsProductionIsUniqueIdentifier(strSynchroMdbLoc.strArg);
                strSynchroMdbLoc.bSqlServer = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSynchroMdbLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // interdire la synchronisation des fichiers des justificatifs FM en backup si la bd sql est utilisée 
                strSynchroMdbLoc.bStockageJustificatifFMInBddSql = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation, EnumCloseDatabase.Yes);
            }
            else
            {
                strSynchroMdbLoc.bSqlServer = false;
            }

            OpenBasesMdbSynchro(ref strSynchroMdbLoc);

            // If either file failed to open, every pass is skipped but the closing, sending and
            // justification steps below still run.
            if ((strSynchroMdbLoc.bBddOpenGiTempsMdbPor & strSynchroMdbLoc.bBddOpenGiTempsMdbSvr))
            {

                // With the all-data option every Production row gets an 'I' marker on both sides,
                // so the 'I'/'U' copy pass below carries every Production row into the other
                // database.
                if (strSynchroMdbLoc.strFiltrePrcp01.strGiTempsMdbXml.bSynchroGiTempsMdbAllDatasFrm == true)
                {

                    #region Synchro Generale

                    // copier * in Pmd pour production
                    CopierAllEnregProductionInProdModif(ref strSynchroMdbLoc, false);
                    // Each call reads and writes only its own database, so the Por and Svr calls
                    // do not depend on each other.
                    CopierAllEnregProductionInProdModif(ref strSynchroMdbLoc, true);

                    #endregion

                }

                #region ORIGINE SQL

                // The SQL-driven passes come first, so the deletions decided from SQL Server
                // happen before the MDB-to-MDB passes copy anything across.
                if (strSynchroMdbLoc.bSqlServer)
                {
                    // Each MDB's 'D' rows are checked against SQL Server's Production, Por side
                    // first.
                    ReintSupprEnregMarquesDMdbSql(ref strSynchroMdbLoc, false);
                    ReintSupprEnregMarquesDMdbSql(ref strSynchroMdbLoc, true);
                }

                if (strSynchroMdbLoc.bSqlServer)
                {
                    // de la base sql : lignes supprimées par le collaborateur
                    // on supprime dans pmd les lignes ou projets et les prod
                    ReintSupprEnregMarquesDSqlMdb(ref strSynchroMdbLoc);
                }

                if (strSynchroMdbLoc.bSqlServer)
                {
                    // Mise à jour historique de la table cmi et aussi acrecmiss
                    SupprEnregInChgtMissionAndAcRecChgtMissMdb(ref strSynchroMdbLoc, false);
                    // Both MDBs are trimmed against the same SQL Server minimum.
                    SupprEnregInChgtMissionAndAcRecChgtMissMdb(ref strSynchroMdbLoc, true);
                }

                #endregion

                #region ORIGINE MDB

                // Order matters in this block: 'R' markers with a local Production row are
                // dropped, 'D' and 'R' markers delete in the opposite database, sent values are
                // copied, 'I'/'U' rows are copied across, then all 'I', 'U', 'R' markers are
                // purged and the remaining ProdModif rows are mirrored.
                ReinSupprEnregPmdMarquesRMdb(ref strSynchroMdbLoc, true);
                ReinSupprEnregPmdMarquesRMdb(ref strSynchroMdbLoc, false);

                ReintSupprEnregMarquesDMdbMdb(ref strSynchroMdbLoc, true); // supprimées
                ReintSupprEnregMarquesDMdbMdb(ref strSynchroMdbLoc, false); // supprimées

                ReintSupprEnregMarquesRMdbMdb(ref strSynchroMdbLoc, true); // filtrées
                ReintSupprEnregMarquesRMdbMdb(ref strSynchroMdbLoc, false); // filtrées

                ReintMarquerEnvoyeesLignesMdb(ref strSynchroMdbLoc, true); // Marquer envoyées
                ReintMarquerEnvoyeesLignesMdb(ref strSynchroMdbLoc, false); // Marquer envoyée

                ReinAjouterEnregMarquesIUMdbMdb(ref strSynchroMdbLoc, true); // ajouter les éléments I, U manquants
                ReinAjouterEnregMarquesIUMdbMdb(ref strSynchroMdbLoc, false); // ajouter les éléments I, U manquants

                ReinSupprEnregMarques_IUR_InPmdMdb(ref strSynchroMdbLoc, true);
                ReinSupprEnregMarques_IUR_InPmdMdb(ref strSynchroMdbLoc, false);

                ReintAjouterEnregProdModifMdbMdb(ref strSynchroMdbLoc, true);
                ReintAjouterEnregProdModifMdbMdb(ref strSynchroMdbLoc, false);

                #endregion

                // Set on the shared arguments before the export steps;
                // ReintImporterTempsInSqlServer clears it only on its clone.
                strSynchroMdbLoc.strArg.strArgTrait.bCollaboFrm = true;

                // When bSaisieDeporteeTempsFrm is false, both MDBs and the SQL connection are
                // closed before the export, import and acknowledgement steps, which receive file
                // paths rather than the open handles; the MDBs are then reopened, while the SQL
                // connection is not reopened in this method.
                if (!strSynchroMdbLoc.strArg.strArgConst.bSaisieDeporteeTempsFrm)
                {
                    #region SAISIE TEMPS NON DEPORTEE

                    CloseBasesMdbSynchro(ref strSynchroMdbLoc);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroMdbLoc.strArg.strTbaSql);
                    ReintEnvoyerLesTempsNonEnvoyes(ref strSynchroMdbLoc);
                    ReintImporterTempsInSqlServer(ref strSynchroMdbLoc);
                    ReintTraiterARTemps(ref strSynchroMdbLoc);

                    OpenBasesMdbSynchro(ref strSynchroMdbLoc);

                    // Sent values are copied once more into the Svr side only, after the export
                    // and import steps have run.
                    ReintMarquerEnvoyeesLignesMdb(ref strSynchroMdbLoc, true); // Marquer envoyées
                    #endregion
                }

                // The bad-guid purge runs only when SQL Server uses uniqueidentifier Production
                // columns.
                if (strSynchroMdbLoc.bSqlServer && strSynchroMdbLoc.bProGuidIsUniqueIdentifier)
                {
                    ReintSupprEnregInProdModifWithBadGuidMdb(ref strSynchroMdbLoc, false);
                    ReintSupprEnregInProdModifWithBadGuidMdb(ref strSynchroMdbLoc, true);
                }

                // The acknowledgement tables are merged both ways, then the lock date, after all
                // Production and ProdModif passes.
                ReintSynchroAccReceptMdbMdb(ref strSynchroMdbLoc, true);
                ReintSynchroAccReceptMdbMdb(ref strSynchroMdbLoc, false);
                ReintSynchroAcRecChgtMissMdbMdb01(ref strSynchroMdbLoc, true);
                ReintSynchroAcRecChgtMissMdbMdb01(ref strSynchroMdbLoc, false);
                ReintSynchroVerrouTemporel(ref strSynchroMdbLoc);

                // AffecterChampProNoEnregProTPWithNewVersionDAO is applied to each open MDB handle
                // before they are closed.
                ClassesDAO.RenameFieldMdb01.AffecterChampProNoEnregProTPWithNewVersionDAO(strSynchroMdbLoc.bddGiTempsMdbPor);
                ClassesDAO.RenameFieldMdb01.AffecterChampProNoEnregProTPWithNewVersionDAO(strSynchroMdbLoc.bddGiTempsMdbSvr);

            }

            // Runs whether or not the passes ran; the open flags keep it from closing a file that
            // never opened.
            CloseBasesMdbSynchro(ref strSynchroMdbLoc);
            if (strSynchroMdbLoc.bSqlServer)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroMdbLoc.strArg.strTbaSql);
            }

            strSynchroMdbLoc.CloseZoneTravStruTravBddDAO();

            // File sending and list cleanup run after the databases are closed, in every case.
            StruEnvoiVersCool strEnvoiVersCoolLoc = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
            strEnvoiVersCoolLoc.EnvoyerFilesXmlTPAilleursLstFileV63(strSynchroMdbLoc.strArg);
            strEnvoiVersCoolLoc.SupprimerFilesInLstFilev63(strSynchroMdbLoc.strArg);

            // Justifications go through SQL Server only when all three flags hold; any other
            // combination, including a run without SQL Server, uses the file-based sync.
            if ((strSynchroMdbLoc.bProGuidIsUniqueIdentifier & strSynchroMdbLoc.bSqlServer) & strSynchroMdbLoc.bStockageJustificatifFMInBddSql)
            {
                ClassesDAO.SynchroGiTempsMdb02.LancerSynchroJustifsDocOneCollaboWithSql(ref strSynchroMdbLoc);
            }
            else
            {
                ClassesDAO.SynchroGiTempsMdb02.LancerSynchroJustifsDocOneCollaboWithFile(ref strSynchroMdbLoc);
            }

        }

    }
}
