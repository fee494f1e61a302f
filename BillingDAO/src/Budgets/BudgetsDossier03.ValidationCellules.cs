/*
 * Validates an edited cell in the grid of a mission's global budget rows and brings the row, the
 * database and the grid back in line. The public handler first copies the grid row into the
 * one-line structure, stops if nothing changed, and checks that the activity may be modified. It
 * then branches on the column index. Column 50 (cumulative minutes) may ask for a periodicity,
 * runs a stored procedure and reloads the row. Columns 1 to 48 go to the month/day handler, and
 * column 51 caps the day value at 31. Each database use here opens the connection just before and
 * closes it right after.
 */
using ADODB;
using BillingDAO.Budgets;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        #region Une ligne

        #region Mission

        /// <summary>
        /// Opens the periodicity chooser as a modal dialog and, if a periodicity was picked, copies
        /// its code, label, record number and guid into the New fields of the one-line structure,
        /// then shows them on the grid row at lRowIndexArg.
        /// </summary>
        private void AppelChoixPeriodiciteForMissBudgPriberelGlob(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            FrmChoixPeriodicitePRIBEREL01 frmChoixPeriodicitePRIBEREL01 = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
            TablePeriodicite tablePeriodicite = new TablePeriodicite();

            frmChoixPeriodicitePRIBEREL01.ShowDialog();
            // A zero result from the dialog means nothing was chosen, and the structure and grid
            // row are left as they were.
            if (ClassesDAO.CopyLibrary.lNullZero(frmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm) != 0)
            {
                // The connection is opened only to read the chosen periodicity row by its record
                // number, and it is closed before the structure is touched.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                tablePeriodicite.vlMbuNoEnreg = frmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strMissionBudgetArg.strArg, tablePeriodicite);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                // When the periodicity row's weekly flag converts to true, the day value is
                // cleared to null before the new periodicity fields are written.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tablePeriodicite.viMbuPeriodiciteHebdomadaire))
                {
                    strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew = null;
                }
                strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteNew = tablePeriodicite.vszMbuCodePeriodicite;
                strMissionBudgetArg.strOneLineMissBudgGlob.szLibellePeriodiciteNew = tablePeriodicite.vszMbuLibellePeriodicite;
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuNew = tablePeriodicite.vlMbuNoEnreg;
                strMissionBudgetArg.strOneLineMissBudgGlob.szRefGuidMbuNew = tablePeriodicite.vszMbuGuid;
                TransfertStruOneLineMissBudgPriberelOnOneLineDataGridPeriodiciteNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
        }

        /// <summary>
        /// Runs after the cumulative minutes of a row change. It makes sure a periodicity exists,
        /// optionally opening the chooser, asks the user how to spread the hours, and tests the
        /// row. It then calls the stored procedure and reloads the row from the generic grid query.
        /// Any failed step leaves blnOk false and skips all later steps, including every database
        /// write.
        /// </summary>
        private void ApresModifNbreHeuresCumulMissBudgPriberelGlob(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, bool bAppelChoixPeriodiciteIfNullArg)
        {
            string szSqlQueryl;
            bool blnOk;
            bool bResumerProlongations = false;
            int? lRowNbreHeuresInitial = null;
            string szMess;
            blnOk = true;
            // A missing periodicity code opens the chooser only when the caller allows it. The
            // code is checked again below because the user may cancel the chooser.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteNew) == "")
            {
                if (bAppelChoixPeriodiciteIfNullArg)
                {
                    AppelChoixPeriodiciteForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg);
                }
            }
            if (blnOk)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteNew) == "")
                {
                    blnOk = false;
                }
            }
            if (blnOk)
            {
                // Answering Yes sets bResumerProlongations to false and No sets it to true. The
                // flag is passed to the procedure as an integer.
                szMess = "Voulez-vous répartir le nombre d'heures total sur la durée du budget prolongé de 4 mois ?";
                if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bResumerProlongations = false;
                }
                else
                {
                    bResumerProlongations = true;
                }
                // The cumulative minutes value is captured before the row test and sent to the
                // procedure as the initial value.
                lRowNbreHeuresInitial = strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew;
                // The row test runs with no message output, and a failure stops the method before
                // the connection is opened.
                if (!bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None))
                {
                    blnOk = false;
                }
            }
            if (blnOk)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // The procedure's arguments are positional, in this order: user id, application
                // code, collaborator code, dossier code, periodicity record number, initial
                // minutes, mission record number, Tbe record number, prolongation flag and two
                // constant true flags. Each helper gets true as its second argument except the
                // last, which gets false, so the order of these lines must match the procedure.
                szSqlQueryl = "EXECUTE procGILancerAfterModifHeuresCumulBudgGlobalMissPriberel ";
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuNew, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(lRowNbreHeuresInitial, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe, true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bResumerProlongations), true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                szSqlQueryl = szSqlQueryl + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQueryl, strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // After the procedure runs, the grid query is reopened so the row shows the values
                // computed on the server.
                szSqlQueryl = szRenvQryForTableauGeneriqueForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szSqlQueryl, strMissionBudgetArg.strArg);
                // Only the first record is read. It is placed at lRowIndexArg, and its New values
                // are copied onto the Old values, so they become what RemettreOldValues would
                // restore later.
                if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
                {
                    strMissionBudgetArg.rcdMiss.MoveFirst();
                    strMissionBudgetArg.lIndiceLigne = lRowIndexArg;
                    TransfertOneEnregRcdOnStruOneLineMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    SetNewValuesToOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
                    TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }
                // The recordset and connection are closed whether or not a record came back.
                strMissionBudgetArg.rcdMiss.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Entry point called after a grid cell is validated. It takes the row and column index and
        /// dispatches the edit by column.
        /// </summary>
        public void dtgViewForMissBudgPriberelGlobCellValidated01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            bool blnOk = true;
            // The grid row is copied into the structure first, so the change test and the column
            // branches see the edited values.
            TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // An unchanged row ends the handler with no check and no database call.
            if (!bLigneModifieeForMissBudgPriberelGlobDataGrid(ref strMissionBudgetArg.strOneLineMissBudgGlob))
            {
                blnOk = false;
            }
            if (blnOk)
            {// Test si temps travail tache peut être modifie
                // Asks whether the activity's working time may be changed, showing any message in
                // a dialog box. On refusal the Old values are put back into the structure and
                // redrawn in the grid, which undoes the edit.
                blnOk = ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, lRowIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true), true);
                if (!blnOk)
                {
                    RemettreOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
                    TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }                            
            }
            if (blnOk)
            {
                switch (iColumnIndexArg)
                {
                    // Column 50 holds the cumulative minutes. A zero value reverts the row to its
                    // Old values, and any other value runs the full update with the chooser
                    // allowed, then redraws the row.
                    case (50):
                        if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
                            TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            ApresModifNbreHeuresCumulMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, true);
                            TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        break;
                    // Columns 1 to 48 are handled as month or day cells by
                    // AfterValidatedOnMoisOrQuantieme. Column 49 and any column outside 1 to 51
                    // match no case and take no action.
                    case (1):
                    case (2):
                    case (3):
                    case (4):
                    case (5):
                    case (6):
                    case (7):
                    case (8):
                    case (9):
                    case (10):
                    case (11):
                    case (12):
                    case (13):
                    case (14):
                    case (15):
                    case (16):
                    case (17):
                    case (18):
                    case (19):
                    case (20):
                    case (21):
                    case (22):
                    case (23):
                    case (24):
                    case (25):
                    case (26):
                    case (27):
                    case (28):
                    case (29):
                    case (30):
                    case (31):
                    case (32):
                    case (33):
                    case (34):
                    case (35):
                    case (36):
                    case (37):
                    case (38):
                    case (39):
                    case (40):
                    case (41):
                    case (42):
                    case (43):
                    case (44):
                    case (45):
                    case (46):
                    case (47):
                    case (48):
                        {
                            AfterValidatedOnMoisOrQuantieme(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }

                        break;
                    // Column 51 is the day value. Anything above 31 is cut to 31, so 45 becomes
                    // 31, and the row is redrawn and then tested again without messages.
                    case (51):
                        {
                            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew) > 31)
                            {
                                strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew = 31;
                            }
                            TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, EnumSortieMess.None);
                        }
                        break;
                }
            }

        }
       
        /// <summary>
        /// On a right click on an hour cell, opens the report-hours dialog for this row's Tbe, Bua
        /// and mission record numbers, the clicked column, the given minutes, and the collaborator,
        /// dossier and application codes. If the dialog is validated, the whole grid is reloaded
        /// for the mission, and the ref flag is held true for the length of that reload and set
        /// back to false afterwards.
        /// </summary>
        private void ClickDroitHeureMinute(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, int? vlNbreMinutesArg, ref bool bLoadDataGridPriberelGlobArg)
        {
            // The expression iColumnIndexArg - 1 + 1 equals iColumnIndexArg, so the dialog
            // receives the clicked column index unchanged.
            FrmPriberelReportHeures01 frmPriberelReportHeures01 = new FrmPriberelReportHeures01(ArgumentsDAO, ClassesDAO){gvlNoEnregTbeForReportHeuresFrm = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe, gvlNoEnregBuaForReportHeuresFrm = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, gvlNoEnregMisForReportHeuresFrm = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, gvlNoColonneForReportHeuresFrm = iColumnIndexArg - 1 + 1, gvlNbreMinutesForReportHeuresFrm = vlNbreMinutesArg, gszCodeCollaboForReportHeuresFrm = strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew, gszCodeDossierForReportHeuresFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, gszCodeAppliForReportHeuresFrm = strMissionBudgetArg.szCodeAppliForPriberelGlob, gszTypeTraitement = "REPORT_HEURES_PRIBEREL_GLOB_MISS"};
            frmPriberelReportHeures01.ShowDialog();
            if (frmPriberelReportHeures01.gbValiderResFrm)
            {
                bLoadDataGridPriberelGlobArg = true;
                ChargerTableauGeneriqueForMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                bLoadDataGridPriberelGlobArg = false;
            }
        }
        #endregion

        #endregion

    }
}
