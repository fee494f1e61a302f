/*
 * Turns selected invoices into accounting rows in the TempImportMP100 work table, one invoice at a
 * time, and then calls a sibling class to produce the XML or text output from that table. Every
 * piece of run state lives in the StruImprFactures passed by ref between methods: the open
 * recordsets, the current invoice's structures, the row being built in strComptaFact.strTim and
 * the running row number lNoEnregTim. bTransfererFacturesVersTim empties this post's rows, walks
 * the invoice recordset and checks each invoice. Each invoice that passes gets product rows
 * grouped by account and section, VAT rows, and client or instalment rows. Refusals go to an error
 * table, in one mode also to the invoice's FactureLibelle row, and a one-line outcome can be
 * written to a result text file.
 */
using Microsoft.VisualBasic;
using System;
using ADODB;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.Billing;
using CalneLia.Billing.Model;
using BillingDAO.ConstantsTypes.Enums;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// The class keeps only helper objects of its own. Everything that changes during a run,
    /// including counters, flags and open recordsets, is carried in the StruImprFactures that the
    /// entry points create and pass by ref.
    /// </summary>
    public class MP100Factures02
    {
        /// <summary>
        /// Shared run context. It also supplies the billing service that receives one event per
        /// accounted invoice of the printing type, and the main-window progress and hide calls used
        /// during a run.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to every helper called here: database access, record lookups, structure fillers,
        /// error logging and the sibling invoice classes whose methods run before and after the
        /// transfer.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Resets the TIM, TempRIB, instalment and dossier-history structures before they are
        /// refilled, so the next invoice or lookup starts from cleared fields.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// Stores the two shared contexts and builds the helper objects at once. The copy-file
        /// settings are read from ArgumentsDAO here, so that object must be populated before
        /// construction.
        /// </summary>
        public MP100Factures02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Puts an amount on exactly one side of the current TIM row and zeroes the other side.
        /// bCreditArg names the side that a positive amount goes to; a negative amount goes to the
        /// opposite side as its absolute value. Example: credit side with -120 gives debit 120 and
        /// credit 0, debit side with -120 gives debit 0 and credit 120. Zero counts as positive, so
        /// both sides end at 0.
        /// </summary>
        private void RensTimMontantCreditDebit(ref StruImprFactures strImprFacturesArg, double lfMontantArg, bool bCreditArg)
        {
            // Credit side is what product, VAT and deposit-VAT rows ask for.
            if (bCreditArg)
            {
                if (lfMontantArg >= 0)
                {
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit = 0;
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit = lfMontantArg;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit = Math.Abs(lfMontantArg);
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit = 0;
                }
            }
            else
            {
                // Debit side is what client, amount-due, imputation, instalment and deposit rows
                // ask for.
                if (lfMontantArg >= 0)
                {
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit = lfMontantArg;
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit = 0;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit = 0;
                    strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit = Math.Abs(lfMontantArg);
                }
            }
        }

        /// <summary>
        /// Builds one shared WHERE clause from strComptaFact and then opens, reopens or empties
        /// TempImportMP100 according to enumTimOpenRecordSet. Callers set
        /// bOpenRcdTimWithEcrituresTimOk, the two date bounds, enumDatasFromEcheancierForCompta and
        /// enumTimOpenRecordSet before calling. None of them is reset here, so values left by an
        /// earlier call still apply. Errors are shown and logged by the catch, not rethrown.
        /// </summary>
        public void OpenRecordSetTimForCompta(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                string szSqlWithNoState;
                string szSqlComplement;
                string szOrderBy;
                // Rows are always restricted to the current post and the accounting application
                // code, the same two values InsertTempImportMP100 stamps on every row it writes,
                // so each run only sees and deletes its own rows.
                szSqlWithNoState = " From TempImportMP100 Where timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.GetUserIdCoalaFrm(), false);
                szSqlWithNoState += " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact, false);
                // Used by the multi-instalment check to keep only rows flagged timComptabilisation
                // = 1.
                if (strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk == true)
                {
                    szSqlWithNoState = szSqlWithNoState + " And timComptabilisation = 1 ";
                }
                // A null bound means no limit on that side; both bounds are inclusive because the
                // clause uses >= and <=.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut) == false)
                {
                    szSqlWithNoState += " And timDatePiece >= ";
                    szSqlWithNoState += ClassesDAO.Library.szRenvDateSQL(strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut, true, false);
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin) == false)
                {
                    szSqlWithNoState = szSqlWithNoState + " And timDatePiece <= ";
                    szSqlWithNoState += ClassesDAO.Library.szRenvDateSQL(strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin, true, false);
                }
                // The multi-instalment test looks for rows whose multi-instalment flag is false;
                // IsNull maps a NULL flag to 0 so those rows match as well.
                if (strImprFacturesArg.strComptaFact.enumTimOpenRecordSet == EnumTimOpenRecordSet.OpenRcdTimTestMultiEcheance)
                {
                    szSqlWithNoState = szSqlWithNoState + " And IsNull(timExeSaisieMultiEcheance, 0) = ";
                    szSqlWithNoState += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                }
                // Filters on whether a row was written as schedule data. The with-schedule case
                // also pins the invoice number from strTim.vlTimNoEnregFac, so that field must
                // hold the wanted invoice before the call. None adds no filter at all.
                switch (strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta)
                {
                    case EnumDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta:
                        szSqlWithNoState += " And IsNull(timDatasFromEcheancierForCompta, 0) = ";
                        szSqlWithNoState += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        szSqlWithNoState += " And IsNull(timNoEnregFac, 0) = ";
                        szSqlWithNoState += ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFac, false);
                        break;
                    case EnumDatasFromEcheancierForCompta.WithoutDatasFromEcheancierCompta:
                        szSqlWithNoState += " And IsNull(timDatasFromEcheancierForCompta, 0) = ";
                        szSqlWithNoState += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    case EnumDatasFromEcheancierForCompta.None:
                        // no specific filter
                        break;
                    default:
                        break;
                }
                // The sort keys depend on iTypeTraitement. Types 3, 9 and 10 have their own keys.
                // Every other type sorts by invoice, piece number and row number, which keeps each
                // invoice's rows in the order InsertTempImportMP100 numbered them.
                szOrderBy = " Order By ";
                switch (strImprFacturesArg.iTypeTraitement)
                {
                    case 3:
                        szOrderBy += "timCodeJournal, timDatePiece";
                        break;
                    case 9:
                        szOrderBy += "timCodeJournal, timDatePiece, timNumeroPieceNoEnregFac";
                        break;
                    case 10:
                        // For type 10 the keys follow the schedule filter: schedule rows come in
                        // due-date order, the other two settings use journal, piece and row order.
                        switch (strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta)
                        {
                            case EnumDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta:
                                szOrderBy += "timDateEcheance, timNoEnreg";
                                break;
                            case EnumDatasFromEcheancierForCompta.WithoutDatasFromEcheancierCompta:
                                szOrderBy += "timCodeJournal, timNumeroPieceNoEnregFac, timNoEnregFac, timNoEnreg";
                                break;
                            case EnumDatasFromEcheancierForCompta.None:
                                szOrderBy += "timCodeJournal, timNumeroPieceNoEnregFac, timNoEnregFac, timNoEnreg";
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        szOrderBy += "timNoEnregFac, timNumeroPiece, timNoEnreg";
                        break;
                }
                // Each case closes its target recordset before opening it again, because an ADO
                // recordset cannot be opened while it is already open.
                switch (strImprFacturesArg.strComptaFact.enumTimOpenRecordSet)
                {
                    // Opens the full ordered rows into rcdTimOrig and the distinct journal codes
                    // into rcdTimADOJournal. The journal query carries no ORDER BY, so the journal
                    // order is whatever the server returns.
                    case EnumTimOpenRecordSet.OpenRcdTimADORecordSet:
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimOrig);
                        string szSql = "Select *" + szSqlWithNoState + szOrderBy;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, szSql, strImprFacturesArg.strArg);
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimADOJournal);
                        szSql = "Select Distinct timCodeJournal" + szSqlWithNoState;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimADOJournal, szSql, strImprFacturesArg.strArg);
                        break;
                    // Reads the same filtered and ordered rows into the schedule recordset only.
                    case EnumTimOpenRecordSet.OpenRcdTimEcheancierForCompta:
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta);
                        szSql = "Select *" + szSqlWithNoState + szOrderBy;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta, szSql, strImprFacturesArg.strArg);
                        break;
                    // Same two recordsets as the ADO case, opened with the journal list first.
                    case EnumTimOpenRecordSet.OpenRcdTimJournal:
                    case EnumTimOpenRecordSet.OpenRcdTimJournalAndRcdTimADORecordSet:
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimADOJournal);
                        szSql = "Select Distinct timCodeJournal" + szSqlWithNoState;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimADOJournal, szSql, strImprFacturesArg.strArg);
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimOrig);
                        szSql = "Select *" + szSqlWithNoState + szOrderBy;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimOrig, szSql, strImprFacturesArg.strArg);
                        break;
                    // The multi-instalment test reads the filtered rows into their own recordset,
                    // which bComptabiliserFacturesWithMultiEcheances counts and then closes.
                    case EnumTimOpenRecordSet.OpenRcdTimTestMultiEcheance:
                        ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimTestMultiEcheance);
                        szSql = "Select *" + szSqlWithNoState + szOrderBy;
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strComptaFact.rcdTimTestMultiEcheance, szSql, strImprFacturesArg.strArg);
                        break;
                    // Deletes this post's rows for the application instead of opening anything,
                    // and restarts the row counter so the next InsertTempImportMP100 numbers its
                    // row 1.
                    case EnumTimOpenRecordSet.OpenRcdTimDelete:
                        ClassesDAO.SupprTablesTemp01.SupprTempImportMP100(strImprFacturesArg.strArg, strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
                        strImprFacturesArg.strComptaFact.lNoEnregTim = 0;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exT)
            {
                // The error is shown in a dialog and logged to the local error log without being
                // rethrown, so the caller carries on as if the call had finished.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "OpenRecordSetTimForCompta", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Removes the first occurrence of szLibUnMoisArg from a label. The text before the match
        /// is kept as is, and the text after it is trimmed and appended. InStr here compares
        /// case-sensitively. Example: 'Honoraires janvier 2024' with 'janvier' matches at position
        /// 12, keeps 'Honoraires ' and appends '2024', giving 'Honoraires 2024'. With no match the
        /// input is returned unchanged, and callers detect success by comparing with the input.
        /// </summary>
        private string szTraiterLibelleComptaFactUnLibMoisMill(string szLibelleLfaArg, string szLibUnMoisArg)
        {
            string szReturn;
            string szDebutLibelle;
            string szEndLibelle;
            int lInsOccInitial;
            lInsOccInitial = Strings.InStr(szLibelleLfaArg, szLibUnMoisArg);
            if (lInsOccInitial != 0)
            {
                // The space before the removed word stays, and Trim only cleans the tail, so a
                // word between two spaces leaves exactly one space behind.
                szDebutLibelle = Strings.Mid(szLibelleLfaArg, 1, lInsOccInitial - 1);
                szEndLibelle = Strings.Mid(szLibelleLfaArg, lInsOccInitial + Strings.Len(szLibUnMoisArg));
                // When nothing follows the match the result keeps its trailing space. Example:
                // 'Honoraires 2024' minus '2024' gives 'Honoraires '.
                if (Strings.Len(szEndLibelle) > 0)
                {
                    szDebutLibelle = szDebutLibelle + Strings.Trim(szEndLibelle);
                }
                szReturn = szDebutLibelle;
            }
            else
            {
                szReturn = szLibelleLfaArg;
            }
            return szReturn;
        }

        /// <summary>
        /// Tries five spellings of one month name and stops at the first that changes the label: as
        /// given, upper case, lower case, lower case with é, è and û replaced by plain letters, and
        /// unaccented with the given casing. Success is detected by inequality with the input, so
        /// each later attempt runs only while the label is still unchanged.
        /// </summary>
        private string szTraiterLibelleComptaFactUnMois(string szLibelleLfaArg, string szLibUnMoisArg)
        {
            string szReturn;
            string szTmpLib;
            szTmpLib = szLibUnMoisArg;
            szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, szTmpLib);
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, Strings.UCase(szTmpLib));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, Strings.LCase(szTmpLib));
            }
            // The accent-free forms let a label typed without accents still match, for example
            // 'fevrier' for a name given with é.
            if (szReturn == szLibelleLfaArg)
            {
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szLibUnMoisArg, "é", "e"));
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szTmpLib, "è", "e"));
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szTmpLib, "û", "u"));
                szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, Strings.LCase(szTmpLib));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szLibUnMoisArg, "é", "e"));
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szTmpLib, "è", "e"));
                szTmpLib = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszRemplacerCaracteresDansChaine(szTmpLib, "û", "u"));
                szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, szTmpLib);
            }
            return szReturn;
        }

        /// <summary>
        /// Removes at most one month name. The twelve months are tried in calendar order, each
        /// through szFirstCaracterLower and then the five spellings, and the first removal that
        /// changes the label wins. So 'janvier et février' loses only 'janvier'. The ref parameter
        /// is never reassigned here.
        /// </summary>
        private string szTraiterLibelleComptaFactTousMois(ref string szLibelleLfaArg)
        {
            string szReturn;
            szReturn = szLibelleLfaArg;
            szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Janvier"));
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Février"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Mars"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Avril"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Mai"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Juin"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Juillet"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Août"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Septembre"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Octobre"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Novembre"));
            }
            if (szReturn == szLibelleLfaArg)
            {
                szReturn = szTraiterLibelleComptaFactUnMois(szLibelleLfaArg, ClassesDAO.Library.szFirstCaracterLower("Décembre"));
            }
            return szReturn;
        }

        /// <summary>
        /// Removes the first year from 1990 to 2060 found in the label, trying years in ascending
        /// order. Setting the counter to 2101 ends the loop after the first hit. A label holding
        /// '1995 2020' loses only '1995', and years outside the range stay. With no hit, the last
        /// attempt returns the label unchanged.
        /// </summary>
        private string szTraiterLibelleComptaFactTousMill(ref string szLibelleLfaArg)
        {
            string szReturn;
            int lIncMillesime;
            szReturn = szLibelleLfaArg;
            for (lIncMillesime = 1990; lIncMillesime <= 2060; lIncMillesime++)
            {
                szReturn = szTraiterLibelleComptaFactUnLibMoisMill(szLibelleLfaArg, Convert.ToString(lIncMillesime));
                if (szReturn != szLibelleLfaArg)
                {
                    lIncMillesime = 2101;
                }
            }
            return szReturn;
        }

        /// <summary>
        /// Chooses the accounting label for the current invoice and stores it, together with the
        /// raw first-line label, in strComptaFact for RensSomeLibellesOnTimFromFac. Priority:
        /// FactureLibelle label, else the first line's label, else 'Fact/' plus the piece number.
        /// Example with both strip options and the name option on, first line 'Honoraires janvier
        /// 2024', dossier N1: the year pass gives 'Honoraires janvier ', the month pass 'Honoraires
        /// ', and the prefix 'N1 Honoraires '.
        /// </summary>
        private void RenvLibellePourComptabiliserSql(ref StruImprFactures strImprFacturesArg)
        {
            TableLignesFactures tabLfa = new TableLignesFactures();
            // Loads the invoice's first line for the fallback label and for szLibelleFromLfa; the
            // lookup's boolean result is not used.
            ClassesDAO.RechEnregTables.bRechEnregRechFirstLignesFacturesWithNoEnreg(strImprFacturesArg.strArg, tabLfa, strImprFacturesArg.strFac.vlFacNoEnreg);
            var szLibelleTrait = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFab.vszFabLibelleComptabilisation);
            // The first line's label replaces the FactureLibelle label only when the latter is
            // empty.
            if (ClassesDAO.CopyLibrary.szNullVide(szLibelleTrait) == "" && ClassesDAO.CopyLibrary.szNullVide(tabLfa.vszLfaLibelle) != "")
            {
                szLibelleTrait = ClassesDAO.CopyLibrary.szNullVide(tabLfa.vszLfaLibelle);
            }
            string szLibelleTmp;
            if (ClassesDAO.CopyLibrary.szNullVide(szLibelleTrait) != "")
            {
                szLibelleTmp = szLibelleTrait;
                // The strip options are integer flags on the invoicing group's settings
                // (strGraFac). The year pass runs before the month pass, and each one works on the
                // output of the one before.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraLigneComptableSansMillesime))
                {
                    szLibelleTmp = szTraiterLibelleComptaFactTousMill(ref szLibelleTmp);
                }
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraLigneComptableSansMois))
                {
                    szLibelleTmp = szTraiterLibelleComptaFactTousMois(ref szLibelleTmp);
                }
            }
            else
            {
                // Fallback label, e.g. piece F1 gives 'Fact/F1'. Year and month stripping are not
                // applied to it, but the client-name prefix below still is.
                szLibelleTmp = "Fact/" + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
            }
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraLigneComptableAvecNomClient))
            {
                // The prefix is the dossier name followed by a single space.
                szLibelleTmp = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier) + " " + szLibelleTmp;
            }
            strImprFacturesArg.strComptaFact.szLibelleComptabilisationLoc = szLibelleTmp;
            strImprFacturesArg.strComptaFact.szLibelleFromLfa = ClassesDAO.CopyLibrary.szNullVide(tabLfa.vszLfaLibelle);
        }

        /// <summary>
        /// Returns the group's own journal code when one is set. Otherwise it returns 'Ve' followed
        /// by the group code's first three characters in upper case, or fewer when the code is
        /// shorter. Examples: 'ab12' gives 'VeAB1', 'x' gives 'VeX', and an empty group code gives
        /// just 'Ve'. Both ref parameters are only read.
        /// </summary>
        public string szCodeJournalWithGrpFact(ref TableGroupes strGrpArg, ref TableGroupeAutre strGraArg)
        {
            string szReturn;
            int lLenChaine;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGraArg.vszGraCodeJournalComptabilisation)) > 0)
            {
                szReturn = strGraArg.vszGraCodeJournalComptabilisation;
            }
            else
            {
                szReturn = "Ve";
                lLenChaine = Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGrpArg.vszGrpCodeGroupe));
                if (lLenChaine > 0)
                {
                    int lNblCar;
                    if (lLenChaine < 3)
                    {
                        lNblCar = lLenChaine;
                    }
                    else
                    {
                        lNblCar = 3;
                    }
                    szReturn = szReturn + Strings.UCase(Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(strGrpArg.vszGrpCodeGroupe), 1, lNblCar));
                }
            }
            return szReturn;
        }

        /// <summary>
        /// Decides once whether the result file may be written: a null or empty path disables
        /// writing. Once bPrepareFileComptaTxt is set, the decision is not made again, so a path
        /// assigned after the first call has no effect on it.
        /// </summary>
        private void PrepareFichierComptaTxt(ref StruImprFactures strImprFacturesArg)
        {
            if (strImprFacturesArg.strComptaFact.bPrepareFileComptaTxt == false)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm) ||
                    Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm)) == 0)
                {
                    strImprFacturesArg.strComptaFact.bCanWriteInFileComptaTxt = false;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.bCanWriteInFileComptaTxt = true;
                }
                strImprFacturesArg.strComptaFact.bPrepareFileComptaTxt = true;
            }
        }

        /// <summary>
        /// Builds the result-file path from the temporary-files folder, with a trailing backslash
        /// added by szRajouteAntiBarre, and the file name from the processing arguments. It also
        /// creates that folder. The path field is assigned last, so on an exception it keeps its
        /// previous value and the catch reports the partial path.
        /// </summary>
        public void PreparePathFileNameResultTxtCompta(ref StruImprFactures strImprFacturesArg)
        {
            string szPathFileName = "";
            try
            {
                szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                szPathFileName += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strArg.strArgTrait.vszFileNameResultTxtComptaFrm);
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm = szPathFileName;
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT,
                    "PreparePathFileNameResultTxtCompta", szPathFileName, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Closes the result file only when it is flagged as open, and clears the flag. A later
        /// EcrireDansFileResultTxtCompta therefore reopens the file and starts it again.
        /// </summary>
        public void CloseFileResultTxtCompta(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                if (strImprFacturesArg.strComptaFact.bOpenFileComptaTxt == true)
                {
                    FileSystem.FileClose(strImprFacturesArg.strComptaFact.iNumFileComptaTxt);
                    strImprFacturesArg.strComptaFact.bOpenFileComptaTxt = false;
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "CloseFileResultTxtCompta", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes one line holding the text form of bTestsOKArg to the result file, opening the
        /// file on first use. Each open deletes any existing file and opens in Output mode, so
        /// every open starts an empty file. When the multi-instalment check runs after the
        /// transfer, both write and close in turn, and the file is left with only the second
        /// outcome.
        /// </summary>
        public void EcrireDansFileResultTxtCompta(ref StruImprFactures strImprFacturesArg, bool bTestsOKArg)
        {
            PrepareFichierComptaTxt(ref strImprFacturesArg);
            if (strImprFacturesArg.strComptaFact.bCanWriteInFileComptaTxt == true)
            {
                if (strImprFacturesArg.strComptaFact.bOpenFileComptaTxt == false)
                {
                    if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm), CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                    {
                        FileSystem.Kill(strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm);
                    }
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                    // FreeFile picks an unused VB file number. It is kept in strComptaFact so that
                    // later writes and the close use the same handle.
                    strImprFacturesArg.strComptaFact.iNumFileComptaTxt = FileSystem.FreeFile();
                    FileSystem.FileOpen(strImprFacturesArg.strComptaFact.iNumFileComptaTxt, strImprFacturesArg.strComptaFact.vszPathNameFileResultTxtComptaFrm, OpenMode.Output);
                    strImprFacturesArg.strComptaFact.bOpenFileComptaTxt = true;
                }
                // szRenvUpperTrueFalseWithBoolean turns the outcome into text for the single line
                // written per open.
                FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileComptaTxt, ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bTestsOKArg) + "\r\n");
            }
        }

        /// <summary>
        /// Builds the opening of an error message for the current invoice, worded per processing
        /// type, then appends the dossier name and code. For the printing type with piece F1,
        /// dossier N1 and code C1 it gives 'Impossible de comptabiliser la facture F1  (Dossier :
        /// N1/C1) ', with two spaces before the parenthesis. Without a piece number the record
        /// number appears instead, as '(42 )'. Any other type returns an empty string with no
        /// dossier part.
        /// </summary>
        private string szLibErr2DebutComptabilisation(ref StruImprFactures strImprFacturesArg)
        {
            string szReturn;
            bool bVerif;
            szReturn = "";
            bVerif = false;
            switch (strImprFacturesArg.iTypeTraitement)
            {
                case ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures:
                    szReturn = "Impossible de comptabiliser la facture ";
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece)) == 0)
                    {
                        szReturn = szReturn + "(" + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlFacNoEnreg)) + " " + ")";
                    }
                    else
                    {
                        szReturn += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
                    }
                    szReturn = szReturn + Strings.Space(1);
                    bVerif = true;
                    break;
                // Type 2 always shows the record number and adds the piece number after it when
                // there is one, e.g. 'la facture (42) F1 '.
                case 2:
                    szReturn = "Impossible de transférer vers Moyens de paiement 100 ";
                    szReturn = szReturn + "la facture (" + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlFacNoEnreg)) + ")";
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece)) > 0)
                    {
                        szReturn = szReturn + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
                    }
                    szReturn = szReturn + Strings.Space(1);
                    bVerif = true;
                    break;
                // The two investment types use the direct-debit wording, with the same
                // record-number and piece layout as type 2.
                case ConstGestionAbonnements.gcDatasEnvoiMp100_EnregistrerRemisesInvest:
                case ConstGestionAbonnements.gcDatasEnvoiMp100_ResultatDossiersInvestCompta24:
                    szReturn = "Impossible de prélever ";
                    szReturn = szReturn + "la facture (" + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlFacNoEnreg)) + ")";
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece)) > 0)
                    {
                        szReturn = szReturn + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
                    }
                    szReturn = szReturn + Strings.Space(1);
                    bVerif = true;
                    break;
            }
            if (bVerif == true)
            {
                szReturn = szReturn + " (Dossier : " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier);
                szReturn = szReturn + "/" + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier);
                szReturn = szReturn + ")" + Strings.Space(1);
            }
            return szReturn;
        }

        /// <summary>
        /// Stores szMessErrArg in fabErreur of the invoice's FactureLibelle row. With a non-empty
        /// message it first makes sure the row exists, adding one keyed by invoice record number
        /// and GUID. The UPDATE then writes the message, cleaned by szEpurStringConstants and cut
        /// to 500 characters. With an empty message no row is created, so the UPDATE changes only a
        /// row that already exists.
        /// </summary>
        public void UpdateFactureLibelleWithErreur(ref StruImprFactures strImprFacturesArg, string szMessErrArg)
        {
            string szSql;
            string szWhereFabRefGuidFac;
            Recordset rcdLibOrig = new Recordset();
            try
            {
                // The existence check and the UPDATE both find the row by invoice record number
                // (fabNoEnregFac).
                szWhereFabRefGuidFac = Strings.Space(1) + "Where" + Strings.Space(1) + "fabNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                if (Strings.Len(szMessErrArg) > 0)
                {
                    szSql = "Select * From FactureLibelle " + szWhereFabRefGuidFac;
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLibOrig, szSql, strImprFacturesArg.strArg);
                    // A zero RecordCount is taken to mean the invoice has no FactureLibelle row
                    // yet; AddNew and Update create it before the UPDATE statement runs.
                    if (rcdLibOrig.RecordCount == 0)
                    {
                        rcdLibOrig.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdLibOrig, "fabNoEnregFac",
                            strImprFacturesArg.strFac.vlFacNoEnreg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdLibOrig, "fabRefGuidFac",
                            strImprFacturesArg.strFac.vszFacGuid);
                        rcdLibOrig.Update();
                    }
                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdLibOrig);
                }
                szSql = "Update FactureLibelle Set fabErreur = ";
                // Message cleaned by szEpurStringConstants, cut to its first 500 characters, then
                // quoted by szRenvChaineSQL.
                szSql += ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(ClassesDAO.Library.szEpurStringConstants(szMessErrArg), 1, 500), false);
                szSql += szWhereFabRefGuidFac;
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strImprFacturesArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "UpdateFactureLibelleWithErreur", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Copies the current row of rcdLfaADO into the mission, mission-other, invoice-line,
        /// category and invoice-comment structures. The grouping loop calls it after every move, so
        /// bTestAjoutCpteursFromComptaFact compares the new line with the running group.
        /// </summary>
        private void RensAllStruLigneFactureCompta(ref StruImprFactures strImprFacturesArg)
        {
            ClassesDAO.RensStructTables.RensStruTableMissions(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMis);
            ClassesDAO.RensStructTables.RensStruTableMissionAutre(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMia);
            ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
            ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);
            ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCof);
        }

        /// <summary>
        /// Clears the running group's account, section and total before an invoice's first line, so
        /// nothing from the previous invoice remains.
        /// </summary>
        private void RazElementsGroupComptaFact(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strComptaFact.vszCompteLfa = null;
            strImprFacturesArg.strComptaFact.vszCodeSectionAnalytique = null;
            strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect = null;
        }

        /// <summary>
        /// Starts a new group from the current line: its account, its analytic section, and its
        /// amount rounded with lfMoneyRounded to the currency's decimal count.
        /// </summary>
        private void InitCpteursFromComptaFact(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strComptaFact.vszCompteLfa = strImprFacturesArg.strLfa.vszLfaCompte;
            strImprFacturesArg.strComptaFact.vszCodeSectionAnalytique = strImprFacturesArg.strLfa.vszLfaCodeSectionAnalytique;
            strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect =
                ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
        }

        /// <summary>
        /// Reports whether the current line starts a new group, meaning its account or its analytic
        /// section differs from the running group's. Both sides go through szNullVide first, and
        /// the comparison is exact and case-sensitive.
        /// </summary>
        private bool bTestAjoutCpteursFromComptaFact(ref StruImprFactures strImprFacturesArg)
        {
            bool bReturn = false;
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.vszCompteLfa) !=
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaCompte))
            {
                bReturn = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.vszCodeSectionAnalytique) !=
                ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaCodeSectionAnalytique))
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Adds the current line to the running total. The line amount is rounded with
        /// lfMoneyRounded at the currency's decimal count before the addition, and the sum is
        /// rounded again.
        /// </summary>
        private void CumulCpteursFromComptaFact(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect =
                ClassesDAO.Library.lfMoneyRounded((ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect)
                    + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), 
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie)),
                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
        }

        /// <summary>
        /// Completes the current TIM row with invoice, dossier and group data and appends it
        /// through strRcdDestTim. The caller must already have set amounts, accounts, due date and
        /// flags; this method adds only the shared fields. Any field the caller did not set keeps
        /// the value written for the previous row. In direct-debit mode a TempRIB row with the same
        /// row number is also added, linking the two.
        /// </summary>
        private void InsertTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                string szLibDossier;
                // Dossier caption built from name, company name and code by
                // szRenvChaineWith3Chaines.
                szLibDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier),
                    ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale),
                    ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier));
                strImprFacturesArg.strComptaFact.strTim.vszTimCodeJournal = strImprFacturesArg.strComptaFact.szCodeJournalLoc;
                strImprFacturesArg.strComptaFact.strTim.vszTimCodeGroupeFacturation = strImprFacturesArg.strGrpFac.vszGrpCodeGroupe;
                strImprFacturesArg.strComptaFact.strTim.vszTimCodeEntiteFacturation = strImprFacturesArg.strDosEntite.vszDosCodeDossier;
                // Combines piece and record number, e.g. piece F1 and record 42 give 'F1-42'; with
                // no piece it gives '-42'.
                strImprFacturesArg.strComptaFact.strTim.vszTimNumeroPieceNoEnregFac = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece) + "-" + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlFacNoEnreg));
                strImprFacturesArg.strComptaFact.strTim.vszTimModeReglement = strImprFacturesArg.strFac.vszFacModeReglement;
                strImprFacturesArg.strComptaFact.strTim.vszTimNumeroPiece = strImprFacturesArg.strFac.vszFacNumeroPiece;
                strImprFacturesArg.strComptaFact.strTim.vszTimReferencePiece = strImprFacturesArg.strFac.vszFacNumeroPiece;
                strImprFacturesArg.strComptaFact.strTim.vTimDatePiece = strImprFacturesArg.strFac.vFacDate;
                strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFae = strImprFacturesArg.strFae.vlFaeNoEnreg;
                strImprFacturesArg.strComptaFact.strTim.vlTimGrpNoEnregDos = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                strImprFacturesArg.strComptaFact.strTim.vszTimCodeDossier = strImprFacturesArg.strDos.vszDosCodeDossier;
                strImprFacturesArg.strComptaFact.strTim.vszTimLibelleDossier = szLibDossier;
                strImprFacturesArg.strComptaFact.strTim.vszTimEtatFacture = strImprFacturesArg.strFac.vszFacEtat;
                strImprFacturesArg.strComptaFact.strTim.viTimFacVerrouillee = strImprFacturesArg.strFac.viFacVerrouillee;
                strImprFacturesArg.strComptaFact.strTim.vTimFacDateFacture = strImprFacturesArg.strFac.vFacDate;
                // Currency is the fixed literal 'EUR' on every row.
                strImprFacturesArg.strComptaFact.strTim.vszTimMonnaie = "EUR";
                // A missing invoice date leaves the invoice month null; otherwise the month comes
                // from vRechDateFinMois applied to the invoice date.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDate) == false)
                {
                    strImprFacturesArg.strComptaFact.strTim.vTimMoisFacture = ClassesDAO.CopyLibrary.vRechDateFinMois(strImprFacturesArg.strFac.vFacDate);
                }
                else
                {
                    strImprFacturesArg.strComptaFact.strTim.vTimMoisFacture = null;
                }
                strImprFacturesArg.strComptaFact.strTim.vszTimFacGuid = strImprFacturesArg.strFac.vszFacGuid;
                strImprFacturesArg.strComptaFact.strTim.vszTimFaeGuid = strImprFacturesArg.strFae.vszFaeGuid;
                // The counter carries on across invoices within a run. In this class it is set
                // back to 0 only after the TIM delete and after the TempRIB clearing in
                // bTransfererFacturesVersTim.
                strImprFacturesArg.strComptaFact.lNoEnregTim = strImprFacturesArg.strComptaFact.lNoEnregTim + 1;
                strImprFacturesArg.strComptaFact.strTim.vszTimNoPoste = strImprFacturesArg.strArg.GetUserIdCoalaFrm();
                strImprFacturesArg.strComptaFact.strTim.vszTimCodeApplication = strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                strImprFacturesArg.strComptaFact.strTim.vlTimNoEnreg = strImprFacturesArg.strComptaFact.lNoEnregTim;
                // The analytic account already on the row is passed through
                // vszRenvoieVariantChaine before the record is written.
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique, false);
                // AddNew, the field fill and the update run in this order on the same destination
                // recordset. That recordset was opened by CloseOpenRecordSetRcdDest at the start
                // of the run.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
                ClassesDAO.RensEnregTables01.RensEnregTableTempImportMP100(ref strImprFacturesArg.strRcdDestTim.rcdDest, ref strImprFacturesArg.strComptaFact.strTim);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
                // Direct-debit runs also store the bank details held in strTir, once per TIM row.
                // strTir is filled per invoice in TransfererOneFactureVersTempImportMP100.
                if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg) == true)
                {
                    strImprFacturesArg.strComptaFact.strTir.vszTirNoPoste = strImprFacturesArg.strArg.GetUserIdCoalaFrm();
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodeApplication = strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                    strImprFacturesArg.strComptaFact.strTir.vlTirNoEnreg = strImprFacturesArg.strComptaFact.lNoEnregTim;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTir, strImprFacturesArg.strArg);
                    ClassesDAO.RensEnregTables01.RensEnregTableTempRIB(ref strImprFacturesArg.strRcdDestTir.rcdDest, ref strImprFacturesArg.strComptaFact.strTir);
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTir, strImprFacturesArg.strArg);
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "InsertTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the running group as one credit row on the group's account and section. A group
        /// whose total is zero is dropped, so lines that cancel each other leave no row. A negative
        /// total becomes a debit through RensTimMontantCreditDebit.
        /// </summary>
        private void AddEnregRegroupeInTempImportMP100ComptaFact(ref StruImprFactures strImprFacturesArg)
        {
            bool bCompteGenSpecial;

            try
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect) != 0)
                {
                    bCompteGenSpecial = false;
                    RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                    RensTimMontantCreditDebit(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.vlfMontantHTOneCptSect), true);
                    // In type 2, an invoice in state H whose group has no account gets the
                    // direct-debit default account from the filter settings. When that setting is
                    // empty it gets the literal fallback account, and in both cases its analytic
                    // account is blanked.
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.vszCompteLfa) == "" && strImprFacturesArg.iTypeTraitement == 2
                        && strImprFacturesArg.strFac.vszFacEtat == "H")
                    {
                        bCompteGenSpecial = true;
                        // --- je choisis le compte de prélèvement si pas d'encaissement
                        if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szComptePrlvtDefaultMP100) == "")
                        {
                            strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = "511";
                        }
                        else
                        {
                            strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szComptePrlvtDefaultMP100;
                        }
                        strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = "";
                    }
                    if (bCompteGenSpecial == false)
                    {
                        strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strComptaFact.vszCompteLfa;
                        strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strComptaFact.vszCodeSectionAnalytique;
                    }
                    // Product rows take the invoice-level due date and are flagged as neither
                    // client nor VAT rows.
                    strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.vDateEcheanceFacture;
                    strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
                    // Marks the row as not coming from the schedule.
                    SetValueFieldTimDatasFromEcheancierForCompta(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                    InsertTempImportMP100(ref strImprFacturesArg);
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "AddEnregRegroupeInTempImportMP100ComptaFact", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Groups the invoice lines by account and analytic section and writes one credit row per
        /// group. Sorting by lfaCompte, then lfaCodeSectionAnalytique, puts equal keys next to each
        /// other, so one pass with a control break suffices. Each move compares the new line with
        /// the running group, writes the group when the key changes, and flushes the last group at
        /// EOF. Example: lines P1/A 100, P1/A 50 and P1/B 30 give two rows, 150 on P1/A and 30 on
        /// P1/B.
        /// </summary>
        private void TransfererLfaFaaVersTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                ((Recordset)strImprFacturesArg.rcdLfaADO).Sort = "lfaCompte, lfaCodeSectionAnalytique";
                // An empty line recordset writes nothing and skips MoveFirst, which would fail on
                // an empty ADO recordset.
                if (((Recordset)strImprFacturesArg.rcdLfaADO).RecordCount > 0)
                {
                    ((Recordset)strImprFacturesArg.rcdLfaADO).MoveFirst();
                    bool bEnd = false;
                    bool bRensCptrCompta = true;
                    RensAllStruLigneFactureCompta(ref strImprFacturesArg);
                    RazElementsGroupComptaFact(ref strImprFacturesArg);
                    while (bEnd == false)
                    {
                        if (((Recordset)strImprFacturesArg.rcdLfaADO).EOF == false)
                        {
                            // bRensCptrCompta makes the first line start the group exactly once;
                            // after that a group starts only when the key changes.
                            if (bRensCptrCompta == true)
                            {
                                bRensCptrCompta = false;
                                InitCpteursFromComptaFact(ref strImprFacturesArg);
                            }
                            ((Recordset)strImprFacturesArg.rcdLfaADO).MoveNext();
                            if (((Recordset)strImprFacturesArg.rcdLfaADO).EOF == false)
                            {
                                RensAllStruLigneFactureCompta(ref strImprFacturesArg);
                                // A key change writes the finished group and starts a new one from
                                // this line; an equal key adds the line to the running total.
                                if (bTestAjoutCpteursFromComptaFact(ref strImprFacturesArg) == true)
                                {
                                    AddEnregRegroupeInTempImportMP100ComptaFact(ref strImprFacturesArg);
                                    InitCpteursFromComptaFact(ref strImprFacturesArg);
                                }
                                else
                                {
                                    CumulCpteursFromComptaFact(ref strImprFacturesArg);
                                }
                            }
                            else
                            {
                                // EOF after a move: the last group is written here, the only place
                                // where it can be flushed.
                                AddEnregRegroupeInTempImportMP100ComptaFact(ref strImprFacturesArg);
                            }
                        }
                        else
                        {
                            bEnd = true;
                        }
                    }
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererLfaFaaVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes one client debit row per instalment, in due-date order, on the invoice's client
        /// account with the instalment's own due date. Every instalment except the last uses its
        /// own rounded amount. The last one takes the invoice's amount due minus the earlier
        /// instalments, so any rounding gap falls on it. Example: amount due 100 with three
        /// instalments of 33.33 gives 33.33, 33.33 and 33.34.
        /// </summary>
        private void TransfererEcheancierVersTempImportMP100(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            try
            {
                ((Recordset)strImprFacturesArg.rcdFaeADO).Sort = "faeDateEcheance";
                if (((Recordset)strImprFacturesArg.rcdFaeADO).RecordCount > 0)
                {
                    ((Recordset)strImprFacturesArg.rcdFaeADO).MoveFirst();
                    bool bEnd = false;
                    // Counts instalments from 1 and is compared with lNbreEcheances to spot the
                    // last one. It is incremented before the EOF test, so it ends one past the
                    // number of rows read.
                    int lIncNbreEcheances = 0;
                    double lfMontantEcheance, lfMontantDu;
                    double lfCumulMontantEcheance = 0;
                    // In direct-debit and accounting modes the flag is set once any instalment is
                    // marked not to be collected or has a non-zero vlfFaeImputationAvoirPrlvt. It
                    // then stays set for the rest of the invoice, and the last instalment uses its
                    // own amount instead of the remainder.
                    bool bTestMontantDu;
                    bool bInsererEcheance;
                    // --- Initialisation variables ---
                    bTestMontantDu = false;
                    while (bEnd == false)
                    {
                        lIncNbreEcheances++;
                        if (((Recordset)strImprFacturesArg.rcdFaeADO).EOF == false)
                        {
                            ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(strImprFacturesArg.rcdFaeADO, strImprFacturesArg.strFae);
                            if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementTraitementComptabiliserFactures(ref strImprFacturesArg))
                            {
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFae.viFaeEcheanceNonPrelevee))
                                {
                                    bTestMontantDu = true;
                                }
                                // A non-zero imputation is added to the TTC amount. Example: TTC
                                // 50 with imputation -20 gives 30 for this instalment.
                                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeImputationAvoirPrlvt) != 0)
                                {
                                    bTestMontantDu = true;
                                    lfMontantEcheance = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC)
                                        + ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeImputationAvoirPrlvt),
                                        strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                }
                                else
                                {
                                    lfMontantEcheance = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC),
                                        strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                }
                            }
                            else
                            {
                                lfMontantEcheance = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC),
                                    strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            // The running total adds the plain rounded TTC amount, without the
                            // imputation, even when the instalment's own amount included it.
                            if (lIncNbreEcheances < strImprFacturesArg.lNbreEcheances)
                            {
                                lfCumulMontantEcheance = lfCumulMontantEcheance
                                    + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFae.vlfFaeMontantTTC),
                                        strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                lfMontantDu = ClassesDAO.Library.lfMoneyRounded(lfMontantEcheance, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            }
                            else if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementTraitementComptabiliserFactures(ref strImprFacturesArg))
                            {
                                if (bTestMontantDu == false)
                                {
                                    // The remainder is not rounded here; it is rounded when passed
                                    // to RensTimMontantCreditDebit below.
                                    lfMontantDu = strImprFacturesArg.strDatasCalcFacture.lfMontantDu - lfCumulMontantEcheance;
                                }
                                else
                                {
                                    lfMontantDu = ClassesDAO.Library.lfMoneyRounded(lfMontantEcheance, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                }
                            }
                            else
                            {
                                lfMontantDu = strImprFacturesArg.strDatasCalcFacture.lfMontantDu - lfCumulMontantEcheance;
                            }
                            // Unsettled instalments are written, except in direct-debit mode when
                            // marked not to be collected. Settled instalments depend on the
                            // processing type.
                            if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFae.vFaeDateReglement))
                            {
                                if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg))
                                {
                                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFae.viFaeEcheanceNonPrelevee) == false)
                                    {
                                        bInsererEcheance = true;
                                    }
                                    else
                                    {
                                        bInsererEcheance = false;
                                    }
                                }
                                else
                                {
                                    bInsererEcheance = true;
                                }
                            }
                            else
                            {
                                switch (strImprFacturesArg.iTypeTraitement)
                                {
                                    case ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures:
                                        bInsererEcheance = true;
                                        break;
                                    // In type 2 a settled instalment is still written, and a
                                    // warning naming its due date is added to the error table
                                    // under the invoice error code.
                                    case 2:
                                        bInsererEcheance = true;
                                        string szLibErr = ClassesDAO.MP100Factures03.szLibErrSupplComptabilisation(ref strImprFacturesArg,
                                            false, false);
                                        szLibErr = szLibErr + ".\r\n";
                                        szLibErr = szLibErr + "Avertissement : l'échéance du ";
                                        szLibErr = szLibErr + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFae.vFaeDateEcheance);
                                        szLibErr = szLibErr + " a déjà été prélevée dans l'état 'Prélèvements SEPA'. ";
                                        szLibErr = szLibErr + "Cette échéance sera transférée dans Moyens de paiement 100.";
                                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg,
                                            strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szLibErr);
                                        break;
                                    // The investment types and any unlisted type skip settled
                                    // instalments.
                                    case ConstGestionAbonnements.gcDatasEnvoiMp100_EnregistrerRemisesInvest:
                                    case ConstGestionAbonnements.gcDatasEnvoiMp100_ResultatDossiersInvestCompta24:
                                        bInsererEcheance = false;
                                        break;
                                    default:
                                        bInsererEcheance = false;
                                        break;
                                }
                            }
                            if (bInsererEcheance == true)
                            {
                                RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                                // Client rows use the debit side, so a positive amount is a debit
                                // and a negative one becomes a credit.
                                RensTimMontantCreditDebit(ref strImprFacturesArg, ClassesDAO.Library.lfMoneyRounded(lfMontantDu, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), false);
                                strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strFac.vszFacCompteClient;
                                strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strFac.vszFacCodeSectionAnalytique;
                                strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.strFae.vFaeDateEcheance;
                                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                                // Flags the row as schedule data directly rather than through
                                // SetValueFieldTimDatasFromEcheancierForCompta, so the caller's
                                // enum argument has no effect on this flag.
                                strImprFacturesArg.strComptaFact.strTim.viTimDatasFromEcheancierForCompta = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                                strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
                                InsertTempImportMP100(ref strImprFacturesArg);
                            }
                            ((Recordset)strImprFacturesArg.rcdFaeADO).MoveNext();
                        }
                        else
                        {
                            bEnd = true;
                        }
                    }
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererEcheancierVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Copies the prepared accounting label onto the TIM row and the raw first-line label onto
        /// the TempRIB row. Every row writer calls it first, so each row carries the current
        /// invoice's labels.
        /// </summary>
        private void RensSomeLibellesOnTimFromFac(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strComptaFact.strTim.vszTimLibelleLigne = strImprFacturesArg.strComptaFact.szLibelleComptabilisationLoc;
            strImprFacturesArg.strComptaFact.strTir.vszTirLfaLibelle = strImprFacturesArg.strComptaFact.szLibelleFromLfa;
        }

        /// <summary>
        /// Sets the schedule-origin flag on the TIM row: true for WithDatasFromEcheancierCompta and
        /// false for None. Any other value leaves the flag as it was on the previous row.
        /// </summary>
        private void SetValueFieldTimDatasFromEcheancierForCompta(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            switch (enumTimDatasFromEcheancierForComptaArg)
            {
                case EnumTimDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta:
                    strImprFacturesArg.strComptaFact.strTim.viTimDatasFromEcheancierForCompta = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    break;
                case EnumTimDatasFromEcheancierForCompta.None:
                    strImprFacturesArg.strComptaFact.strTim.viTimDatasFromEcheancierForCompta = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the client-side fields shared by the TTC, amount-due and imputation rows, sets the
        /// schedule flag from the argument, then inserts the row. Those fields are the client
        /// account and section, the invoice due date, the client flag, the multi-instalment flag
        /// and the instalment count. The amount must already be on the row.
        /// </summary>
        private void RensSomeDatasOnTimFromFacAndInsertTim(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strFac.vszFacCompteClient;
            strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strFac.vszFacCodeSectionAnalytique;
            strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.vDateEcheanceFacture;
            strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
            strImprFacturesArg.strComptaFact.strTim.vlTimNombreEcheancesOfFacture = strImprFacturesArg.lNbreEcheances;
            SetValueFieldTimDatasFromEcheancierForCompta(ref strImprFacturesArg, enumTimDatasFromEcheancierForComptaArg);
            InsertTempImportMP100(ref strImprFacturesArg);
        }

        /// <summary>
        /// Writes the invoice's TTC total as a client debit row. In type 2 a zero total is skipped;
        /// other types write it even when it is zero.
        /// </summary>
        private void TransfererMontantTTCOneFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            try
            {
                bool bTestMontantDu;
                bTestMontantDu = true;
                if (strImprFacturesArg.iTypeTraitement == 2 &&
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTC) == 0)
                {
                    bTestMontantDu = false;
                }
                if (bTestMontantDu == true)
                {
                    RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                    RensTimMontantCreditDebit(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTC, false);
                    RensSomeDatasOnTimFromFacAndInsertTim(ref strImprFacturesArg, enumTimDatasFromEcheancierForComptaArg);
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererMontantTTCOneFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes a client debit row for the amount due after the imputation. It does so only when
        /// lfImputationAvoirPrlvt is negative and the result stays positive. Example: due 120 with
        /// imputation -20 gives a row of 100; with imputation -150 the result is -30 and nothing is
        /// written.
        /// </summary>
        private void TransfererImputationAvoirOneFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            try
            {
                double lfMontantTest;
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfImputationAvoirPrlvt) < 0)
                {
                    lfMontantTest = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantDu)
                        + ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfImputationAvoirPrlvt),
                        strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                    if (lfMontantTest > 0)
                    {
                        RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                        RensTimMontantCreditDebit(ref strImprFacturesArg, lfMontantTest, false);
                        RensSomeDatasOnTimFromFacAndInsertTim(ref strImprFacturesArg, enumTimDatasFromEcheancierForComptaArg);
                    }
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererImputationAvoirOneFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the amount due as a client debit row; a zero amount is skipped.
        /// </summary>
        private void TransfererMontantDuOneFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg, EnumTimDatasFromEcheancierForCompta enumTimDatasFromEcheancierForComptaArg)
        {
            try
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantDu) != 0)
                {
                    RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                    RensTimMontantCreditDebit(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDu, false);
                    RensSomeDatasOnTimFromFacAndInsertTim(ref strImprFacturesArg, enumTimDatasFromEcheancierForComptaArg);
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererMontantDuOneFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the TTC deposit amount as a debit on the deposit account and section prepared for
        /// the invoice. There is no zero check here; both callers reach it only when
        /// lfMontantHTAcompte is non-zero.
        /// </summary>
        private void TransfererMontantAcompteDeduitOneFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                RensTimMontantCreditDebit(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte), false);
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strComptaFact.szLocCompteDefautAcompteDeduit;
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strComptaFact.szLocCodeSectAnaDefautAcompteDeduit;
                strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.vDateEcheanceFacture;
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
                SetValueFieldTimDatasFromEcheancierForCompta(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                InsertTempImportMP100(ref strImprFacturesArg);
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererMontantAcompteDeduitOneFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Fills each of the VAT account, the deposit account and the deposit VAT account that the
        /// group left empty. The value comes from the dossier history record valid at the invoice
        /// date when that field is set, else from a literal fallback. The history search runs only
        /// while tabHistoDossier has no record number, so once a search fills it the later blocks
        /// reuse the same record. Analytic sections are not touched.
        /// </summary>
        private void RechComptesTVAEtComptesAcompte(ref StruImprFactures strImprFacturesArg)
        {
            TableHistoDossier tabHistoDossier = new TableHistoDossier();
            RazStructTables.RazStruTableHistoDossier(tabHistoDossier);
            // Strings.Len returns 0 for null, so a null account goes through the same fallback
            // path as an empty one.
            if (Strings.Len(strImprFacturesArg.strComptaFact.szLocCompteTVA) == 0)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDate) == false
                    && ClassesDAO.CopyLibrary.lNullZero(tabHistoDossier.vlHdoNoEnreg) == 0)
                {
                    // --- Recherche de l'enregistrement concerné ---
                    ClassesDAO.RechEnregTables.bRechEnregHistoDossierWithOneDate(strImprFacturesArg.strArg, tabHistoDossier,
                        strImprFacturesArg.strDosEntite, strImprFacturesArg.strFac.vFacDate);
                }
                // An empty history value falls back to the literal default VAT account.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(tabHistoDossier.vszHdoCompteTVANormal)) > 0)
                {
                    strImprFacturesArg.strComptaFact.szLocCompteTVA = tabHistoDossier.vszHdoCompteTVANormal;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.szLocCompteTVA = "445710";
                }
            }
            if (Strings.Len(strImprFacturesArg.strComptaFact.szLocCompteDefautAcompteDeduit) == 0)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDate) == false
                    && ClassesDAO.CopyLibrary.lNullZero(tabHistoDossier.vlHdoNoEnreg) == 0)
                {
                    // --- Recherche de l'enregistrement concerné ---
                    ClassesDAO.RechEnregTables.bRechEnregHistoDossierWithOneDate(strImprFacturesArg.strArg, tabHistoDossier,
                        strImprFacturesArg.strDosEntite, strImprFacturesArg.strFac.vFacDate);
                }
                // An empty history value falls back to the literal default deposit account.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(tabHistoDossier.vszHdoCompteDefautAcompteDeduit)) > 0)
                {
                    strImprFacturesArg.strComptaFact.szLocCompteDefautAcompteDeduit = tabHistoDossier.vszHdoCompteDefautAcompteDeduit;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.szLocCompteDefautAcompteDeduit = "4191";
                }
            }
            if (Strings.Len(strImprFacturesArg.strComptaFact.szLocCompteDefautTVAAcompteDeduit) == 0)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDate) == false
                    && ClassesDAO.CopyLibrary.lNullZero(tabHistoDossier.vlHdoNoEnreg) == 0)
                {
                    // --- Recherche de l'enregistrement concerné ---
                    ClassesDAO.RechEnregTables.bRechEnregHistoDossierWithOneDate(strImprFacturesArg.strArg, tabHistoDossier,
                        strImprFacturesArg.strDosEntite, strImprFacturesArg.strFac.vFacDate);
                }
                // An empty history value falls back to the literal default deposit VAT account.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(tabHistoDossier.vszHdoCompteDefautTVAAcompteDeduit)) > 0)
                {
                    strImprFacturesArg.strComptaFact.szLocCompteDefautTVAAcompteDeduit = tabHistoDossier.vszHdoCompteDefautTVAAcompteDeduit;
                }
                else
                {
                    strImprFacturesArg.strComptaFact.szLocCompteDefautTVAAcompteDeduit = "44587";
                }
            }
        }

        /// <summary>
        /// Writes every TIM row for one invoice. In direct-debit mode it first gathers and checks
        /// the bank details and copies them into strTir. It then loads the group's default
        /// accounts, the journal code and the label, and computes the invoice figures. For the
        /// printing type and type 2 it writes grouped product rows and VAT rows. A final switch on
        /// the processing type writes the client-side rows: TTC or amount due, deposit rows, and
        /// instalment rows when a schedule exists.
        /// </summary>
        private void TransfererOneFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                string szTrait;
                string szMessageErreur = "";
                string szLibErreur;
                string szMessRib;
                bool bTraitementPrelevementFactures;
                if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg))
                {
                    // Advice text appended to each bank-detail error message.
                    szMessRib = " Avant de produire votre fichier de prélèvements : ";
                    szMessRib += "Veuillez saisir les cordonnées bancaires manquantes dans le dossier permanent OU Supprimer les lignes correspondantes de la liste des prélèvements.";
                    ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strImprFacturesArg.strArg, strImprFacturesArg.strFirstMis, strImprFacturesArg.strFirstMia,
                        strImprFacturesArg.strFirstMic, strImprFacturesArg.strFirstMim, strImprFacturesArg.strFac.vlFacNoEnreg);
                    strImprFacturesArg.strUnEltLignePrelev2.strFac = strImprFacturesArg.strFac;
                    strImprFacturesArg.strUnEltLignePrelev2.strFirstMis = strImprFacturesArg.strFirstMis;
                    strImprFacturesArg.strUnEltLignePrelev2.strFirstMia = strImprFacturesArg.strFirstMia;
                    strImprFacturesArg.strUnEltLignePrelev2.strDoq = strImprFacturesArg.strDoq;
                    strImprFacturesArg.strUnEltLignePrelev2.strDod = strImprFacturesArg.strDod;
                    strImprFacturesArg.strUnEltLignePrelev2.strDos = strImprFacturesArg.strDos;
                    ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strImprFacturesArg.strUnEltLignePrelev2);
                    bTraitementPrelevementFactures = true;
                    // With bTesterIbanMP100 the IBAN key and the BIC are checked, the BIC being
                    // optional. Otherwise foreign IBANs are refused and the RIB key is checked,
                    // with the account number in upper case.
                    if (strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.bTesterIbanMP100 == true)
                    {
                        if (ClassesDAO.RibIban.bControleClefIBANAndCodeBIC(ref strImprFacturesArg.strUnEltLignePrelev2, EnumCodeBICObligatoire.Facultatif) == false)
                        {
                            szMessageErreur = ClassesDAO.RibIban.ErrorsSb.ToString();
                            szMessageErreur += szMessRib;
                            bTraitementPrelevementFactures = false;
                        }
                    }
                    else
                    {
                        if (strImprFacturesArg.strUnEltLignePrelev2.bIBANEtranger == true)
                        {
                            szMessageErreur = "Les IBAN étrangers ne sont pas gérés dans le fichier de prélèvements CFONB.";
                            szMessageErreur += szMessRib;
                            bTraitementPrelevementFactures = false;
                        }
                        else if (ClassesDAO.RibIban.bControleClefRib(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szCodeBanque),
                            ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szCodeGuichet),
                            Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szNumeroCompte)),
                            ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strUnEltLignePrelev2.szClefRib)) == false)
                        {
                            bTraitementPrelevementFactures = false;
                            szMessageErreur += ClassesDAO.RibIban.ErrorsSb.ToString();
                        }
                    }
                    // A failed check logs an error and clears the bank details. The invoice is
                    // still transferred, carrying the cleared fields in strTir.
                    if (bTraitementPrelevementFactures == false)
                    {
                        // Error text made of the type-specific prefix, then the bank-detail error
                        // and the advice.
                        szLibErreur = szLibErr2DebutComptabilisation(ref strImprFacturesArg) + ". Erreur sur le RIB / IBAN. " + szMessageErreur;
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szLibErreur);
                        ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strImprFacturesArg.strUnEltLignePrelev2);
                    }
                    // In direct-debit mode the TIM, TempRIB and instalment structures are cleared
                    // before strTir is refilled from the bank details below.
                    RazStructTables.RazStruTableTempImportMP100(strImprFacturesArg.strComptaFact.strTim);
                    RazStructTables.RazStruTableTempRIB(strImprFacturesArg.strComptaFact.strTir);
                    RazStructTables.RazStruTableFactureEcheancier(strImprFacturesArg.strFae);
                    // strTir receives bank identity, IBAN, BIC, mandate data and the dossier
                    // address. InsertTempImportMP100 later stamps each copy with post, application
                    // and row number.
                    strImprFacturesArg.strComptaFact.strTir.vszTirNomBanqueDossier = strImprFacturesArg.strUnEltLignePrelev2.szNomBanque;
                    strImprFacturesArg.strComptaFact.strTir.vszTirAdresseBanqueDossier = ClassesDAO.Library.szFormateAdresseBanqueForMP100(strImprFacturesArg.strUnEltLignePrelev2.szAdresseBanque);
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodeBanqueDossier = strImprFacturesArg.strUnEltLignePrelev2.szCodeBanque;
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodeGuichetDossier = strImprFacturesArg.strUnEltLignePrelev2.szCodeGuichet;
                    strImprFacturesArg.strComptaFact.strTir.vszTirNumeroCompteDossier = strImprFacturesArg.strUnEltLignePrelev2.szNumeroCompte;
                    strImprFacturesArg.strComptaFact.strTir.vszTirCleRIBDossier = strImprFacturesArg.strUnEltLignePrelev2.szClefRib;
                    strImprFacturesArg.strComptaFact.strTir.vszTirClefIBANDossier = strImprFacturesArg.strUnEltLignePrelev2.szClefIBAN;
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodePaysIBANDossier = strImprFacturesArg.strUnEltLignePrelev2.szCodePaysIBAN;
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodeBICDossier = strImprFacturesArg.strUnEltLignePrelev2.szCodeBIC;
                    strImprFacturesArg.strComptaFact.strTir.vszTirNumeroNationalEmetteurDossier = strImprFacturesArg.strUnEltLignePrelev2.szNumeroNationalEmetteur;
                    strImprFacturesArg.strComptaFact.strTir.vszTirIBANDossierFormate = strImprFacturesArg.strUnEltLignePrelev2.szIBANFormate;
                    strImprFacturesArg.strComptaFact.strTir.vszTirIBANDossierNonFormate = strImprFacturesArg.strUnEltLignePrelev2.szIBANNonFormate;
                    strImprFacturesArg.strComptaFact.strTir.vszTirCodePaysAdresseDossier = strImprFacturesArg.strDod.vszDodCodePays;
                    szTrait = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse1) + Strings.Space(1)
                        + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosAdresse2) + Strings.Space(1)
                        + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodePostal) + Strings.Space(1)
                        + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosVille);
                    // The address joins two address lines, postcode and town with single spaces,
                    // then trims the result and cuts it to 100 characters.
                    strImprFacturesArg.strComptaFact.strTir.vszTirAdresseDossier = Strings.Mid(Strings.Trim(szTrait), 1, 100);
                    strImprFacturesArg.strComptaFact.strTir.vszTirInformationsBancaires = strImprFacturesArg.strUnEltLignePrelev2.szInformationsBancaires;
                    strImprFacturesArg.strComptaFact.strTir.vszTirNumeroMandatSEPA = strImprFacturesArg.strUnEltLignePrelev2.szNumeroMandatSEPA;
                    strImprFacturesArg.strComptaFact.strTir.vTirDateSignatureSEPA = strImprFacturesArg.strUnEltLignePrelev2.vDateSignatureSEPA;
                    strImprFacturesArg.strComptaFact.strTir.viTirMandatSepaPonctuel = ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strUnEltLignePrelev2.bMandatSepaPonctuel);
                }
                // Defaults are reloaded from the group settings for each invoice.
                // RechComptesTVAEtComptesAcompte fills the empty ones, so it must run after these
                // assignments.
                strImprFacturesArg.strComptaFact.szLocCompteDefautAcompteDeduit = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCompteDefautAcompteDeduit);
                strImprFacturesArg.strComptaFact.szLocCodeSectAnaDefautAcompteDeduit = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCodeSectAnaDefautAcompteDeduit);
                strImprFacturesArg.strComptaFact.szLocCompteDefautTVAAcompteDeduit = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCompteDefautTVAAcompteDeduit);
                strImprFacturesArg.strComptaFact.szLocCodeSectAnaDefautTVAAcompteDeduit = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCodeSectAnaDefautTVAAcompteDeduit);
                strImprFacturesArg.strComptaFact.szLocCompteTVA = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCompteVteTVA);
                strImprFacturesArg.strComptaFact.szLocSectAnaTVA = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraCodeSectionAnalytiqueTVA);
                // The journal code and the label must be ready before any row is written, because
                // InsertTempImportMP100 and RensSomeLibellesOnTimFromFac copy them onto every row.
                strImprFacturesArg.strComptaFact.szCodeJournalLoc = szCodeJournalWithGrpFact(ref strImprFacturesArg.strGrpFac, ref strImprFacturesArg.strGraFac);
                RenvLibellePourComptabiliserSql(ref strImprFacturesArg);
                // Runs before any amount row, since the rows below read their amounts from
                // strDatasCalcFacture.
                ClassesDAO.ImprFact02.CalculeMontantTauxTVAFacture(ref strImprFacturesArg);
                // Only these two types write product and VAT rows; the other types write
                // client-side rows only.
                if (strImprFacturesArg.iTypeTraitement == 2
                    || strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures)
                {
                    TransfererLfaFaaVersTempImportMP100(ref strImprFacturesArg);
                    RechComptesTVAEtComptesAcompte(ref strImprFacturesArg);
                    // VAT is split only when a deposit carries VAT: the net VAT goes to the VAT
                    // account and the deposit VAT to its own account. Example: VAT 200 with
                    // deposit VAT 50 gives a credit of 150 on the VAT account and a credit of 50
                    // on the deposit VAT account. With deposit VAT 0 a single credit of 200 is
                    // written.
                    if (strImprFacturesArg.strDatasCalcFacture.lfMontantTVA != 0
                        && strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte == 0)
                    {
                        TransfererMontantTVAFactureVersTempImportMP100(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTVA);
                    }
                    if (strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte != 0)
                    {
                        // Net VAT is rounded to the currency's decimals; a zero net writes no
                        // VAT-account row, but the deposit VAT row is still written.
                        double lfMontantTraitTVA = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTVA
                            - strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte,
                            strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        if (lfMontantTraitTVA != 0)
                        {
                            TransfererMontantTVAFactureVersTempImportMP100(ref strImprFacturesArg, lfMontantTraitTVA);
                        }
                        TransfererMontantTVAAcompteVersTempImportMP100(ref strImprFacturesArg);
                    }
                }
                switch (strImprFacturesArg.iTypeTraitement)
                {
                    // Printing type: with a deposit, the amount due and the deposit TTC are
                    // written as two client-side rows; without one, the TTC total is written as a
                    // single row.
                    case ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures:
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                        {
                            TransfererMontantDuOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            TransfererMontantAcompteDeduitOneFactureVersTempImportMP100(ref strImprFacturesArg);
                        }
                        else
                        {
                            TransfererMontantTTCOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                        }
                        // With the expert right and the entity's viExeSaisieMultiEcheance flag,
                        // extra client rows flagged as schedule data are added. The schedule
                        // filter of OpenRecordSetTimForCompta can select them apart from the rows
                        // written above.
                        if (strImprFacturesArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm &&
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance))
                        {
                            // Without instalments, one schedule row is chosen. It is the
                            // imputation row when vlfFacImputationAvoirPrlvt is negative, else the
                            // amount due when there is a deposit, else the TTC total when it is
                            // not negative.
                            if (strImprFacturesArg.lNbreEcheances == 0)
                            {
                                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacImputationAvoirPrlvt) < 0)
                                {
                                    TransfererImputationAvoirOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta);
                                }
                                else if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                                {
                                    TransfererMontantDuOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta);
                                }
                                else if (strImprFacturesArg.strDatasCalcFacture.lfMontantTTC >= 0)
                                {
                                    TransfererMontantTTCOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta);
                                }
                            }
                            else
                            {
                                TransfererEcheancierVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta);
                            }
                        }
                        // Each invoice processed in the printing type records an event through the
                        // billing service. The event holds the run's period end, the user and the
                        // invoice record number.
                        CalneLia.Billing.Model.BillingEvent billingEvent = new CalneLia.Billing.Model.BillingEvent();
                        billingEvent.EventType = CalneLia.Core.Model.Common.EventType.AutomatedAccountingFilesGeneration;
                        billingEvent.PeriodDate = ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strImprFacturesArg.strArg.strArgTrait);
                        billingEvent.User = strImprFacturesArg.strArg.GetUserIdCoalaFrm();
                        billingEvent.BillingRecordNumber = strImprFacturesArg.strFac.vlFacNoEnreg.Value;
                        this.ArgumentsDAO.billingService.AddEvent(billingEvent);
                        break;
                    // Type 2 writes the deposit row first when there is a deposit. It then writes
                    // either one amount-due or TTC row, or one row per instalment.
                    case 2:
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                        {
                            TransfererMontantAcompteDeduitOneFactureVersTempImportMP100(ref strImprFacturesArg);
                        }
                        if (strImprFacturesArg.lNbreEcheances == 0)
                        {
                            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                            {
                                TransfererMontantDuOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            }
                            else
                            {
                                TransfererMontantTTCOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            }
                        }
                        else
                        {
                            TransfererEcheancierVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                        }
                        break;
                    // The two investment types choose between imputation, amount due and TTC as
                    // the schedule branch above does, or write the instalments, all flagged as
                    // non-schedule rows.
                    case ConstGestionAbonnements.gcDatasEnvoiMp100_EnregistrerRemisesInvest:
                    case ConstGestionAbonnements.gcDatasEnvoiMp100_ResultatDossiersInvestCompta24:
                        if (strImprFacturesArg.lNbreEcheances == 0)
                        {
                            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacImputationAvoirPrlvt) < 0)
                            {
                                TransfererImputationAvoirOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            }
                            else if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                            {
                                TransfererMontantDuOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            }
                            else
                            {
                                TransfererMontantTTCOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                            }
                        }
                        else
                        {
                            TransfererEcheancierVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                        }
                        break;
                    // Any other type writes the TTC total when there are no instalments, otherwise
                    // one row per instalment.
                    default:
                        if (strImprFacturesArg.lNbreEcheances == 0)
                        {
                            TransfererMontantTTCOneFactureVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                        }
                        else
                        {
                            TransfererEcheancierVersTempImportMP100(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                        }
                        break;
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererOneFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes the deposit VAT as a credit row on the deposit VAT account and section, flagged
        /// as a VAT row; a negative amount becomes a debit.
        /// </summary>
        private void TransfererMontantTVAAcompteVersTempImportMP100(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                RensTimMontantCreditDebit(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte, true);
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strComptaFact.szLocCompteDefautTVAAcompteDeduit;
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strComptaFact.szLocCodeSectAnaDefautTVAAcompteDeduit;
                strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.vDateEcheanceFacture;
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
                SetValueFieldTimDatasFromEcheancierForCompta(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                InsertTempImportMP100(ref strImprFacturesArg);
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererMontantTVAAcompteVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes lfMontantTVAArg as a credit row on the VAT account and VAT section, flagged as a
        /// VAT row and not as schedule data.
        /// </summary>
        private void TransfererMontantTVAFactureVersTempImportMP100(ref StruImprFactures strImprFacturesArg, double lfMontantTVAArg)
        {
            try
            {
                RensSomeLibellesOnTimFromFac(ref strImprFacturesArg);
                RensTimMontantCreditDebit(ref strImprFacturesArg, lfMontantTVAArg, true);
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral = strImprFacturesArg.strComptaFact.szLocCompteTVA;
                strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique = strImprFacturesArg.strComptaFact.szLocSectAnaTVA;
                strImprFacturesArg.strComptaFact.strTim.vTimDateEcheance = strImprFacturesArg.vDateEcheanceFacture;
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strImprFacturesArg.strComptaFact.strTim.viTimEstCompteTVA = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance = strImprFacturesArg.strExeEntite.viExeSaisieMultiEcheance;
                SetValueFieldTimDatasFromEcheancierForCompta(ref strImprFacturesArg, EnumTimDatasFromEcheancierForCompta.None);
                InsertTempImportMP100(ref strImprFacturesArg);
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "TransfererMontantTVAFactureVersTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Checks one invoice and either transfers it or records why not. The checks run in order,
        /// and the first failure logs its message and skips the rest. They are: not locked,
        /// direct-debit invoice marked not to be collected, for the printing type a state other
        /// than C or I, state C, then an empty dossier code. Returns false only on a printing-type
        /// failure or an exception, which stops the caller's loop. Other types log and return true.
        /// </summary>
        private bool bTraiterUneFactureCompta(ref StruImprFactures strImprFacturesArg)
        {
            bool bReturn;
            bool bAjouteErreur;
            bool bErreurEnregistree;
            string szLibErreur;
            string szMessErreur;
            bReturn = true;
            try
            {
                // The prefix is built once and reused by every check message except the dossier
                // one, which builds its own text.
                szLibErreur = szLibErr2DebutComptabilisation(ref strImprFacturesArg);
                bAjouteErreur = true;
                bErreurEnregistree = false;
                szMessErreur = "";
                // For the printing type an invoice in state H is skipped silently: no check, no
                // error, no rows, and the result stays true.
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H" &&
                    strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures)
                {
                    bAjouteErreur = false;
                }
                if (bAjouteErreur == true && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacVerrouillee) == false)
                {
                    szMessErreur = szLibErreur + " car cette dernière n'est pas verrouillée.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                    bErreurEnregistree = true;
                    bAjouteErreur = false;
                }
                if (bAjouteErreur == true)
                {
                    if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg))
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacFactureNonPrelevee) == true)
                        {
                            szMessErreur = szLibErreur + " car cette dernière ne doit pas être prélevée.";
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                            bErreurEnregistree = true;
                            bAjouteErreur = false;
                        }
                    }
                }
                if (bAjouteErreur == true)
                {
                    if (strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures)
                    {
                        if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) != "C" &&
                            ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) != "I")
                        {
                            szMessErreur = szLibErreur + " car cette dernière n'est pas imprimée.";
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(),
                                szMessErreur);
                            bErreurEnregistree = true;
                            bAjouteErreur = false;
                        }
                    }
                }
                if (bAjouteErreur == true)
                {
                    if (strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures)
                    {
                        if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "C")
                        {
                            szMessErreur = szLibErreur + " car cette dernière est déjà comptabilisée.";
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(),
                                szMessErreur);
                            bErreurEnregistree = true;
                            bAjouteErreur = false;
                        }
                    }
                }
                if (bAjouteErreur == true)
                {
                    // An empty dossier code refuses the invoice; the message asks the user to
                    // refresh the data.
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) == "")
                    {
                        szMessErreur = "Impossible de trouver le dossier ayant le code ";
                        szMessErreur += ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier);
                        szMessErreur += " dans la base Gestion Cabinet. ";
                        szMessErreur += "Veuillez lancer une mise à jour de la base via le menu 'Outils/ mise à jour' ou ";
                        szMessErreur += "'Outils/Forcer/Forcer la mise à jour de toutes les données (dossiers, entités, ...)'";
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szMessErreur);
                        bErreurEnregistree = true;
                        bAjouteErreur = false;
                    }
                }

                if (bAjouteErreur == true)
                {
                    // All checks passed: this invoice's rows are written now.
                    TransfererOneFactureVersTempImportMP100(ref strImprFacturesArg);
                }
                else
                {
                    // Only the printing type copies the message to the invoice's FactureLibelle
                    // row and returns false to stop the run.
                    if (bErreurEnregistree == true && strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures)
                    {
                        UpdateFactureLibelleWithErreur(ref strImprFacturesArg, szMessErreur);
                        bReturn = false;
                    }
                }
            }
            catch (Exception exT)
            {
                bReturn = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "bTraiterUneFactureCompta", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bReturn;
        }

        /// <summary>
        /// Runs the whole transfer for the selected invoices. It prepares the result path, opens
        /// the database and the invoice recordset, empties this post's TempImportMP100 rows (and
        /// TempRIB rows in direct-debit mode) and opens the destinations. It then handles invoices
        /// until EOF or the first one that returns false. Returns true only if there were invoices,
        /// none stopped the loop and, for the printing type and type 2, the content check passed.
        /// </summary>
        public bool bTransfererFacturesVersTim(ref StruImprFactures strImprFacturesArg, bool bAffCpteurArg)
        {
            bool bReturn, bEnd;
            int lCheckTool = 0;
            try
            {
                bReturn = false;
                ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesArg);
                PreparePathFileNameResultTxtCompta(ref strImprFacturesArg);
                // Opens the database for the run; CloseBaseSqlServerADO closes it again near the
                // end of the normal path.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // --- Chargement des préférences sur le fonctionnement de la civilité dossier ---
                strImprFacturesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                    ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);
                ClassesDAO.ImprFact01.OpenRecordSetFacImprAndCompta(ref strImprFacturesArg);
                // Puts the TIM options into delete mode, so the next call empties this post's rows
                // and resets the row counter instead of opening a recordset. The clearing of the
                // date bounds and filters carries into later calls.
                strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = false;
                strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = EnumTimOpenRecordSet.OpenRcdTimDelete;
                strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.None;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = null;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = null;
                OpenRecordSetTimForCompta(ref strImprFacturesArg);
                // Opens the TIM destination that InsertTempImportMP100 appends to; it stays open
                // for the whole invoice loop.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
                // In direct-debit mode the TempRIB rows are cleared too and the row counter reset,
                // then the TempRIB destination is opened.
                if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg))
                {
                    // --- On vide la table TempRIB pour l'utilisateur en is, dossier actif Gestion Cabinet, 
                    // --- application Import Pcge MP100 
                    ClassesDAO.SupprTablesTemp01.SupprTempRIB(strImprFacturesArg.strArg, strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
                    strImprFacturesArg.strComptaFact.lNoEnregTim = 0;
                    ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strImprFacturesArg.strRcdDestTir, strImprFacturesArg.strArg);
                }
                // With no invoices bReturn stays false, so the result file receives a false
                // outcome for the two checked types.
                if (((Recordset)strImprFacturesArg.rcdFacADO).RecordCount > 0)
                {
                    ((Recordset)strImprFacturesArg.rcdFacADO).MoveFirst();
                    bEnd = false;
                    bReturn = true;
                    while (bEnd == false)
                    {
                        if (((Recordset)strImprFacturesArg.rcdFacADO).EOF == false)
                        {
                            // Every structure for the invoice, its group and its dossier is
                            // refreshed from the same joined row before that invoice's lines and
                            // instalments are opened.
                            ClassesDAO.RensStructTables.RensStruTableFactures(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFac);
                            ClassesDAO.RensStructTables.RensStruTableFactureLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFab);
                            ClassesDAO.RensStructTables.RensStruTableGroupes(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGrpFac);
                            ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGraFac);
                            ClassesDAO.RensStructTables.RensStruTableGroupeLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGrlFac);
                            ClassesDAO.RensStructTables.RensStruTableFactureLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFal);
                            ClassesDAO.RensStructTables.RensStruTableDossiers(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDos);
                            ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDop);
                            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDod);
                            ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDoq);
                            ClassesDAO.RensStructTables.RensStruTableDossierLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDol);
                            // When enabled, progress is shown on every 12th invoice, starting with
                            // the 12th.
                            if (bAffCpteurArg == true)
                            {
                                lCheckTool++;
                                if (lCheckTool == 12)
                                {
                                    lCheckTool = 0;
                                    string szChaine = "Traitement de la facture : " + Convert.ToString(strImprFacturesArg.strFac.vlFacNoEnreg);
                                    ArgumentsDAO.AffCompteurInFrmMain01(szChaine);
                                }
                            }
                            // Entity data, lines and instalments are loaded per invoice, and the
                            // two recordsets are closed right after the invoice is handled.
                            ClassesDAO.ImprFact01.ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesArg);
                            ClassesDAO.ImprFact01.OpenRecordSetLfaImprAndCompta(ref strImprFacturesArg);
                            ClassesDAO.ImprFact01.OpenRecordSetFaeImprAndCompta(ref strImprFacturesArg);
                            // A false result ends the loop, but this invoice's recordsets are
                            // still closed and the cursor moved before the loop exits.
                            if (bTraiterUneFactureCompta(ref strImprFacturesArg) == false)
                            {
                                bEnd = true;
                                bReturn = false;
                            }
                            ((Recordset)strImprFacturesArg.rcdLfaADO).Close();
                            // Flag kept in step with the line recordset that was just closed.
                            strImprFacturesArg.IsRcdLfaADOOpened = false;
                            ((Recordset)strImprFacturesArg.rcdFaeADO).Close();
                            ((Recordset)strImprFacturesArg.rcdFacADO).MoveNext();
                        }
                        else
                        {
                            bEnd = true;
                        }
                    }
                }
                // Releases the TIM destination opened before the loop, and the TempRIB destination
                // in direct-debit mode.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
                if (ClassesDAO.ImprFact01.bTraitementPrelevementFactures(ref strImprFacturesArg))
                {
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strImprFacturesArg.strRcdDestTir, strImprFacturesArg.strArg);
                }
                // The content check runs only after a clean pass; either way the outcome is
                // written to the result file for these two types.
                if (strImprFacturesArg.iTypeTraitement == ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures || strImprFacturesArg.iTypeTraitement == 2)
                {
                    if (bReturn == true)
                    {
                        bReturn = ClassesDAO.MP100Factures03.bTesterContenuTempImportMP100(ref strImprFacturesArg);
                    }
                    EcrireDansFileResultTxtCompta(ref strImprFacturesArg, bReturn);
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesArg.rcdFacADO);
                ClassesDAO.LibraryBdd.CloseRecordSetADO(strImprFacturesArg.strComptaFact.rcdTimOrig);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);
                CloseFileResultTxtCompta(ref strImprFacturesArg);
            }
            catch (Exception exT)
            {
                bReturn = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "bTransfererFacturesVersTim", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bReturn;
        }

        /// <summary>
        /// Runs only with the expert right; otherwise it returns true without any work. It opens
        /// TIM rows flagged for accounting whose multi-instalment flag is off. If any exist, the
        /// user is asked whether to account anyway, with No as the default button, and answering No
        /// returns false. The outcome is then written to the result file, which reopens and
        /// restarts that file.
        /// </summary>
        private bool bComptabiliserFacturesWithMultiEcheances(ref StruImprFactures strImprFacturesArg)
        {
            bool bReturn;
            try
            {
                bReturn = true;
                if (strImprFacturesArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm)
                {
                    // Opens its own connection, since the transfer already closed the database at
                    // its end.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = true;
                    strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = EnumTimOpenRecordSet.OpenRcdTimTestMultiEcheance;
                    strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = EnumDatasFromEcheancierForCompta.None;
                    strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = null;
                    strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = null;
                    OpenRecordSetTimForCompta(ref strImprFacturesArg);
                    // A row count above zero means some rows flagged for accounting lack the
                    // multi-instalment setting.
                    if (strImprFacturesArg.strComptaFact.rcdTimTestMultiEcheance.RecordCount > 0)
                    {
                        string szQuestion = "Veuillez activer 'Avec saisie multiéchéance' dans les attributs de votre dossier comptable pour récupérer ";
                        szQuestion += "les données des échéances lors de la comptabilisation de vos factures. \r\n Si vous ne modifiez pas l'attribut 'Avec saisie multiéchéance', ";
                        szQuestion += "les échéances des factures ne seront pas transférées en comptabilité.\r\n";
                        szQuestion += "Voulez-vous comptabiliser les factures ?";
                        if (!ClassesDAO.Library.bDialogMess(true, szQuestion, "Outil de facturation", EnumDefaultButtonMsgBoxYesNo.No))
                        {
                            bReturn = false;
                        }
                    }
                    // The check recordset and the database are closed before the outcome is
                    // written and the file closed.
                    strImprFacturesArg.strComptaFact.rcdTimTestMultiEcheance.Close();
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);
                    EcrireDansFileResultTxtCompta(ref strImprFacturesArg, bReturn);
                    CloseFileResultTxtCompta(ref strImprFacturesArg);
                }
            }
            catch (Exception exT)
            {
                bReturn = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "bComptabiliserFacturesWithMultiEcheances", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return bReturn;
        }

        /// <summary>
        /// Entry point for the printing type. It builds a fresh StruImprFactures from the run
        /// arguments and loads the invoicing settings and the timestamping activation. It then
        /// transfers the invoices, runs the multi-instalment check, and generates the XML from
        /// TempImportMP100 only if both succeed. Any exception is shown and logged by the catch.
        /// </summary>
        public void LancerComptabiliserFacturesSql(ref StruMouli strMouliArg)
        {
            StruImprFactures strImprFacturesArg = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            try
            {
                // Initialize runs before strArg is replaced with the caller's arguments, so the
                // loaded settings below see the caller's values.
                strImprFacturesArg.Initialize();
                strImprFacturesArg.strArg = strMouliArg.strArg;
                ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesArg, true, true, EnumLoadFileXml.Yes);
                strImprFacturesArg.RechActivationHorodatageFactures(true, true);
                strImprFacturesArg.iTypeTraitement = ConstGestionAbonnements.gcDatasEnvoiMp100_ImprimerLesFactures;
                if (bTransfererFacturesVersTim(ref strImprFacturesArg, false))
                {
                    if (bComptabiliserFacturesWithMultiEcheances(ref strImprFacturesArg))
                    {
                        ClassesDAO.MP100Factures06.LancerGenererXMLWithTempImportMP100(ref strMouliArg, false);
                    }
                }
            }
            catch (Exception exT)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exT, "LancerComptabiliserFacturesSql", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Entry point for type 2. It transfers the invoices and, on success, generates the text
        /// file. Whatever the outcome, it then reopens the database. If errors were logged under
        /// the invoice error code, it moves them to the temporary journal, hides the main window
        /// and shows the journal report modally. It closes the database last. There is no try/catch
        /// here, so exceptions reach the caller.
        /// </summary>
        public void LancerTransfererFacturesVersMP100(StruArg strArgArg)
        {
            StruImprFactures strImprFacturesArg = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesArg.Initialize();
            strImprFacturesArg.strArg = strArgArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesArg, true, true, EnumLoadFileXml.Yes);
            // --- rapatriement dans le mod client des informations d'activation Horodatages des factures ---
            strImprFacturesArg.RechActivationHorodatageFactures(true, true);
            strImprFacturesArg.iTypeTraitement = 2;
            if (bTransfererFacturesVersTim(ref strImprFacturesArg, false))
            {
                ClassesDAO.MP100Factures01.LancerGenererFichierFacturesTxtVersMP100(ref strArgArg);
            }
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The error check runs even after a failed transfer, so every refusal logged during
            // the run is shown to the user.
            if (ClassesDAO.LibraryBdd.bRechEnregExistInErreur(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), false))
            {
                TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01.LancerTransfertErreurVersTempJournal(ref strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), true, true);
                ArgumentsDAO.CacherFenFrmMain01();
                // --- Chargement du recordset et affichage brut de la fenêtre FrmRptTempJournal01 ---
                BillingDAO.Forms.FrmRptTempJournal01 fenFrmRptTempJournal01 = new Forms.FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                // ShowDialog blocks until the report window is closed, and only then is the
                // database closed.
                fenFrmRptTempJournal01.ShowDialog();
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);
        }
    }
}
