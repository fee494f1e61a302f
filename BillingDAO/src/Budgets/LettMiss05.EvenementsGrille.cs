/*
 * Handles cell edits, cell clicks, row deletion and row addition on the global budget grid. Each
 * handler first copies one grid row into the shared strOneLineLettMissPriberelGlob structure. It
 * then works on that structure through selection dialogs, checks and database calls, and writes
 * the result back to the same grid row. Periodicity choice and the cumulative-minutes
 * recomputation are chained. The recomputation runs a stored procedure and then reloads the row
 * from a query, so the grid shows values computed on the server. Database connections are opened
 * and closed inside each step rather than held across handlers.
 */
using System;

using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Tables;

using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {
        /// <summary>
        /// Lets the user pick a periodicity in a modal dialog and, if one is chosen, loads that
        /// periodicity record into the line structure's New fields and rewrites the grid row.
        /// Callers read szCodePeriodiciteNew afterwards to tell whether a choice was made, since
        /// nothing is returned.
        /// </summary>
        private void AppelChoixPeriodiciteForLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg,
                                                             ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                             int lRowIndexArg,
                                                             int iColumnIndexArg)
        {
            // tblPerObjet is a fresh, empty record here; it is filled only by the lookup below,
            // using the record number the dialog returns.
            FrmChoixPeriodicitePRIBEREL01 clsFrmChoixPeriodicitePRIBEREL01 = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
            TablePeriodicite tblPerObjet = new TablePeriodicite();
            clsFrmChoixPeriodicitePRIBEREL01.ShowDialog();
            // The dialog result, passed through lNullZero, is compared with zero; a zero result
            // leaves the structure and the grid row exactly as they were, so a cancelled choice
            // keeps any earlier periodicity.
            if (ClassesDAO.CopyLibrary.lNullZero(clsFrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm) != 0)
            {
                // The base is opened just for the single lookup and closed immediately after it,
                // so no connection stays open while later dialogs are shown.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);
                // The record number is the lookup key: the lookup call fills the code, label and
                // guid fields of tblPerObjet that are read below.
                tblPerObjet.vlMbuNoEnreg = clsFrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strMissionBudgetArg.strArg, tblPerObjet);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                // For a weekly periodicity the value that case 52 caps at 31 is cleared to null,
                // so a weekly line carries no such value; other periodicities keep whatever value
                // the line already had.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPerObjet.viMbuPeriodiciteHebdomadaire) == true)
                {
                    strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew = null;
                }
                // All four New fields are taken from the same record, so code, label, record
                // number and guid always describe one periodicity together.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteNew = tblPerObjet.vszMbuCodePeriodicite;
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szLibellePeriodiciteNew = tblPerObjet.vszMbuLibellePeriodicite;
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuNew = tblPerObjet.vlMbuNoEnreg;
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szRefGuidMbuNew = tblPerObjet.vszMbuGuid;
                // The periodicity-specific transfer call receives the row index passed in; the
                // column index is not forwarded.
                TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridPeriodiciteNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
        }
        /// <summary>
        /// Recomputes a line after its cumulative minutes or its periodicity change. It makes sure
        /// a periodicity exists, asks whether the total should be spread, checks the line, runs the
        /// server-side recomputation, then reloads the line from a query and rewrites the grid row.
        /// The flag decides whether a missing periodicity opens the chooser here or is simply
        /// treated as a stop.
        /// </summary>
        private void ApresModifNbreHeuresCumulLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg,
                                                              ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                              int lRowIndexArg,
                                                              int iColumnIndexArg,
                                                              bool bAppelChoixPeriodiciteIfNullArg)
        {
            string szReq;
            string szMess;
            bool bContinueTraitementLigne;
            bool bModifPeriodicite;
            int? lNbreMinutesCumulOld;

            bModifPeriodicite = false;
            lNbreMinutesCumulOld = null;
            bContinueTraitementLigne = true;
            // When the flag is false (the click path on column 49), the caller has already shown
            // the chooser, so it is not shown a second time.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteNew) == "")
            {
                if (bAppelChoixPeriodiciteIfNullArg == true)
                {
                    AppelChoixPeriodiciteForLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg);
                }
            }
            if (bContinueTraitementLigne == true)
            {
                // Re-read after the optional chooser: if the code is still empty (no choice made,
                // or the flag was false), the method ends without a prompt, a check or any
                // database work.
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteNew) == "")
                {
                    bContinueTraitementLigne = false;
                }
            }
            if (bContinueTraitementLigne == true)
            {
                // Answering yes leaves bModifPeriodicite false and answering no sets it true; this
                // flag is the last value sent to the stored procedure, converted to an integer.
                szMess = "Voulez-vous répartir le nombre d'heures total sur la durée du budget prolongé de 4 mois ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Practice Office Manager", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    bModifPeriodicite = false;
                }
                else
                {
                    bModifPeriodicite = true;
                }
                // Captured before the line check and before the reload, so the procedure receives
                // the minutes value the structure held when the user finished editing (for example
                // 1200 typed into the cell is sent as 1200), not the value reloaded afterwards.
                lNbreMinutesCumulOld = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew;
                // A failed check stops processing here, after the question was already asked, so
                // the user's answer is discarded and nothing is written.
                if (bTesterOneLineForDossLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false) == false)
                {
                    bContinueTraitementLigne = false;
                }
            }
            if (bContinueTraitementLigne == true)
            {
                // This connection serves both the procedure call and the reload query below and is
                // closed only at the end of this block.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);
                // Nine values follow the procedure name, in a fixed order that the procedure's
                // parameter list must match: user, application code, collaborator code, dossier
                // code, periodicity record number, minutes, mission record number, the line's Tbe
                // record number and the spread flag. Every value except the last passes true as
                // its second argument; the last passes false.
                szReq = "EXECUTE procGILancerAfterModifHeuresCumulBudgetGlobalMission ";
                szReq += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szReq += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
                szReq += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew, true);
                szReq += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuNew, true);
                szReq += ClassesDAO.Library.szRenvNbreSQLInteger(lNbreMinutesCumulOld, true);
                szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                szReq += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, true);
                szReq += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bModifPeriodicite), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strMissionBudgetArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // The reload runs after the procedure so the recordset reflects what the procedure
                // wrote.
                szReq = szRenvQryForTableauGeneriqueForLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szReq, strMissionBudgetArg.strArg);
                // An empty result leaves the structure and grid row untouched; the recordset and
                // base are still closed below in either case.
                if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
                {
                    strMissionBudgetArg.rcdMiss.MoveFirst();
                    // The row index is stored on the shared structure before the transfer call,
                    // which receives only the two structures and no index.
                    strMissionBudgetArg.lIndiceLigne = lRowIndexArg;
                    TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlobMinutesNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    // After the reloaded values are copied into the New fields, they are also
                    // copied to the Old fields, so the freshly loaded state becomes the reference
                    // for later change checks and for restoring the line.
                    SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob);
                    TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }
                // The recordset is closed before its connection, on every path through this block.
                strMissionBudgetArg.rcdMiss.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Runs after a grid cell is validated. It loads the edited row into the line structure,
        /// stops if the line is reported unchanged, then acts on the column. Columns 1 through 48
        /// all go to one month/day handler. Column 50 (cumulative minutes) triggers the full
        /// recomputation, and column 52 is bounded at 31. Any other column index, including 0, 49
        /// and 51, falls through the switch with no action.
        /// </summary>
        public void dtgViewForLettMissPriberelGlobCellValidated01(ref StruMissionBudget strMissionBudgetArg,
                                                     ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                     int lRowIndexArg,
                                                     int iColumnIndexArg)
        {
            bool bContinueTraitementLigne;

            bContinueTraitementLigne = true;
            // Must run first: the change test and every branch below read the structure, not the
            // grid cell.
            TransfertOneLineOnStruOneLineLettMissPriberelGlobDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // An unchanged line skips all column handling, so re-validating a cell without editing
            // it causes no recomputation or database call.
            if (bLigneModifieeForLettMissPriberelGlobDataGrid(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob) == false)
            {
                bContinueTraitementLigne = false;
            }
            if (bContinueTraitementLigne == true)
            {
                switch (iColumnIndexArg)
                {
                    // Columns 1 through 48 are handled identically; the column index is not passed
                    // on, so the handler works from the whole row.
                    case 1://MoisQuant01
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 2://MoisQuant02
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 3://MoisQuant03
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 4://MoisQuant04
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 5:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 6:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 7:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 8:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 9:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 10:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 11:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 12:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 13:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 14:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 15:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 16:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 17:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 18:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 19:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 20:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 21:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 22:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 23:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 24:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 25:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 26:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 27:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 28:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 29:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 30:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 31:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 32:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 33:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 34:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 35:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 36:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 37:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 38:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 39:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 40:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 41:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 42:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 43:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 44:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 45:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 46:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 47:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 48:
                        AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        break;
                    case 50://NbreMinutesCumul	
                        // A cumulative value that is zero (or null, via lNullZero) is rejected by
                        // restoring the Old values and redrawing the row, so the cell cannot be
                        // emptied; any other value goes through the recomputation with the
                        // periodicity chooser allowed to open.
                        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob);
                            TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            ApresModifNbreHeuresCumulLettMissPriberelGlob(ref strMissionBudgetArg,
                                                                     ref strGestionMissDossPriberelArg,
                                                                     lRowIndexArg,
                                                                     iColumnIndexArg,
                                                                     true);
                            // The row is redrawn even when the recomputation stopped early, so the
                            // grid always shows the structure's current state after the edit.
                            TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        break;
                    case 52:
                        // Values above 31 are clamped: 45 becomes 31, while 31 or less, including
                        // zero, pass unchanged; no lower bound is applied here.
                        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew) > 31)
                        {
                            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew = 31;
                        }
                        TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        // The check result is not used here; the line stays in the grid whatever
                        // the check returns.
                        bTesterOneLineForDossLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
                        break;
                }
            }

        }

        /// <summary>
        /// Handles a mouse action on a grid cell. Column 0 opens the collaborator chooser and
        /// column 49 opens the periodicity chooser followed by the recomputation. All other columns
        /// only reload the row into the structure; the event argument is not read.
        /// </summary>
        public void AppelFenetresChoixForLettMissPriberelGlob01(ref StruMissionBudget strMissionBudgetArg,
                               ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                               int lRowIndexArg,
                               int iColumnIndexArg,
                               DataGridViewCellMouseEventArgs e)
        {
            FrmChoixCollabo01 clsFrmChoixCollabo;
            // Loaded before any dialog so that the chooser results are merged into the row's
            // current values rather than into a stale line.
            TransfertOneLineOnStruOneLineLettMissPriberelGlobDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            switch (iColumnIndexArg)
            {
                case 0: // NomCol
                    clsFrmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    // These settings restrict the chooser to the current dossier under BudgetTemps
                    // rights and make a collaborator mandatory; they must be set before ShowDialog
                    // to take effect.
                    clsFrmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                    clsFrmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                    clsFrmChoixCollabo.gviGrpColArchiveVpdFrm = 1;
                    clsFrmChoixCollabo.gbCollaboObligatoireVpdFrm = true;
                    clsFrmChoixCollabo.gbAvecCollaboIndefiniVpdFrm = false;
                    clsFrmChoixCollabo.ShowDialog();
                    // Success is judged by a non-empty returned collaborator code, not by a
                    // validation flag; an empty code leaves the row as it was.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        strMissionBudgetArg.strOneLineLettMissPriberelGlob.szNomCollaboNew = clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew = clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        // The check runs after the row has already been rewritten, and its result
                        // is not used, so the new collaborator stays on the row either way.
                        bTesterOneLineForDossLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
                    }
                    break;
                case 49: //NbreMinutesPeriodicite  
                    // The chooser runs first; the recomputation is then called with false so it
                    // does not reopen the chooser, and if the line still has no periodicity code
                    // it ends without prompting.
                    AppelChoixPeriodiciteForLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg);
                    ApresModifNbreHeuresCumulLettMissPriberelGlob(ref strMissionBudgetArg,
                                                             ref strGestionMissDossPriberelArg,
                                                             lRowIndexArg,
                                                             iColumnIndexArg,
                                                             false);
                    // Redrawn unconditionally, covering the case where the recomputation stopped
                    // before reaching its own grid update.
                    TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    break;
            }

        }
        /// <summary>
        /// Deletes the grid's current line after confirmation: the row is loaded into the
        /// structure, removed on the database side through LettMiss04 using the line's Mpi record
        /// number, and only then removed from the grid. With no current row, nothing happens and no
        /// question is asked.
        /// </summary>
        public void SuppressionLigForLettMissPriberelGlobWithStruOneLineLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg,
                                                                                   ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMess;
            bool bContinueTraitementLigne;

            bContinueTraitementLigne = true;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow) == false)
            {
                szMess = "Confirmez-vous la suppression de cette ligne ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Practice Office Manager", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bContinueTraitementLigne = false;
                }
                if (bContinueTraitementLigne == true)
                {
                    // The structure must be loaded from the current row before the delete call,
                    // because that call is given vlNoEnregMpi read from the structure.
                    TransfertOneLineOnStruOneLineLettMissPriberelGlobDataGrid(ref strMissionBudgetArg,
                                                                          ref strGestionMissDossPriberelArg,
                                                                          strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index);
                    ClassesDAO.LettMiss04.SuppressionLigMissBudgWithStruOneLineLettMissActDet(ref strMissionBudgetArg,
                                                                                    ref strGestionMissDossPriberelArg,
                                                                                    strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi,
                                                                                    true);
                    // The grid row is removed after the delete call, using the same current-row
                    // index that was used to load the structure.
                    strMissionBudgetArg.grdDataGridPriberelGlob.Rows.RemoveAt(strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index);
                }
            }
        }
        /// <summary>
        /// Adds a new line for a collaborator chosen in a dialog. If the grid already has rows, the
        /// current row must pass the line check first; an empty grid skips the check. The return
        /// value is the check result, not whether a row was added. For example, if the check passes
        /// and the user then cancels the chooser, true is returned and no row is added.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg,
                                                                               ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            int lRowIndex;
            bool bContinueTraitementLigne;
            FrmChoixCollabo01 clsFrmChoixCollabo;

            if (strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Count > 0)
            {
                // Passing true here, where the other calls pass false, is the only difference in
                // how the check is invoked for the add path.
                bContinueTraitementLigne = bTesterOneLineForDossLettMissPriberelGlob(ref strMissionBudgetArg,
                                                                                ref strGestionMissDossPriberelArg,
                                                                                strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index,
                                                                                true);
            }
            else
            {
                bContinueTraitementLigne = true;
            }
            if (bContinueTraitementLigne == true)
            {
                clsFrmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                clsFrmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                clsFrmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                clsFrmChoixCollabo.gviGrpColArchiveVpdFrm = 1;
                clsFrmChoixCollabo.gbCollaboObligatoireVpdFrm = true;
                clsFrmChoixCollabo.gbAvecCollaboIndefiniVpdFrm = false;
                clsFrmChoixCollabo.ShowDialog();
                // Unlike the column 0 click path, acceptance here is read from gbValiderResFrm
                // rather than from the returned collaborator code.
                if (clsFrmChoixCollabo.gbValiderResFrm == true)
                {
                    // The structure still holds whichever row was loaded last; it is cleared
                    // before being filled so none of those values are carried into the new line.
                    strMissionBudgetArg.strOneLineLettMissPriberelGlob.Initialize();
                    strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Add();
                    // The new row's index is taken as the last row in the grid, which is the row
                    // just appended.
                    lRowIndex = strMissionBudgetArg.grdDataGridPriberelGlob.Rows.GetLastRow(DataGridViewElementStates.None);
                    strMissionBudgetArg.strOneLineLettMissPriberelGlob.szNomCollaboNew = clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                    strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew = clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    // The collaborator code is also stored on the budget structure in a separate
                    // field, apart from the line structure, where other code can read it.
                    strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = clsFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    // Old is set equal to New straight away, so the new line starts with only the
                    // collaborator filled in, and restoring Old values later returns to exactly
                    // that state.
                    SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob);
                    TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg,
                                                                              ref strGestionMissDossPriberelArg,
                                                                              lRowIndex);
                    // The cursor is moved to column 0 of the new row so the user continues on the
                    // line just created.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridPriberelGlob, lRowIndex, 0, true);
                }
            }

            // A false result means the current line failed its check and no chooser was shown.
            return bContinueTraitementLigne;
        }
    }
}
