/*
 * Prepares the global budget renewal grid: it edits a single row through choice dialogs and,
 * before renewal, stores each row's renewal flag in TempBudgAct10 and validates the rows that are
 * checked. Both methods use strRecondPriberelArg.strOneLineRecondPriberelGlob as a one-row buffer.
 * A row is first copied into that buffer, then the buffer is changed, and then it is written back
 * to the same grid row index. The check method runs this over every row. It leaves bReconduire
 * true only if every checked row passes bTesterDatasRecondPriberelGlob02.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Forms;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class RecondBudgets03
    {
        public void AppelFenetresChoixForRecondPriberelGlob(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg, Int32 lRowIndexArg, Int32 iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // Fills the buffer from the clicked row before any dialog opens. Fields that a case
            // leaves unchanged therefore still hold this row's values when the buffer is written
            // back to lRowIndexArg.
            this.TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            switch (iColumnIndexArg)
            {
                case 5:
                    {
                        FrmChoixCollabo01 frmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                        // The dialog is scoped to the row's file code and to the BudgetTemps
                        // rights context, so the collaborators it offers depend on the clicked
                        // row.
                        frmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier;
                        frmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;

                        frmChoixCollabo.gviGrpColArchiveVpdFrm = 1;
                        frmChoixCollabo.gbCollaboObligatoireVpdFrm = true;
                        frmChoixCollabo.gbAvecCollaboIndefiniVpdFrm = false;

                        frmChoixCollabo.ShowDialog();
                        // The selected collaborator code is measured after a null-to-empty
                        // conversion. Cancelling or choosing nothing gives length 0 and leaves the
                        // row untouched.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                        {
                            strRecondPriberelArg.strOneLineRecondPriberelGlob.szNomCollabo = frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                            // The choice goes into szCodeCollaboNew, not into an existing code
                            // field, so the row's previous collaborator code stays in the buffer
                            // alongside the new one.
                            strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew = frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                            this.TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }

                        break;
                    }

                case 56:
                    {
                        FrmChoixPeriodicitePRIBEREL01 frmChoixPeriodicitePRIBEREL = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
                        var strTablePeriodicite01 = new TablePeriodicite();

                        frmChoixPeriodicitePRIBEREL.ShowDialog();
                        // A selected record number of null or 0 means no periodicity was chosen.
                        // The database is then not opened and nothing changes.
                        if (ClassesDAO.CopyLibrary.lNullZero(frmChoixPeriodicitePRIBEREL.gvlMbuNoEnregResFrm) != 0L)
                        {
                           {
                                var withBlock1 = ClassesDAO;
                                // The connection is opened only for the lookup and closed right
                                // after it. The buffer is updated from strTablePeriodicite01 only
                                // after the close.
                                withBlock1.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
                                    3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                                strTablePeriodicite01.vlMbuNoEnreg = frmChoixPeriodicitePRIBEREL.gvlMbuNoEnregResFrm;

                                withBlock1.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strRecondPriberelArg.strArg, strTablePeriodicite01);

                                withBlock1.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

                                // The weekly flag is stored as an integer and converted to a
                                // boolean. When it is not weekly, vlQuantiemeNew keeps whatever
                                // value it already had.
                                if (withBlock1.CopyLibrary.bRenvBooleanWithInteger(strTablePeriodicite01.viMbuPeriodiciteHebdomadaire))
                                {
                                    // Si périodicité hebdomadaire alors le quantième est non pertinent - mettre à Null
                                    strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew = default;
                                }

                                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteNew = strTablePeriodicite01.vszMbuCodePeriodicite;
                                strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibellePeriodicite = strTablePeriodicite01.vszMbuLibellePeriodicite;

                                // The record number and GUID are stored next to the code and
                                // label, so the new periodicity is tied to one specific table
                                // record.
                                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuNew = strTablePeriodicite01.vlMbuNoEnreg;
                                strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuNew = strTablePeriodicite01.vszMbuGuid;
                                this.TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

                                // The cumulative-hours recalculation runs only on this branch,
                                // after the row has been written back, and uses the same row
                                // index.
                                this.bApresModifNbreHeuresCumulPriberelRcdGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                            }
                        }

                        break;
                    }

                default:
                    {
                        {
                            var withBlock = ClassesDAO;
                            // Any other column opens the shared context menu, which receives the
                            // original mouse event.
                            withBlock.GestionCodeProduit11.AppelMenuContextuelFromStruGridGenerForm(ref strGridGenerFormArg, e);
                        }

                        break;
                    }
            }
        }

        public void TesterBeforeReconduireBudgetMissionGlob(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // bReconduire starts true and the loop can only clear it, so a single failing row
            // makes the whole check false. The counter restarts at 0 on each call.
            strRecondPriberelArg.bReconduire = true;
            strRecondPriberelArg.lNbreLinesReconduites = 0;

            {
                var withBlock = ClassesDAO;
                // Saves the counter label's current state. It is restored after the loop.
                withBlock.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

                for (int iLigne = 0; iLigne <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; iLigne++)
                {
                    // Sets vlNoEnregLigne to the row index, and that value is passed on as the row
                    // index to load.
                    strGridGenerFormArg.vlNoEnregLigne = iLigne;
                    this.TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, withBlock.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                    string szRequeteSql = "Update TempBudgAct10 Set tubReconductionBudget = ";
                    // The checkbox value is converted to an integer before it is formatted into
                    // the SQL text.
                    szRequeteSql = szRequeteSql + withBlock.Library.szRenvNbreSQLInteger(withBlock.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew), false);
                    if (!withBlock.RecondBudgets02.bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg))
                    {
                        // tubDetailMissionBudget is forced to the true value only when the
                        // processing is not the missions variant.
                        szRequeteSql = szRequeteSql + ", tubDetailMissionBudget = " + withBlock.Library.szRenvNbreSQLInteger(withBlock.Library.iRenvIntegerWithBoolean(true), false);
                    }
                    // The shared WHERE clause from RecondBudgets02 is narrowed with tubNoEnreg, so
                    // the update targets this row's own record.
                    szRequeteSql = szRequeteSql + withBlock.RecondBudgets02.szRenvClauseWhereForTub(ref strGridGenerFormArg, ref strRecondPriberelArg, true) + " And tubNoEnreg = " + withBlock.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub, false);

                    withBlock.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    // Every row is written, checked or not, so unchecking a row also clears its
                    // flag in the table. Only checked rows are counted and validated.
                    if (strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew)
                    {
                        strRecondPriberelArg.lNbreLinesReconduites += 1;
                        // A failed validation clears bReconduire, but the loop continues. The
                        // remaining rows are still written and counted.
                        if (bTesterDatasRecondPriberelGlob02(ref strRecondPriberelArg.strOneLineRecondPriberelGlob, ref strRecondPriberelArg, withBlock.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne), false) == false)
                        {
                            strRecondPriberelArg.bReconduire = false;
                        }
                    }

                    // The progress text shows the zero-based row index, so the third row displays
                    // "Traitement en cours 2".
                    withBlock.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                        "Traitement en cours " + Convert.ToString(withBlock.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
                }

                withBlock.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            }
        }
    }
}
