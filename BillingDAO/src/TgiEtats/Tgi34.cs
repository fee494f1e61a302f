/*
 * Builds the query description (StruQryForDtg, passed by reference) for a set of record listings
 * and opens the form that shows a query. Some methods only set szTableName to a database view. One
 * sets the Factures table plus a WHERE clause. The rest first run a search or fill step through
 * ClassesDAO objects (Tgi30, Missions02, Missions03), then let RenvQryTablesTempo01 describe the
 * temporary table. All state is the ArgumentsDAO and ClassesDAO given to the constructor, and
 * every call passes ArgumentsDAO.strArg to those shared objects.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;

using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    public class Tgi34
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public Tgi34(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built from the same two objects the constructor stores, so it works on the same
            // shared state as this class.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// The form is created before the main window is hidden. ShowDialog is modal, so this
        /// method returns only after the user closes the form.
        /// </summary>
        public void AfficherQueryInFrmQueryDtg01(bool bCacherFenFrmMain01Arg)
        {
            FrmQueryDtg01 FrmQueryDtg01 = new FrmQueryDtg01(ArgumentsDAO, ClassesDAO);

            if (bCacherFenFrmMain01Arg)
            {
                ArgumentsDAO.CacherFenFrmMain01();
            }
            FrmQueryDtg01.ShowDialog();
        }

        /// <summary>
        /// Runs in two steps: RenvQryTempEntGrpDos is called with the caller's query description
        /// and true, then Tgi30 runs the search. Both steps receive the same strArg.
        /// </summary>
        public void RechDossPresentsDansPlusieursGrpesFact(ref StruQryForDtg strQryForDtgArg)
        {
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempEntGrpDos(ArgumentsDAO.strArg, strQryForDtgArg, true);
            ClassesDAO.Tgi30.LancerRechercherDossPresentsDansPlusieursGrpesFact(ArgumentsDAO.strArg);        
        }

        /// <summary>
        /// Shares its first step with the two methods below: RenvQryTempDossiers gets the
        /// application code, and only the Tgi30 fill call differs.
        /// </summary>
        public void ReqSelectDossiersSiretEnDouble(ref StruQryForDtg strQryForDtgArg, string vszCodeApplicationArg)
        {
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(ArgumentsDAO.strArg, strQryForDtgArg, vszCodeApplicationArg);
            ClassesDAO.Tgi30.LancerRemplirTempDossiersSiretEnDouble(ArgumentsDAO.strArg);
        }

        /// <summary>
        /// The entity code goes only to the Tgi30 fill call, not to RenvQryTempDossiers.
        /// </summary>
        public void ReqSelectDossiersCompteClientInexistant(ref StruQryForDtg strQryForDtgArg, string vszCodeApplicationArg,
            string szCodeEntiteArg)
        {
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(ArgumentsDAO.strArg, strQryForDtgArg, vszCodeApplicationArg);
            ClassesDAO.Tgi30.LancerRemplirTempDossiersCompteClientInexistants(ArgumentsDAO.strArg, szCodeEntiteArg);
        }

        public void ReqSelectDossiersCompteClientEnDouble(ref StruQryForDtg strQryForDtgArg, string vszCodeApplicationArg,
            string szCodeEntiteArg)
        {
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(ArgumentsDAO.strArg, strQryForDtgArg, vszCodeApplicationArg);
            ClassesDAO.Tgi30.LancerRemplirTempDossiersCompteClientEnDouble(ArgumentsDAO.strArg, szCodeEntiteArg);
        }

        /// <summary>
        /// Like the other one-line methods here, only szTableName is set. Every other field,
        /// szClauseWhere included, keeps whatever value the caller left in it.
        /// </summary>
        public void ReqSelectDossiersSansMission(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewDossiersSansMission01";
        }

        public void ReqSelectDossiersExtraits(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewDossiersExtraits01";
        }

        /// <summary>
        /// Unlike the view-only methods, this also sets szClauseWhere, whose text starts with the
        /// WHERE keyword.
        /// </summary>
        public void ReqFacturesSansLigneFacture(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "Factures";

            // Keeps invoices whose facNoEnreg matches no lfaNoEnregFac in lignesfactures. Under
            // standard SQL, a single NULL lfaNoEnregFac makes NOT IN unknown for every row, and
            // the result is then empty.
            string szSQL = "WHERE factures.facNoEnreg Not In ";
            szSQL += "(Select lignesfactures.lfaNoEnregFac From lignesfactures)";

            strQryForDtgArg.szClauseWhere = szSQL;
        }

        public void RenvQryLigProdAvecIdentDiffLigFac(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewLigProdAvecIdentDiffLigFac01";
        }

        public void RenvQryLigFactAvecIdentDiffLigProd(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewLigFactAvecIdentDiffLigProd01";
        }

        public void RenvQryLignesFactureAvecIdentDiffFactures(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewLignesFactureAvecIdentDiffFactures01";
        }
        
        public void ReqMissionsSansPlanFacturation(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewMissionsSansPlanFacturation01";
        }

        public void RenvQryMissionMillesimeIncoherentPeriode(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewMissionMillesimeIncoherentPeriode01";
        }

        public void RenvQryMissionMillesimeAnormal(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewMissionMillesimeAnormal01";
        }

        /// <summary>
        /// Order matters here. The struct is initialized, then its main filter is filled from
        /// strArg and passed by reference to RazStruFiltreFrmPrincip01. Only then is the
        /// compare-all-fields flag set, and the struct is handed to Missions02 for the search.
        /// </summary>
        public void RenvQryReglesMisDouble(ref StruQryForDtg strQryForDtgArg)
        {
            StruRemplirTmi StruRemplirTmi = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);
            StruRemplirTmi.Initialize();

            StruRemplirTmi.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref StruRemplirTmi.strFiltrePrcp01);
            // Set after the call on the line before, so this flag is true when Missions02 runs,
            // whatever that call leaves in strFiltrePrcp01.
            StruRemplirTmi.strFiltrePrcp01.strWhSof.bCompAllFieldsReglesFrm = true;

            ClassesDAO.Missions02.LanceRechReglesMisDoubleWithStruRemplirTmi(ref StruRemplirTmi);
            // This call is also made by the next three methods, so all four describe the same
            // temporary report table.
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(ArgumentsDAO.strArg, strQryForDtgArg);
        }

        /// <summary>
        /// Same pattern as the two methods below: a Missions03 search with strArg, then the shared
        /// report-table description.
        /// </summary>
        public void RenvQryReglesMisCOFOPRACMontantNull(ref StruQryForDtg strQryForDtgArg)
        {
            ClassesDAO.Missions03.LancerRechercheReglesMisCOFOPRACMontantNull(ArgumentsDAO.strArg);
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(ArgumentsDAO.strArg, strQryForDtgArg);
        }

        public void RenvQryReglesMisWithCatInconnue(ref StruQryForDtg strQryForDtgArg)
        {
            ClassesDAO.Missions03.LancerRechercheReglesMisWithCatInconnue(ArgumentsDAO.strArg);
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(ArgumentsDAO.strArg, strQryForDtgArg);
        }

        public void RenvQryReglesMisChevauchentBULI(ref StruQryForDtg strQryForDtgArg)
        {
            ClassesDAO.Missions03.LancerRechercheReglesBULIChevauchent(ArgumentsDAO.strArg);
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(ArgumentsDAO.strArg, strQryForDtgArg);
        }

        public void RenvQryDossiersSansNomOuRaisonSociale(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewDossiersSansNomOuRaisonSociale01";
        }

        /// <summary>
        /// This and the next method point to views whose names end in 03, while the other views
        /// here end in 01.
        /// </summary>
        public void RenvQryMissionLibelleEnDouble(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewMissionsLibelleEnDouble03";
        }
        
        public void RenvQryMissionCodeEnDouble(ref StruQryForDtg strQryForDtgArg)
        {
            strQryForDtgArg.szTableName = "viewMissionsCodeEnDouble03";
        }
    }
}
