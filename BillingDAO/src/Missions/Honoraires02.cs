/*
 * Backs the fee-increase grid of billing rules. The grid actions each build a fresh management
 * structure and hand it, with the caller's mission budget, to LettMiss07. The query builder turns
 * the filters in clsAugmentHonor01 into one SQL statement over Regles and its joined tables. That
 * statement is used in two ways. The grid loads the full rows in display order. The Excel export
 * uses only the distinct mission numbers, writes them into TempMissions for the current
 * application code, and then exports the view rows whose mission is in that temporary set,
 * filtered again by the rule criteria.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Grid actions for the fee-increase billing plan. Each delegates to LettMiss07 with a freshly
    /// initialized StruGestionMissDossPriberel, so no management state carries over between calls.
    /// </summary>
    public class Honoraires02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public Honoraires02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns whatever LettMiss07 returns for the row at lRowIndexArg; bDialogMessArg is
        /// passed through unchanged and decides whether that check may show messages.
        /// </summary>
        public bool bTesterOneLineForForPlanFactHonorReg(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            int lRowIndexArg, bool bDialogMessArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            return ClassesDAO.LettMiss07.bTesterOneLineForForPlanFactReg(ref strMissionBudgetArg,
                ref strGestionMissDossPriberel, lRowIndexArg, bDialogMessArg);
        }

        public void dtgViewForLettMissHonorReglesCellValidated01(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            int lRowIndexArg, int lColumnIndexArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            ClassesDAO.LettMiss07.dtgViewForLettMissReglesCellValidated01(ref strMissionBudgetArg, ref strGestionMissDossPriberel,
                lRowIndexArg, lColumnIndexArg);
        }

        public void AppelFenetresChoixForLettMissHonorRegles01(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            int lRowIndexArg, int lColumnIndexArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            ClassesDAO.LettMiss07.AppelFenetresChoixForLettMissRegles01(ref strMissionBudgetArg,
                ref strGestionMissDossPriberel, lRowIndexArg, lColumnIndexArg);
        }

        public void BeforeAppliquerTauxAugmentationPriberelHonorReglesLettMiss(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            ClassesDAO.LettMiss07.BeforeAppliquerTauxAugmentationPriberelLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberel);
        }

        /// <summary>
        /// Appends the rule-level criteria to an existing WHERE fragment and returns the result. It
        /// filters on amount equality rounded to the currency's decimals and on regMois between the
        /// start and end dates. It then adds either one category record or a fixed list of
        /// categories. szRadicalRegArg and szRadicalCafArg are the table aliases used to qualify
        /// regXxx and cafXxx columns.
        /// </summary>
        private string szRenvQryWhForRegles(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            string szWhArg, string szRadicalRegArg, string szRadicalCafArg, bool bSqlServerArg)
        {
            string szRetour, szCodeCategorie;
            CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            strSelProdCat.Initialize();
            // The running clause starts from the caller's fragment, so each helper below receives
            // and returns the whole text with its own condition added.
            szRetour = szWhArg;
            szRetour = ClassesDAO.Library.szAjoutFieldDoubleNullClauseWhereWithAlias(szRetour, szRadicalRegArg, "regMontant",
                strMissionBudgetArg.clsAugmentHonor01.vlfMontantRegleFiltre,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, "=", bSqlServerArg, true);
            szRetour = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRetour, szRadicalRegArg, "regMois",
                strMissionBudgetArg.clsAugmentHonor01.vDateDebutRegleFiltre, ">=", true, bSqlServerArg, true);
            szRetour = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRetour, szRadicalRegArg, "regMois",
                strMissionBudgetArg.clsAugmentHonor01.vDateFinRegleFiltre, "<=", true, bSqlServerArg, true);
            // A category filter read as zero by lNullZero means no single category was chosen. In
            // that case the rules are limited to the categories of the selection set built just
            // below. Otherwise they are matched on regNoEnregCaf alone.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.clsAugmentHonor01.vlNoEnregCafFiltre) == 0)
            {
                ClassesDAO.Produits03.SetStruSelFactCatOnACACFOFOCO(ref strSelProdCat, true);
                szCodeCategorie = ClassesDAO.ElementsFacturation01.szQryWhereInLstSelFactCat(ref strSelProdCat, true);
                // This branch appends raw text instead of going through a field helper. The
                // connector between the earlier conditions and the In list has to be added
                // explicitly first.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRetour);
                szRetour += ClassesDAO.RenvQryTablesTempo01.szRenvAliasForRpt(szRadicalCafArg) + "cafCodeCategorie In " + szCodeCategorie;
            } else
            {
                szRetour = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szRetour, szRadicalRegArg, "regNoEnregCaf",
                    strMissionBudgetArg.clsAugmentHonor01.vlNoEnregCafFiltre, "=", bSqlServerArg, true);
            }
            return szRetour;
        }

        /// <summary>
        /// Builds the rules query in one of two shapes. When bFieldMisNoEnregOnlyArg is false, it
        /// selects every column of the rule, category, section, mission code, vintage and group,
        /// plus both dossier names, with an ORDER BY for the grid. When true, it selects only the
        /// distinct regNoEnregMis and has no ordering, which is the form used to fill TempMissions.
        /// The joins and the WHERE clause are identical in both shapes.
        /// </summary>
        public string szRenvQryForTableauHonorReglesMission(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            bool bFieldMisNoEnregOnlyArg)
        {
            string szRetour;
            string szWhere = "";
            if (!bFieldMisNoEnregOnlyArg)
            {
                szRetour = "SELECT Reg01.*, Caf01.*, Sea01.*, Mic01.*, Mim01.*, ";
                szRetour = szRetour + " Dos01.dosNomDossier, Dos02.dosNomDossier As dosNomEntite, Grp01.* ";
            } else
            {
                szRetour = "SELECT Distinct Reg01.regNoEnregMis ";
            }
            szRetour = szRetour + " FROM Regles As Reg01 ";
            // The inner joins mean a rule is returned only if its category, mission, mission code,
            // vintage, group, client file and the group's entity file all exist.
            szRetour = szRetour + " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Reg01.regNoEnregCaf) ";
            szRetour = szRetour + " Inner Join Missions As Mis01 On (Mis01.misNoEnreg = Reg01.regNoEnregMis) ";
            szRetour = szRetour + " Inner Join MissionCode As Mic01 On (Mic01.micNoEnreg = Mis01.misNoEnregMic) ";
            szRetour = szRetour + " Inner Join MissionMillesime As Mim01 On (Mim01.mimNoEnreg = Mis01.misNoEnregMim) ";
            szRetour = szRetour + " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Mis01.misNoEnregGrp) ";
            szRetour = szRetour + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";
            // Dossiers is joined twice: Dos01 is the mission's client file and Dos02 is the entity
            // file reached through the group. Dos02's name is exposed as dosNomEntite so the two
            // names do not clash.
            szRetour = szRetour + " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";
            // The supplementary file data and its signing accountant are left-joined, so rules
            // without them are kept. Col03 is only needed for the colCodeCollabo filter further
            // down.
            szRetour = szRetour + " LEFT JOIN DossierSuppl As Dop01 ON (Mis01.misNoEnregDos = Dop01.dopNoEnregDos) ";
            szRetour = szRetour + " LEFT JOIN Collaborateurs As Col03 ON (Dop01.dopNoEnregColExpertComptableSignataire = Col03.colNoEnreg) ";
            // The analytic section is matched on both the entity file and the rule's section code,
            // and it is left-joined so that rules without a section still appear.
            szRetour = szRetour + " Left Join SectionsAnalytiques As Sea01 On ";
            szRetour = szRetour + "(Sea01.seaNoEnregDos = Dos02.dosNoEnreg ";
            szRetour = szRetour + " And Sea01.seaCodeSection = Reg01.regCodeSectionAnalytique) ";
            // The mission-level filters are added first, each qualified by its own alias. The rule
            // and category criteria from szRenvQryWhForRegles are added last, with the Reg01 and
            // Caf01 aliases used in the FROM clause.
            szWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szWhere, "Grp01", "grpNoEnregDos",
                strMissionBudgetArg.clsAugmentHonor01.vlNoEnregEntiteFiltre, "=", true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szWhere, "Grp01", "grpNoEnreg",
                strMissionBudgetArg.clsAugmentHonor01.vlNoEnregGroupeFacturationFiltre, "=", true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szWhere, "Mis01", "misNoEnregDos",
                strMissionBudgetArg.clsAugmentHonor01.vlNoEnregDossierClientFiltre, "=", true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szWhere, "Mis01", "misNoEnregMic",
                strMissionBudgetArg.clsAugmentHonor01.vlNoEnregMicFiltre, "=", true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szWhere, "Mis01", "misNoEnregMim",
                strMissionBudgetArg.clsAugmentHonor01.vlNoEnregMimFiltre, "=", true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szWhere, "Mis01", "misDateDebut",
                strMissionBudgetArg.clsAugmentHonor01.vDateDebutMissionFiltre, "=", true, true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szWhere, "Mis01", "misDateFin",
                strMissionBudgetArg.clsAugmentHonor01.vDateFinMissionFiltre, "=", true, true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szWhere, "Col03", "colCodeCollabo",
                strMissionBudgetArg.clsAugmentHonor01.vszCodeExpertComptableFiltre, "=", true, true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szWhere, "Mis01", "misCollaborateurMission",
                strMissionBudgetArg.clsAugmentHonor01.vszCodeCollaborateurMissionFiltre, "=", true, true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szWhere, "Mis01", "misResponsableMission",
                strMissionBudgetArg.clsAugmentHonor01.vszCodeResponsableMissionFiltre, "=", true, true, true);
            szWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szWhere, "Dos01", "dosResponsableDossier",
                strMissionBudgetArg.clsAugmentHonor01.vszCodeDosResponsableDossierFiltre, "=", true, true, true);
            szWhere = szRenvQryWhForRegles(ref strMissionBudgetArg, szWhere, "Reg01", "Caf01", true);
            // The WHERE keyword is written only when at least one condition was produced, because
            // szWhere starts empty here.
            if (Strings.Len(szWhere) > 0)
            {
                szRetour = szRetour + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere + Strings.Space(1);
            }
            if (!bFieldMisNoEnregOnlyArg)
            {
                // Sorts by entity name, group code, client file name, mission label and vintage,
                // then inside each mission by month, order number, statistic code, rank and
                // category.
                szRetour = szRetour + " Order By Dos02.dosNomDossier, Grp01.grpCodeGroupe, Dos01.dosNomDossier, ";
                szRetour = szRetour + " Mic01.micLibelleMission, Mim01.mimCodeMillesime, ";
                szRetour = szRetour + " Reg01.regMois, Reg01.regNumeroOrdre, Reg01.regCodeStatistique, ";
                szRetour = szRetour + " Reg01.regRang, Caf01.cafCodeCategorie";
            }
            return szRetour;
        }

        /// <summary>
        /// Every grid action below follows the same pattern. It creates and initializes a new
        /// StruGestionMissDossPriberel, then lets LettMiss07 work on the caller's mission budget
        /// passed by reference.
        /// </summary>
        public void ChargerTableauGeneriqueForDossLettMissHonorReglesForForm(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            ClassesDAO.LettMiss07.ChargerTableauGeneriqueForDossLettMissReglesForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberel);
        }

        public void SuppressionLigForMissHonorWithStruOneLineLettMissRegles(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            ClassesDAO.LettMiss07.SuppressionLigForMissBudgPriberelGlobWithStruOneLineLettMissRegles(ref strMissionBudgetArg, ref strGestionMissDossPriberel);
        }

        public bool bAddOneLineInDataGridHonorWithStruOneLineLettMissRegles(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel = new ConstantsTypes.StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();
            return ClassesDAO.LettMiss07.bAddOneLineInDataGridPriberelWithStruOneLineLettMissRegles(ref strMissionBudgetArg, ref strGestionMissDossPriberel);
        }

        /// <summary>
        /// Fills TempMissions with one row for each distinct mission returned by the rules query
        /// under the current filters. It opens the SQL Server base and prepares the "tmi"
        /// destination. It deletes earlier rows for this application code, then copies each mission
        /// number with the user's post, the application code and a running line number. It closes
        /// the source recordset, the destination and the base at the end.
        /// </summary>
        private void RemplirTableTmiForExportExcel(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            StruRcdDest strRcdDest = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            Recordset rcdRegles = new Recordset();
            string szRenvQryForLoad;
            bool bExitDo = false;
            
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            strRcdDest.Initialize("tmi");
            // Clearing the rows for this application code first keeps missions from a previous run
            // out of the set that the export subquery reads back.
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strMissionBudgetArg.strArg, strMissionBudgetArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDest, strMissionBudgetArg.strArg);
            szRenvQryForLoad = szRenvQryForTableauHonorReglesMission(ref strMissionBudgetArg, true);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRegles, szRenvQryForLoad, strMissionBudgetArg.strArg);
            if (rcdRegles.RecordCount > 0)
            {
                // lNoEnregLigne is reset to zero and incremented before each insert, so the rows
                // are numbered from 1. For three missions the rows get 1, 2 and 3, and the
                // caller's structure is left holding 3.
                strMissionBudgetArg.lNoEnregLigne = 0;
                rcdRegles.MoveFirst();
                // The loop has no row limit of its own; it stops only when the source recordset
                // reaches EOF.
                while (!bExitDo)
                {
                    if (!rcdRegles.EOF)
                    {
                        strMissionBudgetArg.lNoEnregLigne = strMissionBudgetArg.lNoEnregLigne + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDest, strMissionBudgetArg.strArg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiNoPoste", strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiCodeApplication", strMissionBudgetArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDest.rcdDest, "tmiNoEnreg", strMissionBudgetArg.lNoEnregLigne);
                        // Only the mission number is copied from the source row, matching the
                        // single distinct column selected by the query.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDest.rcdDest, "tmiNoEnregMis", rcdRegles, "regNoEnregMis");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDest, strMissionBudgetArg.strArg);
                        rcdRegles.MoveNext();
                    } else
                    {
                        bExitDo = true;
                    }
                }
            }
            // The source recordset and the destination are closed before the base they were opened
            // on.
            rcdRegles.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDest, strMissionBudgetArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Exports the filtered billing plan to an Excel file named PlanFacturation. It resets a
        /// main filter structure, then refreshes TempMissions with the missions that match. The
        /// WHERE clause keeps only view rows whose misNoEnreg is among those temporary rows for
        /// this user and application code. The same rule criteria used by the grid are then applied
        /// to the view rows.
        /// </summary>
        public void LancerExportExcelElementFacturationAugmentHonorWithStruMissionBudget(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01.Initialize();
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);
            RemplirTableTmiForExportExcel(ref strMissionBudgetArg);
            // Unlike the grid query, this fragment already begins with the WHERE keyword, since it
            // is passed straight to the export as a complete clause.
            string szWhere = " WHERE misNoEnreg In (";
            szWhere = szWhere + "Select tmiNoEnregMis From TempMissions ";
            szWhere = szWhere + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempMissions(strMissionBudgetArg.strArg, strMissionBudgetArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            szWhere = szWhere + ")";
            // Empty alias arguments are passed because the export reads a single view,
            // viewReglesForTgi02, rather than the aliased joins of the grid query.
            szWhere = szRenvQryWhForRegles(ref strMissionBudgetArg, szWhere, "", "", true);
            string szNomFichier = "PlanFacturation";

            strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = ClassesDAO.Missions04.szRenvListeFieldsRegles3ForExportExcel(false);
            strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhere;
            // The export has no grouping, so the GROUP BY text is set to empty.
            strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewReglesForTgi02";
            strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szNomFichier;
            BillingDAO.Others.AttacherTable01 AttacherTable01 = new BillingDAO.Others.AttacherTable01(ArgumentsDAO, ClassesDAO);
            AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strMissionBudgetArg.strArg, strFiltrePrcp01, true);
        }
    }
}
