using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Shared pieces of the budget carry-over (missions) and of the batch budget creation from a
    /// model: the choice between the two, the work-table (TempBudgAct10) filter and query, the
    /// column settings, and the detailed-grid actions of FrmRecondBudget02.
    /// </summary>
    public class RecondBudgets02
    {
        //---------------------------------------------
        // NB : cette classe s'applique au module facturation SQLServer.
        //---------------------------------------------

        #region "Déclarations des librairies de 'Classes...' accessibles à partir de cette classe"

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        #endregion

        #region "Instanciation des librairies"
        public RecondBudgets02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion

        /// <summary>
        /// True for the carry-over of missions, false for the batch creation from a model: the
        /// forms fill szCodeModeleForCreePriberel only for the batch creation (FrmRecondBudget02
        /// titles the window with that model code).
        /// </summary>
        public bool bTraitementEstRecondPriberelMissions(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            return Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeModeleForCreePriberel)) == 0;
        }

        /// <summary>
        /// Filter on the rows of TempBudgAct10 of this user and this run's code application, in
        /// the form of szRenvClauseWhereForTby/Tmi (CreerBudgetRafale01). bWhereArg: begin with
        /// " Where " (else " And ").
        /// </summary>
        public string szRenvClauseWhereForTub(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bWhereArg)
        {
            string szQueryWhere = bWhereArg ? " Where " : " And ";
            szQueryWhere += "tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szQueryWhere += " And tubCodeApplication = ";
            szQueryWhere += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), false);
            return szQueryWhere;
        }

        /// <summary>
        /// Query of the generic grid: every tub* column of this run's TempBudgAct10 rows
        /// (TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob reads them by name), in record order.
        /// </summary>
        public string szRenvQryForTableauGeneriqueForRecondPriberelDetOrGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            string szQry = "Select * From TempBudgAct10";
            szQry += szRenvClauseWhereForTub(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
            szQry += " Order By tubNoEnreg";
            return szQry;
        }

        /// <summary>The data-origin column only means something when budgets are carried over.</summary>
        public bool bColumnTypeOrigDatasVisibleRecondPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            return bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }

        /// <summary>The file column is shown unless the grid holds the lines of one file only.</summary>
        public bool bColumnNomDossierVisibleRecondPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            return !bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg)
                || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.szCodeDossierOrModele)) == 0;
        }

        /// <summary>The mission and vintage columns are shown unless one mission is carried over.</summary>
        public bool bColumnMissionMillesimeVisibleRecondPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            return !bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg)
                || ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNoEnregMisOld) == 0;
        }

        public string szRenvTitreColumnChkReconduireRecondPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            return bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg) ? "Reconduire" : "Créer";
        }

        // The detailed grid (FrmRecondBudget02) is built and handled by the same code as the
        // global grid (RecondBudgets03, same columns and one-line structure): these hand on to it.
        public void ChargerTableauGeneriqueForRecondPriberelDetForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            ClassesDAO.RecondBudgets03.ChargerTableauGeneriqueForRecondPriberelGlobForForm(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }

        public bool bTesterOneLineForForRecondPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            return ClassesDAO.RecondBudgets03.bTesterOneLineForForRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
        }

        public void dtgViewForRecondPriberelDetCellValidated(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            ClassesDAO.RecondBudgets03.dtgViewForRecondPriberelGlobCellValidated(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg);
        }

        public void AppelFenetresChoixForRecondPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            ClassesDAO.RecondBudgets03.AppelFenetresChoixForRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg, e);
        }

        /// <summary>
        /// Writes the ticked lines to TempBudgAct10 and checks them (TesterBeforeReconduireBudgetMissionGlob);
        /// with no ticked line nothing is carried over. bReconduire tells the form it may close.
        /// </summary>
        public void ReconduireBudgetMissionDetOrGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            ClassesDAO.RecondBudgets03.TesterBeforeReconduireBudgetMissionGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
            if (strRecondPriberelArg.lNbreLinesReconduites == 0)
            {
                strRecondPriberelArg.bReconduire = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'est reconduite.", "Sage Gestion Cabinet Experts");
            }
        }

        // Columns of the collaborator (name, code) and of the periodicity (label, day, record
        // number, guid, code) in the grid (see TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid).
        private static readonly int[] iColumnsCollabo = { 5, 112 };
        private static readonly int[] iColumnsPeriod = { 56, 58, 109, 110, 111 };

        /// <summary>Gives the collaborator of the current line to every line of the grid.</summary>
        public void AffCollLineSelectReconduireBudgetMissionDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            CopierCellulesLigneSelect(strGridGenerFormArg.grdDataGrid, iColumnsCollabo);
        }

        /// <summary>Gives the periodicity of the current line to every line of the grid.</summary>
        public void AffPeriodLineSelectReconduireBudgetMissionDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            CopierCellulesLigneSelect(strGridGenerFormArg.grdDataGrid, iColumnsPeriod);
        }

        private void CopierCellulesLigneSelect(DataGridView grdDataGridArg, int[] iColumnsArg)
        {
            if (grdDataGridArg.CurrentRow == null) return;
            DataGridViewRow rowSelect = grdDataGridArg.CurrentRow;
            foreach (DataGridViewRow row in grdDataGridArg.Rows)
            {
                if (row.Index == rowSelect.Index || row.IsNewRow) continue;
                foreach (int iColumn in iColumnsArg)
                    row.Cells[iColumn].Value = rowSelect.Cells[iColumn].Value;
            }
        }

        /// <summary>
        /// Exports this run's TempBudgAct10 rows to Excel, in the way of
        /// CreerBudgetRafale01.ExporterVersExcelCreerPriberelRafaleFromModele.
        /// </summary>
        public void ExporterVersExcelRecondPriberelDetaille(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bApplyColorToCol)
        {
            string szNomFichierExcel = bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg) ? "RecondPriberel" : "CreerPriberelRafale";
            string szSuffix = bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg, ref strRecondPriberelArg) ? strRecondPriberelArg.szCodeDossierOrModele : strRecondPriberelArg.szCodeModeleForCreePriberel;
            if (ClassesDAO.CopyLibrary.szNullVide(szSuffix) != "")
            {
                szNomFichierExcel = szNomFichierExcel + "." + szSuffix;
            }
            szNomFichierExcel += ".Xlsx";

            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForTub(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "TempBudgAct10";
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szNomFichierExcel;

            // The export helper has no colouring option: bApplyColorToCol is not used.
            Others.AttacherTable01 objAttacherTable01 = new Others.AttacherTable01(ArgumentsDAO, ClassesDAO);
            objAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondPriberelArg.strArg, strRecondPriberelArg.strFiltrePrcp01, true);
        }
    }
}
