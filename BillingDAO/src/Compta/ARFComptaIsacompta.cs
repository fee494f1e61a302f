/*
 * Spreads the amount of each "MVT" accounting entry in the LigneComptableTRA table over the
 * analytic sections given by the "ANAMVT" rows that follow it, then writes the result back onto
 * that entry. The public entry point checks that the accounting database file exists, has
 * ARFComptaTRA open it, walks every row of the configured dossier, closes the database and records
 * a true or false result. Each "MVT" row goes through the analytic reader twice. The first pass
 * counts the sections with a positive per-mille and sums those per-milles. The second pass uses
 * both totals to build the formatted section string and an optional comment. The passes share
 * their state through the StruSynchroOlg passed by reference, so the counting pass must run before
 * the writing pass for the same row.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Text;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Compta
{
    /// <summary>
    /// Holds only the injected arguments and helpers; all data for a run lives in the
    /// StruSynchroOlg built by the public method.
    /// </summary>
    public class ARFComptaIsacompta
    {

        /// <summary>
        /// Shared with the ARFComptaTRA helper; the public method takes the accounting database
        /// path and the dossier code from it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO
        {
            get;
            set;
        }
        /// <summary>
        /// Supplies the SQL formatting, rounding, recordset, result-file and error-dialog helpers
        /// used throughout.
        /// </summary>
        private ClassesDAO ClassesDAO
        {
            get;
            set;
        }
        /// <summary>
        /// Opens and closes the accounting database, copies recordset rows into LigneComptableTRA
        /// objects and runs the cleanup after caught errors.
        /// </summary>
        private ARFComptaTRA ARFComptaTRA
        {
            get;
            set;
        }
        /// <summary>
        /// The helper is built from the same two objects, so both classes work on the same
        /// arguments and helpers.
        /// </summary>
        public ARFComptaIsacompta(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.ARFComptaTRA = new ARFComptaTRA(this.ArgumentsDAO, this.ClassesDAO);
        }


        /// <summary>
        /// Selects the "ANAMVT" rows that share the current "MVT" row's date, dossier, journal,
        /// account, piece number, entry label, lettering and entry number, and whose record number
        /// is higher. The ascending order lets the caller stop at the first gap in record numbers.
        /// </summary>
        private string GetQryLignesSuivantes(ref StruSynchroOlg strSynchroOlgArg)
        {
            return "Select * From LigneComptableTRA " +
                    " Where arlDate = " +
                    ClassesDAO.Library.szRenvDateSQL(strSynchroOlgArg.LigneComptableTRA.vArlDate, false, false) +
                    " And arlCodeDossier = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlCodeDossier, false) +
                    " And arlCodeJournal = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlCodeJournal, false) +
                    " And arlNumeroCompte = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlNumeroCompte, false) +
                    " And arlNumeroPieceTra = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlNumeroPieceTra, false) +
                    " And arlLibelleEcritureTra = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlLibelleEcritureTra, false) +
                    " And arlLettrageTra = " +
                    ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlLettrageTra, false) +
                    " And arlNomBaliseImport = " +
                    ClassesDAO.Library.szRenvChaineSQL("ANAMVT", false) +
                    " And arlNumeroEcriture = " +
           ClassesDAO.Library.szRenvNbreIntSQL(strSynchroOlgArg.LigneComptableTRA.vlArlNumeroEcriture, false) +
                    " And arlNoEnreg > " +
        ClassesDAO.Library.szRenvNbreIntSQL(strSynchroOlgArg.LigneComptableTRA.vlArlNoEnreg, false) +
            " Order By arlNoEnreg";
        }

        /// <summary>
        /// Reads the analytic rows that follow the "MVT" row held in
        /// strSynchroOlgArg.LigneComptableTRA. With firstReadArg true it only counts sections and
        /// sums their per-milles into strSynchroOlgArg. With false it uses those totals to write
        /// the sections and a comment onto the current row of rcdADOMdb. Returns false only when an
        /// exception was caught.
        /// </summary>
        private bool LectureLignesSuivanteTableLigneComptableTRA_ISACOMPTA(ref StruSynchroOlg strSynchroOlgArg, bool firstReadArg)
        {
            string szQuery = string.Empty;
            bool isEOF;
            bool returnValue = true;
            int iNumSectionEnCours = 0;
            double lfCumulMontantSectionEnCours = 0;
            StringBuilder commentaireSB = new StringBuilder();
            StringBuilder szSectionsFormatees = new StringBuilder();
            LigneComptableTRA LigneComptableAnaTRA = new LigneComptableTRA(this.ArgumentsDAO, this.ClassesDAO);

            // The counting pass resets the totals so that values from a previous "MVT" row do not
            // carry over.
            if (firstReadArg)
            {
                strSynchroOlgArg.lNbreSectAnaIsacompta = 0;
                strSynchroOlgArg.lfSumPourmille = 0;
            }
            else
            {
                // The sum checked here was stored by the counting pass for the same row. A total
                // above 1000 is only reported in the comment, and the distribution still goes
                // ahead.
                if (strSynchroOlgArg.lfSumPourmille > 1000)
                {
                    commentaireSB.AppendLine(string.Format("La somme des 'pour mille' des lignes \"ANAMVT\" est supérieure à 1000 : {0}.", strSynchroOlgArg.lfSumPourmille));
                }
            }

            double lfAmountGoal;
            // Only one value is not 0
            //arlMontantDebitTra
            //arlMontantCreditTra
            if (ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantCreditTra) != 0)
            {
                lfAmountGoal = ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantCreditTra);
            }
            else
            {
                lfAmountGoal = ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantDebitTra);
            }
            // The sign is dropped and the goal is rounded to the currency's decimals, so section
            // amounts are computed from a non-negative total.
            lfAmountGoal = ClassesDAO.Library.lfMoneyRounded(Math.Abs(lfAmountGoal), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());

            // The consecutive-record check starts from the "MVT" row's own number, so the first
            // analytic row must carry that number plus one.
            strSynchroOlgArg.lLastNoEnregReadIsacompta = ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.LigneComptableTRA.vlArlNoEnreg);
            try
            {
                szQuery = this.GetQryLignesSuivantes(ref strSynchroOlgArg);

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADODest, szQuery, strSynchroOlgArg.cnnComptaMdb, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);

                // When the query returns no rows, nothing is counted and no sections are written.
                if (strSynchroOlgArg.rcdADODest.RecordCount > 0)
                {
                    strSynchroOlgArg.rcdADODest.MoveFirst();
                    isEOF = false;
                    while (!isEOF)
                    {
                        if (!strSynchroOlgArg.rcdADODest.EOF)
                        {
                            this.ARFComptaTRA.SetLigneComptaTra(ref strSynchroOlgArg.rcdADODest, ref LigneComptableAnaTRA);

                            // Only an unbroken run of record numbers is accepted, so matching rows
                            // after a gap belong to no section. Rows with a zero per-mille still
                            // extend the run.
                            if (strSynchroOlgArg.lLastNoEnregReadIsacompta + 1 == ClassesDAO.CopyLibrary.lNullZero(LigneComptableAnaTRA.vlArlNoEnreg))
                            {
                                strSynchroOlgArg.lLastNoEnregReadIsacompta = ClassesDAO.CopyLibrary.lNullZero(LigneComptableAnaTRA.vlArlNoEnreg);
                                if (firstReadArg)
                                {
                                    // Only rows with a positive per-mille count as sections. The
                                    // running sum is rounded to the currency decimals at each
                                    // step.
                                    if (ClassesDAO.CopyLibrary.lfNullZero(LigneComptableAnaTRA.vlfArlPourMilleSectAnalyt) > 0)
                                    {
                                        strSynchroOlgArg.lNbreSectAnaIsacompta++;
                                        strSynchroOlgArg.lfSumPourmille = ClassesDAO.Library.lfMoneyRounded(strSynchroOlgArg.lfSumPourmille + ClassesDAO.CopyLibrary.lfNullZero(LigneComptableAnaTRA.vlfArlPourMilleSectAnalyt), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                    }
                                }
                                else
                                {
                                    if (ClassesDAO.CopyLibrary.lfNullZero(LigneComptableAnaTRA.vlfArlPourMilleSectAnalyt) > 0)
                                    {
                                        iNumSectionEnCours++;
                                        // The prefix is always "axe1"; the section code is used as
                                        // read from the row.
                                        string szSection = "axe1:" + LigneComptableAnaTRA.vszArlSectionAnalytiqueTra;
                                        // With a single section, only the section itself is
                                        // written and no amount follows it.
                                        if (strSynchroOlgArg.lNbreSectAnaIsacompta == 1)
                                        {
                                            szSectionsFormatees.Append(szSection);
                                        }
                                        else
                                        {
                                            double lfMontantSectionEnCours;
                                            // The last section receives the remainder instead of
                                            // its own share, so rounding differences land on it
                                            // and the amounts add up to the goal. Example: a goal
                                            // of 100.00 with per-milles 333, 333 and 334 gives
                                            // 33.30, 33.30, then 100.00 − 66.60 = 33.40.
                                            if (iNumSectionEnCours == strSynchroOlgArg.lNbreSectAnaIsacompta)
                                            {
                                                lfMontantSectionEnCours = ClassesDAO.Library.lfMoneyRounded(lfAmountGoal - lfCumulMontantSectionEnCours, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                            }
                                            else
                                            {
                                                // The share is divided by the actual per-mille sum,
                                                // not by 1000, so the per-milles act as weights. For
                                                // example, per-milles 200 and 300 on a goal of 50.00
                                                // give 20.00 to the first section.
                                                lfMontantSectionEnCours = ClassesDAO.Library.lfMoneyRounded(lfAmountGoal * ClassesDAO.CopyLibrary.lfNullZero(LigneComptableAnaTRA.vlfArlPourMilleSectAnalyt) / strSynchroOlgArg.lfSumPourmille, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                            }
                                            // A section whose amount rounds to zero or below is
                                            // left out of both the string and the cumulative.
                                            if (lfMontantSectionEnCours > 0)
                                            {
                                                // The text is written as section, colon, amount. The
                                                // replacements apply to the whole appended text, so
                                                // every comma becomes a dot and every space is
                                                // removed, including inside the section code.
                                                szSectionsFormatees.Append((szSection + ":" + ClassesDAO.Library.szMoneyRounded(lfMontantSectionEnCours, false, false, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), ".")).Replace(",", ".").Replace(" ", ""));
                                                // Whether a comma follows depends on the section's
                                                // position among the counted sections.
                                                if (iNumSectionEnCours < strSynchroOlgArg.lNbreSectAnaIsacompta)
                                                {
                                                    szSectionsFormatees.Append(",");
                                                }
                                                lfCumulMontantSectionEnCours = ClassesDAO.Library.lfMoneyRounded(lfCumulMontantSectionEnCours + lfMontantSectionEnCours, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // A gap in record numbers ends the loop, and any later rows in the
                                // recordset are not read.
                                isEOF = true;
                            }
                            strSynchroOlgArg.rcdADODest.MoveNext();
                        }
                        else
                        {
                            isEOF = true;
                        }
                    }
                }
                // The analytic recordset is closed in both passes before anything is written.
                strSynchroOlgArg.rcdADODest.Close();

                // Only the writing pass stores anything. The fields go onto the row that rcdADOMdb
                // is positioned on, which is the caller's current "MVT" row.
                if (!firstReadArg)
                {
                    bool bAtLeastOneFieldUdate = false;
                    if (commentaireSB.Length > 0)
                    {
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOMdb, "arlCommentaire", commentaireSB.ToString());
                        bAtLeastOneFieldUdate = true;
                    }
                    if (szSectionsFormatees.Length > 0)
                    {
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOMdb, "arlSectionsFormatees", szSectionsFormatees.ToString());
                        bAtLeastOneFieldUdate = true;
                    }
                    if (bAtLeastOneFieldUdate)
                    {
                        // A single Update saves whichever of the two fields were set.
                        strSynchroOlgArg.rcdADOMdb.Update();
                    }
                }

            }
            catch (Exception ex)
            {
                // The dialog is shown with the end-program flag and the continue and quit buttons,
                // and then AfterCatchTra receives the shared structure.
                returnValue = false;
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LectureLignesSuivanteTableLigneComptableTRA", ""
                    , EnumWithArgLineCmde.No
                    , EnumEndPrgException.Yes
                    , EnumAffButtonContinueQuit.AffContinueAffQuit
                    , EnumAffDialogException.No
                    , EnumFileNameLog.LocalBaseErreursLog
                    );
                this.ARFComptaTRA.AfterCatchTra(ref strSynchroOlgArg);
            }

            return returnValue;
        }


        /// <summary>
        /// Walks every row of the configured dossier in record-number order through rcdADOMdb. For
        /// each "MVT" row it runs the counting pass and, when at least one section was found, the
        /// writing pass. Returns false when reading fails or either pass fails.
        /// </summary>
        private bool LectureTableLigneComptableTRA_ISACOMPTA(ref StruSynchroOlg strSynchroOlgArg)
        {
            bool bReturnValue = true;
            string szQuery = string.Empty;
            try
            {
                szQuery = "Select * From LigneComptableTRA ";
                szQuery += " Where arlCodeDossier = ";
                szQuery += this.ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.szCodeDossierARF, false);
                szQuery += " Order By arlNoEnreg";

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szQuery, strSynchroOlgArg.cnnComptaMdb, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
                // Both counters are set before the loop, and the structure is handed to
                // AffCpteurForArfCompta after each row.
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    bool isEOF = false;
                    // The loop stops at the end of the recordset or as soon as a pass returns
                    // false.
                    while (!(isEOF | !bReturnValue))
                    {
                        if (!strSynchroOlgArg.rcdADOMdb.EOF)
                        {
                            // The row is copied into the shared LigneComptableTRA, which the
                            // analytic reader uses as its reference row.
                            this.ARFComptaTRA.SetLigneComptaTra(ref strSynchroOlgArg.rcdADOMdb, ref strSynchroOlgArg.LigneComptableTRA);
                            if (strSynchroOlgArg.LigneComptableTRA.vszArlNomBaliseImport == "MVT")
                            {
                                if (LectureLignesSuivanteTableLigneComptableTRA_ISACOMPTA(ref strSynchroOlgArg, true))
                                {
                                    // When the counting pass finds no section with a positive
                                    // per-mille, the row is left unchanged.
                                    if (strSynchroOlgArg.lNbreSectAnaIsacompta >= 1)
                                    {
                                        // A failing writing pass ends the loop through the while
                                        // condition. Rows not tagged "MVT" are skipped, including
                                        // the "ANAMVT" rows already handled as analytic rows.
                                        bReturnValue = LectureLignesSuivanteTableLigneComptableTRA_ISACOMPTA(ref strSynchroOlgArg, false);
                                    }
                                }
                                else
                                {
                                    bReturnValue = false;
                                    isEOF = true;
                                }
                            }
                            // Called for every row, whatever its tag.
                            this.ARFComptaTRA.AffCpteurForArfCompta(strSynchroOlgArg);
                            strSynchroOlgArg.rcdADOMdb.MoveNext();
                        }
                        else
                        {
                            isEOF = true;
                        }
                    }
                }
                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception ex)
            {
                // The error is reported and the cleanup runs as in the analytic reader, and the
                // method then returns false.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LectureTableLigneComptableTRA", ""
                    , EnumWithArgLineCmde.No
                    , EnumEndPrgException.Yes
                    , EnumAffButtonContinueQuit.AffContinueAffQuit
                    , EnumAffDialogException.No
                    , EnumFileNameLog.LocalBaseErreursLog
                    );
                this.ARFComptaTRA.AfterCatchTra(ref strSynchroOlgArg);
                bReturnValue = false;
            }
            return bReturnValue;
        }

        /// <summary>
        /// Runs the whole process for the dossier and database path taken from ArgumentsDAO, then
        /// writes whether it succeeded to the result file.
        /// </summary>
        public void LancerLectureTableLigneComptableTRA_ISACOMPTA()
        {
            bool bProcessReturnValue = false;
            StruSynchroOlg strSynchroOlg = new StruSynchroOlg(this.ArgumentsDAO, this.ClassesDAO);
            strSynchroOlg.Initialize();

            strSynchroOlg.strArg = this.ArgumentsDAO.strArg;
            strSynchroOlg.szPathFileNameComptaMdb = this.ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddComptaMdbFrm;
            strSynchroOlg.szCodeDossierARF = this.ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.szCodeDossierFrm;

            // When the file check fails, the database is never opened and the result is false.
            if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strSynchroOlg.szPathFileNameComptaMdb, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
            {
                bProcessReturnValue = this.ARFComptaTRA.OuvrirBaseComptaMdb(ref strSynchroOlg);
                if (bProcessReturnValue)
                {
                    bProcessReturnValue = this.LectureTableLigneComptableTRA_ISACOMPTA(ref strSynchroOlg);
                }
                // Once the file check passes, the database is closed even after a failed open or
                // read, and a failed close also makes the result false.
                if (!this.ARFComptaTRA.CloseBaseComptaMdb(ref strSynchroOlg))
                {
                    bProcessReturnValue = false;
                }
            }
            else
            {
                bProcessReturnValue = false;
            }
            // The result is written in every case, including when the file check failed.
            this.ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strSynchroOlg.strArg, bProcessReturnValue);
        }
    }

}
