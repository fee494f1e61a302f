/*
 * Prepares the report viewer stored in the struct passed by reference before the report is shown.
 * It decides whether entity totals and general totals print, based on whether the temporary data
 * holds several dossier codes or several entity codes. It then copies the detail flag, application
 * code, output choice and PDF file settings from the filter. A default PDF folder is set only for
 * one case of dossier filter.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.EtatsGI2Priberel;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using CalneLia.Billing;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        private void RensClsReportViewer01(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursDossiers = bExistePlusieursEntOrDossInTempBudgAct01(ref strTbaTbqArg, "tbaCodeDossier");
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursEntites = bExistePlusieursEntOrDossInTempBudgAct01(ref strTbaTbqArg, "tbaCodeEntite");

            strTbaTbqArg.clsReportViewer01.gbImprimerTotalEntiteFrm = true;
            strTbaTbqArg.clsReportViewer01.gbImprimerTotalGeneralFrm = true;
            // With one dossier and one entity, neither total is printed.
            if (!strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursDossiers & !strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursEntites)
            {
                strTbaTbqArg.clsReportViewer01.gbImprimerTotalEntiteFrm = false;
                strTbaTbqArg.clsReportViewer01.gbImprimerTotalGeneralFrm = false;
            }
            // With several dossiers under one entity, the entity total stays on and only the
            // general total is dropped.
            if (strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursDossiers & !strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bPlusieursEntites)
                strTbaTbqArg.clsReportViewer01.gbImprimerTotalGeneralFrm = false;
            // The explicit totals flag overrides both earlier checks. It must stay after them so
            // that it wins.
            if (strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux)
            {
                strTbaTbqArg.clsReportViewer01.gbImprimerTotalGeneralFrm = true;
                strTbaTbqArg.clsReportViewer01.gbImprimerTotalEntiteFrm = true;
            }
            strTbaTbqArg.clsReportViewer01.gbImprimerEnDetailFrm = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bImprimerDetailEtatPriberel;
            strTbaTbqArg.clsReportViewer01.gszCodeAppliForTbaTbqTbuTbd = strTbaTbqArg.vszCodeApplicationTbaTbqFrm;
            strTbaTbqArg.clsReportViewer01.gszChoixSortieFrm = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL;
            // .....   presence de openSaveFileDialog = true le button navigate se remplie a vide
            strTbaTbqArg.clsReportViewer01.gbOpenSaveFileDialogForFilePdf = true;
            strTbaTbqArg.clsReportViewer01.gszFileNameDefaultForPdf = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;

            // Applies only when viGrpDossier is 2 and the dossier code is not empty. Otherwise
            // gszPathDefaultForPdf keeps whatever value it already held.
            if (strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier == 2 && ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) != "")
            {
                strTbaTbqArg.clsReportViewer01.gszPathDefaultForPdf = ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfPRIBEREL(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
            }
        }
    }
}
