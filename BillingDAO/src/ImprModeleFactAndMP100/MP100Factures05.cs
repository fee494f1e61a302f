/*
 * Transfers invoices to Tim for the direct-debit path. LancerTransfererFacturesVersPrlvts builds a
 * local StruImprFactures and takes the caller's arguments. It loads the XML invoicing settings and
 * timestamp rules, sets processing type 6, and hands the structure to
 * MP100Factures02.bTransfererFacturesVersTim with false as the second argument. The Boolean result
 * of that call is not used.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class MP100Factures05
    {
        // ===================
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.Libraries.ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.Devise01 Devise01 { get; set; }
        // ===================
        public MP100Factures05(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.ExportDossierCoala01 = new BillingDAO.Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            this.Devise01 = new BillingDAO.Libraries.Devise01(ArgumentsDAO, ClassesDAO);
        }
        // ===================               
        // ====        
        // ====     
        public void LancerTransfererFacturesVersPrlvts(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
        {
            // There is no try block here, so any exception from setup or from the transfer goes to
            // the caller.
            BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesLoc = new BillingDAO.ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);

            // Initialize runs before strArg is assigned, so the reset cannot clear the caller's
            // arguments; the XML load and timestamp search then read them.
            strImprFacturesLoc.Initialize();
            // *********
            // Initialisation dans les .Netvariables
            strImprFacturesLoc.strArg = strMouliArg.strArg;
            // ----
            bool bDesIntialiseData = true;
            // --------------------------------------------------------
            // Load the file xml vers nos .netVariables
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc, bDesIntialiseData, true, EnumLoadFileXml.Yes);
            // --------------------------------------------------------
            // on gère les horodatages, 
            strImprFacturesLoc.RechActivationHorodatageFactures(true, true);
            // --------------------------------------------------------
            // --------------------------------------------------------
            // *********                    
            strImprFacturesLoc.iTypeTraitement = 6;
            // --------------------------------------------------------
            // *********                    
            ClassesDAO.MP100Factures02.bTransfererFacturesVersTim(ref strImprFacturesLoc, false);
            // *********
        }
        // LancerTransfererFacturesVersPrlvts()
        // ====        
        // <<<
    }
}
