/*
 * Exports the client accounts of one entity as a fixed-width text file for the MP100 link, and
 * records data problems in an error table along the way. LancerGenererFichierTiersMP100 drives the
 * run in order. DebutGenererFichierMP100LoadXml loads the filter and opens a temporary output
 * file. The Tester methods log accounts with a bad format, accounts shared by several dossiers and
 * dossiers with no account. GenererFichierTiers writes one line per usable account, and
 * FinGenererFichierMP100 closes the file, writes a line-count file and copies the result to its
 * destination. Every step shares one StruMP100 passed by ref, which holds the filter, file
 * numbers, counters and two recordsets: rcdTestADO walks the account list while rcdDossierADO
 * holds the dossier rows of the current account, so the inner recordset must be closed before the
 * outer one moves on.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using static Microsoft.VisualBasic.FileSystem;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Holds no per-run state of its own: each run works on a StruMP100 created in
    /// LancerGenererFichierTiersMP100, and the public Debut/Fin and RIB control methods take that
    /// struct by ref, so the caller must pass the same struct through a whole run.
    /// </summary>
    public class MP100Tiers01
    {
        #region DEFINE PROPERTIES

        /// <summary>
        /// The two objects received by the constructor; the database, string, date and
        /// file-existence helpers used below are all reached through ClassesDAO, while the
        /// low-level file calls come from the VB FileSystem import.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        #endregion

        #region DEFINE CONSTRUCTOR

        /// <summary>
        /// Stores the shared arguments and helper container, then builds the four helper objects
        /// from them; ExportDossierCoala01 receives only the ODBC copy-files data taken from the
        /// arguments.
        /// </summary>
        public MP100Tiers01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }

        #endregion

        #region Privates methods

        /// <summary>
        /// Returns the archive condition on Dos01 for the current filter, or an empty string when
        /// no condition applies. viGrpDosArchive 1 keeps non-archived dossiers, 2 keeps archived
        /// ones, and null or any other value gives "". Callers test the length of the result to
        /// decide whether to add " And ", so the empty string must mean "no filter".
        /// </summary>
        private string szRenvQryWhereDosArchive(ref StruMP100 strMP100Arg)
        {
            string szQryWhereDosArchive;
            if (strMP100Arg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive.HasValue)
            {
                switch (strMP100Arg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
                {
                    case 1:
                        // A null dosArchive is counted as not archived, so dossiers whose flag was
                        // never set still pass the filter for value 1.
                        szQryWhereDosArchive = "(Dos01.dosArchive = 0 Or Dos01.dosArchive Is Null) ";
                        break;

                    case 2:
                        szQryWhereDosArchive = "Dos01.dosArchive = 1 ";
                        break;

                    default:
                        szQryWhereDosArchive = "";
                        break;
                }
            }
            else
            {
                szQryWhereDosArchive = "";
            }
            return szQryWhereDosArchive;
        }

        /// <summary>
        /// Builds the query that lists each distinct client account of the entity named by
        /// vszCodeEntite1Frm, with the number of links per account. Dos01 is the client dossier,
        /// used only by the archive filter, and Dos02 is the entity dossier. With
        /// bExemplaireMultipleArg the Having clause keeps only accounts linked more than once. For
        /// example, an account linked to three dossiers yields one row with count 3 and passes the
        /// Having clause, while an account linked once is dropped. Readers use only the dccCompte
        /// column.
        /// </summary>
        private string szRenvQrySelectDccCompte(ref StruMP100 strMP100Arg, bool bExemplaireMultipleArg)
        {
            string szQry = "Select Dcc01.dccCompte, count(*) From DossierCompteClient As Dcc01 ";
            szQry += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
            szQry += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
            // Excludes NULL accounts only; an empty-string account still comes back, which is why
            // callers test the length again.
            szQry += " " + "Where" + " " + "Dcc01.dccCompte Is Not Null ";
            // The fragment is built twice, once to test it and once to append it, so " And " is
            // added only when an archive condition exists.
            if (Strings.Len(szRenvQryWhereDosArchive(ref strMP100Arg)) > 0)
            {
                szQry += " And ";
                szQry += szRenvQryWhereDosArchive(ref strMP100Arg);
            }
            // The entity code goes through szRenvChaineSQL before being concatenated, like every
            // literal value placed into the SQL strings of this file.
            szQry += " And Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            szQry += " Group By Dcc01.dccCompte";
            if (bExemplaireMultipleArg)
            {
                szQry += " Having count(*) > 1";
            }

            return szQry;
        }

        /// <summary>
        /// Reads dccCompte from the current row of rcdDossierADO when bRcdDossierArg is true,
        /// otherwise from rcdTestADO. The value depends on where the cursor sits, so callers read
        /// it before calling MoveNext. It is returned as vszNullValueDbADODB gives it, and callers
        /// wrap it in szNullVide when they need a plain string.
        /// </summary>
        private string vszRenvDosCptDossier(ref StruMP100 strMP100Arg, bool bRcdDossierArg)
        {
            string szDccCompte;

            if (bRcdDossierArg)
            {
                szDccCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dccCompte");
            }
            else
            {
                szDccCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTestADO, "dccCompte");
            }

            return szDccCompte;
        }

        /// <summary>
        /// Reports one account that is linked to several dossiers. It takes the account from the
        /// current rcdTestADO row, loads every linked dossier of the entity into rcdDossierADO,
        /// logs a header message once and then one line per dossier. It uses the second recordset
        /// so that the caller's loop over rcdTestADO keeps its position.
        /// </summary>
        private void TesterOneCompteClientExemplaireMultiples(ref StruMP100 strMP100Arg)
        {
            string szQry;
            bool bFlag = false;
            bool bFinDos = false;
            // The header text is built before the query runs and is written only when the first
            // dossier row is reached.
            string szMessErreur = "Pour information. Le compte : ";

            szMessErreur += ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, false));
            szMessErreur += " est affecté à plusieurs dossiers : ";

            szQry = "Select Dos01.*, Dcc01.* From Dossiers As Dos01 ";
            szQry += " Inner Join DossierCompteClient As Dcc01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
            szQry += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
            szQry += " " + "Where" + " " + "Dcc01.dccCompte = " + ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
            szQry += " And Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            // rcdDossierADO is reopened on the shared struct, and it is closed at the end of the
            // method whether or not rows came back.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdDossierADO, szQry, strMP100Arg.strArg);
            if (strMP100Arg.rcdDossierADO.RecordCount > 0)
            {
                strMP100Arg.rcdDossierADO.MoveFirst();
                bFinDos = false;
                // bFlag marks that the header is still pending; it is cleared right after the
                // header is logged, so the header appears only once per account.
                bFlag = true;
                // The loop runs until EOF sets bFinDos, the same read pattern as the other loops
                // of this file: process the current row, then MoveNext.
                while (!bFinDos)
                {
                    if (!strMP100Arg.rcdDossierADO.EOF)
                    {
                        if (bFlag)
                        {
                            bFlag = false;
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                        }
                        // Each dossier line gives the dossier name followed by its code in
                        // parentheses, both read from the current rcdDossierADO row.
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), "--------> Dossier " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosNomDossier"), false) + " (" + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosCodeDossier"), false) + ")");
                        strMP100Arg.rcdDossierADO.MoveNext();
                    }
                    else
                    {
                        bFinDos = true;
                    }
                }
            }
            strMP100Arg.rcdDossierADO.Close();

            // bFlag is false here after a header was logged, and also when the query returned no
            // row because it kept its initial value, so an empty entry ends the group in both
            // cases.
            if (!bFlag)
            {
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), "");
            }
        }

        /// <summary>
        /// Walks the accounts that have more than one link for the entity and reports each
        /// non-empty one through TesterOneCompteClientExemplaireMultiples. This method only writes
        /// to the error table and changes no export decision.
        /// </summary>
        private void TesterCompteClientExemplaireMultiples(ref StruMP100 strMP100Arg)
        {
            string szQry = szRenvQrySelectDccCompte(ref strMP100Arg, true);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdTestADO, szQry, strMP100Arg.strArg);
            if (strMP100Arg.rcdTestADO.RecordCount > 0)
            {
                strMP100Arg.rcdTestADO.MoveFirst();
                bool bFin = false;
                while (!bFin)
                {
                    if (!strMP100Arg.rcdTestADO.EOF)
                    {
                        // Blank accounts are skipped because the query's "Is Not Null" clause
                        // still lets empty strings through.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, false))) > 0)
                        {
                            TesterOneCompteClientExemplaireMultiples(ref strMP100Arg);
                        }
                        strMP100Arg.rcdTestADO.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strMP100Arg.rcdTestADO.Close();
        }

        /// <summary>
        /// Returns true only when the account passes bChaineWithOnlyCaracterAlphaNum and is
        /// unchanged by upper-casing. For example, "C001" and "411000" pass the case test, while
        /// "c001" fails because its upper-case form "C001" differs from it. GenererFichierTiers
        /// uses this test to decide whether an account is written.
        /// </summary>
        private bool bTesterFormatCompteTiers(string compteTiers)
        {
            bool bResult = true;
            if (!ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(compteTiers, true))
            {
                bResult = false;
            }
            else if (Strings.UCase(compteTiers) != compteTiers)
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Builds the common start of a bad-format message; callers append the kind of offending
        /// characters and the closing sentence.
        /// </summary>
        private string szMessErrBadFormatCompteTiers(string compteTiers)
        {
            return "Compte : " + ClassesDAO.Library.szRenvChaineSQL(compteTiers, false) + " est mal formaté : il contient des caractères ";
        }

        /// <summary>
        /// Logs accounts that fail the same two checks as bTesterFormatCompteTiers, with a separate
        /// message for each check, so one account can produce two entries. It does not touch
        /// bCompteOk. The account is excluded later, when GenererFichierTiers calls
        /// bTesterFormatCompteTiers, and no second message is written there.
        /// </summary>
        private void TesterCompteClientAvecMauvaisFormat(ref StruMP100 strMP100Arg)
        {
            string szQry, szCptDcc;
            bool bFin;
            string szMessErreur;
            // The closing sentence tells the user that the account is left out of the export,
            // which matches the skip done in GenererFichierTiers.
            string szMessErrFin = ". Il ne sera pas exporté dans Moyens de paiement 100.";

            szQry = szRenvQrySelectDccCompte(ref strMP100Arg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdTestADO, szQry, strMP100Arg.strArg);
            if (strMP100Arg.rcdTestADO.RecordCount > 0)
            {
                strMP100Arg.rcdTestADO.MoveFirst();
                bFin = false;
                while (!bFin)
                {
                    if (!strMP100Arg.rcdTestADO.EOF)
                    {
                        szCptDcc = vszRenvDosCptDossier(ref strMP100Arg, false);
                        // Blank or whitespace-only accounts are not checked here;
                        // GenererFichierTiers reports an empty account as missing instead.
                        if (!string.IsNullOrWhiteSpace(szCptDcc))
                        {
                            if (!ClassesDAO.Library.bChaineWithOnlyCaracterAlphaNum(szCptDcc, true))
                            {
                                szMessErreur = szMessErrBadFormatCompteTiers(szCptDcc) + "non alphanumériques" + szMessErrFin;
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                            }
                            // Digits and upper-case letters are unchanged by UCase, so any
                            // difference means at least one lower-case letter. For example, "ab12"
                            // becomes "AB12" and is reported.
                            if (Strings.UCase(szCptDcc) != szCptDcc)
                            {
                                szMessErreur = szMessErrBadFormatCompteTiers(szCptDcc) + "alphabétiques en minuscule" + szMessErrFin;
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                            }
                        }
                        strMP100Arg.rcdTestADO.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strMP100Arg.rcdTestADO.Close();
        }

        /// <summary>
        /// Returns exeTailleCodeCompte, the account code length, of an exercice of the entity. It
        /// first looks for an exercice whose start is on or before vDatePeriodeFin and whose end is
        /// on or after it. If none matches, it takes the exercice with the latest end date. It
        /// returns 0 when the entity has no exercice or the column is null. It needs
        /// vszCodeEntiteFrm and vDatePeriodeFin, so it must run after
        /// DebutGenererFichierMP100LoadXml.
        /// </summary>
        private int lRechTailleCompteInExercices(ref StruMP100 strMP100Arg)
        {
            Recordset rcdExercicesADO = new Recordset();
            int lTailleCptExercice = 0;
            string szQry;


            szQry = "Select * From Exercices ";
            szQry += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";
            szQry += " " + "Where" + " " + "Dossiers.dosCodeDossier = ";
            szQry += ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.vszCodeEntiteFrm, false);
            szQry += " And Exercices.exeDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(strMP100Arg.vDatePeriodeFin, true, false);
            szQry += " And Exercices.exeDateFin >= " + ClassesDAO.Library.szRenvDateSQL(strMP100Arg.vDatePeriodeFin, true, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdExercicesADO, szQry, strMP100Arg.strArg);
            if (rcdExercicesADO.RecordCount > 0)
            {
                rcdExercicesADO.MoveFirst();
                // Only the first matching row is read, so when several exercices contain the date,
                // whichever the database returns first supplies the length.
                lTailleCptExercice = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdExercicesADO, "exeTailleCodeCompte"));
            }
            else
            {
                // The recordset is closed before being reopened with the fallback query, because
                // it is reused for the second query.
                rcdExercicesADO.Close();
                szQry = "Select * From Exercices ";
                szQry += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";
                szQry += " " + "Where" + " " + "Dossiers.dosCodeDossier = ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.vszCodeEntiteFrm, false);
                // The descending sort puts the exercice with the latest end date first, which is
                // the row MoveFirst reads.
                szQry += " Order By Exercices.exeDateFin DESC";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdExercicesADO, szQry, strMP100Arg.strArg);
                if (rcdExercicesADO.RecordCount > 0)
                {
                    rcdExercicesADO.MoveFirst();
                    lTailleCptExercice = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdExercicesADO, "exeTailleCodeCompte"));
                }
            }
            // Releases the local recordset in both branches once its value has been read.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdExercicesADO);

            return lTailleCptExercice;
        }

        /// <summary>
        /// Runs the given Comptes query and, when at least one row comes back, copies three values
        /// from the first row into the struct: the trimmed collective account, the auxiliary flag
        /// and the collective flag. Null integers become 0 before conversion to bool. It returns
        /// false and leaves those fields as they were when nothing matches, so callers only read
        /// them after a true result.
        /// </summary>
        private bool bRensStruMP100Compte(ref StruMP100 strMP100Arg, ref string szQryArg)
        {
            bool bResult;
            Recordset rcdComptesADO = new Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdComptesADO, szQryArg, strMP100Arg.strArg);
            if (rcdComptesADO.RecordCount > 0)
            {
                rcdComptesADO.MoveFirst();
                strMP100Arg.szCompteCollectif = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdComptesADO, "cptCompteCollectif")));
                strMP100Arg.bCptAuxiliaire = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdComptesADO, "cptEstAuxiliaire")));
                strMP100Arg.bCptCollectif = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdComptesADO, "cptEstCollectif")));

                bResult = true;
            }
            else
            {
                bResult = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdComptesADO);

            return bResult;
        }

        /// <summary>
        /// Looks up the account of the current rcdTestADO row in the entity's Comptes table. It
        /// first tries an exact match. When that fails, and the account is numeric and shorter than
        /// lTailleCptExercice, it right-pads the account with '0' to that length and tries again.
        /// For example, account "411" with a length of 8 is retried as "41100000". A non-numeric
        /// account, or one already at full length, returns false after the first try.
        /// </summary>
        private bool bRechEnregInComptes(ref StruMP100 strMP100Arg)
        {
            string szQry, szQry2;
            string szStrCpt;
            int intTailleCompte;
            bool bResult;
            szQry = "Select * From Comptes As Cpt01 ";
            szQry += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Cpt01.cptNoEnregDos)";
            szQry += " " + "Where" + " " + "Dos01.dosCodeDossier = ";
            szQry += ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.vszCodeEntiteFrm, false);
            szQry2 = szQry + " And cptCompte  = ";
            szQry2 += ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
            if (bRensStruMP100Compte(ref strMP100Arg, ref szQry2))
            {
                bResult = true;
            }
            else
            {
                bResult = false;
                intTailleCompte = Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, false)));
                szStrCpt = ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, false));
                // With lTailleCptExercice at 0 (no exercice found) the length test can never hold,
                // so no padded retry happens.
                if (intTailleCompte < strMP100Arg.lTailleCptExercice && Information.IsNumeric(szStrCpt))
                {
                    // Chr(48) is '0' and the repeat count is the missing length; the retry reuses
                    // the base query and replaces only the account condition.
                    szStrCpt += new string(Strings.Chr(48), strMP100Arg.lTailleCptExercice - intTailleCompte);

                    szQry2 = szQry + " And cptCompte = ";
                    szQry2 += ClassesDAO.Library.szRenvChaineSQL(szStrCpt, false);
                    if (bRensStruMP100Compte(ref strMP100Arg, ref szQry2))
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Checks that the current account exists in the entity's accounts and is usable as a
        /// client account. It only ever clears bCompteOk, so the caller must set it to true
        /// beforehand. Both checks inside the found branch can fail for the same account, in which
        /// case both messages are logged. szDebMessArg, the dossier name and code, prefixes every
        /// message.
        /// </summary>
        private void TesterPresenceCompteClientDansComptabilite(ref StruMP100 strMP100Arg, ref string szDebMessArg)
        {
            string szMessErreur;

            if (bRechEnregInComptes(ref strMP100Arg))
            {
                // An auxiliary account needs its collective account, which
                // TransfererOneCompteInFileTiers writes into the 13-character collective field of
                // the export line.
                if (strMP100Arg.bCptAuxiliaire && Strings.Len(strMP100Arg.szCompteCollectif) == 0)
                {
                    szMessErreur = szDebMessArg + "Impossible de rechercher le compte collectif ";
                    szMessErreur += "du compte auxiliaire : ";
                    szMessErreur += ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
                    szMessErreur += "Veuillez corriger.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                    strMP100Arg.bCompteOk = false;
                }
                // The client must be linked to a detail account, so an account flagged as
                // collective is refused even though it exists.
                if (strMP100Arg.bCptCollectif)
                {
                    szMessErreur = szDebMessArg + "Le compte ";
                    szMessErreur += ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
                    szMessErreur += " affecté au client est un compte collectif. ";
                    szMessErreur += "Veuillez corriger.\r\n";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                    strMP100Arg.bCompteOk = false;
                }
            }
            else
            {
                szMessErreur = szDebMessArg + "Le compte " + ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
                szMessErreur += " n'existe pas dans la comptabilité de l'entité. Veuillez corriger.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                strMP100Arg.bCompteOk = false;
            }
        }

        /// <summary>
        /// Empties every string field of a bank structure. bIBANEtranger is not reset here; both
        /// callers set it right after this call.
        /// </summary>
        private void RazStruRIBMP100(ref StruRIBMP100 struRIBMP100Arg)
        {
            struRIBMP100Arg.vszDosNomBanque = "";
            struRIBMP100Arg.vszDosCodeBanqueDossierDecrypte = "";
            struRIBMP100Arg.vszDosCodeGuichetDossierDecrypte = "";
            struRIBMP100Arg.vszDosNumeroCompteDossierDecrypte = "";
            struRIBMP100Arg.vszDosCleRIBDossierDecrypte = "";
            struRIBMP100Arg.vszDosCodeBICDecrypte = "";
            struRIBMP100Arg.vszDosAdresseBanque = "";
            struRIBMP100Arg.vszDosCodePaysISODecrypte = "";
            struRIBMP100Arg.vszDosClefIBANDecrypte = "";
            struRIBMP100Arg.vszDosIBANDecrypteNonFormate = "";
            struRIBMP100Arg.vszDosIBANCodeDeviseISO = "";
        }

        /// <summary>
        /// Validates the bank details currently loaded in strUnEltLignePrelev2 and sets bRIBOk. The
        /// steps run in order: presence of a RIB part (domestic) or of an IBAN (foreign);
        /// consistency with the bank name; then, when bTesterIbanMP100 is set, presence of BIC and
        /// IBAN; the RIB key check for domestic accounts; and finally the IBAN and BIC check. Each
        /// later step requires bRIBOk to still be true, and each step that logs leaves bRIBOk
        /// false, so one call writes at most one message.
        /// </summary>
        private void ControleRIBTiersDodAndDos(ref StruMP100 strMP100Arg, string szDebMessDosArg, string szDebMessRibArg)
        {
            string szR100, szDebMessErreur;

            szDebMessErreur = szDebMessDosArg + " " + szDebMessRibArg + " ";
            szR100 = "";

            // Any single non-blank RIB part is enough to count the RIB as present; completeness is
            // left to the key check further down.
            if (!strMP100Arg.strUnEltLignePrelev2.bIBANEtranger)
            {
                if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBanque)) != ""
                    || Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet)) != ""
                    || Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte)) != ""
                    || Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szClefRib)) != "")
                {
                    strMP100Arg.bRIBOk = true;
                }
                else
                {
                    strMP100Arg.bRIBOk = false;
                }
            }
            else if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szIBANNonFormate)) != "")
            {
                strMP100Arg.bRIBOk = true;
            }
            else
            {
                strMP100Arg.bRIBOk = false;
            }

            // A bank name with no RIB is logged while bRIBOk is already false. A RIB with no bank
            // name is logged and turns bRIBOk off. With neither present nothing is logged and the
            // bank fields are simply left empty.
            if (Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNomBanque)) != "")
            {
                if (!strMP100Arg.bRIBOk)
                {
                    szR100 = "Le nom de la banque est saisi alors que le RIB / IBAN n'est pas renseigné.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                }
            }
            else
            {
                if (strMP100Arg.bRIBOk)
                {
                    szR100 = "Le nom de la banque est inconnu alors que le RIB / IBAN est renseigné.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                    strMP100Arg.bRIBOk = false;
                }
            }
            if (strMP100Arg.bRIBOk && strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100 && ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBIC) == "")
            {
                szR100 = "Le code BIC n'est pas renseigné.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                strMP100Arg.bRIBOk = false;
            }
            if (strMP100Arg.bRIBOk && strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100 && ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szIBANNonFormate) == "")
            {
                szR100 = "L'IBAN n'est pas renseigné.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                strMP100Arg.bRIBOk = false;
            }
            // The RIB key check applies only to domestic accounts, and the account number is
            // upper-cased before it is checked.
            if (strMP100Arg.bRIBOk && !strMP100Arg.strUnEltLignePrelev2.bIBANEtranger)
            {
                if (!ClassesDAO.RibIban.bControleClefRib(
                                                        ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeBanque),
                                                        ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szCodeGuichet),
                                                        Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szNumeroCompte)),
                                                        ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.szClefRib)))
                {
                    // szR100 is still empty when this line is reached with bRIBOk true, so this
                    // appends the helper's error text to nothing.
                    szR100 += ClassesDAO.RibIban.ErrorsSb.ToString();
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                    strMP100Arg.bRIBOk = false;
                }
            }
            if (strMP100Arg.bRIBOk && strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100)
            {
                // The line struct is passed by ref, so the check can write to it before
                // TransfStruUnEltLignePrelev2InStruRIBMP100 copies it; BIC is required here.
                if (!ClassesDAO.RibIban.bControleClefIBANAndCodeBIC(ref strMP100Arg.strUnEltLignePrelev2, EnumCodeBICObligatoire.Obligatoire))
                {
                    szR100 = ClassesDAO.RibIban.ErrorsSb.ToString();
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szDebMessErreur + szR100);
                    strMP100Arg.bRIBOk = false;
                }
            }
        }

        /// <summary>
        /// Copies the validated bank details into an export structure, turning nulls into empty
        /// strings and removing spaces from the IBAN. Domestic accounts keep their RIB parts as
        /// entered. Foreign accounts have bank, branch and account numbers cut from the IBAN at
        /// positions 5–8, 9–12 and 11 characters from position 13, while the RIB key stays empty
        /// from the reset. For example, "XX12ABCDEFGH12345678901" gives "ABCD", "EFGH" and
        /// "12345678901"; a shorter IBAN gives shorter or empty parts.
        /// </summary>
        private void TransfStruUnEltLignePrelev2InStruRIBMP100(ref StruRIBMP100 struRIBMP100Arg, ref StruUnEltLignePrelev2 strUnEltLignePrelev2Arg)
        {
            struRIBMP100Arg.vszDosNomBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szNomBanque);
            struRIBMP100Arg.vszDosAdresseBanque = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szAdresseBanque);
            struRIBMP100Arg.vszDosCodeBICDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szCodeBIC);
            struRIBMP100Arg.vszDosCodePaysISODecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szCodePaysIBAN);
            struRIBMP100Arg.vszDosClefIBANDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szClefIBAN);
            struRIBMP100Arg.vszDosIBANDecrypteNonFormate = ClassesDAO.Library.szRemoveSpaceInString(ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szIBANNonFormate));
            struRIBMP100Arg.vszDosIBANCodeDeviseISO = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szIBANCodeDeviseISO);
            if (!strUnEltLignePrelev2Arg.bIBANEtranger)
            {
                struRIBMP100Arg.vszDosCodeBanqueDossierDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szCodeBanque);
                struRIBMP100Arg.vszDosCodeGuichetDossierDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szCodeGuichet);
                struRIBMP100Arg.vszDosNumeroCompteDossierDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szNumeroCompte);
                struRIBMP100Arg.vszDosCleRIBDossierDecrypte = ClassesDAO.CopyLibrary.szNullVide(strUnEltLignePrelev2Arg.szClefRib);
            }
            else
            {
                struRIBMP100Arg.vszDosCodeBanqueDossierDecrypte = Strings.Mid(struRIBMP100Arg.vszDosIBANDecrypteNonFormate, 5, 4);
                struRIBMP100Arg.vszDosCodeGuichetDossierDecrypte = Strings.Mid(struRIBMP100Arg.vszDosIBANDecrypteNonFormate, 9, 4);
                struRIBMP100Arg.vszDosNumeroCompteDossierDecrypte = Strings.Left(Strings.Mid(struRIBMP100Arg.vszDosIBANDecrypteNonFormate, 13), 11);
            }
        }

        /// <summary>
        /// Controls the bank details of the client dossier. It resets the line struct, loads the
        /// dossier's details into it, clears struRIBMP100Dos and carries over the foreign flag,
        /// then validates. struRIBMP100Dos is filled only when the check passes. On failure its
        /// strings stay empty while bIBANEtranger keeps its value, so the export line gets empty
        /// bank fields but still the structure code of the flag.
        /// </summary>
        public void ControleRIBTiersDossiers(ref StruMP100 strMP100Arg, ref string szDebMessArg)
        {
            ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strMP100Arg.strUnEltLignePrelev2);
            ClassesDAO.ImprFact03.TransfDosInStruUnEltLignePrelev2(ref strMP100Arg.strUnEltLignePrelev2);

            RazStruRIBMP100(ref strMP100Arg.struRIBMP100Dos);
            strMP100Arg.struRIBMP100Dos.bIBANEtranger = strMP100Arg.strUnEltLignePrelev2.bIBANEtranger;

            // The second text is added to every message from this check; it tells the user that
            // this bank is not updated in MP100 for the dossier.
            ControleRIBTiersDodAndDos(ref strMP100Arg, szDebMessArg, "La banque virement paye ne sera pas mise à jour dans MP100.");
            if (strMP100Arg.bRIBOk)
            {
                TransfStruUnEltLignePrelev2InStruRIBMP100(ref strMP100Arg.struRIBMP100Dos, ref strMP100Arg.strUnEltLignePrelev2);
            }
        }

        /// <summary>
        /// Same sequence as ControleRIBTiersDossiers, but it uses the dossier's second bank (the
        /// Dod data) and fills struRIBMP100Dod with its own message text. It is only called when
        /// bRibGestCabMP100 is set.
        /// </summary>
        public void ControleRIBTiersDossierAutre(ref StruMP100 strMP100Arg, ref string szDebMessArg)
        {
            ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strMP100Arg.strUnEltLignePrelev2);
            ClassesDAO.ImprFact03.TransfDodInStruUnEltLignePrelev2(ref strMP100Arg.strUnEltLignePrelev2);

            RazStruRIBMP100(ref strMP100Arg.struRIBMP100Dod);
            strMP100Arg.struRIBMP100Dod.bIBANEtranger = strMP100Arg.strUnEltLignePrelev2.bIBANEtranger;

            ControleRIBTiersDodAndDos(ref strMP100Arg, szDebMessArg, "La banque gestion cabinet ne sera pas mise à jour dans MP100.");
            if (strMP100Arg.bRIBOk)
            {
                TransfStruUnEltLignePrelev2InStruRIBMP100(ref strMP100Arg.struRIBMP100Dod, ref strMP100Arg.strUnEltLignePrelev2);
            }
        }

        /// <summary>
        /// Gives the one-character bank-structure field of the export line: "0" when the foreign
        /// flag is off, "3" when it is on.
        /// </summary>
        private string szRenvStructureBanqueForMP100(ref StruRIBMP100 struRIBMP100Arg)
        {
            if (!struRIBMP100Arg.bIBANEtranger)
            {
                return "0";
            }
            else
            {
                return "3";
            }
        }

        /// <summary>
        /// Builds and writes the export line for the current rcdDossierADO row. Fields are appended
        /// one after another through szCompChpVsiGttt, whose second argument is the field width, so
        /// field order and widths set the column layout. Inserting or resizing a field moves every
        /// later column. The method also runs the bank controls, which may log errors, but the line
        /// is written regardless, with empty bank fields where a control failed. Each call adds one
        /// to lNbreLignesEcritesMP100.
        /// </summary>
        private void TransfererOneCompteInFileTiers(ref StruMP100 strMP100Arg, ref string szDebMessArg)
        {
            string szNumero;

            strMP100Arg.szLigVsi = "";
            // Here the account is read from rcdDossierADO, whose rows were selected on the same
            // account as the current rcdTestADO row.
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, true)), 17, 2, false, false);

            // The label falls back from the dossier name to the company name and then to the
            // dossier code, so it is empty only when all three are blank. It fills both the
            // 35-character field and the 17-character field below.
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosNomDossier")))) == 0)
            {
                if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosRaisonSociale")))) == 0)
                {
                    szNumero = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosCodeDossier"));
                }
                else
                {
                    szNumero = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosRaisonSociale"));
                }
            }
            else
            {
                szNumero = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosNomDossier"));
            }
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(szNumero), 35, 2, false, false);

            // Constant one-character field with value "0".
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt("0", 1, 2, false, false);

            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.szCompteCollectif), 13, 2, false, false);

            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosFormeJuridique")), 17, 2, false, false);

            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(szNumero), 17, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosResponsableEntrepriseDossier")), 35, 2, false, false);

            string szAdresse = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosAdresse1")) + " - " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosAdresse2"));
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(szAdresse), 35, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosAdresse3")), 35, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosCodePostal")), 9, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosVille")), 35, 2, false, false);
            // Three blank fillers (25, 35 and then 69 characters after the email) keep the later
            // columns at their positions.
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt("", 25, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt("", 35, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosTelephone")), 21, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosFax")), 21, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosEmail")), 69, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt("", 69, 2, false, false);

            // The APE field is 5 characters when the second-bank block is exported or when the
            // version is below 15, otherwise 6. For example, version 14 gives 5 and version 15
            // without that block gives 6. lfNoVersionMP100 comes from
            // DebutGenererFichierMP100LoadXml.
            if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bRibGestCabMP100)
            {
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosApe")), 5, 2, false, false);
            }
            else if (strMP100Arg.lfNoVersionMP100 < 15)
            {
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosApe")), 5, 2, false, false);
            }
            else
            {
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosApe")), 6, 2, false, false);
            }

            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosCodeDossier")), 25, 2, false, false);
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosSiret")), 14, 2, false, false);

            // On remplit les tops structures nécessaires
            ClassesDAO.RensStructTables.RensStruTableDossiers(strMP100Arg.rcdDossierADO, strMP100Arg.strUnEltLignePrelev2.strDos);
            // strDos and strDod must be filled from the current row before the bank controls run,
            // since both controls load their bank details from the line struct.
            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strMP100Arg.rcdDossierADO, strMP100Arg.strUnEltLignePrelev2.strDod);

            // On contrôle les infos bancaires
            ControleRIBTiersDossiers(ref strMP100Arg, ref szDebMessArg);

            // Nom de la banque
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.struRIBMP100Dos.vszDosNomBanque), 35, 2, false, false);

            // Structure de la banque
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(szRenvStructureBanqueForMP100(ref strMP100Arg.struRIBMP100Dos), 1, 2, false, false);

            // Le code banque
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosCodeBanqueDossierDecrypte, 14, 2, false, false);

            // Le code guichet
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosCodeGuichetDossierDecrypte, 17, 2, false, false);

            // Le numéro de compte
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosNumeroCompteDossierDecrypte, 11, 2, false, false);

            // La clé RIB ou le premier chiffre du compte pour les entitées badgées
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosCleRIBDossierDecrypte, 2, 2, false, false);

            // on transmet que des euros
            strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt("EUR", 3, 2, false, false);

            // The optional block holds, in this order: the second bank's RIB, then BIC, country,
            // IBAN and foreign flag for the second bank and then for the client bank, both bank
            // addresses, both IBAN currencies and the Dod country code. Its order is part of the
            // line layout.
            if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bRibGestCabMP100)
            {
                ControleRIBTiersDossierAutre(ref strMP100Arg, ref szDebMessArg);

                // Nom de la banque
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.struRIBMP100Dod.vszDosNomBanque), 35, 2, false, false);

                // Structure de la banque
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(szRenvStructureBanqueForMP100(ref strMP100Arg.struRIBMP100Dod), 1, 2, false, false);

                // Le code banque
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosCodeBanqueDossierDecrypte, 14, 2, false, false);

                // Le code guichet
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosCodeGuichetDossierDecrypte, 17, 2, false, false);

                // Le numéro de compte
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosNumeroCompteDossierDecrypte, 11, 2, false, false);

                // La clé RIB ou le premier chiffre du compte pour les entitées badgées
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosCleRIBDossierDecrypte, 2, 2, false, false);

                // le BIC
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosCodeBICDecrypte, 15, 2, false, false);
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosCodePaysISODecrypte, 2, 2, false, false);
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dod.vszDosIBANDecrypteNonFormate, 34, 2, false, false);
                // The foreign flag is appended as the raw digit returned by
                // iRenvIntegerWithBoolean, without going through szCompChpVsiGttt.
                strMP100Arg.szLigVsi += Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strMP100Arg.struRIBMP100Dod.bIBANEtranger));

                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosCodeBICDecrypte, 15, 2, false, false);
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosCodePaysISODecrypte, 2, 2, false, false);
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(strMP100Arg.struRIBMP100Dos.vszDosIBANDecrypteNonFormate, 34, 2, false, false);
                strMP100Arg.szLigVsi += Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strMP100Arg.struRIBMP100Dos.bIBANEtranger));

                // Adresse de la banque
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szFormateAdresseBanqueForMP100(strMP100Arg.struRIBMP100Dod.vszDosAdresseBanque), 35, 2, false, false);

                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szFormateAdresseBanqueForMP100(strMP100Arg.struRIBMP100Dos.vszDosAdresseBanque), 35, 2, false, false);

                string szIBANDeviseDod;
                // An empty IBAN currency is written as "EUR", the same value as the fixed currency
                // field above; the client bank below follows the same rule.
                if (Strings.Len(strMP100Arg.struRIBMP100Dod.vszDosIBANCodeDeviseISO) > 0)
                {
                    szIBANDeviseDod = strMP100Arg.struRIBMP100Dod.vszDosIBANCodeDeviseISO;
                }
                else
                {
                    szIBANDeviseDod = "EUR";
                }
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(szIBANDeviseDod, 3, 2, false, false);

                // Iban devise client
                string szIBANDeviseDoB;
                if (Strings.Len(strMP100Arg.struRIBMP100Dos.vszDosIBANCodeDeviseISO) > 0)
                {
                    szIBANDeviseDoB = strMP100Arg.struRIBMP100Dos.vszDosIBANCodeDeviseISO;
                }
                else
                {
                    szIBANDeviseDoB = "EUR";
                }
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(szIBANDeviseDoB, 3, 2, false, false);

                // Le bloc 9 dod contient le code du pays R100[1761 - 1761]
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strUnEltLignePrelev2.strDod.vszDodCodePays), 2, 2, false, false);
            }

            // The SEPA mandate fields come from strDcc, which GenererFichierTiers fills from the
            // current row before calling this method. Each mandate is written as a 6-character
            // date, a raw one-shot flag and a 35-character number, first for the client bank and
            // then for the second bank.
            if (strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.bMandatSepaTiersToMP100)
            {
                // DossierCompteClient.dccDateSignatureSEPAPaye
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szRenvoieDatePourExportVsi(strMP100Arg.strDcc.vDccDateSignatureSEPAPaye), 6, 2, false, false);

                // DossierCompteClient.viDccMandatPonctuelSEPAPaye
                strMP100Arg.szLigVsi += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMP100Arg.strDcc.viDccMandatPonctuelSEPAPaye));

                // DossierCompteClient.dccNumeroMandatSEPAPaye (Bloc13)
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strDcc.vszDccNumeroMandatSEPAPaye), 35, 2, false, false);

                // DossierCompteClient.dccDateSignatureSEPAGesCab
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.Library.szRenvoieDatePourExportVsi(strMP100Arg.strDcc.vDccDateSignatureSEPAGesCab), 6, 2, false, false);

                // DossierCompteClient.viDccMandatPonctuelSEPAGesCab
                strMP100Arg.szLigVsi += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMP100Arg.strDcc.viDccMandatPonctuelSEPAGesCab));

                // DossierCompteClient.dccNumeroMandatSEPAGesCab (Bloc15)
                strMP100Arg.szLigVsi += ClassesDAO.Library.szCompChpVsiGttt(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strDcc.vszDccNumeroMandatSEPAGesCab), 35, 2, false, false);
            }
            // PrintLine appends a line terminator, and writes to the temporary file opened in
            // DebutGenererFichierMP100LoadXml; the counter updated next is the value
            // FinGenererFichierMP100 writes to the count file.
            PrintLine(strMP100Arg.iNumFileTempoTxt, strMP100Arg.szLigVsi);
            strMP100Arg.lNbreLignesEcritesMP100 += 1;
        }

        /// <summary>
        /// Logs one message for each row of Dossiers whose dosNoEnreg is not linked as a client
        /// dossier to the entity. The subquery collects the client dossiers linked to that entity.
        /// This check only writes to the error table; no export line depends on it.
        /// </summary>
        private void TesterDossiersSansCompteClient(ref StruMP100 strMP100Arg)
        {
            string szQry;
            bool bFin;
            string szMessErreur;

            szQry = "Select Dos01.* From Dossiers As Dos01 Where Dos01.dosNoEnreg Not In ";
            szQry += " (Select Dcc01.dccNoEnregDosDossier From DossierCompteClient As Dcc01 ";
            szQry += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
            szQry += " " + "Where" + " " + "Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            szQry += ")";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdTestADO, szQry, strMP100Arg.strArg);
            if (strMP100Arg.rcdTestADO.RecordCount > 0)
            {
                strMP100Arg.rcdTestADO.MoveFirst();
                bFin = false;
                while (!bFin)
                {
                    if (!strMP100Arg.rcdTestADO.EOF)
                    {
                        strMP100Arg.bCompteOk = true;
                        szMessErreur = "Dossier " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTestADO, "dosNomDossier"), false);
                        szMessErreur += " (" + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdTestADO, "dosCodeDossier"), false) + "). ";
                        szMessErreur += "Le compte client n'est pas renseigne pour l'entité courante.";
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                        strMP100Arg.rcdTestADO.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strMP100Arg.rcdTestADO.Close();
        }

        /// <summary>
        /// Writes the export lines. For each distinct account of the entity, taken from rcdTestADO
        /// with the archive filter applied, it loads the linked dossiers into rcdDossierADO. Only
        /// the first of those rows is used, so an account shared by several dossiers produces one
        /// line. It resets bCompteOk, and then each check may clear it: an empty account, then
        /// presence in the accounts, then format. The line is written only if every check passes.
        /// </summary>
        private void GenererFichierTiers(ref StruMP100 strMP100Arg)
        {
            string szQry;
            bool bFin;
            string szDebMess;
            string szErreurMess;

            szQry = szRenvQrySelectDccCompte(ref strMP100Arg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdTestADO, szQry, strMP100Arg.strArg);
            if (strMP100Arg.rcdTestADO.RecordCount > 0)
            {
                strMP100Arg.rcdTestADO.MoveFirst();
                bFin = false;
                while (!bFin)
                {
                    if (!strMP100Arg.rcdTestADO.EOF)
                    {
                        szQry = "Select Dos01.*, Dod01.*, Dcc01.* From Dossiers As Dos01 ";
                        // The left join keeps dossiers that have no DossierAutre row, so a missing
                        // second record does not drop the account.
                        szQry += " Left Join DossierAutre As Dod01 ON (Dod01.dodNoEnregDos = Dos01.dosNoEnreg)";
                        szQry += " Inner Join DossierCompteClient As Dcc01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
                        szQry += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
                        szQry += " " + "Where" + " " + "Dcc01.dccCompte = " + ClassesDAO.Library.szRenvChaineSQL(vszRenvDosCptDossier(ref strMP100Arg, false), false);
                        szQry += " And Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMP100Arg.rcdDossierADO, szQry, strMP100Arg.strArg);
                        if (strMP100Arg.rcdDossierADO.RecordCount > 0)
                        {
                            strMP100Arg.rcdDossierADO.MoveFirst();
                            // strDcc is filled from the first row here because
                            // TransfererOneCompteInFileTiers reads the SEPA mandate fields from
                            // it.
                            ClassesDAO.RensStructTables.RensStruTableDossierCompteClient(strMP100Arg.rcdDossierADO, strMP100Arg.strDcc);
                            strMP100Arg.bCompteOk = true;
                            szDebMess = "Dossier ";
                            szDebMess += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosNomDossier"), false);
                            szDebMess += " (" + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMP100Arg.rcdDossierADO, "dosCodeDossier"), false) + "). ";
                            // The outer query lets empty-string accounts through, so they are
                            // caught here and logged instead of being looked up.
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszRenvDosCptDossier(ref strMP100Arg, false))) == 0)
                            {
                                szErreurMess = szDebMess + "Le compte client n'est pas renseigne pour l'entité courante.";
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strMP100Arg.strArg, strMP100Arg.strArg.GetCodeApplicationErrFactFrm(), szErreurMess);
                                strMP100Arg.bCompteOk = false;
                            }
                            else
                            {
                                TesterPresenceCompteClientDansComptabilite(ref strMP100Arg, ref szDebMess);
                            }
                            // The format test runs only for accounts that passed the presence
                            // test. It logs nothing, because TesterCompteClientAvecMauvaisFormat
                            // has already reported bad formats.
                            if (strMP100Arg.bCompteOk)
                            {
                                strMP100Arg.bCompteOk = bTesterFormatCompteTiers(vszRenvDosCptDossier(ref strMP100Arg, false));
                            }
                            if (strMP100Arg.bCompteOk)
                            {
                                TransfererOneCompteInFileTiers(ref strMP100Arg, ref szDebMess);
                            }
                        }
                        // rcdDossierADO is closed on every iteration, even with no rows, so the
                        // next account's query can reopen it; only then does the outer cursor
                        // advance.
                        strMP100Arg.rcdDossierADO.Close();
                        strMP100Arg.rcdTestADO.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            strMP100Arg.rcdTestADO.Close();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Prepares a run for a file type: 1 is for accounts, 2 for cabinet data and 3 for
        /// invoices. It stores the arguments and filter in the struct, builds the count-file and
        /// temporary-file paths in the local temporary directory, splits the period end date, and
        /// reads the MP100 version. It then deletes old files and opens the temporary file for
        /// output, keeping its file number in iNumFileTempoTxt. It must be paired with
        /// FinGenererFichierMP100 using the same type, which closes that file number and finds the
        /// paths by type.
        /// </summary>
        public void DebutGenererFichierMP100LoadXml(ref StruArg strArgArg, ref StruMP100 strMP100Arg, int iTypeFileNameMP100Arg)
        {
            string szFileNameTest;
            string szFileNameTempo;
            bool bBack = false;
            AppliFiltrePrcp01 appliFiltrePrcp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            strMP100Arg.strArg = strArgArg;

            strMP100Arg.SetCodePaysAndDecimalesForMonnaie();

            // The filter loaded here supplies the entity code, the period end date, the MP100
            // options and the destination paths used throughout the run.
            strMP100Arg.strFiltrePrcp01 = appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            szFileNameTest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileNameTest += ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strArg.strArgTrait.vszFileNameResultTestFrm);

            // The temporary directory is created before the temporary path is opened for output at
            // the end of this method.
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileNameTempo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
            szFileNameTempo += strMP100Arg.strArg.strArgTrait.vszFileNameTempoFrm;



            strMP100Arg.vszPathFileNameTestMP100Frm = szFileNameTest;
            strMP100Arg.vszCodeEntiteFrm = strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            strMP100Arg.vszNameFileTempoFrm = szFileNameTempo;



            // Day, month and year are split out when an end date exists and set to null otherwise;
            // the full date is kept apart in vDatePeriodeFin for the exercice lookup.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                strMP100Arg.vlJJ_DatePeriodeFinFrm = ClassesDAO.CopyLibrary.lJourDate(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                strMP100Arg.vlMM_DatePeriodeFinFrm = ClassesDAO.CopyLibrary.lMoisDate(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                strMP100Arg.vlAAAA_DatePeriodeFinFrm = ClassesDAO.CopyLibrary.lAnneeDate(strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            }
            else
            {
                strMP100Arg.vlJJ_DatePeriodeFinFrm = null;
                strMP100Arg.vlMM_DatePeriodeFinFrm = null;
                strMP100Arg.vlAAAA_DatePeriodeFinFrm = null;
            }
            strMP100Arg.vDatePeriodeFin = strMP100Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;

            // bBack is true for types 1 and 3, which use the count file, and false for type 2. A
            // type outside 1–3 stores no temporary path and leaves bBack false.
            switch (iTypeFileNameMP100Arg)
            {
                case 1:
                    strMP100Arg.szPathFileNameTempoTiers = szFileNameTempo;
                    bBack = true;
                    break;

                case 2:
                    strMP100Arg.szPathFileNameTempoCabinet = szFileNameTempo;
                    bBack = false;
                    break;

                case 3:
                    strMP100Arg.szPathFileNameTempoFactures = szFileNameTempo;
                    bBack = true;
                    break;
            }
            strMP100Arg.lNbreLignesEcritesMP100 = 0;
            strMP100Arg.lfNoVersionMP100 = ClassesDAO.ContenuRepertoire03.lfLanceGetNumeroVersionMP100(strArgArg, false);

            // A leftover count file is deleted only for types that write a new one; the temporary
            // file is always recreated.
            if (bBack && ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.vszPathFileNameTestMP100Frm), EnumAffDialogException.Yes))
            {
                Kill(strMP100Arg.vszPathFileNameTestMP100Frm);
            }
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameTempo, EnumAffDialogException.Yes))
            {
                Kill(szFileNameTempo);
            }
            // FreeFile returns an unused file number, and FileOpen in Output mode creates the
            // temporary file or truncates it.
            strMP100Arg.iNumFileTempoTxt = FreeFile();
            FileOpen(strMP100Arg.iNumFileTempoTxt, szFileNameTempo, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
        }

        /// <summary>
        /// Maps the file type to the destination path configured in the filter, with nulls turned
        /// into ""; any other type returns "".
        /// </summary>
        public string szRenvPathFileNameMP100(ref StruMP100 strMP100Arg, ref int iTypeFileNameMP100Arg)
        {
            string szPathFileName;
            switch (iTypeFileNameMP100Arg)
            {
                case 1:
                    szPathFileName = ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Tiers);
                    break;
                case 2:
                    szPathFileName = ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Cabinet);
                    break;
                case 3:
                    szPathFileName = ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures);
                    break;
                default:
                    szPathFileName = "";
                    break;
            }
            return szPathFileName;
        }

        /// <summary>
        /// Returns the temporary path that DebutGenererFichierMP100LoadXml stored for the same
        /// type, or "" for an unknown type.
        /// </summary>
        public string szRenvFileNameTempoMP100(ref StruMP100 strMP100Arg, ref int iTypeFileNameMP100Arg)
        {
            string szPathFileName;
            switch (iTypeFileNameMP100Arg)
            {
                case 1:
                    szPathFileName = strMP100Arg.szPathFileNameTempoTiers;
                    break;
                case 2:
                    szPathFileName = strMP100Arg.szPathFileNameTempoCabinet;
                    break;
                case 3:
                    szPathFileName = strMP100Arg.szPathFileNameTempoFactures;
                    break;
                default:
                    szPathFileName = "";
                    break;
            }
            return szPathFileName;
        }

        /// <summary>
        /// Finishes a run. It closes the temporary file, creates the directories of the count file
        /// and of the destination, and writes the line count for types 1 and 3. It copies the
        /// temporary file over the destination when at least one line was written or the type is 2,
        /// and then deletes the temporary file. Any exception is handed to
        /// AfficherDialogBoxErrorWithException together with the destination path, and is not
        /// rethrown.
        /// </summary>
        public void FinGenererFichierMP100(ref StruMP100 strMP100Arg, int iTypeFileNameMP100Arg)
        {
            string szPathFileName = string.Empty;
            string szNameFileShort;
            string szNameFileTempo = string.Empty;
            string szFileNameTempo;
            bool bBack = false;

            try
            {
                szPathFileName = szRenvPathFileNameMP100(ref strMP100Arg, ref iTypeFileNameMP100Arg);
                szNameFileTempo = szRenvFileNameTempoMP100(ref strMP100Arg, ref iTypeFileNameMP100Arg);
                szFileNameTempo = szNameFileTempo;
                // The handle opened by DebutGenererFichierMP100LoadXml is closed first, so the
                // file is flushed before it is copied.
                FileClose(strMP100Arg.iNumFileTempoTxt);

                szNameFileShort = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(ClassesDAO.CopyLibrary.szNullVide(strMP100Arg.vszPathFileNameTestMP100Frm));
                if (szNameFileShort != "")
                {
                    szNameFileShort = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szNameFileShort);
                    // The result of szRajouteAntiBarre is cut by its last character before the
                    // directory is created.
                    szNameFileShort = Strings.Mid(szNameFileShort, 1, Strings.Len(szNameFileShort) - 1);
                    ClassesDAO.CopyLibraries.CreerRepertoire(szNameFileShort);
                }
                szNameFileShort = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathFileName);
                if (szNameFileShort != "")
                {
                    szNameFileShort = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szNameFileShort);
                    szNameFileShort = Strings.Mid(szNameFileShort, 1, Strings.Len(szNameFileShort) - 1);
                    ClassesDAO.CopyLibraries.CreerRepertoire(szNameFileShort);
                }

                switch (iTypeFileNameMP100Arg)
                {
                    case 1:
                        bBack = true;
                        break;
                    case 2:
                        bBack = false;
                        break;
                    case 3:
                        bBack = true;
                        break;
                }

                if (bBack)
                {
                    strMP100Arg.iNumFileNbClientsTxt = FreeFile();
                    FileOpen(strMP100Arg.iNumFileNbClientsTxt, strMP100Arg.vszPathFileNameTestMP100Frm, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                    // The text already ends with "\r\n" and PrintLine adds its own terminator, so
                    // the file holds the count followed by an empty line.
                    PrintLine(strMP100Arg.iNumFileNbClientsTxt, Convert.ToString(strMP100Arg.lNbreLignesEcritesMP100) + "\r\n");
                    FileClose(strMP100Arg.iNumFileNbClientsTxt);
                }

                // For example, an account run that wrote 0 lines leaves the existing destination
                // untouched, writes "0" to the count file and still deletes the temporary file.
                if (strMP100Arg.lNbreLignesEcritesMP100 > 0 || !bBack)
                {
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileName, EnumAffDialogException.Yes))
                    {
                        // The old destination is deleted before FileCopy writes the new content to
                        // that path.
                        Kill(szPathFileName);
                    }
                    FileCopy(szFileNameTempo, szPathFileName);
                }

                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameTempo, EnumAffDialogException.Yes))
                {
                    Kill(szFileNameTempo);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "FinGenererFichierMP100", szPathFileName, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Runs the account export end to end. DebutGenererFichierMP100LoadXml comes first because
        /// it sets the entity code, period end and file handle that the later steps read. The error
        /// table for this application code is cleared before any check writes to it.
        /// lTailleCptExercice is computed before GenererFichierTiers, whose padded-account lookup
        /// depends on it. The database is closed before FinGenererFichierMP100, which works only on
        /// files.
        /// </summary>
        public void LancerGenererFichierTiersMP100(StruArg strArgArg)
        {
            StruMP100 strMP100 = new StruMP100(ArgumentsDAO, ClassesDAO);

            strMP100.Initialize();
            DebutGenererFichierMP100LoadXml(ref strArgArg, ref strMP100, 1);
            // The connection is opened from strMP100.strArg, which DebutGenererFichierMP100LoadXml
            // filled from the argument passed in.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMP100.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strMP100.strArg, strMP100.strArg.strArgConst.vszCodeApplicationErrFactFrm);
            strMP100.lTailleCptExercice = lRechTailleCompteInExercices(ref strMP100);
            // The three checks only log to the error table; the export decisions are made again
            // inside GenererFichierTiers.
            TesterCompteClientAvecMauvaisFormat(ref strMP100);
            TesterCompteClientExemplaireMultiples(ref strMP100);
            TesterDossiersSansCompteClient(ref strMP100);
            GenererFichierTiers(ref strMP100);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMP100.strArg.strTbaSql);
            FinGenererFichierMP100(ref strMP100, 1);
        }

        #endregion
    }
}
