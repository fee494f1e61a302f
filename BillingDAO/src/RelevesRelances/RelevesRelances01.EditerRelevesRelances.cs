/*
 * Shows or exports whatever the preparation and pre-print passes left in the temporary tables for
 * the current user and application code. LancerEditerRelevesRelancesWithStruRelevesRelances sets
 * up a report viewer, for screen output or, when mailing, for PDF output with no dialog. It then
 * picks the report and its query from viChoixEtatReleveRelance. Choice 7 instead calls
 * ExportExcelRelevesRelances, which sends a detail view to Excel. A choice outside 1 to 7 does
 * nothing.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Forms;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // Editer Relevés et relances

        public void LancerEditerRelevesRelancesWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // PribeRel 001422 - Début
            Libraries.ClsReportViewer01 objClsReportViewer01;
            // PribeRel 001422 - Fin

            strRelevesRelancesArg.szCodeApplicationTerTrr = this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg);

            // PribeRel 001422 - Début
            objClsReportViewer01 = new Libraries.ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);
            // Email sending forces PDF output to the given path and file name with no save dialog.
            // Otherwise the output choice is "E".
            if (strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm == false)
            {
                // The code "E" is passed as it is, and no PDF path or file name is set on this
                // branch.
                objClsReportViewer01.gszChoixSortieFrm = "E";
            }
            else
            {
                // For mailing, the output is forced to "P" with the save dialog turned off, so the
                // file goes to the path and name given in strRelRelParMail.
                objClsReportViewer01.gszChoixSortieFrm = "P";
                objClsReportViewer01.gbOpenSaveFileDialogForFilePdf = false;
                objClsReportViewer01.gszPathDefaultForPdf = strRelevesRelancesArg.strRelRelParMail.szPathDefaultForPdf;
                objClsReportViewer01.gszFileNameDefaultForPdf = strRelevesRelancesArg.strRelRelParMail.szFileNameDefaultForPdf;
            }

            string szQry;
            string szQry2;
            // Detail query for reports 1 to 5, built from the user, the mailed account and flag,
            // and the application code. bCountEnregInViewTempEditRelance02 uses the same query to
            // count rows.
            szQry = this.RenvQryForRpt01.szQryRptViewTempEditRelance02(ref strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCompteClient, strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm, this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg));
            // Only choice 6 uses the TempReleveRelance summary query. Choices 1 to 5 use the
            // detail view.
            szQry2 = this.ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRelevesRelances(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCompteClient, strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm, this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg));

            // Choices 1 to 5 differ only by the report name given to the viewer.
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEtatReleveRelance)
            {
                case 1:
                    // Consultation
                    objClsReportViewer01.gszQry = szQry;
                    objClsReportViewer01.gszTypeEtat = "RptTempRelevesRelances01";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 2:
                    // Edition
                    objClsReportViewer01.gszQry = szQry;
                    objClsReportViewer01.gszTypeEtat = "RptTempRelevesRelances02";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 3:
                    // Etiquette
                    objClsReportViewer01.gszQry = szQry;
                    objClsReportViewer01.gszTypeEtat = "RptTempRelevesRelances03";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 4:
                    // Etiquette économie
                    objClsReportViewer01.gszQry = szQry;
                    objClsReportViewer01.gszTypeEtat = "RptTempRelevesRelances04";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 5:
                    // Etiquette naturelle
                    objClsReportViewer01.gszQry = szQry;
                    objClsReportViewer01.gszTypeEtat = "RptTempRelevesRelances05";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 6:
                    // Fichier Excel
                    objClsReportViewer01.gszQry = szQry2;
                    // The summary list is the only report that uses szQry2.
                    objClsReportViewer01.gszTypeEtat = "ListeRelevesRelances01";
                    objClsReportViewer01.OpenReportViewer();
                    break;
                case 7:
                    // Export Excel
                    this.ExportExcelRelevesRelances(ref strRelevesRelancesArg);
                    break;
            }
            // PribeRel 001422 - Fin
        }

        /// <summary>
        /// Exports to Excel the detail view rows of the current user and application code, into a
        /// file with a fixed base name.
        /// </summary>
        private void ExportExcelRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // A fresh filter structure is used, so the stored main filter is left untouched by the
            // export.
            StruFiltrePrcp01 strFiltreLocal = new StruFiltrePrcp01();
            strFiltreLocal.Initialize();

            string szFileNameLocal;
            // The base name is fixed, so every export targets the same file name.
            szFileNameLocal = "RelevesRelancesDetail";

            string szStrLocal;
            // Unlike the report queries, this Where clause has no mailed-account filter, so every
            // row of the user and application is exported.
            szStrLocal = Strings.Space(1) + "Where" + Strings.Space(1);
            szStrLocal = szStrLocal + "terNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strArg.GetUserIdCoalaFrm(), false); ;
            szStrLocal = szStrLocal + " And terCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.szCodeApplicationTerTrr, false); ;

            string szFileXlsLocal;
            szFileXlsLocal = szFileNameLocal;

            // The test below always succeeds, because the file name is a fixed non-empty constant.
            if (this.ClassesDAO.CopyLibrary.szNullVide(szFileXlsLocal) != "")
            {
                // The field list and the Group By are left empty. Only the table, the Where clause
                // and the file name are filled in.
                strFiltreLocal.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
                strFiltreLocal.strFiltreExportXls.vszExportXlsClauseWhereSql = szStrLocal;
                strFiltreLocal.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
                // The export reads viewTempEditRelance03, not the query used by the reports.
                strFiltreLocal.strFiltreExportXls.vszExportXlsTableNameSql = EnumNomTableSqlValbedor016.viewTempEditRelance03;
                strFiltreLocal.strFiltreExportXls.vszExportXlsPathFileNameXls = szFileXlsLocal;

                BillingDAO.Others.AttacherTable01 objAttacherTable01 = new BillingDAO.Others.AttacherTable01(ArgumentsDAO, ClassesDAO);
                objAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRelevesRelancesArg.strArg, strFiltreLocal, true);
            }
        }
    }
}
