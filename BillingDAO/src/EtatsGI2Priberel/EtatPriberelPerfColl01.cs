/*
 * Prepares the collaborator performance report. A stored procedure fills TempBudgAct07 for the
 * current user and application. A series of UPDATEs then derive a ratio, invoiced revenue, margin,
 * margin rate and a display flag before the report viewer is opened.
 * LancerRemplirTemBudgAct07WithTempBudgAct01PerfColl builds and fills a StruTbaTbq from the
 * caller's StruArg and hands it to the WithStruTbaTbq method. That method opens the connection,
 * runs the statements in a fixed order and closes the connection after the report.
 * szRenvWhereTbbNoPosteCodeApplication supplies the user and application filter that each
 * statement uses.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.EtatsGI2Priberel
{
    public class EtatPriberelPerfColl01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public EtatPriberelPerfColl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns the user and application filter on TempBudgAct07. With bWithWhereArg true it
        /// starts with " Where "; with bWithAliasTableNameArg true each column gets the
        /// "TempBudgAct07." prefix. For example, false and true give the two prefixed equality
        /// tests joined by And, with no leading Where, ready to follow an existing condition.
        /// </summary>
        public string szRenvWhereTbbNoPosteCodeApplication(ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szRenvWhereTbbNoPosteCodeApplicationRet;
            string szAliasTableName;
            szAliasTableName = "";

            if (bWithAliasTableNameArg == true)
            {
                szAliasTableName = "TempBudgAct07.";
            }
            szRenvWhereTbbNoPosteCodeApplicationRet = "";

            if (bWithWhereArg == true)
            {
                szRenvWhereTbbNoPosteCodeApplicationRet = szRenvWhereTbbNoPosteCodeApplicationRet + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
            }
            szRenvWhereTbbNoPosteCodeApplicationRet = szRenvWhereTbbNoPosteCodeApplicationRet + szAliasTableName + "tbbNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szRenvWhereTbbNoPosteCodeApplicationRet = szRenvWhereTbbNoPosteCodeApplicationRet + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
            szRenvWhereTbbNoPosteCodeApplicationRet = szRenvWhereTbbNoPosteCodeApplicationRet + szAliasTableName + "tbbCodeApplication = ";
            szRenvWhereTbbNoPosteCodeApplicationRet = szRenvWhereTbbNoPosteCodeApplicationRet + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szRenvWhereTbbNoPosteCodeApplicationRet;
        }

        /// <summary>
        /// Runs the whole fill-and-report sequence on a prepared StruTbaTbq. Each update reads
        /// columns written by the one before it, so their order must be kept.
        /// </summary>
        public void LancerRemplirTemBudgAct07WithTempBudgAct01PerfCollWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            string szSql;
            strTbaTbqArg.strOrderByTbaTbq.szRadicalTempBudgAct = "tbb";
            // These assignments change the caller's structure through ref. The application code
            // set here is used by the procedure call and by every later filter, so it must be set
            // before any SQL is built.
            strTbaTbqArg.vszCodeApplicationTbaTbqFrm = strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
            strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;
            // Opens the connection used by all statements below; it is closed only at the end,
            // after the report viewer call returns.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szSql = "EXECUTE procGILancerRemplirTbbWithTba ";
            // The user id is quoted with the flag true and the application code with false,
            // matching the procedure's two arguments in that order.
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), true);
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Chooses how tbbRatioForPourcentage is computed. For any other text no update runs,
            // and the ratio keeps the value the procedure left. Rows with a null or zero
            // denominator are skipped, so their ratio is also left unchanged. For example, 30
            // collaborator hours on a 120-hour dossier give 30 / 120 = 0.25.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szTypePourcentagePerfColl2)
            {
                case "Au prorata du nombre d'heures":
                    szSql = "Update TempBudgAct07 Set tbbRatioForPourcentage = ";
                    szSql = szSql + "tbbHeureDecimaleTotColDosMis / tbbHeureDecimaleTotDosMis ";
                    szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
                    szSql = szSql + " And IsNull(tbbHeureDecimaleTotDosMis, 0) <> 0";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    break;
                case "Au prorata du prix de revient":
                    szSql = "Update TempBudgAct07 Set tbbRatioForPourcentage = ";
                    szSql = szSql + "tbbPrixRevientTotalColDosMis / tbbPrixRevientTotalDosMis ";
                    szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
                    szSql = szSql + " And IsNull(tbbPrixRevientTotalDosMis, 0) <> 0";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    break;
            }
            // Invoiced revenue share: with a ratio of 0.25 and tbbMontantFactureDosMis 8000,
            // tbbCAFacture becomes 2000. A null ratio gives a null result in SQL.
            szSql = "Update TempBudgAct07 Set tbbCAFacture = ";
            szSql = szSql + "tbbRatioForPourcentage * tbbMontantFactureDosMis ";
            szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Margin from the revenue just computed: 2000 minus a collaborator cost price of 1500
            // gives 500.
            szSql = "Update TempBudgAct07 Set tbbMontantMarge = ";
            szSql = szSql + "tbbCAFacture - tbbPrixRevientTotalColDosMis ";
            szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Margin rate is dbo.lfGIRenv100Pourcent() times margin over revenue, 500 / 2000 =
            // 0.25 in the example. Rows with null or zero revenue are excluded to avoid division
            // by zero, and they keep their previous rate.
            szSql = "Update TempBudgAct07 Set tbbTauxMarge = ";
            szSql = szSql + "dbo.lfGIRenv100Pourcent() * (tbbMontantMarge / tbbCAFacture) ";
            szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " And IsNull(tbbCAFacture, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Sets tbbAfficher to the integer form of true only on rows that pass the collaborator
            // filter added below; other rows keep the value already stored.
            szSql = "Update TempBudgAct07 Set tbbAfficher = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            szSql = szSql + szRenvWhereTbbNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // Group 2 filters on one collaborator code, and group 3 on an inclusive code range
            // whose bounds are each optional. Any other group, or codes for which szNullVide
            // returns an empty string, leave only the user and application filter, so every row of
            // the set is flagged.
            switch (strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
            {
                case 2:
                    if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) != "")
                    {
                        // AjoutAndSqlWhereFrm prepares szSql for another condition before the
                        // collaborator test is appended.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql = szSql + "tbbCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                    }
                    break;
                case 3:
                    if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb) != "")
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql = szSql + "tbbCodeCollabo >=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                    }
                    if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin) != "")
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql = szSql + "tbbCodeCollabo <=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                    }
                    break;
            }
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The report is opened after all updates, while the connection is still open.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point from a StruArg. It builds a fresh StruTbaTbq with radical "tbb", fills its
        /// main filter from strArgArg, sets application and argument data, and computes the break
        /// order before running the fill. RensStruFiltrePrcp01 must run before szRenvOrderRupture,
        /// which reads strFiltrePrcp01.
        /// </summary>
        public void LancerRemplirTemBudgAct07WithTempBudgAct01PerfColl(ref StruArg strArgArg)
        {
            ConstantsTypes.StruTbaTbq strTbaTbq;
            strTbaTbq = new ConstantsTypes.StruTbaTbq(ArgumentsDAO, ClassesDAO);
            strTbaTbq.Initialize("tbb");
            strTbaTbq.RensStruFiltrePrcp01(ref strArgArg);
            strTbaTbq.SetCodeAppliEleFactAndStruArg();
            strTbaTbq.strOrderByTbaTbq.vszRegrptSqlFrm = ClassesDAO.EtatPriberel02.szRenvOrderRupture(ref strTbaTbq.strFiltrePrcp01);
            LancerRemplirTemBudgAct07WithTempBudgAct01PerfCollWithStruTbaTbq(ref strTbaTbq);
        }
    }
}
