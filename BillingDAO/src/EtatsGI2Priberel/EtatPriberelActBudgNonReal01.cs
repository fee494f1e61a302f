/*
 * Prepares the TempBudgAct01 work table for a budgeted-activity report, then opens that report. It
 * opens an ADO connection to the GI SQL Server base and runs two statements on it, limited by the
 * same WHERE clause that EtatPriberel02 builds from the caller's structure. The first deletes
 * budgeted rows whose site already has "TP" category production. The second fills an
 * hours-and-minutes text column. After that the report viewer is opened and the connection is
 * closed.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.EtatsGI2Priberel
{
    public class EtatPriberelActBudgNonReal01
    {
        #region Accesseurs
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;
        #endregion
        #region Constructors
        public EtatPriberelActBudgNonReal01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion Constructors

        /// <summary>
        /// The structure is passed by ref and handed on unchanged to EtatPriberel02 and
        /// EtatPriberel01.
        /// </summary>
        public void RemplirTempBudgAct06WithActBudgNonReal(ref StruTbaTbq strTbaTbqArg)
        {
            // Ouverture de la base ADO
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            string strSQL = "";
            // Suppression des activités budgétées pour lesquelles des travaux de type "TP" existent dans l'analytique du chantier sur la période
            strSQL = "Delete From TempBudgAct01 ";
            // The clause built here starts the WHERE, so the conditions appended below begin with
            // " And".
            strSQL += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            strSQL += " And Exists (Select * From Production As Pro01 ";
            strSQL += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) ";
            // The correlated subquery matches production on the row's own site, tbaNoEnregMis, and
            // product, tbaNoEnregPrd.
            strSQL += "Where Pro01.proNoEnregMis = tbaNoEnregMis";
            strSQL += " And Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("TP", false);
            // Both date bounds are inclusive, so production dated exactly on the period's first or
            // last day still removes the row.
            strSQL += " And Pro01.proDate >= tbaDateDebBuaCalc";
            strSQL += " And Pro01.proDate <= tbaDateFinBuaCalc";
            strSQL += " And Pro01.proNoEnregPrd = tbaNoEnregPrd";
            strSQL += ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSQL, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Mise à jour des heures
            strSQL = "Update TempBudgAct01 Set tbcDureeMinutesBuaCh = ";
            strSQL += "dbo.szGIRenvHHMMWithNbreMinutes(tbaNbreMinutesBua)";
            strSQL += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // Rows with a null or zero minute count are skipped and keep whatever
            // tbcDureeMinutesBuaCh already holds.
            strSQL += " And IsNull(tbaNbreMinutesBua, 0) <> 0";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSQL, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Ouverture de l'état
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
            // Fermeture de la base ADO
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }

    }
}
