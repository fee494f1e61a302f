/*
 * Builds the readable summary of a report's selection criteria and fills the title, subtitle and
 * period fields of a ClsReportViewer01. szRenvFiltreSelectionPourRptWithArg joins text fragments
 * from helper methods, in a fixed order, each gated by a flag in strDescrSelectionForRpt. It
 * stores the joined text back into that same filter and can open and close the GI base around the
 * work. The remaining helpers build titles from the filter's dates and choices, test TempBudgAct01
 * for more than one distinct value, and turn on the flags a production report needs before the
 * summary is built.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {
        /// <summary>
        /// Return Filtre Selection For Rpt
        /// </summary>
        public string szRenvFiltreSelectionPourRptWithArg(ref StruArg strArgArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg, bool bOpenAndCloseDatabaseArg)
        {
            // Opening here and closing at the end use the same flag, so with false the method
            // leaves the connection exactly as the caller had it.
            if (bOpenAndCloseDatabaseArg)
            {
                // Failures here show no exception dialog and do not end the program.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            }
            // CODE ====
            string sRenvFiltreSelectionPourRpt, szSeparator = " ; ";
            // Starts empty, so with every flag false the text holds only the parts appended
            // unconditionally.
            sRenvFiltreSelectionPourRpt = "";
            // General data always comes first; the order of the appends below is the order the
            // reader sees in the report.
            sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasGenerales(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bMission)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasMissions(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bCollaboProd)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasCollabo(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bCollaboEE)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasCollaboEE(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bProduit)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasProduit(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            // Other collaborators and other files are appended whatever the flags say.
            sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasOtherCollabos(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasOtherDossiers(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bFacture)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasFactures(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bTypePourcentagePerfColl2)
            {
                // Built inline rather than by a helper, and it ends with the separator like the
                // other fragments.
                sRenvFiltreSelectionPourRpt += "Type de pourcentage : " + strFiltrePrcp01Arg.strRemplirTba.szTypePourcentagePerfColl2 + szSeparator;
            }

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bProduction)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasProduction(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }

            // Free zones are always appended, between the production and contact parts.
            sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasZonesLibres(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);

            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bContact)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasContacts(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }
            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bOlg)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasObligationsLegales(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }
            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bEtatPRIBEREL)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDatasEtatPRIBEREL(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }
            if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bDateDebutFin)
            {
                sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionDateDebutFinPeriode(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);
            }
            // The invoice-element selection is always appended last.
            sRenvFiltreSelectionPourRpt += szRenvFiltreSelectionStruSelEleFact(ref strArgArg, ref strFiltrePrcp01Arg, szSeparator);

            // Written back into the filter so the caller gets the text in strDescrSelectionForRpt
            // as well as in the return value.
            strFiltrePrcp01Arg.strDescrSelectionForRpt.szFiltreSelectionPourRpt = sRenvFiltreSelectionPourRpt;
            if (bOpenAndCloseDatabaseArg)
            {
                // Closes through strArgArg.strTbaSql, pairing the open at the top.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            return sRenvFiltreSelectionPourRpt;
        }

        #region szRenvFiltreSelectionPourRptEtatPriberel00 appelée par tous les états 

        /// <summary>
        /// Is exists plusieurs Ent Or Doss In TempBudgAct01
        /// </summary>
        private bool bExistePlusieursEntOrDossInTempBudgAct01(ref StruTbaTbq strTbaTbqArg, string szNameFieldInTbaArg)
        {
            Recordset rstTba1;
            bool bExistePlusieursEntOrDossInTempBudgAct01;

            rstTba1 = new Recordset();
            // Asks for the distinct values of the named column, limited by the WHERE clause that
            // EtatPriberel02 builds from strTbaTbqArg.
            string szSQL1 = "Select Distinct " + szNameFieldInTbaArg + " From TempBudgAct01" + ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTba1, szSQL1, strTbaTbqArg.strArg);
            // Only two or more distinct values give true; values A, A, B count as 2 and give true,
            // while none or a single value gives false.
            if (rstTba1.RecordCount > 1)
            {
                bExistePlusieursEntOrDossInTempBudgAct01 = true;
            }
            else
            {
                bExistePlusieursEntOrDossInTempBudgAct01 = false;
            }
            // The recordset is closed before returning, on both outcomes.
            rstTba1.Close();
            return bExistePlusieursEntOrDossInTempBudgAct01;
        }

        /// <summary>
        /// Rens Sous Titre Etat With Mode Valorisation
        /// </summary>
        private void RensSousTitreEtatWithModeValorisation(ref StruTbaTbq strTbaTbqArg, ref ClsReportViewer01 clsReportViewer01Arg)
        {
            // CODE ====
            string szSousTitreEtat;
            bool bRens;

            bRens = false;
            szSousTitreEtat = "Valorisation par ";
            // A null mode becomes 0 through ?? default, and any value matching none of the three
            // cases leaves bRens false.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation ?? default)
            {
                case (int)EnumGrpModeValorisation.CollaboTpsNormal:
                    szSousTitreEtat = szSousTitreEtat + "Collaborateur";
                    bRens = true;
                    break;
                case (int)EnumGrpModeValorisation.ActivitetActiviteForte:
                    szSousTitreEtat = szSousTitreEtat + "Activité";
                    bRens = true;
                    break;
                case (int)EnumGrpModeValorisation.NiveauEtQualifEtNiveauECEtQualifEC:
                    szSousTitreEtat = szSousTitreEtat + "Niveau - Qualification";
                    bRens = true;
                    break;
            }
            // Clears the "Valorisation par " prefix so an unknown mode gives an empty subtitle
            // instead of a dangling prefix.
            if (!bRens)
            {
                szSousTitreEtat = "";
            }
            // Always written, so any earlier subtitle on the viewer is replaced even when the
            // result is empty.
            clsReportViewer01Arg.gszSousTitreEtat = szSousTitreEtat;
        }

        /// <summary>
        /// Writes "Période du X au Y" into the viewer, formatting both header dates with
        /// szRenvoieDatePourExportCoala.
        /// </summary>
        public void RensPeriodeDateDebutFin(ref StruFiltrePrcp01 strFiltrePrcp01Arg, ref ClsReportViewer01 clsReportViewer01Arg)
        {
            clsReportViewer01Arg.gszPeriodeDateDebutFin = "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut) + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin);
        }

        #endregion 

        #region EtatPriberel23 

        /// <summary>
        /// Rens Sous Titre Etat For Comp CA
        /// </summary>
        private void RensSousTitreEtatPerPcdteDateDebutFinForCompCA(ref StruTbaTbq strTbaTbqArg, ref ClsReportViewer01 clsReportViewer01Arg)
        {
            // CODE ====
            clsReportViewer01Arg.gszSousTitreEtat = "Période (n-1) du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTbaTbqArg.strForCompCA.vPerPcdteDateDeb) + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTbaTbqArg.strForCompCA.vPerPcdteDateFin);
        }

        #endregion

        #region EtatPriberel21 

        /// <summary>
        /// Sets the planning report title to either a week form or a month form, clears the
        /// subtitle and fills the period line.
        /// </summary>
        private void RensTitreEtatForTempPlannColl02(ref StruTbaTbq strTbaTbqArg, ref ClsReportViewer01 clsReportViewer01Arg)
        {
            // CODE ====
            string szTitreEtat;
            bool bSemaine;

            bSemaine = false;
            // The PDF name chooses the form; any name not listed keeps bSemaine false and gives
            // the month title.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
            {
                case "PlanningCollSemaine":
                    bSemaine = true;
                    break;
                case "PlanningCollSemaineComm":
                    bSemaine = true;
                    break;
                case "PlanningDuMois":
                    bSemaine = false;
                    break;
                case "PlanningDuMoisComm":
                    bSemaine = false;
                    break;
            }

            if (bSemaine)
            {
                // With start day 3 and end day 9 this reads "Planning de la semaine du 3 au 9",
                // then the start month with a lowercased first letter and the start year, so a
                // week crossing two months is named by its start month.
                szTitreEtat = "Planning de la semaine du " + Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)) + " au " + Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)) + Strings.Space(1) + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvNomMois(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, true)) + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut));
            }
            else
            {
                // Month and year both come from the start date only.
                szTitreEtat = "Planning du mois de " + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvNomMois(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, true)) + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut));
            }

            // Subtitle cleared because the title already carries the period.
            clsReportViewer01Arg.gszSousTitreEtat = "";
            // The period goes into strTbaTbqArg.clsReportViewer01, the viewer held in the struct,
            // rather than through clsReportViewer01Arg.
            RensPeriodeDateDebutFin(ref strTbaTbqArg.strFiltrePrcp01, ref strTbaTbqArg.clsReportViewer01);
            // The same text titles both the window and the report.
            clsReportViewer01Arg.gszTitreWindowsForm = szTitreEtat;
            clsReportViewer01Arg.gszTitreEtat = szTitreEtat;
        }

        #endregion

        /// <summary>
        /// Must run before szRenvFiltreSelectionPourRptWithArg, which reads these flags to decide
        /// which fragments go into the summary; bGroupeFacturation is not read by that method.
        /// </summary>
        private void SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bProduction = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bProduit = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bCollaboProd = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDateDebutFin = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bGroupeFacturation = true;
        }

    }
}
