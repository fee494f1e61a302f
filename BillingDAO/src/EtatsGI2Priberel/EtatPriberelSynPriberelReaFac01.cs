/*
 * Builds the rows of a synthesis report that sets budgeted, realised and invoiced figures side by
 * side. It writes them into the temporary table TempBudgAct24 and then calls
 * OpenReportViewerForTbqEtatsPriberel. Each of the three public entry points fills a local
 * StruTbaTbq with rupture flags and a source view name, then calls
 * RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac. That method clears the old temp rows and
 * reads the view in sorted order. A control-break loop then accumulates sums and writes detail
 * rows, millésime total rows and dossier total rows, and SQL updates enrich them afterwards. The
 * loop helpers share two accumulators in the struct: strRuptSynBudgReaFac for the current group
 * and strRuptSynBudgReaFacDoss for the whole dossier. strRuptTempsDuSite holds the keys of the
 * group being summed. Each written row starts with RensEnteteEnregForTempBudgAct24 and is saved by
 * UpdateAfterAddNewRecordSetRcdDest.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

/// <summary>
/// Bibliothèque de fonctions du module Synthèse budget réalisé facture
/// </summary>

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Holds only the injected dependencies; all report state lives in the StruTbaTbq passed by ref
    /// from method to method, so one instance can serve successive runs.
    /// </summary>
    public class EtatPriberelSynPriberelReaFac01
    {
        #region ArgumentsDAO
        /// <summary>
        /// Kept so each entry point can build its own StruTbaTbq with the same arguments object.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        #endregion

        #region ClassesDAO
        /// <summary>
        /// Gateway to every shared helper used here: LibraryBdd for recordsets and SQL, Library and
        /// CopyLibrary for conversions, EtatPriberel01/02 for report plumbing, RechEnregTables for
        /// lookups.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        #endregion

        #region RenvQrySelectCtrl01
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region New
        /// <summary>
        /// Both arguments are stored as given and reused by every later call; nothing is opened or
        /// queried at construction.
        /// </summary>
        public EtatPriberelSynPriberelReaFac01(
            ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;

            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region szRenvOrderBySyntheseBudgetRealiseFacture
        /// <summary>
        /// Builds the ORDER BY that makes each rupture group contiguous in the source recordset,
        /// which the control-break loop requires. With every flag off it returns " Order by
        /// tbaLibelleDossier, tbaCodeDossier, tbaLibelleMission, tbaCodeMillesime"; with entity and
        /// activity on, entity label and code come first and product label and code are appended at
        /// the end.
        /// </summary>
        string szRenvOrderBySyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            // Leading space lets the result be appended straight after the WHERE text without a
            // separator.
            string szRenvOrderBy = " Order by ";

            // Entity keys come first so that all dossiers of one entity are read together; sorting
            // by label then code still keeps each code's rows adjacent.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                szRenvOrderBy += "tbaLibelleEntite, " +
                   "tbaCodeEntite, ";
            }

            // Billing group sits between entity and dossier, matching the group test in
            // bTestRuptureDossierFromSyntheseBudgetRealiseFacture.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnGroupeFacturation)
            {
                szRenvOrderBy += "tbaCodeGroupe, ";
            }

            // These four keys are always present; the last one has no trailing comma, which is why
            // the activity block below begins with ", ".
            szRenvOrderBy += "tbaLibelleDossier, " +
               "tbaCodeDossier, " +
               "tbaLibelleMission, " +
               "tbaCodeMillesime";

            // Activity is the innermost key, so a product change inside one mission and millésime
            // still produces its own detail row.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnActivite)
            {
                szRenvOrderBy += ", tbaLibelleProduit, " +
                 "tbaCodeProduit";
            }

            return szRenvOrderBy;
        }
        #endregion

        #region OpenRecordSetEtatSyntheseBudgetRealiseFacture
        /// <summary>
        /// Opens strTbaTbqArg.rcdTba on the view named in szViewNameOrig, filtered for the current
        /// poste and application and sorted by the rupture keys. The loop in
        /// RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFacBoucle reads this recordset;
        /// szViewNameOrig must be set before the call.
        /// </summary>
        void OpenRecordSetEtatSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            // Strings.Space(1) puts one space between the view name and the WHERE text appended
            // next.
            string szRenvSql = "Select * " +
               "From " + strTbaTbqArg.strSynBudgReaFac.szViewNameOrig + Strings.Space(1);

            // Same true/false arguments as the millésime query in
            // ImprimerTotalParMillesimeSyntheseBudgetRealiseFactureBoucle, so both read the same
            // poste and application rows.
            string szRenvSqlWhere = ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg,
               true,
               false);

            // ORDER BY must follow the WHERE text; concatenating in the other order would give
            // invalid SQL.
            szRenvSqlWhere += szRenvOrderBySyntheseBudgetRealiseFacture(ref strTbaTbqArg);

            szRenvSql += szRenvSqlWhere;

            // The recordset object already lives in the struct; this call fills it, and later code
            // relies on RecordCount, MoveFirst and MoveNext on it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.rcdTba, szRenvSql, strTbaTbqArg.strArg);
        }
        #endregion

        #region bTestRuptureDossierFromSyntheseBudgetRealiseFacture
        /// <summary>
        /// Compares the keys stored for the group being summed with the row the cursor now points
        /// at. It returns true if any watched key differs, and it records the kind of break in
        /// strRuptTempsDuSite: bRuptDossier for dossier, entity or billing group, bRuptMisMil for
        /// mission label or millésime. It must run after MoveNext and before
        /// InitCpteursFromSyntheseBudgetRealiseFacture, which overwrites the stored keys.
        /// </summary>
        bool bTestRuptureDossierFromSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            bool bRuptOnDossierSynBudgReaFac = false;

            // Both sides go through szNullVide before comparing, so the stored key and the column
            // value are compared in the same converted form.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszCodeDossier) !=
                 ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeDossier")))
            {
                bRuptOnDossierSynBudgReaFac = true;
                strTbaTbqArg.strRuptTempsDuSite.bRuptDossier = true;
            }

            // Only tested when the entity rupture is on; otherwise vszCodeEntite is never
            // refreshed by InitCpteursFromSyntheseBudgetRealiseFacture and would compare stale
            // data.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite &&
               ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszCodeEntite) !=
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeEntite")))
            {
                bRuptOnDossierSynBudgReaFac = true;
                strTbaTbqArg.strRuptTempsDuSite.bRuptDossier = true;
            }

            // A product change ends the detail group but leaves bRuptDossier untouched, so the
            // caller adds the new row to the dossier accumulator instead of printing dossier
            // totals.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnActivite &&
               ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszCodeActivite) !=
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeProduit")))
            {
                bRuptOnDossierSynBudgReaFac = true;
            }

            // A billing group change is treated like a dossier change: the millésime and dossier
            // totals are written for the group just closed.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnGroupeFacturation &&
               ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszCodeGroupe) !=
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeGroupe")))
            {
                bRuptOnDossierSynBudgReaFac = true;
                strTbaTbqArg.strRuptTempsDuSite.bRuptDossier = true;
            }

            // The mission is compared by its label, not by a code, so two missions sharing a label
            // inside one dossier and millésime are summed into one detail row.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszLibelleMission) !=
               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaLibelleMission")))
            {
                bRuptOnDossierSynBudgReaFac = true;
                strTbaTbqArg.strRuptTempsDuSite.bRuptMisMil = true;
            }

            // Sets bRuptMisMil like the mission test; only the return value and bRuptDossier drive
            // the caller's choice.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTempsDuSite.vszCodeMillesime) !=
               ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeMillesime")))
            {
                bRuptOnDossierSynBudgReaFac = true;
                strTbaTbqArg.strRuptTempsDuSite.bRuptMisMil = true;
            }

            // Several tests may fire for one row; each sets its flags independently, and any one
            // of them makes the result true.
            return bRuptOnDossierSynBudgReaFac;
        }
        #endregion

        #region RensEnteteEnregForTempBudgAct24
        /// <summary>
        /// Starts a new row in the destination recordset and fills the columns shared by every row
        /// kind: poste, application, sequence number, entity and group when their ruptures are on,
        /// and dossier. The caller must set the remaining columns and call
        /// UpdateAfterAddNewRecordSetRcdDest, otherwise the new row is not saved.
        /// </summary>
        void RensEnteteEnregForTempBudgAct24(ref StruTbaTbq strTbaTbqArg)
        {
            // Incremented before AddNew, so every row written in one run, detail or total,
            // receives the next consecutive tgkNoEnreg.
            strTbaTbqArg.lNoEnregTgk += 1;

            // Opens a new row on strRcdDestTgk; all the Set calls below write to that pending row.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);

            // tgkNoPoste and tgkCodeApplication are the same columns the later WHERE helpers
            // filter on, so rows written here are the ones those UPDATEs reach.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkNoPoste", strTbaTbqArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeApplication", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkNoEnreg", strTbaTbqArg.lNoEnregTgk);

            // Entity and group columns are filled only when their rupture is active, which matches
            // which stored keys InitCpteursFromSyntheseBudgetRealiseFacture keeps up to date.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleEntite", strTbaTbqArg.strRuptTempsDuSite.vszLibelleEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeEntite", strTbaTbqArg.strRuptTempsDuSite.vszCodeEntite);
            }

            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnGroupeFacturation)
            {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeGroupeFacturation", strTbaTbqArg.strRuptTempsDuSite.vszCodeGroupe);
            }

            // Dossier label and code come from the stored keys, so total rows written at a dossier
            // break carry the dossier just closed, not the one the cursor has reached.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleDossier", strTbaTbqArg.strRuptTempsDuSite.vszLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeDossier", strTbaTbqArg.strRuptTempsDuSite.vszCodeDossier);
        }
        #endregion

        #region AddOneEnregSousTotalDossier
        /// <summary>
        /// Writes two rows for the dossier just closed. The first carries only the header columns
        /// and the dossier-total flag. The second carries the amounts from strRuptSynBudgReaFacDoss
        /// under the mission label "Total dossier". Both rows have tgkTotalParCodeDossier set from
        /// true and tgkTotalParCodeMillesime from false, which is how they are told apart from
        /// detail and millésime rows.
        /// </summary>
        void AddOneEnregSousTotalDossier(ref StruTbaTbq strTbaTbqArg)
        {
            // First row: header columns and flags only, with no amounts.
            RensEnteteEnregForTempBudgAct24(ref strTbaTbqArg);

            // Flags are stored as the integers iRenvIntegerWithBoolean gives for true and false;
            // detail rows use false for both, millésime rows set only the millésime flag.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeDossier", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeMillesime", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);

            // Second call starts a separate row with the next tgkNoEnreg.
            RensEnteteEnregForTempBudgAct24(ref strTbaTbqArg);

            // Amounts and gaps come from the dossier accumulator, which holds every source row of
            // the dossier summed since its last reset in
            // InitCpteursFromSyntheseBudgetRealiseFacture.
            RensDatasCalcOnOneEnregTgk(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFacDoss);

            // Label set after the amounts; RensDatasCalcOnOneEnregTgk does not touch
            // tgkLibelleMission, so it is not overwritten.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleMission", "Total dossier");
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeDossier", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeMillesime", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);
        }
        #endregion

        #region ImprimerTotalParMillesimeSyntheseBudgetRealiseFacture
        /// <summary>
        /// Writes one total row per millésime of the dossier just closed, preceded by a single
        /// flag-only header row. The sums come from a separate grouped view rather than from the
        /// in-memory accumulators: viewTempBudgAct01_04 when entity rupture is on, otherwise
        /// viewTempBudgAct01_26. It is filtered on the stored dossier code and, with entity
        /// rupture, on the stored entity code. The recordset is local and closed at the end.
        /// </summary>
        void ImprimerTotalParMillesimeSyntheseBudgetRealiseFactureBoucle(ref StruTbaTbq strTbaTbqArg)
        {
            string szRenvSql;

            Recordset rcdViewTempBudgAct;

            rcdViewTempBudgAct = new Recordset();

            szRenvSql = "Select * From ";


            // The two views differ in whether entity is among their columns; the entity filter
            // below is only added for the view chosen with entity rupture.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                szRenvSql += "viewTempBudgAct01_04";
            }
            else
            {
                szRenvSql += "viewTempBudgAct01_26";
            }

            // The WHERE text is followed by " And" conditions, so it must already contain a WHERE
            // clause for the query to be valid.
            szRenvSql += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            // Uses the stored key, so the call has to happen before
            // InitCpteursFromSyntheseBudgetRealiseFacture replaces it with the next dossier's
            // code.
            szRenvSql += " And tbaCodeDossier = " +
               ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strRuptTempsDuSite.vszCodeDossier, false);

            // Without entity rupture, a dossier code present under several entities would be
            // totalled across all of them.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                szRenvSql += " And tbaCodeEntite = " +
                   ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strRuptTempsDuSite.vszCodeEntite, false);

            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdViewTempBudgAct, szRenvSql, strTbaTbqArg.strArg);

            // ADO reports -1 when it cannot tell the count; that value also skips the block, so no
            // header or total rows are written.
            if (rcdViewTempBudgAct.RecordCount > 0)
            {
                rcdViewTempBudgAct.MoveFirst();

                bool bExit = false;
                // Makes the header row appear once, before the first millésime row, and not at all
                // when the query returns nothing.
                bool bFirst = false;

                while (!bExit)
                {
                    if (!rcdViewTempBudgAct.EOF)
                    {
                        // The header row is flagged as a millésime total but has no amounts.
                        if (!bFirst)
                        {
                            bFirst = true;
                            RensEnteteEnregForTempBudgAct24(ref strTbaTbqArg);

                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeDossier", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeMillesime", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);
                        }

                        // Each millésime row gets its own tgkNoEnreg and the dossier header
                        // columns from the stored keys.
                        RensEnteteEnregForTempBudgAct24(ref strTbaTbqArg);

                        // Mission number and label are nulled so these rows carry only the
                        // millésime code; detail rows are the ones that fill them.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkNoEnregMis", null);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleMission", null);

                        // The millésime code is read from this query's row, not from the stored
                        // keys.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeMillesime", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdViewTempBudgAct, "tbaCodeMillesime"));

                        // Minute sums pass through lfNullZero, are turned into an integer by
                        // lNombreDoubleToInt and formatted by szCalcTotMinuteInStringHeureMin;
                        // every duration in this file uses false and null for the last two
                        // arguments.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkBudgeteHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaDureeMinutesTotal_Bua"))), false, null));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkRealiseHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaDureeMinutesTotal_Pro"))), false, null));

                        // Budget minus realised minutes: 600 budgeted and 450 realised give 150;
                        // when realised exceeds budget the negative count is passed to the
                        // formatter as is.
                        double lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaDureeMinutesTotal_Bua")) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaDureeMinutesTotal_Pro"));

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartBudgeteRealiseHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lfCalcul), false, null));

                        // These three amounts are written straight from the row, while the gaps
                        // below pass each operand through lfNullZero first.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkBudgetePrixVente", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Bua"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkRealisePrixVente", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Pro"));
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkFactureMontant", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaMontantFacture_Fac"));

                        // With budget 1000, realised 800 and invoiced 900, this gap is 1000 - 800
                        // = 200.
                        lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Bua")) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Pro"));

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartBudgeteRealisePrixVente", lfCalcul);

                        // Invoiced minus realised: 900 - 800 = 100 in the same example.
                        lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaMontantFacture_Fac")) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Pro"));

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartFactureRealisePrixVente", lfCalcul);

                        // Invoiced minus budget: 900 - 1000 = -100.
                        lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaMontantFacture_Fac")) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Bua"));

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartFactureBudgetePrixVente", lfCalcul);

                        // Realised minus invoiced is the opposite sign of the
                        // invoiced-minus-realised gap: 800 - 900 = -100.
                        lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaPrixVenteTotalProBua_Pro")) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdViewTempBudgAct, "SumTbaMontantFacture_Fac"));

                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartRealiseFacturePrixVente", lfCalcul);

                        // Marks the row as a millésime total, not a dossier total, so the report
                        // can keep the two kinds apart.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeDossier", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeMillesime", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

                        // Saves the pending row before the cursor moves; the next iteration starts
                        // a new one.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);

                        // EOF is checked at the top of the next pass, which sets bExit and leaves
                        // the loop.
                        rcdViewTempBudgAct.MoveNext();

                    }
                    else
                    {
                        bExit = true;
                    }
                }
            }

            // Released on every path, including when the query returned no rows.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdViewTempBudgAct);
        }
        #endregion

        #region ImprimerTotalParMillesimeSyntheseBudgetRealiseFacture
        /// <summary>
        /// Does nothing unless bTotalisationMillDoss is set; the Valor entry point does not set it,
        /// so its result depends on what Initialize leaves there. When enabled, the millésime rows
        /// are written before the dossier total rows.
        /// </summary>
        void ImprimerTotalParMillesimeSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            if (strTbaTbqArg.strSynBudgReaFac.bTotalisationMillDoss)
            {
                ImprimerTotalParMillesimeSyntheseBudgetRealiseFactureBoucle(ref strTbaTbqArg);

                // Must follow the millésime rows and run before the dossier accumulator is reset
                // by InitCpteursFromSyntheseBudgetRealiseFacture.
                AddOneEnregSousTotalDossier(ref strTbaTbqArg);
            }
        }
        #endregion

        #region InitCpteursFromSyntheseBudgetRealiseFacture
        /// <summary>
        /// Starts a new group from the row under the cursor: stores its keys and mission data in
        /// strRuptTempsDuSite, then restarts the group accumulator with this row's sums. The
        /// dossier accumulator is restarted only at the first row or after a dossier break;
        /// otherwise it keeps growing. The caller must first write the previous group, because the
        /// keys and sums it needs are overwritten here.
        /// </summary>
        void InitCpteursFromSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            // Entity keys are stored only under entity rupture, which is also the only case in
            // which the rupture test and row header read them.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                strTbaTbqArg.strRuptTempsDuSite.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeEntite");
                strTbaTbqArg.strRuptTempsDuSite.vszLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaLibelleEntite");

                strTbaTbqArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
            }

            // The product code is kept in vszCodeActivite and its label in vszLibelleProduit;
            // AddOneEnregSyntheseBudgetRealiseFacture writes both to the detail row.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnActivite)
            {
                strTbaTbqArg.strRuptTempsDuSite.vszCodeActivite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeProduit");
                strTbaTbqArg.strRuptTempsDuSite.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaLibelleProduit");
            }

            // Only the group code is stored; no group label is carried to the row.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnGroupeFacturation)
            {
                strTbaTbqArg.strRuptTempsDuSite.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeGroupe");

                strTbaTbqArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
            }

            // Dossier keys are always stored because the dossier rupture test and every row header
            // use them.
            strTbaTbqArg.strRuptTempsDuSite.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeDossier");
            strTbaTbqArg.strRuptTempsDuSite.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaLibelleDossier");

            strTbaTbqArg.strRuptTempsDuSite.szFirstGroupe = "0";

            strTbaTbqArg.strRuptTempsDuSite.bFirstDossier = true;

            // Mission number and the three mission dates are taken from the group's first row and
            // end up in the detail row, even if later rows of the group hold other values.
            strTbaTbqArg.strRuptTempsDuSite.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaNoEnregMis");

            strTbaTbqArg.strRuptTempsDuSite.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaCodeMillesime");
            strTbaTbqArg.strRuptTempsDuSite.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTba, "tbaLibelleMission");

            strTbaTbqArg.strRuptTempsDuSite.vDateCreationMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.rcdTba, "miaDateCreationMission");
            strTbaTbqArg.strRuptTempsDuSite.vDateVerrouillageMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.rcdTba, "miaDateVerrouillageMission");
            strTbaTbqArg.strRuptTempsDuSite.vDateClotureMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.rcdTba, "miaDateClotureMission");

            // bTestRuptureDossierFromSyntheseBudgetRealiseFacture only ever sets bRuptDossier to
            // true, so clearing it here is what lets the next break be classified afresh.
            if (strTbaTbqArg.strRuptTempsDuSite.bRuptDossier || strTbaTbqArg.strRuptTempsDuSite.bDeb)
            {
                // RazEltsStru is called before adding so the dossier sums restart from this row's
                // values alone.
                strTbaTbqArg.strRuptSynBudgReaFacDoss.RazEltsStru();

                // In the case of a break that is not a dossier break, the caller has already added
                // this row to the dossier accumulator, so it is skipped here to avoid counting it
                // twice.
                AjouteCpteursSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFacDoss);

                strTbaTbqArg.strRuptTempsDuSite.bRuptDossier = false;
            }

            // The group accumulator always restarts; for rows A, A, B in one dossier it holds A+A
            // when the B row arrives, then only B after this call.
            strTbaTbqArg.strRuptSynBudgReaFac.RazEltsStru();

            AjouteCpteursSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFac);
        }
        #endregion

        #region RensDatasCalcOnOneEnregTgk
        /// <summary>
        /// Writes the amounts and the four gaps from an accumulator into the pending destination
        /// row, using the same formulas as the millésime rows. Used for detail rows with the group
        /// accumulator and for the "Total dossier" row with the dossier accumulator; it neither
        /// adds nor saves the row.
        /// </summary>
        void RensDatasCalcOnOneEnregTgk(ref StruTbaTbq strTbaTbqArg, ref StruRuptSynBudgReaFac strRuptSynBudgReaFacArg)
        {
            // Durations are converted from minutes the same way as in the millésime rows so all
            // rows format identically.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkBudgeteHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Bua)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkRealiseHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Pro)), false, null));

            // Example: 480 budgeted and 510 realised minutes give -30, formatted by
            // szCalcTotMinuteInStringHeureMin.
            double lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Bua) - ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Pro);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartBudgeteRealiseHeuresHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lfCalcul), false, null));

            // Raw accumulator values are written here; the gaps below run each operand through
            // lfNullZero.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkBudgetePrixVente", strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Bua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkRealisePrixVente", strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkFactureMontant", strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac);

            // Budget minus realised sales price; the next three are invoiced minus realised,
            // invoiced minus budget and realised minus invoiced.
            lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Bua) - ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro);

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartBudgeteRealisePrixVente", lfCalcul);

            lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac) - ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro);

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartFactureRealisePrixVente", lfCalcul);

            lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac) - ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Bua);

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartFactureBudgetePrixVente", lfCalcul);

            lfCalcul = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro) - ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac);

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkEcartRealiseFacturePrixVente", lfCalcul);

        }
        #endregion

        #region AddOneEnregSyntheseBudgetRealiseFacture
        /// <summary>
        /// Writes the detail row of the group just closed from the stored keys and the given
        /// accumulator, flagged with false for both total flags. The caller passes
        /// strRuptSynBudgReaFac and must call this before
        /// InitCpteursFromSyntheseBudgetRealiseFacture.
        /// </summary>
        void AddOneEnregSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg, ref StruRuptSynBudgReaFac strRuptSynBudgReaFacArg)
        {
            RensEnteteEnregForTempBudgAct24(ref strTbaTbqArg);

            // Product columns are only filled when the activity rupture is on, since only then is
            // the group split by product.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnActivite)
            {
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleProduit", strTbaTbqArg.strRuptTempsDuSite.vszLibelleProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeProduit", strTbaTbqArg.strRuptTempsDuSite.vszCodeActivite);
            }

            // Combined column of mission label, one space and millésime code, alongside the two
            // separate columns below.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleMissionCodeMillesime", strTbaTbqArg.strRuptTempsDuSite.vszLibelleMission + Strings.Space(1) + strTbaTbqArg.strRuptTempsDuSite.vszCodeMillesime);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkLibelleMission", strTbaTbqArg.strRuptTempsDuSite.vszLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkCodeMillesime", strTbaTbqArg.strRuptTempsDuSite.vszCodeMillesime);

            // The mission number stored here is what RensLibellesAndCodesInTgk later joins to
            // Missions.misNoEnreg.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkNoEnregMis", strTbaTbqArg.strRuptTempsDuSite.vlNoEnregMis);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkDateCreationMission", strTbaTbqArg.strRuptTempsDuSite.vDateCreationMission);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkDateVerrouillageMission", strTbaTbqArg.strRuptTempsDuSite.vDateVerrouillageMission);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkDateClotureMission", strTbaTbqArg.strRuptTempsDuSite.vDateClotureMission);

            // Amounts follow the header so they land on the same pending row.
            RensDatasCalcOnOneEnregTgk(ref strTbaTbqArg, ref strRuptSynBudgReaFacArg);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeDossier", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTgk.rcdDest, "tgkTotalParCodeMillesime", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);
        }
        #endregion

        #region AjouteCpteursSyntheseBudgetRealiseFacture
        /// <summary>
        /// Adds the sums of the row under the cursor to the given accumulator, running both the
        /// stored total and the column through lfNullZero. It covers budget (_Bua), realised (_Pro)
        /// and invoiced (_Fac) columns; only some of them are written to rows by
        /// RensDatasCalcOnOneEnregTgk. Adding the same row twice to one accumulator would double
        /// its figures, so callers add each row once per accumulator.
        /// </summary>
        void AjouteCpteursSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg, ref StruRuptSynBudgReaFac strRuptSynBudgReaFacArg)
        {
            // Example: a stored total of 120 minutes and a row value of 45 give 165.
            strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Bua = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Bua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaDureeMinutesTotal_Bua"));
            strRuptSynBudgReaFacArg.vlfSumTbaHeureDecimaleTotal_Bua = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaHeureDecimaleTotal_Bua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaHeureDecimaleTotal_Bua"));
            strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Bua = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Bua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaMontantFacture_Bua"));
            strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Bua = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Bua) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaPrixVenteTotalProBua_Bua"));

            strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Pro = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaDureeMinutesTotal_Pro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaDureeMinutesTotal_Pro"));
            strRuptSynBudgReaFacArg.vlfSumTbaHeureDecimaleTotal_Pro = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaHeureDecimaleTotal_Pro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaHeureDecimaleTotal_Pro"));
            strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Pro = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Pro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaMontantFacture_Pro"));
            strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaPrixVenteTotalProBua_Pro) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaPrixVenteTotalProBua_Pro"));

            // Only one invoiced sum exists, with no _Bua/_Pro pair.
            strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac = ClassesDAO.CopyLibrary.lfNullZero(strRuptSynBudgReaFacArg.vlfSumTbaMontantFacture_Fac) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTba, "SumTbaMontantFacture_Fac"));
        }
        #endregion

        #region RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac
        /// <summary>
        /// Control-break pass over rcdTba. The first row starts a group; after each MoveNext the
        /// new row is compared with the stored keys. If nothing changed, the row joins both
        /// accumulators. On a break the previous group is written and a new one started, and at the
        /// end of data the last dossier and group are written. Example with rows A/M1, A/M1, A/M2,
        /// B/M1: the A/M1 detail row is written when A/M2 arrives, dossier A's totals and the A/M2
        /// row when B arrives, then dossier B's totals and B/M1 at the end.
        /// </summary>
        void RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFacBoucle(ref StruTbaTbq strTbaTbqArg)
        {
            // bDeb also makes InitCpteursFromSyntheseBudgetRealiseFacture reset the dossier
            // accumulator for the first row.
            strTbaTbqArg.strRuptTempsDuSite.bDeb = true;

            // With no rows the loop is skipped and only the close below runs, so no rows are
            // written to TempBudgAct24.
            if (strTbaTbqArg.rcdTba.RecordCount > 0)
            {
                strTbaTbqArg.rcdTba.MoveFirst();

                bool bExitLoop = false;
                while (!bExitLoop)
                {
                    if (!strTbaTbqArg.rcdTba.EOF)
                    {
                        // The first row is loaded only once; later groups are started from the
                        // break branch.
                        if (strTbaTbqArg.strRuptTempsDuSite.bDeb)
                        {
                            InitCpteursFromSyntheseBudgetRealiseFacture(ref strTbaTbqArg);

                            strTbaTbqArg.strRuptTempsDuSite.bDeb = false;
                        }

                        // Moves first and then tests, so the comparison is always between the
                        // stored keys of the current group and the next row.
                        strTbaTbqArg.rcdTba.MoveNext();

                        if (!strTbaTbqArg.rcdTba.EOF)
                        {
                            // After a break, the previous group is written and a new group is
                            // started from the row now under the cursor.
                            if (bTestRuptureDossierFromSyntheseBudgetRealiseFacture(ref strTbaTbqArg))
                            {
                                // Dossier totals are printed before the last detail row of the
                                // dossier, so those total rows take the lower tgkNoEnreg values.
                                if (strTbaTbqArg.strRuptTempsDuSite.bRuptDossier)
                                {
                                    ImprimerTotalParMillesimeSyntheseBudgetRealiseFacture(ref strTbaTbqArg);
                                }
                                else
                                {
                                    // A break that is not a dossier break keeps the dossier open;
                                    // the new row goes into the dossier sums here because
                                    // InitCpteursFromSyntheseBudgetRealiseFacture will not add it
                                    // there.
                                    AjouteCpteursSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFacDoss);
                                }

                                // Still uses the previous group's keys and sums, since the next
                                // call has not yet replaced them.
                                AddOneEnregSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFac);

                                // This reset and the row's first addition are what start the next
                                // group.
                                InitCpteursFromSyntheseBudgetRealiseFacture(ref strTbaTbqArg);
                            }
                            else
                            {
                                // Same dossier, same group: the row counts in both the group and
                                // the dossier figures.
                                AjouteCpteursSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFac);
                                AjouteCpteursSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFacDoss);
                            }
                        }
                        else
                        {
                            // End of data acts as a final dossier break; the last dossier's totals
                            // are written here, then its last detail row.
                            ImprimerTotalParMillesimeSyntheseBudgetRealiseFacture(ref strTbaTbqArg);

                            AddOneEnregSyntheseBudgetRealiseFacture(ref strTbaTbqArg, ref strTbaTbqArg.strRuptSynBudgReaFac);
                        }
                    }
                    else
                    {
                        bExitLoop = true;
                    }
                }
            }

            // Closed after the loop whether or not it held rows.
            strTbaTbqArg.rcdTba.Close();
        }
        #endregion

        #region AddOneDataOnDatasDescrDossier
        /// <summary>
        /// Appends one "title + value + separator" item to szDescr. A non-empty value is wrapped by
        /// szEntourerChaineWithGuillemets; an empty or null one becomes "Non renseigné". The caller
        /// must set szTitreData, szLibelleData and szCarSep first.
        /// </summary>
        void AddOneDataOnDatasDescrDossier(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strSynBudgReaFac.szDescr += strTbaTbqArg.strSynBudgReaFac.szTitreData;

            // Empty and null values are both routed through szNullVide, so either one produces
            // "Non renseigné".
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strSynBudgReaFac.szLibelleData) != "")
            {
                strTbaTbqArg.strSynBudgReaFac.szDescr += ClassesDAO.Library.szEntourerChaineWithGuillemets(strTbaTbqArg.strSynBudgReaFac.szLibelleData);
            }
            else
            {
                strTbaTbqArg.strSynBudgReaFac.szDescr += "Non renseigné";
            }

            // The separator is appended after every item, the last one included.
            strTbaTbqArg.strSynBudgReaFac.szDescr += strTbaTbqArg.strSynBudgReaFac.szCarSep;
        }
        #endregion

        #region AddOneDataZoneLibreOnDatasDescrDossier
        /// <summary>
        /// Prepares one free-zone item: the title comes from the zone-label table looked up by
        /// number, the value must already be in szLibelleData.
        /// </summary>
        void AddOneDataZoneLibreOnDatasDescrDossier(ref StruTbaTbq strTbaTbqArg, int lNoZoneLibreArg)
        {
            strTbaTbqArg.strSynBudgReaFac.strLzl.vlLzlNumeroZoneLibre = lNoZoneLibreArg;

            // strLzl is reused for every zone; its number is overwritten before each lookup.
            ClassesDAO.RechEnregTables.bRechEnregTableLibelleZoneLibreWithNoZone(strTbaTbqArg.strArg, strTbaTbqArg.strSynBudgReaFac.strLzl);

            // One space is added so the title and the value do not run together.
            strTbaTbqArg.strSynBudgReaFac.szTitreData = strTbaTbqArg.strSynBudgReaFac.strLzl.vszLzlLibelleZoneLibre + Strings.Space(1);

            AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
        }
        #endregion

        #region FormateDatasDescrZonesLibresOnDossier
        /// <summary>
        /// For each of the 40 free zones whose display flag is on in the filter, appends that
        /// dossier's zone value under the zone's label, always in order 1 to 40. Zones with the
        /// flag off add nothing, so the description holds only the zones the user selected.
        /// </summary>
        void FormateDatasDescrZonesLibresOnDossier(ref StruTbaTbq strTbaTbqArg, ref StruTablesMission strTablesMissionArg)
        {
            #region 1
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone01)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone01;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 1);
            }
            #endregion

            #region 2
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone02)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone02;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 2);
            }
            #endregion

            #region 3
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone03)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone03;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 3);
            }
            #endregion

            #region 4
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone04)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone04;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 4);
            }
            #endregion

            #region 5
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone05)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone05;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 5);
            }
            #endregion

            #region 6
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone06)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone06;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 6);
            }
            #endregion

            #region 7
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone07)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone07;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 7);
            }
            #endregion

            #region 8
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone08)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone08;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 8);
            }
            #endregion

            #region 9
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone09)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone09;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 9);
            }
            #endregion

            #region 10
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone10)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone10;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 10);
            }
            #endregion

            #region 11
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone11)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone11;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 11);
            }
            #endregion

            #region 12
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone12)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone12;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 12);
            }
            #endregion

            #region 13
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone13)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone13;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 13);
            }
            #endregion

            #region 14
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone14)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone14;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 14);
            }
            #endregion

            #region 15
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone15)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone15;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 15);
            }
            #endregion

            #region 16
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone16)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone16;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 16);
            }
            #endregion

            #region 17
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone17)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone17;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 17);
            }
            #endregion

            #region 18
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone18)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone18;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 18);
            }
            #endregion

            #region 19
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone19)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone19;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 19);
            }
            #endregion

            #region 20
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone20)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone20;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 20);
            }
            #endregion

            #region 21
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone21)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone21;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 21);
            }
            #endregion

            #region 22
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone22)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone22;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 22);
            }
            #endregion

            #region 23
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone23)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone23;
                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 23);
            }
            #endregion

            #region 24
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone24)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone24;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 24);
            }
            #endregion

            #region 25
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone25)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone25;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 25);
            }
            #endregion

            #region 26
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone26)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone26;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 26);
            }
            #endregion

            #region 27
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone27)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone27;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 27);
            }
            #endregion

            #region 28
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone28)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone28;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 28);
            }
            #endregion

            #region 29
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone29)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone29;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 29);
            }
            #endregion

            #region 30
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone30)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone30;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 30);
            }
            #endregion

            #region 31
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone31)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone31;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 31);
            }
            #endregion

            #region 32
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone32)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone32;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 32);
            }
            #endregion

            #region 33
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone33)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone33;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 33);
            }
            #endregion

            #region 34
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone34)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone34;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 34);
            }
            #endregion

            #region 35
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone35)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone35;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 35);
            }
            #endregion

            #region 36
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone36)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone36;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 36);
            }
            #endregion

            #region 37
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone37)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone37;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 37);
            }
            #endregion

            #region 38
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone38)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone38;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 38);
            }
            #endregion

            #region 39
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone39)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone39;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 39);
            }
            #endregion

            #region 40
            if (strTbaTbqArg.strFiltrePrcp01.strAffZoneLibre.bAffZone40)
            {
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDozDossier.vszDozZone40;

                AddOneDataZoneLibreOnDatasDescrDossier(ref strTbaTbqArg, 40);
            }
            #endregion
        }
        #endregion

        #region FormateDatasDescrOneDossier
        /// <summary>
        /// Rebuilds szDescr for one dossier: it may add its code, company name, client account,
        /// responsible person and signing accountant, each only if its checkbox is set, then any
        /// selected free zones. The caller must have filled szCodeDossier, szCompteClient and the
        /// mission tables for the same dossier.
        /// </summary>
        void FormateDatasDescrOneDossier(ref StruTbaTbq strTbaTbqArg, ref StruTablesMission strTablesMissionArg)
        {
            TableCollaborateurs strColCli = new TableCollaborateurs();
            TableCollaborateurs strColRespConCli = new TableCollaborateurs();

            // The text is reset on every call, so dossiers never share parts of one another's
            // description.
            strTbaTbqArg.strSynBudgReaFac.szCarSep = "; ";
            strTbaTbqArg.strSynBudgReaFac.szDescr = "";

            // The order of these blocks fixes the order of the items in the final text.
            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffCodeDossierFrm)
            {
                strTbaTbqArg.strSynBudgReaFac.szTitreData = "Code dossier : ";
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTbaTbqArg.strSynBudgReaFac.szCodeDossier;

                AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
            }

            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffRaisonSocialeDossierFrm)
            {
                strTbaTbqArg.strSynBudgReaFac.szTitreData = "Raison sociale : ";
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTablesMissionArg.strDosDossier.vszDosRaisonSociale;

                AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
            }

            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomCompteClientFrm)
            {
                strTbaTbqArg.strSynBudgReaFac.szTitreData = "Compte client : ";
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = strTbaTbqArg.strSynBudgReaFac.szCompteClient;

                AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
            }

            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffNomRespDossierFrm)
            {
                // The responsible person is looked up by code, and the value combines name and
                // code through szRenvChaineWith2Chaines.
                strTbaTbqArg.strSynBudgReaFac.szTitreData = "Responsable dossier : ";

                strColRespConCli.vszColCodeCollabo = strTablesMissionArg.strDosDossier.vszDosResponsableDossier;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strTbaTbqArg.strArg, strColRespConCli);
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = ClassesDAO.Library.szRenvChaineWith2Chaines(strColRespConCli.vszColNomCollabo, strTablesMissionArg.strDosDossier.vszDosResponsableDossier);

                AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
            }

            // The signing accountant is looked up by record number from DossierSuppl, not by code;
            // the value is built from the name and code found.
            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bChkAffExpNomComptableSignFrm)
            {
                strTbaTbqArg.strSynBudgReaFac.szTitreData = "Expert comptable signataire : ";

                strColCli.vlColNoEnreg = strTablesMissionArg.strDopDossier.vlDopNoEnregColExpertComptableSignataire;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strTbaTbqArg.strArg, strColCli);
                strTbaTbqArg.strSynBudgReaFac.szLibelleData = ClassesDAO.Library.szRenvChaineWith2Chaines(strColCli.vszColNomCollabo, strColCli.vszColCodeCollabo);

                AddOneDataOnDatasDescrDossier(ref strTbaTbqArg);
            }

            // Free zones always come after the fixed items.
            FormateDatasDescrZonesLibresOnDossier(ref strTbaTbqArg, ref strTablesMissionArg);
        }
        #endregion

        #region RensLibellesAndCodesInTgk
        /// <summary>
        /// Fills derived columns of this run's TempBudgAct24 rows with a fixed series of UPDATE ...
        /// FROM joins. Order matters: the dossier record number must exist before the accountant is
        /// joined through DossierSuppl, and codes must exist before names are looked up. Rows
        /// without a match in a join are left unchanged, so the last two statements copy the code
        /// into the name when the name is still empty.
        /// </summary>
        void RensLibellesAndCodesInTgk(ref StruTbaTbq strTbaTbqArg)
        {
            // This WHERE text limits every UPDATE to the current poste and application; each
            // statement appends " And" joins to it, so it must contain a WHERE clause.
            string szRenvQrySelectTgk = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct24(strTbaTbqArg.strArg, "TempBudgAct24", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            string szRenvQryUpdateTgk;

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24 ";

            // Lock and close status come from Missions through tgkNoEnregMis, which only detail
            // rows have.
            szRenvQryUpdateTgk += "Set TempBudgAct24.tgkMisVerrouillee = Missions.misVerrouillee, " +
               "TempBudgAct24.tgkMisCloture = Missions.misCloture " +
               "From TempBudgAct24, Missions " +
               szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkNoEnregMis = Missions.misNoEnreg)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24 ";

            // Record number of the dossier, needed by the accountant join and by
            // RensTgkDescrDatasOneDossier.
            szRenvQryUpdateTgk += "Set TempBudgAct24.tgkNoEnregDosDossier = Dossiers.dosNoEnreg " +
               "From TempBudgAct24, Dossiers " +
               szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkCodeDossier = Dossiers.dosCodeDossier)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24 ";

            // Code of the responsible person; it is turned into a name further down.
            szRenvQryUpdateTgk += "Set TempBudgAct24.tgkCodeResponsableDossier = Dossiers.dosResponsableDossier " +
               "From TempBudgAct24, Dossiers " +
               szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkCodeDossier = Dossiers.dosCodeDossier)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24 ";

            // Two-step join: temp row to DossierSuppl through the dossier record number, then to
            // Collaborateurs through the signing accountant's record number.
            szRenvQryUpdateTgk += "Set TempBudgAct24.tgkCodeExpertComptableSign = Collaborateurs.colCodeCollabo ";
            szRenvQryUpdateTgk += "From TempBudgAct24, DossierSuppl, Collaborateurs ";
            szRenvQryUpdateTgk += szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkNoEnregDosDossier = DossierSuppl.dopNoEnregDos)";
            szRenvQryUpdateTgk += " And (DossierSuppl.dopNoEnregColExpertComptableSignataire = Collaborateurs.colNoEnreg)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24";

            // Only reaches rows whose responsible code matches a collaborator code.
            szRenvQryUpdateTgk += " Set TempBudgAct24.tgkNomResponsableDossier = Collaborateurs.colNomCollabo ";
            szRenvQryUpdateTgk += " From TempBudgAct24, Collaborateurs ";
            szRenvQryUpdateTgk += szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkCodeResponsableDossier = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24";

            // Only reaches rows whose accountant code was set by the previous join.
            szRenvQryUpdateTgk += " Set TempBudgAct24.tgkNomExpertComptableSign = Collaborateurs.colNomCollabo ";
            szRenvQryUpdateTgk += " From TempBudgAct24, Collaborateurs ";
            szRenvQryUpdateTgk += szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And (TempBudgAct24.tgkCodeExpertComptableSign = Collaborateurs.colCodeCollabo)";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24";
            // For a code with no collaborator, the name column shows the code instead of staying
            // empty; rows with no code stay as they are.
            szRenvQryUpdateTgk += " Set TempBudgAct24.tgkNomResponsableDossier = TempBudgAct24.tgkCodeResponsableDossier ";
            szRenvQryUpdateTgk += " From TempBudgAct24 ";
            szRenvQryUpdateTgk += szRenvQrySelectTgk;

            // IsNull treats null and empty the same, so both cases get the fallback.
            szRenvQryUpdateTgk += " And IsNull(tgkNomResponsableDossier, '') = ''";
            szRenvQryUpdateTgk += " And IsNull(tgkCodeResponsableDossier, '') <> ''";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            szRenvQryUpdateTgk = "UPDATE TempBudgAct24";
            // Same fallback for the signing accountant.
            szRenvQryUpdateTgk += " Set TempBudgAct24.tgkNomExpertComptableSign = TempBudgAct24.tgkCodeExpertComptableSign ";
            szRenvQryUpdateTgk += " From TempBudgAct24 ";
            szRenvQryUpdateTgk += szRenvQrySelectTgk;

            szRenvQryUpdateTgk += " And IsNull(tgkNomExpertComptableSign, '') = ''";
            szRenvQryUpdateTgk += " And IsNull(tgkCodeExpertComptableSign, '') <> ''";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgk, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        #endregion

        #region RensTgkDescrDatasOneDossier
        /// <summary>
        /// Reads the distinct (dossier code, dossier record number, client account) triples of this
        /// run, loads each dossier's tables and builds its description with
        /// FormateDatasDescrOneDossier. It writes any non-empty text into tgkDescrDatasOneDossier
        /// of every row with that dossier code. It depends on RensLibellesAndCodesInTgk for the
        /// record number and on RensTgkCompteClient for the account, so it runs after both.
        /// </summary>
        void RensTgkDescrDatasOneDossier(ref StruTbaTbq strTbaTbqArg)
        {
            // One StruTablesMission is initialised once and refilled for each dossier in the loop.
            StruTablesMission strTablesMission = new StruTablesMission();

            strTablesMission.Initialize();

            // If one dossier code has several client accounts, it is visited once per account and
            // each visit updates all its rows, the last one deciding the stored text.
            string szRenvSql = "Select Distinct tgkCodeDossier, tgkNoEnregDosDossier, tgkCompteClient ";

            szRenvSql += "From TempBudgAct24 As Tgk01 ";

            szRenvSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct24(strTbaTbqArg.strArg, "Tgk01", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            // Uses rcdTgk, which is separate from the destination recordset already closed by this
            // point.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.rcdTgk, szRenvSql, strTbaTbqArg.strArg);

            if (strTbaTbqArg.rcdTgk.RecordCount > 0)
            {
                strTbaTbqArg.rcdTgk.MoveFirst();

                bool bExitLoop = false;

                while (!bExitLoop)
                {
                    if (!strTbaTbqArg.rcdTgk.EOF)
                    {
                        // These fields feed the "Code dossier" and "Compte client" items of the
                        // description.
                        strTbaTbqArg.strSynBudgReaFac.szCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTgk, "tgkCodeDossier");

                        strTbaTbqArg.strSynBudgReaFac.szCompteClient = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTgk, "tgkCompteClient");

                        strTbaTbqArg.strSynBudgReaFac.vlNoEnregDosDossier = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.rcdTgk, "tgkNoEnregDosDossier");

                        // Loads the dossier's tables by record number; a row with no record number
                        // has nothing to load.
                        ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strTbaTbqArg.strArg, ref strTablesMission, strTbaTbqArg.strSynBudgReaFac.vlNoEnregDosDossier);

                        // A zero record number after the lookup means no dossier was found, and
                        // the row is skipped without an update.
                        if (ClassesDAO.CopyLibrary.lNullZero(strTablesMission.strDosDossier.vlDosNoEnreg) != 0)
                        {
                            FormateDatasDescrOneDossier(ref strTbaTbqArg, ref strTablesMission);

                            // With every checkbox off and no zone selected, szDescr stays empty
                            // and no UPDATE is sent.
                            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strSynBudgReaFac.szDescr) != "")
                            {
                                szRenvSql = "UPDATE TempBudgAct24 ";

                                // The text is passed through szRenvChaineSQL before being placed
                                // in the statement, and so is the dossier code in the filter.
                                szRenvSql += "Set TempBudgAct24.tgkDescrDatasOneDossier = " +
                                 ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strSynBudgReaFac.szDescr, false) +
                                 "From TempBudgAct24 " +
                                 ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct24(strTbaTbqArg.strArg, "TempBudgAct24", strTbaTbqArg.vszCodeApplicationTbaTbqFrm) +
                                 " And TempBudgAct24.tgkCodeDossier = " +
                                 ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strSynBudgReaFac.szCodeDossier, false);

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                            }
                        }

                        // Advances even when the dossier was skipped, so the loop always reaches
                        // EOF.
                        strTbaTbqArg.rcdTgk.MoveNext();
                    }
                    else
                    {
                        bExitLoop = true;
                    }
                }
            }

            strTbaTbqArg.rcdTgk.Close();
        }
        #endregion

        #region RensTgkCompteClient
        /// <summary>
        /// Gives the shared routine RenseignerCompteClient the temp table name and its poste,
        /// application, account, entity and dossier columns so it can fill tgkCompteClient for this
        /// application's rows. Called only under entity rupture, before the descriptions that read
        /// the account.
        /// </summary>
        void RensTgkCompteClient(ref StruTbaTbq strTbaTbqArg)
        {
            StruCompteClient strCompteClient = new StruCompteClient();

            strCompteClient.Initialize();

            // The routine works from these names, so they must match TempBudgAct24's columns
            // exactly.
            strCompteClient.szTableNameCcc = "TempBudgAct24";

            strCompteClient.szFieldNoPosteCcc = "tgkNoPoste";

            strCompteClient.szFieldCodeApplicationCcc = "tgkCodeApplication";

            strCompteClient.szFieldCompteClientCcc = "tgkCompteClient";

            strCompteClient.szFieldCodeEntiteCcc = "tgkCodeEntite";

            strCompteClient.szFieldCodeDossierCcc = "tgkCodeDossier";

            // Limits the routine to rows written for this application code.
            strCompteClient.vszCodeApplicationCcc = strTbaTbqArg.vszCodeApplicationTbaTbqFrm;

            ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTbaTbqArg.strArg, ref strCompteClient);
        }
        #endregion

        #region RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac
        /// <summary>
        /// Runs one complete report: open the base, clear this application's temp rows, read the
        /// sorted view, write rows, run the enrichment updates, then call the report viewer and
        /// close the base. The order is required: the UPDATEs need every row already saved, and the
        /// description step needs the account and dossier record number set before it.
        /// </summary>
        void RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(ref StruTbaTbq strTbaTbqArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Removes the previous run's rows for this application so the new rows are not mixed
            // with them.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct24(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            // Needs szViewNameOrig and the rupture flags already set by the entry point.
            OpenRecordSetEtatSyntheseBudgetRealiseFacture(ref strTbaTbqArg);

            // Prepares the destination recordset that every AddNew in the loop writes through.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);

            RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFacBoucle(ref strTbaTbqArg);

            // Closed before the UPDATE statements below run on the same table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTgk, strTbaTbqArg.strArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTbaTbqArg.rcdTba);

            RensLibellesAndCodesInTgk(ref strTbaTbqArg);

            // Account and description are only filled when entity rupture is on, either requested
            // by the entry point or forced through the filter in InitializeStruTbaTbq.
            if (strTbaTbqArg.strSynBudgReaFac.bRuptOnEntite)
            {
                RensTgkCompteClient(ref strTbaTbqArg);
                RensTgkDescrDatasOneDossier(ref strTbaTbqArg);
            }

            // Called after all updates so the viewer reads the finished rows.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
        #endregion

        #region InitializeStruTbaTbq
        /// <summary>
        /// Builds the working struct from the caller's: Initialize("tgk") runs first, then the
        /// arguments and main filter are copied and the settings derived from them are stored. The
        /// rupture flags and view name are left to the entry point.
        /// </summary>
        void InitializeStruTbaTbq(ref StruTbaTbq strTbaTbqOrigArg, ref StruTbaTbq strTbaTbqDestArg)
        {
            // Runs before the copies so the values assigned afterwards are the ones kept.
            strTbaTbqDestArg.Initialize("tgk");

            strTbaTbqDestArg.strArg = strTbaTbqOrigArg.strArg;

            strTbaTbqDestArg.SetCodeAppliEleFactAndStruArg();

            strTbaTbqDestArg.strFiltrePrcp01 = strTbaTbqOrigArg.strFiltrePrcp01;

            // The grouping order is derived from the copied filter, so it must follow the filter
            // assignment.
            strTbaTbqDestArg.strOrderByTbaTbq.vszRegrptSqlFrm = ClassesDAO.EtatPriberel02.szRenvOrderRupture(ref strTbaTbqDestArg.strFiltrePrcp01);

            strTbaTbqDestArg.vszCodeApplicationTbaTbqFrm = strTbaTbqOrigArg.strArg.GetCodeApplicationTbtFrm();

            strTbaTbqDestArg.bCongesPayesRttSeuls = strTbaTbqDestArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;

            // The extra-data option forces entity rupture, which changes the sort, the rupture
            // test, the row headers, and enables the account and description steps.
            if (strTbaTbqDestArg.strFiltrePrcp01.strRemplirTba.bChkAffDatasSupplOnEtat01Frm)
            {
                strTbaTbqDestArg.strSynBudgReaFac.bRuptOnEntite = true;
            }
        }
        #endregion

        #region LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac
        /// <summary>
        /// Entry point that splits by dossier, mission and millésime with millésime and dossier
        /// totals, reading viewTempBudgAct01_02. The work is done on a local StruTbaTbq; the
        /// caller's value is only read.
        /// </summary>
        public void LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(
            ref StruTbaTbq strTbaTbqArg)
        {
            // A fresh struct per run keeps accumulators, keys and row numbering separate from the
            // caller's.
            StruTbaTbq strTbaTbqLoc = new StruTbaTbq(ArgumentsDAO, ClassesDAO);

            InitializeStruTbaTbq(ref strTbaTbqArg, ref strTbaTbqLoc);

            // Set after InitializeStruTbaTbq so this choice is not overwritten.
            strTbaTbqLoc.strSynBudgReaFac.bTotalisationMillDoss = true;

            strTbaTbqLoc.strSynBudgReaFac.szViewNameOrig = "viewTempBudgAct01_02";

            RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(ref strTbaTbqLoc);
        }
        #endregion

        #region LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaActivite
        /// <summary>
        /// Entry point that also splits by product inside each mission and millésime, reading
        /// viewTempBudgAct01_21. Entity rupture is forced on here, so the account and description
        /// steps always run.
        /// </summary>
        public void LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaActivite(
            ref StruTbaTbq strTbaTbqArg)
        {
            StruTbaTbq strTbaTbqLoc = new StruTbaTbq(ArgumentsDAO, ClassesDAO);

            InitializeStruTbaTbq(ref strTbaTbqArg, ref strTbaTbqLoc);

            // Activity makes product the innermost sort key and adds product columns to the detail
            // rows.
            strTbaTbqLoc.strSynBudgReaFac.bRuptOnActivite = true;

            strTbaTbqLoc.strSynBudgReaFac.bRuptOnEntite = true;

            strTbaTbqLoc.strSynBudgReaFac.bTotalisationMillDoss = true;

            strTbaTbqLoc.strSynBudgReaFac.szViewNameOrig = "viewTempBudgAct01_21";

            RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(ref strTbaTbqLoc);
        }
        #endregion

        #region LancerRemplirTempBudgAct24WithTempBudgAct01SynPriberelReaFacValor
        /// <summary>
        /// Entry point that splits by billing group, reading viewTempBudgAct01_06; it leaves
        /// bTotalisationMillDoss as InitializeStruTbaTbq leaves it.
        /// </summary>
        public void LancerRemplirTempBudgAct24WithTempBudgAct01SynPriberelReaFacValor(
            ref StruTbaTbq strTbaTbqArg)
        {
            StruTbaTbq strTbaTbqLoc = new StruTbaTbq(ArgumentsDAO, ClassesDAO);

            InitializeStruTbaTbq(ref strTbaTbqArg, ref strTbaTbqLoc);

            // Group rupture adds tbaCodeGroupe to the sort and makes a group change count as a
            // dossier break.
            strTbaTbqLoc.strSynBudgReaFac.bRuptOnGroupeFacturation = true;

            strTbaTbqLoc.strSynBudgReaFac.szViewNameOrig = "viewTempBudgAct01_06";

            RemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(ref strTbaTbqLoc);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqLoc.strArg.strTbaSql);
        }
        #endregion
    }
}
