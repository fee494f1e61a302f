/*
 * Exports a chosen report's data to an Excel workbook by turning the report name into a table or
 * view, a column list, a WHERE clause and an optional GROUP BY.
 * LancerExporterExcelForEtatsPriberel reads the report name from
 * strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL and switches to one
 * private method per data source, sometimes passing a valuation flag or filter enums. Each private
 * method builds its column list and asks a query helper on ClassesDAO for the WHERE clause. Most
 * then call ExecuteExportExcelForEtatsPriberel, which builds a file name from the active filters,
 * writes the five export settings into the shared structure and starts an AttacherTable01 export.
 * The three ComparCA methods write those settings themselves and use a fixed file name instead.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Others;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Holds the two DAO argument objects given at construction and uses them to build each export.
    /// No export state is kept between calls: everything a run needs travels in the StruTbaTbq
    /// passed by ref, and the export settings written into it stay there after the call.
    /// </summary>
    public class EtatPriberel04
    {
        /// <summary>
        /// Récupère la ou les Class du projet BillingDAO.Libraries
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Helper container that every export method relies on. Its CopyLibrary and Library members
        /// test and format values, and its query builders (EtatPriberelMois01,
        /// RenvQryTablesTempo01, Tgi07, Tgi08, Tgi10 and others) return the WHERE clauses. It must
        /// be set before any export runs.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built once in the constructor from the same two arguments as the class.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Pour Considerer classe comme faible mais il faut connaître les éléments dans Sub New pour
        /// instancier les autres Sub New des classes concernées
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public EtatPriberel04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both stored references are later handed unchanged to every AttacherTable01 created
            // for an export, so the exporter works on the same argument and class sets as this
            // object.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Created from the constructor's arguments rather than the stored properties, but both
            // point to the same two objects.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Shared last step for most exports. It derives the workbook name from the report name
        /// plus each filter that is set. It then copies the field list, WHERE clause, GROUP BY,
        /// table name and file name into strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls and starts
        /// the export. Any caller that wants a different file name must fill those settings itself,
        /// as the ComparCA methods do.
        /// </summary>
        private void ExecuteExportExcelForEtatsPriberel(ref StruTbaTbq strTbaTbqArg, string szQryWhArg, string szListeFieldsArg, string szTableNameArg, string szGroupByArg)
        {
            // The report name is the start of the file name, so two runs of the same report with
            // the same filters produce the same name.
            String szPathFileNameXlsTemp = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL;

            // Each filter segment is added only when szNullVide of the value is not the empty
            // string. Unset filters therefore leave no empty segment and no doubled dot. The
            // segments always appear in this order: entity, dossier, mission, start vintage, end
            // vintage, collaborator, start date, end date.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm) != "")
            {
                // Example: base "BudgetsDesTemps", entity "E1", dossier "D2", no other filter. The
                // name goes to "BudgetsDesTemps.E1" here, then "BudgetsDesTemps.E1.D2", and ends
                // as "BudgetsDesTemps.E1.D2.Xlsx".
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) != "")
            {
                // Raw dossier code appended after a dot. Only the emptiness test goes through
                // szNullVide; the appended text is the field itself.
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            }

            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission) != "")
            {
                // Mission code segment. A mission filter set without a dossier still adds its
                // segment, because each test is independent.
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission;
            }

            // Start vintage segment, appended only when set. A range with only an end vintage
            // produces just the end segment.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm) != "")
            {
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm;
            }

            // End vintage segment. When both ends of the range are set, both appear, start first.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm) != "")
            {
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm;
            }

            // Collaborator segment, the last of the text filters before the date segments.
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) != "")
            {
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur;
            }

            // The start date is added only when bTesteIsNull reports it is set. Its segment is the
            // year from lAnneeDate, then the month from lMoisDate passed through szCompleteJMASMH
            // with a width argument of 2.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
            {
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut));
                // The month is appended with no dot before it, so the year and month form a single
                // segment after the one dot added on the previous line.
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)), 2);
            }

            // Same year-then-month segment for the end date, written after the start date segment
            // when both are present.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + "." + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin));
                szPathFileNameXlsTemp = szPathFileNameXlsTemp + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)), 2);
            }

            // The extension is always appended last. A report run with no filter set is named just
            // the report name followed by ".Xlsx".
            szPathFileNameXlsTemp = szPathFileNameXlsTemp + ".Xlsx";

            // These five assignments give the exporter everything it reads: which columns, which
            // rows, how to group, from which table or view, and where to write. The argument is
            // passed by ref, so they also replace whatever an earlier export left in the caller's
            // structure.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListeFieldsArg;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szQryWhArg;
            // Most callers pass an empty GROUP BY. Only the two PerfFact synthesis methods pass a
            // "Group By ..." clause here.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = szGroupByArg;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameArg;
            // The name built above is stored as given, with no folder added in this method.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXlsTemp;

            // A new AttacherTable01 is made for each export from the stored argument and class
            // sets, so no exporter object is kept between runs.
            AttacherTable01 attacherTable01Temp = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            // Starts the export from strArg and the filter structure just filled. The final true
            // is passed the same way by every export in this class.
            attacherTable01Temp.LancerExportVersExcelDAOWithStruFiltrePrcp01(strTbaTbqArg.strArg, strTbaTbqArg.strFiltrePrcp01, true);
        }

        //======================================== ExportExcelForEtatsBdtsGraphiqueOneDossier ==============================================================
        private void ExportExcelForEtatsBdtsGraphiqueOneDossier(ref StruTbaTbq strTbaTbqArg)
        {
            // Column list for the one-dossier budget chart, read from a view. It has four blocks,
            // from level 03 down to level 00. Each block holds twelve monthly decimal-hour totals
            // followed by that level's overall total. The separator is part of each chunk, so
            // every chunk except the last ends with ", ".
            string szListFieldsTemp = "tgaMois01HeureDecimaleTotalNiv03, tgaMois02HeureDecimaleTotalNiv03, tgaMois03HeureDecimaleTotalNiv03, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois04HeureDecimaleTotalNiv03, tgaMois05HeureDecimaleTotalNiv03, tgaMois06HeureDecimaleTotalNiv03, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois07HeureDecimaleTotalNiv03, tgaMois08HeureDecimaleTotalNiv03, tgaMois09HeureDecimaleTotalNiv03, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois10HeureDecimaleTotalNiv03, tgaMois11HeureDecimaleTotalNiv03, tgaMois12HeureDecimaleTotalNiv03, ";
            szListFieldsTemp = szListFieldsTemp + "tgaTotalGenHeureDecimaleNiv03, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois01HeureDecimaleTotalNiv02, tgaMois02HeureDecimaleTotalNiv02, tgaMois03HeureDecimaleTotalNiv02, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois04HeureDecimaleTotalNiv02, tgaMois05HeureDecimaleTotalNiv02, tgaMois06HeureDecimaleTotalNiv02, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois07HeureDecimaleTotalNiv02, tgaMois08HeureDecimaleTotalNiv02, tgaMois09HeureDecimaleTotalNiv02, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois10HeureDecimaleTotalNiv02, tgaMois11HeureDecimaleTotalNiv02, tgaMois12HeureDecimaleTotalNiv02, ";
            szListFieldsTemp = szListFieldsTemp + "tgaTotalGenHeureDecimaleNiv02, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois01HeureDecimaleTotalNiv01, tgaMois02HeureDecimaleTotalNiv01, tgaMois03HeureDecimaleTotalNiv01, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois04HeureDecimaleTotalNiv01, tgaMois05HeureDecimaleTotalNiv01, tgaMois06HeureDecimaleTotalNiv01, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois07HeureDecimaleTotalNiv01, tgaMois08HeureDecimaleTotalNiv01, tgaMois09HeureDecimaleTotalNiv01, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois10HeureDecimaleTotalNiv01, tgaMois11HeureDecimaleTotalNiv01, tgaMois12HeureDecimaleTotalNiv01, ";
            szListFieldsTemp = szListFieldsTemp + "tgaTotalGenHeureDecimaleNiv01, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois01HeureDecimaleTotalNiv00, tgaMois02HeureDecimaleTotalNiv00, tgaMois03HeureDecimaleTotalNiv00, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois04HeureDecimaleTotalNiv00, tgaMois05HeureDecimaleTotalNiv00, tgaMois06HeureDecimaleTotalNiv00, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois07HeureDecimaleTotalNiv00, tgaMois08HeureDecimaleTotalNiv00, tgaMois09HeureDecimaleTotalNiv00, ";
            szListFieldsTemp = szListFieldsTemp + "tgaMois10HeureDecimaleTotalNiv00, tgaMois11HeureDecimaleTotalNiv00, tgaMois12HeureDecimaleTotalNiv00, ";
            szListFieldsTemp = szListFieldsTemp + "tgaTotalGenHeureDecimaleNiv00, ";
            // Twelve month name and year pairs, so each exported month column can be labelled with
            // its name and year.
            szListFieldsTemp = szListFieldsTemp + "tbqMois01Nom, tbqMois01Annee, tbqMois02Nom, tbqMois02Annee, tbqMois03Nom, tbqMois03Annee, ";
            szListFieldsTemp = szListFieldsTemp + "tbqMois04Nom, tbqMois04Annee, tbqMois05Nom, tbqMois05Annee, tbqMois06Nom, tbqMois06Annee, ";
            szListFieldsTemp = szListFieldsTemp + "tbqMois07Nom, tbqMois07Annee, tbqMois08Nom, tbqMois08Annee, tbqMois09Nom, tbqMois09Annee, ";
            szListFieldsTemp = szListFieldsTemp + "tbqMois10Nom, tbqMois10Annee, tbqMois11Nom, tbqMois11Annee, tbqMois12Nom, tbqMois12Annee, ";
            // Header labels and codes for entity, dossier, dates, mission and vintage, repeated on
            // every row of the export.
            szListFieldsTemp = szListFieldsTemp + "tbqLibelleEntite, tbqLibelleDossier, tbqDateDebFrm, tbqDateFinFrm, ";
            szListFieldsTemp = szListFieldsTemp + "tbqCodeEntite, tbqCodeDossier, tbqCodeMission, tbqCodeMillesime, tbqLibelleMission, ";
            // Last field, with no trailing comma. A separator left here would make the SELECT list
            // invalid.
            szListFieldsTemp = szListFieldsTemp + "tgtLibelleCodeRuptureNiv03";

            // A view rather than the TempBudgAct04 table used by the monthly exports.
            string szTableNameSqlTemp = "viewTempBudgAct04_01";
            
            // The WHERE clause comes from the same EtatPriberelMois01 builder, with the same true
            // and false arguments, as the monthly reports. The chart export therefore selects the
            // same rows as those reports.
            string szQryWhereTemp = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            // An empty GROUP BY: the view's rows are exported one for one.
            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }


        //======================================== ExportExcelForEtatsPriberelMensuel ==============================================================
        // Pour : EcartBudgetTempsTempsRealises, EcartBudgetDesTempsValorises, BudgetsDesTempsValorises
        // BudgetsDesTemps, BudgetsDesTempsGraphique
        // PlanDeChargesMensuelSynthetique, PlanDeChargesMensuelDetaille
        // CongesPayesCollabMensuel, AbsencesCollabMensuel, CongesPayesEquipeMensuel, AbsencesEquipeMensuel
        // ActivitesPlanifieesDossierParMoisValo
        private void ExportExcelForEtatsPriberelMensuel(ref StruTbaTbq strTbaTbqArg, bool bValorisationArg)
        {
            // Monthly layout shared by budget, gap, workload, leave and absence reports. Unlike
            // the chart list, each chunk after the first starts with ", ", so appending a chunk
            // never leaves a trailing comma.
            string szListFieldsTemp = "tbqLibelleEntite, tbqCodeDossier, tbqLibelleDossier, tbqLibelleMissionMillesime";
            szListFieldsTemp = szListFieldsTemp + ", tbqCodeCollabo, tbqLibelleCollabo";
            szListFieldsTemp = szListFieldsTemp + ", tbqOrigData, tbqActiviteNonFacturable";
            szListFieldsTemp = szListFieldsTemp + ", tbqActiviteNonPrevue, tbqLibelleProduit, tbqLibelleRespDossier, tbqLibelleExpComptSign";
            szListFieldsTemp = szListFieldsTemp + ", tbqLibelleForTotalPlanDeChargeCollabo, tbqTypeData";
            // Twelve monthly totals in minutes, then a grand total on the next lines, all from
            // TempBudgAct04.
            szListFieldsTemp = szListFieldsTemp + ", tbqMois01DureeMinutesTotal, tbqMois02DureeMinutesTotal, tbqMois03DureeMinutesTotal, tbqMois04DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbqMois05DureeMinutesTotal, tbqMois06DureeMinutesTotal, tbqMois07DureeMinutesTotal, tbqMois08DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbqMois09DureeMinutesTotal, tbqMois10DureeMinutesTotal, tbqMois11DureeMinutesTotal, tbqMois12DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbqTotalGenDureeMinutesTotal";
            // Month name and year pairs that label the twelve monthly columns.
            szListFieldsTemp = szListFieldsTemp + ", tbqMois01Nom, tbqMois01Annee, tbqMois02Nom, tbqMois02Annee, tbqMois03Nom, tbqMois03Annee";
            szListFieldsTemp = szListFieldsTemp + ", tbqMois04Nom, tbqMois04Annee, tbqMois05Nom, tbqMois05Annee, tbqMois06Nom, tbqMois06Annee";
            szListFieldsTemp = szListFieldsTemp + ", tbqMois07Nom, tbqMois07Annee, tbqMois08Nom, tbqMois08Annee, tbqMois09Nom, tbqMois09Annee";
            szListFieldsTemp = szListFieldsTemp + ", tbqMois10Nom, tbqMois10Annee, tbqMois11Nom, tbqMois11Annee, tbqMois12Nom, tbqMois12Annee";

            // With valuation on, a sale price and a cost price column are added for each month,
            // plus two grand totals. That is 26 extra columns. With valuation off, the export
            // carries durations only.
            if (bValorisationArg)
            {
                szListFieldsTemp = szListFieldsTemp + ", tbqMois01PrixVenteTotal, tbqMois01PrixRevientTotal, tbqMois02PrixVenteTotal, tbqMois02PrixRevientTotal, tbqMois03PrixVenteTotal, tbqMois03PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbqMois04PrixVenteTotal, tbqMois04PrixRevientTotal, tbqMois05PrixVenteTotal, tbqMois05PrixRevientTotal, tbqMois06PrixVenteTotal, tbqMois06PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbqMois07PrixVenteTotal, tbqMois07PrixRevientTotal, tbqMois08PrixVenteTotal, tbqMois08PrixRevientTotal, tbqMois09PrixVenteTotal, tbqMois09PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbqMois10PrixVenteTotal, tbqMois10PrixRevientTotal, tbqMois11PrixVenteTotal, tbqMois11PrixRevientTotal, tbqMois12PrixVenteTotal, tbqMois12PrixRevientTotal";
                // Grand totals for sale and cost price, closing the valued block.
                szListFieldsTemp = szListFieldsTemp + ", tbqTotalGenPrixVenteTotal, tbqTotalGenPrixRevientTotal";
            }

            // Every monthly report goes through this one table; the report name decides only the
            // flag.
            string szTableNameSqlTemp = "TempBudgAct04";
            // The same EtatPriberelMois01 builder as the chart export, so both filter rows in the
            // same way.
            string szQryWhereTemp = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPlanDeChargeCollSynhetique ==============================================================
        // Pour : PlanDeChargesSynthetique
        private void ExportExcelForEtatsPlanDeChargeCollSynhetique(ref StruTbaTbq strTbaTbqArg)
        {
            // Collaborator workload summary: one row per collaborator with budget, theoretical
            // presence, admin time, absences, gap and gap percentage.
            string szListFieldsTemp = "tbfCodeCollabo, tbfLibelleCollabo";
            szListFieldsTemp = szListFieldsTemp + ", tbfDureeTotBudgetPdc, tbfDureeTotTpsPresenceTheoPdc";
            szListFieldsTemp = szListFieldsTemp + ", tbfDureeTotTpsAdminPdc, tbfDureeTotAbsencesPdc";
            szListFieldsTemp = szListFieldsTemp + ", tbfDureeTotEcartPdc, tbfPourcentageEcartPdc";

            // Table TempBudgAct28, filtered by the tbf-prefixed builder on EtatPriberelMois01
            // instead of the tbq one used for the monthly reports.
            string szTableNameSqlTemp = "TempBudgAct28";
            string szQryWhereTemp = ClassesDAO.EtatPriberelMois01.szRenvWhereTbfNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTrimestriel ==============================================================
        // Pour : BudgetsDesTempsSynthetique, EcartSynthetiquePRIBERELValorises, ActivitesPlanifieesDossierParTrimValo
        // ActivitesPlanifieesMisActParMoisValo, ActivitesPlanifieesMisActParTrimValo
        private void ExportExcelForEtatsPriberelTrimestriel(ref StruTbaTbq strTbaTbqArg, bool bValorisationArg)
        {
            // Quarterly counterpart of the monthly list: the same kinds of label columns, but with
            // the tbu prefix and four quarter buckets instead of twelve months.
            string szListFieldsTemp = "tbuLibelleEntite, tbuCodeDossier, tbuLibelleDossier";
            szListFieldsTemp = szListFieldsTemp + ", tbuLibelleMissionMillesime, tbuCodeCollabo, tbuLibelleCollabo";
            szListFieldsTemp = szListFieldsTemp + ", tbuOrigData, tbuActiviteNonFacturable";
            szListFieldsTemp = szListFieldsTemp + ", tbuActiviteNonPrevue, tbuLibelleProduit, tbuLibelleRespDossier";
            szListFieldsTemp = szListFieldsTemp + ", tbuLibelleExpComptSign";
            // Four quarterly duration totals in minutes, followed by their grand total.
            szListFieldsTemp = szListFieldsTemp + ", tbuTrim01DureeMinutesTotal, tbuTrim02DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbuTrim03DureeMinutesTotal, tbuTrim04DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbuTotalGenDureeMinutesTotal";
            // Name and year labels for each of the four quarters.
            szListFieldsTemp = szListFieldsTemp + ", tbuTrim01Nom, tbuTrim01Annee, tbuTrim02Nom, tbuTrim02Annee";
            szListFieldsTemp = szListFieldsTemp + ", tbuTrim03Nom, tbuTrim03Annee, tbuTrim04Nom, tbuTrim04Annee";

            // Valuation adds a sale and cost price pair per quarter and for the grand total,
            // giving 10 extra columns.
            if (bValorisationArg)
            {
                szListFieldsTemp = szListFieldsTemp + ", tbuTrim01PrixVenteTotal, tbuTrim01PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbuTrim02PrixVenteTotal, tbuTrim02PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbuTrim03PrixVenteTotal, tbuTrim03PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbuTrim04PrixVenteTotal, tbuTrim04PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbuTotalGenPrixVenteTotal, tbuTotalGenPrixRevientTotal";
            }

            // Quarterly data comes from TempBudgAct05, filtered by the EtatPriberelTrim01 builder.
            string szTableNameSqlTemp = "TempBudgAct05";
            string szQryWhereTemp = ClassesDAO.EtatPriberelTrim01.szRenvWhereTbuNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelAnnuel ==============================================================
        // Pour : ComparatifBudgetsTroisAns, ComparatifBudgetsTroisAnsValorise
        private void ExportExcelForEtatsPriberelAnnuel(ref StruTbaTbq strTbaTbqArg, bool bValorisationArg)
        {
            // Three-year comparison: one duration total and one name per year, for three years.
            string szListFieldsTemp = "tbdLibelleEntite, tbdLibelleDossier, tbdLibelleMissionMillesime, tbdLibelleCollabo, tbdOrigData, tbdActiviteNonFacturable";
            szListFieldsTemp = szListFieldsTemp + ", tbdActiviteNonPrevue, tbdLibelleProduit, tbdLibelleRespDossier, tbdLibelleExpComptSign";
            szListFieldsTemp = szListFieldsTemp + ", tbdAn01DureeMinutesTotal, tbdAn02DureeMinutesTotal, tbdAn03DureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbdAn01Nom, tbdAn02Nom, tbdAn03Nom";

            // With valuation on, each of the three years gets a sale and cost price pair. Invoiced
            // amounts are added for years 01 and 02 and their grand total, with no year 03
            // invoiced column.
            if (bValorisationArg)
            {
                szListFieldsTemp = szListFieldsTemp + ", tbdAn01PrixVenteTotal, tbdAn01PrixRevientTotal, tbdAn02PrixVenteTotal, tbdAn02PrixRevientTotal, tbdAn03PrixVenteTotal, tbdAn03PrixRevientTotal";
                szListFieldsTemp = szListFieldsTemp + ", tbdAn01MontantFactureTotal, tbdAn02MontantFactureTotal, tbdTotalGenMontantFactureTotal";
            }

            // Yearly data lives in TempBudgAct06, and the WHERE comes from EtatPriberelAn02.
            string szTableNameSqlTemp = "TempBudgAct06";
            string szQryWhereTemp = ClassesDAO.EtatPriberelAn02.szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal ==============================================================
        // Pour : PlanningCollSemaine, PlanningDuMois, TpsCollaboWithAdrCumul, TpsCollaboWithOutAdrCumul
        // TpsDossierWithoutAdr
        private void ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref StruTbaTbq strTbaTbqArg)
        {
            // An empty field list is handed on unchanged, so the column choice is left to the
            // export routine. The same holds for every method below that starts with "".
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPlannColl01";
            // The planning WHERE builder receives the whole structure by ref, like the monthly
            // builders.
            string szQryWhereTemp = ClassesDAO.EtatPriberelPlannCollMois01.szRenvWhereTncNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPlannColl02DetailleOrGlobal ==============================================================
        // Pour : TpsCollaboRecapHebdomadaire
        private void ExportExcelForEtatsPriberelTempPlannColl02DetailleOrGlobal(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPlannColl02";
            // Tgi08's builder takes strArg and the application code separately instead of the
            // whole structure. The caller's application code is vszCodeApplicationTbaTbqFrm.
            string szQryWhereTemp = ClassesDAO.Tgi08.szRenvWhereTpoNoPosteCodeApplication(ref strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPlannCollDetailleOrGlobalComm ==============================================================
        // Pour : PlanningCollSemaineComm, PlanningDuMoisComm
        private void ExportExcelForEtatsPriberelTempPlannCollDetailleOrGlobalComm(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            // Commented planning reports read a view, yet filter through the same builder as
            // TempPlannColl01. The view is expected to carry the tnc fields that builder uses.
            string szTableNameSqlTemp = "viewTempPlannColl01_01";
            string szQryWhereTemp = ClassesDAO.EtatPriberelPlannCollMois01.szRenvWhereTncNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBudgAct02 ==============================================================
        // Pour : ActivitesRestantPlanifBrut
        private void ExportExcelForEtatsPriberelTempBudgAct02(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct02";
            // This tbc builder sits on EtatPriberelPlannCollMois01 but is called with strArg and
            // an application code, not with the whole structure.
            string szQryWhereTemp = ClassesDAO.EtatPriberelPlannCollMois01.szRenvWhereTbcNoPosteCodeApplication(ref strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBudgAct03 ==============================================================
        // Pour : EcartActivitesParCollaboParMois, ActivitesPlanifieesDossierParMoisBrut
        // ActivitesPlanifieesMisActParMoisBrut
        private void ExportExcelForEtatsPriberelTempBudgAct03(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct03";
            // Tgi10 builds the tbt-prefixed WHERE from strArg and the caller's
            // vszCodeApplicationTbaTbqFrm.
            string szQryWhereTemp = ClassesDAO.Tgi10.szRenvWhereTbtNoPosteCodeApplication(ref strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBudgAct12 ==============================================================
        // Pour : EtatAvancementMissions, ActivitesAPlanifierParDossierBrut, ActivitesBudgeteesparCollaborateurBrut
        // ActivitesTotalementPlanifieesBrut, ActivitesAPlanifierParDossierValo, ActivitesBudgeteesparCollaborateurValo
        // ActivitesRestantPlanifValo, ActivitesTotalementPlanifieesValo, EtatPortefClientSynthesePriberelProdCADossier
        private void ExportExcelForEtatsPriberelTempBudgAct12(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct12";
            // Unlike its neighbours, this export takes the application code from
            // strArg.strArgConst.vszCodeApplicationTbtFrm rather than from a field on the
            // StruTbaTbq itself.
            string szQryWhereTemp = ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strTbaTbqArg.strArg, strTbaTbqArg.strArg.strArgConst.vszCodeApplicationTbtFrm, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempRptMisRegles ==============================================================
        // Pour : EtatsCabinetMISFicheMission2, EtatsCabinetMISFicheMission, EtatPortefClientPlanFactDossMiss
        private void ExportExcelForEtatsPriberelTempRptMisRegles(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempRptMisRegles";
            // The table name is passed as a literal here while it is also held in the local above.
            // Both must be kept equal if the table changes.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptMisRegles(strTbaTbqArg.strArg, "TempRptMisRegles", strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempMissions ==============================================================
        // Pour : EtatsCabinetMILListeMissions, MILListeMissionsEntGrp
        private void ExportExcelForEtatsPriberelTempMissions(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempMissions";
            // Mission listings take their WHERE from RenvQryTablesTempo01, with the invoicing-side
            // application code vszCodeApplicationEtatsFactu.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempMissions(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelSyntheseBudgetRealiseFacture ==============================================================
        // Pour : SyntheseBudgetRealiseFacture, SyntheseBudgetRealiseActivite, SyntheseBudgetRealiseFactureValor
        private void ExportExcelForEtatsPriberelSyntheseBudgetRealiseFacture(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct24";
            // Three synthesis reports share TempBudgAct24. The report name reaches this method
            // only through the file name.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct24(strTbaTbqArg.strArg, "TempBudgAct24", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelGraphPlanChargeCollabos ==============================================================
        // Pour : PlanDeChargesGraphique, GraphiqueHeuresParJourDuMoisColl
        // GraphiqueHeuresParJourDuMoisEquip
        private void ExportExcelForEtatsPriberelGraphPlanChargeCollabos(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct25";
            // Chart and hours-per-day reports share TempBudgAct25, filtered by the
            // EtatGraphPlanChargeColl01 builder.
            string szQryWhereTemp = ClassesDAO.EtatGraphPlanChargeColl01.szRenvWhereTblNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelPlanningSemaine ==============================================================
        // Pour : PlanningSemaine, EtatsCabinetPRDTotauxHebdomadaires, AbsencesSemaine
        private void ExportExcelForEtatsPriberelPlanningSemaine(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBudgAct26";
            // Weekly planning, weekly totals and weekly absences all read TempBudgAct26 through
            // the EtatPriberelPlannSem01 builder.
            string szQryWhereTemp = ClassesDAO.EtatPriberelPlannSem01.szRenvWhereTbnNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelGrandLivreBudgetaire ==============================================================
        // Pour : GrandLivreBudgetaireValorise, GrandLivreBudgetaire, ActivitesBudgeteesNonRealisees
        private void ExportExcelForEtatsPriberelGrandLivreBudgetaire(ref StruTbaTbq strTbaTbqArg, bool bValorisationArg)
        {
            // Budget ledger columns from TempBudgAct01, one row per entry with its cumulative date
            // and duration.
            string szListFieldsTemp = "tbaLibelleEntite, tbaLibelleDossier, tbaLibelleMissionMillesime, tbaLibelleCollabo";
            szListFieldsTemp = szListFieldsTemp + ", tbaOrigData,tbaActiviteNonFacturable, tbaActiviteNonPrevue, tbaLibelleProduit";
            szListFieldsTemp = szListFieldsTemp + ", tbaLibelleRespDossier, tbaLibelleExpComptSign, tbaDureeMinutesTotal";
            szListFieldsTemp = szListFieldsTemp + ", tbaDatePourCumul";

            if (bValorisationArg)
            {
                // Valuation adds just the unit and total sale price. Unlike the monthly and
                // quarterly lists, no cost price column is added.
                szListFieldsTemp = szListFieldsTemp + ", tbaPrixVenteUnitaireProBua, tbaPrixVenteTotalProBua";
            }

            string szTableNameSqlTemp = "TempBudgAct01";
            // Base filter from the EtatPriberel02 tba builder, then narrowed further below.
            string szQryWhereTemp = ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            // Adds a condition so only rows whose tbaOrigData equals the literal BUA are exported.
            // szRenvChaineSQL renders the literal for SQL, and the leading " And " relies on the
            // builder returning a non-empty condition to append to.
            szQryWhereTemp = szQryWhereTemp + " And tbaOrigData = " + ClassesDAO.Library.szRenvChaineSQL("BUA", false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelPerformancesCollaborateurs ==============================================================
        // Pour : PerformancesCollaborateurs
        private void ExportExcelForEtatsPriberelPerformancesCollaborateurs(ref StruTbaTbq strTbaTbqArg)
        {
            // Select trés restrictif car sinon cela ne s'imprimait pas, réduire les longueur des champs ???
            string szListFieldsTemp = "tbbCodeDossier, tbbCodeMillesime, tbbCodeCollabo, ";
            // The mission, dossier and collaborator labels and the hour, price and margin totals
            // are the only columns taken from TempBudgAct07.
            szListFieldsTemp = szListFieldsTemp + "tbbLibelleMission, tbbLibelleDossier, tbbLibelleCollabo, ";
            szListFieldsTemp = szListFieldsTemp + "tbbLibelleMissionMillesime, tbbHeureDecimaleTotColDosMis, ";
            szListFieldsTemp = szListFieldsTemp + "tbbPrixVenteTotalColDosMis, tbbPrixRevientTotalColDosMis, ";
            szListFieldsTemp = szListFieldsTemp + "tbbHeureDecimaleTotDosMis, tbbPrixVenteTotalDosMis, tbbMontantFactureDosMis, ";
            szListFieldsTemp = szListFieldsTemp + "tbbPrixRevientTotalDosMis, tbbRatioForPourcentage, ";
            szListFieldsTemp = szListFieldsTemp + "tbbCAFacture, tbbMontantMarge, tbbTauxMarge";

            // TempBudgAct07 is filtered by the EtatPriberelPerfColl01 tbb builder.
            string szTableNameSqlTemp = "TempBudgAct07";
            string szQryWhereTemp = ClassesDAO.EtatPriberelPerfColl01.szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);

            // Keeps only rows flagged for display. The boolean true goes through
            // iRenvIntegerWithBoolean and then szRenvNbreSQLInteger, so the comparison uses
            // whatever integer the library maps true to.
            szQryWhereTemp = szQryWhereTemp + " AND tbbAfficher = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelEnCoursDossColl ==============================================================
        // Pour : ComparCAExcelEnCoursDossCollVersEnCoursXls
        private void ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelEnCoursDossColl(ref StruTbaTbq strTbaTbqArg)
        {
            // Each source column is renamed with "As" to a fixed column title. OVERFLOW is a
            // constant Null column, so the sheet has that column even though it carries no data.
            string szListFieldsTemp = "truBreakLvl As BREAKLVL, Null As OVERFLOW, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeResponsableDossier As CODECAB, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeDossier As GTVDOS, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeCollaboProduction As GTVCOL, ";
            szListFieldsTemp = szListFieldsTemp + "truLibelleDossier As DNOM, ";
            szListFieldsTemp = szListFieldsTemp + "truNbrProduction As GTVHEU01, ";
            szListFieldsTemp = szListFieldsTemp + "truMtVProduction As GTVMVT01, ";
            szListFieldsTemp = szListFieldsTemp + "truMontantVenteFMKM As GTVMKM01, ";
            szListFieldsTemp = szListFieldsTemp + "truMontantVenteFD As GTVMDB01";

            string szTableNameSqlTemp = "TempRptProdUser";
            // Rows are kept only when the display flag is true; WithoutValue leaves the budgeted
            // dossier sale price unfiltered.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu, EnumValueFieldTruAfficher.WithValueTrue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            // Fixed workbook name: no report name or filter segments are added, so every run of
            // this report targets the same file name.
            string szPathFileNameXlsTemp = "EnCours.Xlsx";

            // This method skips ExecuteExportExcelForEtatsPriberel, so it fills the five export
            // settings itself.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListFieldsTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szQryWhereTemp;
            // The GROUP BY is cleared explicitly. Otherwise a clause left in the ref structure by
            // an earlier PerfFact synthesis export would be reused.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameSqlTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXlsTemp;

            // Same exporter call as the shared path, with the same true final argument.
            AttacherTable01 attacherTable01Temp = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            attacherTable01Temp.LancerExportVersExcelDAOWithStruFiltrePrcp01(strTbaTbqArg.strArg, strTbaTbqArg.strFiltrePrcp01, true);
        }

        //======================================== ExportExcelForEtatsPriberelTempPortefClientComparCAExcelCAMoisDoss ==============================================================
        // Pour : ComparCAExcelCAMoisDossVersCAFactureXls
        private void ExportExcelForEtatsPriberelTempPortefClientComparCAExcelCAMoisDoss(ref StruTbaTbq strTbaTbqArg)
        {
            // BREAKLVL is the string literal '3' on every row rather than a column value,
            // alongside the constant Null OVERFLOW column.
            string szListFieldsTemp = "'3' As BREAKLVL, Null As OVERFLOW, ";
            szListFieldsTemp = szListFieldsTemp + "tpiCodeResponsableDossier As RUPTCOLL, ";
            szListFieldsTemp = szListFieldsTemp + "tpiAnneeMois As PERIODE, ";
            szListFieldsTemp = szListFieldsTemp + "tpiCodeDossier As FADOSR, ";
            szListFieldsTemp = szListFieldsTemp + "tpiLibelleDossier As DNOM, ";
            szListFieldsTemp = szListFieldsTemp + "tpiMontantFacture As FAMTHT01";

            string szTableNameSqlTemp = "TempPortefClient";
            // WithoutValue means the display flag is not used to filter here. The general
            // TempPortefClient export below passes WithValueTrue instead.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTpiAfficher.WithoutValue);
            // Fixed workbook name, independent of filters, like the other two ComparCA exports.
            string szPathFileNameXlsTemp = "CAFacture.Xlsx";

            // Settings written directly, with the GROUP BY cleared for the same reason as in the
            // work-in-progress export.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListFieldsTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szQryWhereTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameSqlTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXlsTemp;

            // Export started here rather than through the shared helper, so no filter-based file
            // name is built.
            AttacherTable01 attacherTable01Temp = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            attacherTable01Temp.LancerExportVersExcelDAOWithStruFiltrePrcp01(strTbaTbqArg.strArg, strTbaTbqArg.strFiltrePrcp01, true);
        }

        //======================================== ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelCADoss ==============================================================
        // Pour : ComparCAExcelCADossVersFacturesXls
        private void ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelCADoss(ref StruTbaTbq strTbaTbqArg)
        {
            // Only two data columns, dossier code and invoice line amount, behind a constant '1'
            // break level and a Null OVERFLOW column.
            string szListFieldsTemp = "'1' As BREAKLVL, Null As OVERFLOW, truCodeDossier As GTMDOS, ";
            szListFieldsTemp = szListFieldsTemp + "truMtLigneFacture As GTMMF01";

            string szTableNameSqlTemp = "TempRptProdUser";
            // Same display-true, no-price-filter combination as the work-in-progress comparison on
            // the same table.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu, EnumValueFieldTruAfficher.WithValueTrue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            // Fixed name, like the other two ComparCA workbooks.
            string szPathFileNameXlsTemp = "Factures.Xlsx";

            // The five settings are again written directly, with an empty GROUP BY.
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListFieldsTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szQryWhereTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameSqlTemp;
            strTbaTbqArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXlsTemp;

            // Same direct exporter call as the other two ComparCA methods.
            AttacherTable01 attacherTable01Temp = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            attacherTable01Temp.LancerExportVersExcelDAOWithStruFiltrePrcp01(strTbaTbqArg.strArg, strTbaTbqArg.strFiltrePrcp01, true);
        }

        //======================================== ExportExcelForEtatsPriberelTempRptProdUser ==============================================================
        // Pour : EtatsCabinetPRDANouveaux, EtatsCabinetPRDActivitesSaisieDesTemps
        // EtatsCabinetPRDCAPxVtebudgeteSurDossiers, EtatsCabinetPRDCAParDossier
        // EtatsCabinetPRDDeclarationActiviteCAC, EtatsCabinetPRDDeclarationActiviteCAC2
        // EtatsCabinetPRDElementsFacturationDossier, EtatsCabinetPRDElementsFacturationMission
        // EtatsCabinetPRDElementsNonFacturesDossier, EtatsCabinetPRDElementsNonFacturesMission
        // EtatsCabinetPRDTempsDossierPxVente, EtatsCabinetPRDTempsDossierPxRevient
        // EtatsCabinetPRDTempsDossierNbreHeures
        private void ExportExcelForEtatsPriberelTempRptProdUser(ref StruTbaTbq strTbaTbqArg, EnumValueFieldTruAfficher enumValueFieldTruAfficherArg, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempRptProdUser";
            // Both enums come from the switch, so each production report chooses its own display
            // and budgeted-price filters while sharing this one method.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu, enumValueFieldTruAfficherArg, enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempEnCours ==============================================================
        // Pour : EtatsCabinetPRDListeEnCoursRepriseAN
        private void ExportExcelForEtatsPriberelTempEnCours(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempEnCours";
            // Resumed work-in-progress list, filtered by the TempEnCours builder with the
            // invoicing application code.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEnCours(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempFraisMission ==============================================================
        // Pour : EtatsCabinetPRDFraisDeMission
        private void ExportExcelForEtatsPriberelTempFraisMission(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempFraisMission";
            // Mission expenses, filtered by the same pattern: strArg, table name, invoicing
            // application code.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFraisMission(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempRptProdUserGESAnalyseDossier ==============================================================
        // Pour : GESAnalyseDossierDetailCollAct, GESAnalyseDossierSyntheseCollAct
        private void ExportExcelForEtatsPriberelTempRptProdUserGESAnalyseDossier(ref StruTbaTbq strTbaTbqArg)
        {
            // Unlike the other TempRptProdUser exports, this one names its columns explicitly. The
            // list runs from keys and dates through dossier, mission, product and collaborator
            // fields to quantities, amounts, VAT and responsible people.
            string szListFieldsTemp = "truNoPoste, truCodeApplication, truNoEnreg, ";
            szListFieldsTemp = szListFieldsTemp + "truDateProduction, truCodeEntite, truCodeGroupe, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeDossier, truLibelleDossier, truRaisonSocialeDossier, ";
            szListFieldsTemp = szListFieldsTemp + "truCompteClient, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeMission, truLibelleMission, truCodeMillesime, ";
            szListFieldsTemp = szListFieldsTemp + "truCatProduction, truLibProduction, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeProduit, truLibelleProduit, truCodeCollabo, truLibelleCollabo, ";
            szListFieldsTemp = szListFieldsTemp + "truNbrHeuresProduction, truNbrProduction, truProQuantiteForfaitActivite, ";
            szListFieldsTemp = szListFieldsTemp + "truMtProduction, truMtVProduction, truTvaProduction, ";
            szListFieldsTemp = szListFieldsTemp + "truNoEnregProduction, truProLieu, ";
            szListFieldsTemp = szListFieldsTemp + "truProCommentaireFacturation, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeResponsableDossier, truResponsableDossier, ";
            szListFieldsTemp = szListFieldsTemp + "truCodeResponsableMission, truResponsableMission";

            string szTableNameSqlTemp = "TempRptProdUser";
            // Both enums are WithoutValue, so neither the display flag nor the budgeted price
            // limits the rows.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempGrandLivre ==============================================================
        // Pour : EtatsCabinetCPTAGrandLivreClient
        private void ExportExcelForEtatsPriberelTempGrandLivre(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempGrandLivre";
            // Client ledger, filtered by the TempGrandLivre builder with the invoicing application
            // code.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivre(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempFactuCompta ==============================================================
        // Pour : EtatsCabinetCPTAComparaisonFacturationComptabilite
        private void ExportExcelForEtatsPriberelTempFactuCompta(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempFactuCompta";
            // Invoicing-versus-accounting comparison, same builder pattern.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactuCompta(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelViewTempFacture01 ==============================================================
        // Pour : EtatsCabinetFACTListeFacturesSynthetique
        private void ExportExcelForEtatsPriberelViewTempFacture01(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "viewTempFacture01";
            // Both invoice list exports use the same szRenvQryWhereTempFacture builder. Only the
            // view name passed to it differs.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFacture(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelViewTempFacture02 ==============================================================
        // Pour : EtatsCabinetFACTListeFacturesDetaille
        private void ExportExcelForEtatsPriberelViewTempFacture02(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "viewTempFacture02";
            // Detailed invoice list: same builder as the summary, fed viewTempFacture02.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFacture(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPrixColl ==============================================================
        // Pour : EtatsCabinetCOLLPrixCollaborateurs
        private void ExportExcelForEtatsPriberelTempPrixColl(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPrixColl";
            // Collaborator prices from TempPrixColl, filtered with the invoicing application code.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPrixColl(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBalanceAgee ==============================================================
        // Pour : EtatsCabinetCPTABalanceAgeeClient
        private void ExportExcelForEtatsPriberelTempBalanceAgee(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBalanceAgee";
            // Aged balance from TempBalanceAgee, same pattern.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalanceAgee(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempLettreMission ==============================================================
        // Pour : DossiersMissionsProduction, DossiersMissionsProspect, DossiersListeGenerale
        private void ExportExcelForEtatsPriberelTempLettreMission(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempLettreMission";
            // The three dossier and mission listings share TempLettreMission.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempLettreMission(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempDossiers ==============================================================
        // Pour : ContactsAnnuaireTelephonique, ContactsLstDetailleeDoss, ContactsLstSynthDoss
        // ContactsLstParCategorie, ContactsLstParNom
        private void ExportExcelForEtatsPriberelTempDossiers(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempDossiers";
            // Contact listings read the TempDossiers table.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDossiers(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelViewTempDossiersXls01 ==============================================================
        // Pour : DossiersTriParCategFiscale, DossiersSansCompteClient, DossiersEtiquette610x270
        // DossiersEtiquette991x339, DossiersEtiquette889x270, DossiersCarnetAdresse, DossiersSansMission
        // DossiersTriesParCommune, DossiersEtiquette105x37, DossiersTriesParDateCloture
        // DossiersEntreeSortieClients
        private void ExportExcelForEtatsPriberelViewTempDossiersXls01(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "viewTempDossiersXls01";
            // The dossier listings use the same szRenvQryWhereTempDossiers builder as the contact
            // listings, but run it against the viewTempDossiersXls01 view.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDossiers(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPortefClient ==============================================================
        // Pour : GESEtatEnCoursParDossierDetail, GESEtatEnCoursParDossierSynthese
        // ComparHonorTpsPriberelExpComptSign
        // ComparHonorTpsPriberelRspDossier, ComparHonorTpsPriberelRspMission
        // ComparHonorTpsPriberelCollabMission, ComparHonorTpsPriberelRspMissColl, ComparHonorTpsPriberelRspDosRspMisColl
        // ComparHonorTpsPriberelExpComptSignRspDosRspMisColl, ComparGestCabPriberelEtatDetailleProduction
        // ComparGestCabPriberelEtatRecapProduction, EtatPortefClientExpComptSign, EtatPortefClientRspDoss
        // EtatPortefClientRspMiss, EtatPortefClientCollMiss, EtatPortefClientRspMissCollMiss
        // EtatPortefClientRspDosRspMisCollMis, EtatPortefClientExpComptSignRspDosRspMisCollMis
        private void ExportExcelForEtatsPriberelTempPortefClient(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPortefClient";
            // Unlike the ComparCA export on the same table, this passes WithValueTrue, so only
            // rows flagged for display are exported.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTpiAfficher.WithValueTrue);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempTravEnCours ==============================================================
        // Pour : GESEtatTravauxCoursDetail
        private void ExportExcelForEtatsPriberelTempTravEnCours(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempTravEnCours";
            // The work-in-progress, performance, synthesis, balance, comparison and
            // legal-obligation builders from here on take no application code, only strArg and the
            // table name.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTravEnCours(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempTrvEnCoursSimp ==============================================================
        // Pour : GESEtatTravauxCoursSynthese
        private void ExportExcelForEtatsPriberelTempTrvEnCoursSimp(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempTrvEnCoursSimp";
            // Simplified work-in-progress table with its own builder.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTrvEnCoursSimp(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPerfColl ==============================================================
        // Pour : GESPerformances, GESPerformancesParInterlocuteurDossier, GESPerformancesParResponsableDossier
        private void ExportExcelForEtatsPriberelTempPerfColl(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPerfColl";
            // Three performance reports share TempPerfColl.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempSynthese ==============================================================
        // Pour : GESSyntheseActivite
        private void ExportExcelForEtatsPriberelTempSynthese(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempSynthese";
            // Activity synthesis from TempSynthese.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSynthese(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempSvTempsColl ==============================================================
        // Pour : GESBULIEntGrpDossSansTotal, GESBUEntGrpDossAvecTotal, GESLIEntGrpDossAvecTotal
        // GESBULIDossSansTotalGeneral, GESBUDossAvecTotalGeneral, GESLIDossAvecTotalGeneral
        // GESBULIRecapitulatif
        private void ExportExcelForEtatsPriberelTempSvTempsColl(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempSvTempsColl";
            // Argument order differs from its neighbours: the application code comes before the
            // table name in this builder's call.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationEtatsFactu, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBalAlerte ==============================================================
        // Pour : BalanceControleDetail
        private void ExportExcelForEtatsPriberelTempBalAlerte(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBalAlerte";
            // Detailed control balance from TempBalAlerte.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempCompCA ==============================================================
        // Pour : ComparCAEntreEntite
        private void ExportExcelForEtatsPriberelTempCompCA(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempCompCA";
            // Comparison of revenue across entities from TempCompCA.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempObligationLegale ==============================================================
        // Pour : OlgLstSynthetiqueDoss, OlgLstSynthetiqueColl, OlgLstDetailleeDoss
        // OlgLstDetailleeColl, OlgLstOlgParLibelle, OlgLstTypeOlg
        private void ExportExcelForEtatsPriberelTempObligationLegale(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempObligationLegale";
            // All six legal-obligation listings share TempObligationLegale.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempObligationLegale(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempBalAlertGrpe ==============================================================
        // Pour : BalanceControleTotalDossMissMill, BalanceControleTotalGrpDossMissMill
        // BalanceControleRecapGrpFact
        private void ExportExcelForEtatsPriberelTempBalAlertGrpe(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempBalAlertGrpe";
            // Grouped control balance reports share TempBalAlertGrpe.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlertGrpe(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempGrdLivColSyn ==============================================================
        // Pour : GrandLivreGrdLivDossierTempsFactures, GrandLivreGrdLivDossierTPFDFMKMFactures
        // GrandLivrePxRevTpsFraisFactSynthese, GrandLivrePxVteTpsFraisFactSynthese
        private void ExportExcelForEtatsPriberelTempGrdLivColSyn(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempGrdLivColSyn";
            // Ledger synthesis reports share TempGrdLivColSyn.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempGrandLivCollMois ==============================================================
        // Pour : GrandLivrePxRevTpsFraisFactAvecPptaire, GrandLivrePxRevTpsFraisFactSansPptaire
        // GrandLivrePxVteTpsFraisFactAvecPptaire, GrandLivrePxVteTpsFraisFactSansPptaire
        private void ExportExcelForEtatsPriberelTempGrandLivCollMois(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempGrandLivCollMois";
            // WithValueFalse is passed for the tgc origin field, unlike the display filters
            // elsewhere, which use WithValueTrue or WithoutValue.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTgcOrigTgl.WithValueFalse);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }


        //======================================== ExportExcelForEtatsPriberelTempGrdLivre ==============================================================
        // Pour : GrandLivreGrdLivOrientationPortrait, GrandLivreGrdLivOrientationPaysage
        // GrandLivreTotalCollab, GrandLivreTotalMission
        private void ExportExcelForEtatsPriberelTempGrdLivre(ref StruTbaTbq strTbaTbqArg, EnumRptTypeGrandLivre enumRptTypeGrandLivreArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempGrdLivre";
            // The ledger type chosen by the switch is passed to szRenvQryWhereTempGrdLivreForRpt.
            // Portrait and landscape both send General, so they export the same rows.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivreForRpt(strTbaTbqArg.strArg, szTableNameSqlTemp, enumRptTypeGrandLivreArg);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempEspaceExpert01 ==============================================================
        // Pour : EvtActSommeRegrptDossAct, EvtActDetailCollDoss, EvtActCumulCollActDoss, EvtActCumulCollDoss
        // EvtActDetailActColl, EvtActDetailActDoss, EvtActDetailCollActDoss, EvtActCumulActColl
        // EvtActCumulActDoss
        private void ExportExcelForEtatsPriberelTempEspaceExpert01(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempEspaceExpert01";
            // Activity event reports share TempEspaceExpert01, filtered to rows whose display flag
            // is true.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strTbaTbqArg.strArg, szTableNameSqlTemp, strTbaTbqArg.vszCodeApplicationEtatsFactu, EnumValueFieldTeeAfficher.WithValueTrue);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPerfFact ==============================================================
        // Pour : PerformFactuEtatDetail, PerformFactuEtatSyntheseDossier
        // PerformFactuExcelDetailPerfFactDetailXls
        private void ExportExcelForEtatsPriberelTempPerfFact(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempPerfFact";
            // Three invoicing performance reports share TempPerfFact with display-true filtering,
            // and export it row for row without grouping.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfFact(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTpfAfficher.WithValueTrue);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempSvFact ==============================================================
        // Pour : SuiviCoutFactEntGrpDosMisMil, SuiviCoutFactExpCompSignDos, SuiviCoutFactRspDosDos
        // SuiviCoutFactRspMisDos, SuiviCoutFactCollabDos, SuiviCoutFactRspMisCollDos
        // SuiviCoutFactRspDosRspMisCollDos, SuiviCoutFactExpCompSignRspDosRspMisCollDos
        private void ExportExcelForEtatsPriberelTempSvFact(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            string szTableNameSqlTemp = "TempSvFact";
            // Cost and invoicing follow-up reports share TempSvFact.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvFact(strTbaTbqArg.strArg, szTableNameSqlTemp);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsTemp, szTableNameSqlTemp, "");
        }

        //======================================== ExportExcelForEtatsPriberelTempPerfFactSyntheseDossier ==============================================================
        // Pour : PerformFactuExcelSynthesePerfFactSyntheseDossierXls
        private void ExportExcelForEtatsPriberelTempPerfFactSyntheseDossier(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            // The grouping keys are kept in their own string because they are used twice: at the
            // start of the SELECT list and as the GROUP BY. Every non-aggregated column must
            // appear in the GROUP BY for the query to be valid.
            string szListFieldsCodeLibelleTemp = "TempPerfFact.tpfCodeDossier, TempPerfFact.tpfLibelleDossier, ";
            szListFieldsCodeLibelleTemp += "TempPerfFact.tpfDateClotureDossier ";

            // Joins keys and sums with "," plus one space. The keys already end in a space, giving
            // "tpfDateClotureDossier , Sum(...".
            szListFieldsTemp = szListFieldsCodeLibelleTemp + "," + Strings.Space(1);
            // Each measure is summed per dossier and given a short alias, so the sheet headers
            // read LigneNbrHeures and so on rather than the raw expression.
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneNbrHeures) As LigneNbrHeures, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneNbrBU) As LigneNbrBU, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLignePrixRevient) As LignePrixRevient, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMtFacturable) As LigneMtFacturable, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMtFacture) As LigneMtFacture, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneEnCours) As LigneEnCours, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneProduction) As LigneProduction, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMargeTheorique) As LigneMargeTheorique, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneBonusMalus) As LigneBonusMalus, ";
            // The last aggregate has no trailing comma, ending the SELECT list.
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneResultatNet) As LigneResultatNet ";

            // Example: this yields "Group By TempPerfFact.tpfCodeDossier,
            // TempPerfFact.tpfLibelleDossier, TempPerfFact.tpfDateClotureDossier ". Adding a key
            // column to szListFieldsCodeLibelleTemp updates both the SELECT and the GROUP BY at
            // once.
            string szGroupByTemp = "Group By " + szListFieldsCodeLibelleTemp;
            // A plain copy of the finished list; it is this copy that is exported.
            string szListFieldsCalculeTemp = szListFieldsTemp;
            string szTableNameSqlTemp = "TempPerfFact";
            // Same display-true filter as the detailed PerfFact export, so both levels of detail
            // cover the same rows before grouping.
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfFact(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTpfAfficher.WithValueTrue);

            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsCalculeTemp, szTableNameSqlTemp, szGroupByTemp);
        }

        //======================================== ExportExcelForEtatsPriberelTempPerfFactSyntheseDossierMission ==============================================================
        // Pour : PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls
        private void ExportExcelForEtatsPriberelTempPerfFactSyntheseDossierMission(ref StruTbaTbq strTbaTbqArg)
        {
            string szListFieldsTemp = "";
            // Wider grouping: entity, group, dossier, mission and vintage plus labels and closing
            // date. Each distinct combination becomes one summed row.
            string szListFieldsCodeLibelleTemp = "TempPerfFact.tpfCodeEntite, TempPerfFact.tpfLibelleEntite, ";
            // "tpfCodeDossier," has no space before the next key. The resulting
            // "…tpfCodeDossier,TempPerfFact.tpfLibelleDossier" is still a valid column list.
            szListFieldsCodeLibelleTemp += "TempPerfFact.tpfCodeGroupe, TempPerfFact.tpfCodeDossier,";
            szListFieldsCodeLibelleTemp += "TempPerfFact.tpfLibelleDossier, TempPerfFact.tpfCodeMission, ";
            szListFieldsCodeLibelleTemp += "TempPerfFact.tpfLibelleMission, TempPerfFact.tpfCodeMillesime, ";
            szListFieldsCodeLibelleTemp += "TempPerfFact.tpfDateClotureDossier ";

            // Same join as the dossier-level synthesis, giving "tpfDateClotureDossier , Sum(...".
            szListFieldsTemp = szListFieldsCodeLibelleTemp + "," + Strings.Space(1);
            // The ten summed measures are identical to the dossier-level synthesis; only the
            // grouping keys differ.
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneNbrHeures) As LigneNbrHeures, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneNbrBU) As LigneNbrBU, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLignePrixRevient) As LignePrixRevient, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMtFacturable) As LigneMtFacturable, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMtFacture) As LigneMtFacture, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneEnCours) As LigneEnCours, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneProduction) As LigneProduction, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneMargeTheorique) As LigneMargeTheorique, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneBonusMalus) As LigneBonusMalus, ";
            szListFieldsTemp = szListFieldsTemp + "Sum(TempPerfFact.tpfLigneResultatNet) As LigneResultatNet ";

            // GROUP BY built from the same key string, so the SELECT keys and the GROUP BY always
            // match.
            string szGroupByTemp = "Group By " + szListFieldsCodeLibelleTemp;
            string szListFieldsCalculeTemp = szListFieldsTemp;
            string szTableNameSqlTemp = "TempPerfFact";
            string szQryWhereTemp = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfFact(strTbaTbqArg.strArg, szTableNameSqlTemp, EnumValueFieldTpfAfficher.WithValueTrue);

            // One of only two calls in this class that pass a non-empty GROUP BY to the shared
            // helper.
            ExecuteExportExcelForEtatsPriberel(ref strTbaTbqArg, szQryWhereTemp, szListFieldsCalculeTemp, szTableNameSqlTemp, szGroupByTemp);

        }

        //======================================== LancerExporterExcelForEtatsPriberel ==============================================================
        public void LancerExporterExcelForEtatsPriberel(ref StruTbaTbq strTbaTbqArg)
        {
            // Entry point. The report name drives both this dispatch and, in the shared helper,
            // the start of the file name. A name matching no case falls through with no export and
            // no error, since the switch has no default branch.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
            {
                // Several report names share one export method and differ only by the valuation
                // flag, for example the two quarterly cases here.
                case "BudgetsDesTempsSynthetique":
                    ExportExcelForEtatsPriberelTrimestriel(ref strTbaTbqArg, false);
                    break;
                case "EcartSynthetiquePRIBERELValorises":
                    ExportExcelForEtatsPriberelTrimestriel(ref strTbaTbqArg, true);
                    break;
                // The monthly gap reports pick valued or duration-only columns through the flag;
                // the table and filter stay the same.
                case "EcartBudgetTempsTempsRealises":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "EcartBudgetDesTempsValorises":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, true);
                    break;
                // Valued and plain monthly budgets map to true and false like the gap reports.
                case "BudgetsDesTempsValorises":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, true);
                    break;
                case "BudgetsDesTemps":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;                
                // Budgeted-but-not-done activities reuse the budget ledger export without
                // valuation, so they also get the BUA origin condition.
                case "ActivitesBudgeteesNonRealisees":
                    ExportExcelForEtatsPriberelGrandLivreBudgetaire(ref strTbaTbqArg, false);
                    break;
                case "BudgetsDesTempsGraphique":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                // Only name routed to the one-dossier chart export, which reads from a view rather
                // than a table.
                case "BudgetsDesTempsGraphiqueOneDossierPriberel":
                    ExportExcelForEtatsBdtsGraphiqueOneDossier(ref strTbaTbqArg);
                    break;
                case "ComparatifBudgetsTroisAns":
                    ExportExcelForEtatsPriberelAnnuel(ref strTbaTbqArg, false);
                    break;
                case "ComparatifBudgetsTroisAnsValorise":
                    ExportExcelForEtatsPriberelAnnuel(ref strTbaTbqArg, true);
                    break;
                case "GrandLivreBudgetaireValorise":
                    ExportExcelForEtatsPriberelGrandLivreBudgetaire(ref strTbaTbqArg, true);
                    break;
                case "GrandLivreBudgetaire":
                    ExportExcelForEtatsPriberelGrandLivreBudgetaire(ref strTbaTbqArg, false);
                    break;
                case "EtatAvancementMissions":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "SyntheseBudgetRealiseFacture":
                    ExportExcelForEtatsPriberelSyntheseBudgetRealiseFacture(ref strTbaTbqArg);
                    break;
                case "SyntheseBudgetRealiseActivite":
                    ExportExcelForEtatsPriberelSyntheseBudgetRealiseFacture(ref strTbaTbqArg);
                    break;
                case "SyntheseBudgetRealiseFactureValor":
                    ExportExcelForEtatsPriberelSyntheseBudgetRealiseFacture(ref strTbaTbqArg);
                    break;
                case "PerformancesCollaborateurs":
                    ExportExcelForEtatsPriberelPerformancesCollaborateurs(ref strTbaTbqArg);
                    break;
                case "PlanDeChargesMensuelDetaille":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "PlanDeChargesMensuelSynthetique":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "PlanDeChargesSynthetique":
                    ExportExcelForEtatsPlanDeChargeCollSynhetique(ref strTbaTbqArg);
                    break;
                case "PlanDeChargesGraphique":
                    ExportExcelForEtatsPriberelGraphPlanChargeCollabos(ref strTbaTbqArg);
                    break;
                case "GraphiqueHeuresParJourDuMoisColl":
                    ExportExcelForEtatsPriberelGraphPlanChargeCollabos(ref strTbaTbqArg);
                    break;
                case "GraphiqueHeuresParJourDuMoisEquip":
                    ExportExcelForEtatsPriberelGraphPlanChargeCollabos(ref strTbaTbqArg);
                    break;
                case "CongesPayesCollabMensuel":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "AbsencesCollabMensuel":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "CongesPayesEquipeMensuel":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "AbsencesEquipeMensuel":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, false);
                    break;
                case "PlanningSemaine":
                    ExportExcelForEtatsPriberelPlanningSemaine(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDTotauxHebdomadaires":
                    ExportExcelForEtatsPriberelPlanningSemaine(ref strTbaTbqArg);
                    break;
                case "AbsencesSemaine":
                    ExportExcelForEtatsPriberelPlanningSemaine(ref strTbaTbqArg);
                    break;
                case "PlanningCollSemaine":
                    ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref strTbaTbqArg);
                    break;
                case "PlanningCollSemaineComm":
                    ExportExcelForEtatsPriberelTempPlannCollDetailleOrGlobalComm(ref strTbaTbqArg);
                    break;
                case "PlanningDuMois":
                    ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref strTbaTbqArg);
                    break;
                case "PlanningDuMoisComm":
                    ExportExcelForEtatsPriberelTempPlannCollDetailleOrGlobalComm(ref strTbaTbqArg);
                    break;
                // The raw restant-to-plan report uses TempBudgAct02, while the valued version
                // later in this switch goes to TempBudgAct12.
                case "ActivitesRestantPlanifBrut":
                    ExportExcelForEtatsPriberelTempBudgAct02(ref strTbaTbqArg);
                    break;
                case "TpsCollaboWithAdrCumul":
                    ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref strTbaTbqArg);
                    break;
                case "TpsCollaboWithOutAdrCumul":
                    ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref strTbaTbqArg);
                    break;                             
                case "TpsCollaboRecapHebdomadaire":
                    ExportExcelForEtatsPriberelTempPlannColl02DetailleOrGlobal(ref strTbaTbqArg);
                    break;
                case "TpsDossierWithoutAdr":
                    ExportExcelForEtatsPriberelTempPlannColl01DetailleOrGlobal(ref strTbaTbqArg);
                    break;
                case "ActivitesAPlanifierParDossierBrut":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "ActivitesBudgeteesparCollaborateurBrut":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "ActivitesTotalementPlanifieesBrut":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "EcartActivitesParCollaboParMois":
                    ExportExcelForEtatsPriberelTempBudgAct03(ref strTbaTbqArg);
                    break;
                case "ActivitesPlanifieesDossierParMoisBrut":
                    ExportExcelForEtatsPriberelTempBudgAct03(ref strTbaTbqArg);
                    break;
                case "ActivitesPlanifieesMisActParMoisBrut":
                    ExportExcelForEtatsPriberelTempBudgAct03(ref strTbaTbqArg);
                    break;
                case "ActivitesAPlanifierParDossierValo":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "ActivitesBudgeteesparCollaborateurValo":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "ActivitesRestantPlanifValo":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                case "ActivitesTotalementPlanifieesValo":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                // The monthly valued dossier-planning report uses the monthly export with
                // valuation on.
                case "ActivitesPlanifieesDossierParMoisValo":
                    ExportExcelForEtatsPriberelMensuel(ref strTbaTbqArg, true);
                    break;
                case "ActivitesPlanifieesDossierParTrimValo":
                    ExportExcelForEtatsPriberelTrimestriel(ref strTbaTbqArg, true);
                    break;
                // This month-named case is routed to the quarterly export, so its workbook has
                // quarter columns from TempBudgAct05.
                case "ActivitesPlanifieesMisActParMoisValo":
                    ExportExcelForEtatsPriberelTrimestriel(ref strTbaTbqArg, true);
                    break;
                case "ActivitesPlanifieesMisActParTrimValo":
                    ExportExcelForEtatsPriberelTrimestriel(ref strTbaTbqArg, true);
                    break;
                // Both dossier-analysis names share the explicit tru column list.
                case "GESAnalyseDossierDetailCollAct":
                    ExportExcelForEtatsPriberelTempRptProdUserGESAnalyseDossier(ref strTbaTbqArg);
                    break;
                case "GESAnalyseDossierSyntheseCollAct":
                    ExportExcelForEtatsPriberelTempRptProdUserGESAnalyseDossier(ref strTbaTbqArg);
                    break;
                case "GESEtatEnCoursParDossierDetail":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "GESEtatEnCoursParDossierSynthese":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "GESEtatTravauxCoursDetail":
                    ExportExcelForEtatsPriberelTempTravEnCours(ref strTbaTbqArg);
                    break;
                case "GESEtatTravauxCoursSynthese":
                    ExportExcelForEtatsPriberelTempTrvEnCoursSimp(ref strTbaTbqArg);
                    break;
                case "GESPerformances":
                    ExportExcelForEtatsPriberelTempPerfColl(ref strTbaTbqArg);
                    break;
                case "GESPerformancesParInterlocuteurDossier":
                    ExportExcelForEtatsPriberelTempPerfColl(ref strTbaTbqArg);
                    break;
                case "GESPerformancesParResponsableDossier":
                    ExportExcelForEtatsPriberelTempPerfColl(ref strTbaTbqArg);
                    break;
                case "GESSyntheseActivite":
                    ExportExcelForEtatsPriberelTempSynthese(ref strTbaTbqArg);
                    break;
                // The seven GES time-follow-up names all go to the TempSvTempsColl export.
                case "GESBULIEntGrpDossSansTotal":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESBUEntGrpDossAvecTotal":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESLIEntGrpDossAvecTotal":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESBULIDossSansTotalGeneral":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESBUDossAvecTotalGeneral":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESLIDossAvecTotalGeneral":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "GESBULIRecapitulatif":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;               
                // Detail and on-screen synthesis names export raw TempPerfFact rows; only the two
                // Excel synthesis names below use the grouped exports.
                case "PerformFactuEtatDetail":
                    ExportExcelForEtatsPriberelTempPerfFact(ref strTbaTbqArg);
                    break;
                case "PerformFactuEtatSyntheseDossier":
                    ExportExcelForEtatsPriberelTempPerfFact(ref strTbaTbqArg);
                    break;
                case "PerformFactuExcelDetailPerfFactDetailXls":
                    ExportExcelForEtatsPriberelTempPerfFact(ref strTbaTbqArg);
                    break;
                // Grouped by dossier.
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierXls":
                    ExportExcelForEtatsPriberelTempPerfFactSyntheseDossier(ref strTbaTbqArg);
                    break;
                // Grouped by entity, group, dossier, mission and vintage.
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls":
                    ExportExcelForEtatsPriberelTempPerfFactSyntheseDossierMission(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactEntGrpDosMisMil":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactExpCompSignDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactRspDosDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactRspMisDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactCollabDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactRspMisCollDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactRspDosRspMisCollDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
                    ExportExcelForEtatsPriberelTempSvFact(ref strTbaTbqArg);
                    break;
                // The SuiviDesTemps names also share the TempSvTempsColl export.
                case "SuiviDesTempsDetailCollDosMisMil":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsDetailDosCollGrp":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsDetailDosGrpColl":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsSyntheseColl":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsDetailActColl":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsSyntheseAct":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "SuiviDesTempsSyntheseDos":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "BalanceControleDetail":
                    ExportExcelForEtatsPriberelTempBalAlerte(ref strTbaTbqArg);
                    break;
                case "BalanceControleTotalDossMissMill":
                    ExportExcelForEtatsPriberelTempBalAlertGrpe(ref strTbaTbqArg);
                    break;
                case "BalanceControleTotalGrpDossMissMill":
                    ExportExcelForEtatsPriberelTempBalAlertGrpe(ref strTbaTbqArg);
                    break;
                case "BalanceControleRecapGrpFact":
                    ExportExcelForEtatsPriberelTempBalAlertGrpe(ref strTbaTbqArg);
                    break;
                case "GrandLivreGrdLivOrientationPortrait":
                    // Portrait and landscape layouts pass the same General type, so they produce
                    // the same data.
                    ExportExcelForEtatsPriberelTempGrdLivre(ref strTbaTbqArg, ConstantsTypes.EnumRptTypeGrandLivre.General);
                    break;
                case "GrandLivreGrdLivOrientationPaysage":
                    ExportExcelForEtatsPriberelTempGrdLivre(ref strTbaTbqArg, ConstantsTypes.EnumRptTypeGrandLivre.General);
                    break;
                case "GrandLivreTotalCollab":
                    // The per-collaborator and per-mission totals pass their own ledger types to
                    // the WHERE builder.
                    ExportExcelForEtatsPriberelTempGrdLivre(ref strTbaTbqArg, ConstantsTypes.EnumRptTypeGrandLivre.Collaborateur);
                    break;
                case "GrandLivreTotalMission":
                    ExportExcelForEtatsPriberelTempGrdLivre(ref strTbaTbqArg, ConstantsTypes.EnumRptTypeGrandLivre.Mission);
                    break;
                case "GrandLivreGrdLivDossierTempsFactures":
                    ExportExcelForEtatsPriberelTempGrdLivColSyn(ref strTbaTbqArg);
                    break;
                case "GrandLivreGrdLivDossierTPFDFMKMFactures":
                    ExportExcelForEtatsPriberelTempGrdLivColSyn(ref strTbaTbqArg);
                    break;
                // All four with- and without-owner ledger names go to the TempGrandLivCollMois
                // export.
                case "GrandLivrePxRevTpsFraisFactAvecPptaire":
                    ExportExcelForEtatsPriberelTempGrandLivCollMois(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxRevTpsFraisFactSansPptaire":
                    ExportExcelForEtatsPriberelTempGrandLivCollMois(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxRevTpsFraisFactSynthese":
                    ExportExcelForEtatsPriberelTempGrdLivColSyn(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxVteTpsFraisFactAvecPptaire":
                    ExportExcelForEtatsPriberelTempGrandLivCollMois(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxVteTpsFraisFactSansPptaire":
                    ExportExcelForEtatsPriberelTempGrandLivCollMois(ref strTbaTbqArg);
                    break;
                case "GrandLivrePxVteTpsFraisFactSynthese":
                    ExportExcelForEtatsPriberelTempGrdLivColSyn(ref strTbaTbqArg);
                    break;
                // All the fee-comparison and client-portfolio names route to TempPortefClient with
                // display-true filtering.
                case "ComparHonorTpsPriberelExpComptSign":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelRspDossier":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelRspMission":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelCollabMission":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelRspMissColl":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelRspDosRspMisColl":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparGestCabPriberelEtatDetailleProduction":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "ComparGestCabPriberelEtatRecapProduction":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientExpComptSign":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientRspDoss":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientRspMiss":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientCollMiss":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientRspMissCollMiss":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientRspDosRspMisCollMis":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
                    ExportExcelForEtatsPriberelTempPortefClient(ref strTbaTbqArg);
                    break;
                // This portfolio name goes to TempBudgAct12 rather than TempPortefClient.
                case "EtatPortefClientSynthesePriberelProdCADossier":
                    ExportExcelForEtatsPriberelTempBudgAct12(ref strTbaTbqArg);
                    break;
                // This portfolio name goes to TempRptMisRegles.
                case "EtatPortefClientPlanFactDossMiss":
                    ExportExcelForEtatsPriberelTempRptMisRegles(ref strTbaTbqArg);
                    break;
                case "ComparCAEntreEntite":
                    ExportExcelForEtatsPriberelTempCompCA(ref strTbaTbqArg);
                    break;
                // The four monthly revenue-detail names, in euros and thousands of euros, share
                // the TempSvTempsColl export; the unit does not change the table or filter.
                case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "ComparCADetailMoisCabinetGrpRspDossEuros":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                case "ComparCADetailMoisCabinetGrpRspDossKEuros":
                    ExportExcelForEtatsPriberelTempSvTempsColl(ref strTbaTbqArg);
                    break;
                // The three ComparCA Excel names each have their own method, and each writes a
                // fixed workbook name.
                case "ComparCAExcelCADossVersFacturesXls":
                    ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelCADoss(ref strTbaTbqArg);
                    break;
                case "ComparCAExcelCAMoisDossVersCAFactureXls":
                    ExportExcelForEtatsPriberelTempPortefClientComparCAExcelCAMoisDoss(ref strTbaTbqArg);
                    break;
                case "ComparCAExcelEnCoursDossCollVersEnCoursXls":
                    ExportExcelForEtatsPriberelTempRptProdUserComparCAExcelEnCoursDossColl(ref strTbaTbqArg);
                    break;                
                // The eleven dossier listing and label names all share the viewTempDossiersXls01
                // export.
                case "DossiersTriParCategFiscale":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersSansCompteClient":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersEtiquette610x270":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersEtiquette991x339":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersEtiquette889x270":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersCarnetAdresse":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersSansMission":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersTriesParCommune":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersEtiquette105x37":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersTriesParDateCloture":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                case "DossiersEntreeSortieClients":
                    ExportExcelForEtatsPriberelViewTempDossiersXls01(ref strTbaTbqArg);
                    break;
                // Dossier and mission listings share TempLettreMission.
                case "DossiersMissionsProduction":
                    ExportExcelForEtatsPriberelTempLettreMission(ref strTbaTbqArg);
                    break;
                case "DossiersMissionsProspect":
                    ExportExcelForEtatsPriberelTempLettreMission(ref strTbaTbqArg);
                    break;
                case "DossiersListeGenerale":
                    ExportExcelForEtatsPriberelTempLettreMission(ref strTbaTbqArg);
                    break;
                // All nine event names use the same TempEspaceExpert01 export.
                case "EvtActSommeRegrptDossAct":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActDetailCollDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActCumulCollActDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActCumulCollDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActDetailActColl":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActDetailActDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActDetailCollActDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActCumulActColl":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                case "EvtActCumulActDoss":
                    ExportExcelForEtatsPriberelTempEspaceExpert01(ref strTbaTbqArg);
                    break;
                // All six legal-obligation names use the TempObligationLegale export.
                case "OlgLstSynthetiqueDoss":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                case "OlgLstSynthetiqueColl":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                case "OlgLstDetailleeDoss":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                case "OlgLstDetailleeColl":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                case "OlgLstOlgParLibelle":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                case "OlgLstTypeOlg":
                    ExportExcelForEtatsPriberelTempObligationLegale(ref strTbaTbqArg);
                    break;
                // Contact listings share TempDossiers.
                case "ContactsAnnuaireTelephonique":
                    ExportExcelForEtatsPriberelTempDossiers(ref strTbaTbqArg);
                    break;
                case "ContactsLstDetailleeDoss":
                    ExportExcelForEtatsPriberelTempDossiers(ref strTbaTbqArg);
                    break;
                case "ContactsLstSynthDoss":
                    ExportExcelForEtatsPriberelTempDossiers(ref strTbaTbqArg);
                    break;
                case "ContactsLstParCategorie":
                    ExportExcelForEtatsPriberelTempDossiers(ref strTbaTbqArg);
                    break;
                case "ContactsLstParNom":
                    ExportExcelForEtatsPriberelTempDossiers(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetMILListeMissions":
                    ExportExcelForEtatsPriberelTempMissions(ref strTbaTbqArg);
                    break;
                case "MILListeMissionsEntGrp":
                    ExportExcelForEtatsPriberelTempMissions(ref strTbaTbqArg);
                    break;
                // Both mission sheet names share the TempRptMisRegles export with the portfolio
                // billing plan.
                case "EtatsCabinetMISFicheMission":
                    ExportExcelForEtatsPriberelTempRptMisRegles(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetMISFicheMission2":
                    ExportExcelForEtatsPriberelTempRptMisRegles(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetCPTABalanceAgeeClient":
                    ExportExcelForEtatsPriberelTempBalanceAgee(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetCPTAGrandLivreClient":
                    ExportExcelForEtatsPriberelTempGrandLivre(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
                    ExportExcelForEtatsPriberelTempFactuCompta(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetCOLLPrixCollaborateurs":
                    ExportExcelForEtatsPriberelTempPrixColl(ref strTbaTbqArg);
                    break;
                // The summary and detailed invoice lists differ only by the view they read.
                case "EtatsCabinetFACTListeFacturesSynthetique":
                    ExportExcelForEtatsPriberelViewTempFacture01(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetFACTListeFacturesDetaille":
                    ExportExcelForEtatsPriberelViewTempFacture02(ref strTbaTbqArg);
                    break;
                // Most production reports pass WithoutValue for both enums, so they export
                // TempRptProdUser rows without display or price filtering.
                case "EtatsCabinetPRDANouveaux":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDActivitesSaisieDesTemps":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
                    // The only case that filters on a budgeted dossier sale price, through
                    // WithValueDiffZero, together with display-true.
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithValueTrue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithValueDiffZero);
                    break;
                // Revenue by dossier filters on the display flag but not on the budgeted price.
                case "EtatsCabinetPRDCAParDossier":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithValueTrue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDDeclarationActiviteCAC":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDDeclarationActiviteCAC2":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDElementsFacturationDossier":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDElementsFacturationMission":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesDossier":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesMission":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDTempsDossierPxVente":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                case "EtatsCabinetPRDTempsDossierPxRevient":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
                // Mission expenses go to TempFraisMission.
                case "EtatsCabinetPRDFraisDeMission":
                    ExportExcelForEtatsPriberelTempFraisMission(ref strTbaTbqArg);
                    break;
                // Resumed work in progress goes to TempEnCours.
                case "EtatsCabinetPRDListeEnCoursRepriseAN":
                    ExportExcelForEtatsPriberelTempEnCours(ref strTbaTbqArg);
                    break;
                // Last case: hours by dossier, unfiltered like most production reports.
                case "EtatsCabinetPRDTempsDossierNbreHeures":
                    ExportExcelForEtatsPriberelTempRptProdUser(ref strTbaTbqArg, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
                    break;
            }
        }
    }
}
