/*
 * Archives one billing period for one entity into a folder tree and records the run.
 * LancerArchiverFacturation loads settings into a StruImprFactures and reads the dates, target
 * folder and entity from it. It then opens the SQL Server base, logs an archiving event and
 * recreates the output folder. Next it writes one PDF per accounted invoice, two report PDFs and
 * an event log, and closes the base in its finally block. Both report methods write a PostScript
 * file into the local temporary folder, close their recordset and the PS file, and convert to PDF
 * only when that file exists with a size.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BillingDAO.ConstantsTypes;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingCore = CalneLia.BillingCore.Database;
using CalneLia.Billing;
using CalneLia.Billing.Model;


namespace BillingDAO.Factures
{
    /// <summary>
    /// The helper objects are built once in the constructor from the same ArgumentsDAO and
    /// ClassesDAO pair, so every method here works against the same shared state.
    /// </summary>
    public class Facturation
    {
        #region Properties

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        #endregion

        /// <summary>
        /// Both arguments are kept as they are and also passed to each helper, so nothing here can
        /// work without a ready ArgumentsDAO and ClassesDAO.
        /// </summary>
        public Facturation(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region LancerArchiverFacturation

        /// <summary>
        /// ArchiverFacturation 
        /// </summary>
        public void LancerArchiverFacturation(StruArg strArgArg)
        {
            // Initialize runs before strArg is assigned, so the caller's arguments are the ones in
            // place for the XML load and the connection below.
            StruImprFactures strImprFactures = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFactures.Initialize();
            strImprFactures.strArg = strArgArg;
            // The struct is passed by ref, and the archive dates, folder and entity code are read
            // from it after this load, so this load must come before those reads.
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref  strImprFactures, true, true, EnumLoadFileXml.Yes);
            strImprFactures.RechActivationHorodatageFactures(true, true);

            try
            {

                // Opening inside the try means the finally block still calls the close, even when
                // the open throws.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFactures.strArg, 3, EnumBaseOpened.BaseGI, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No);

                // Both dates are nullable and are passed on unchanged to the service queries, the
                // report file names and both report methods.
                DateTime? startDate = strImprFactures.strFiltrePrcp01.strArchivFacturation.vDateDebutArchivFacturationFrm;
                DateTime? endDate = strImprFactures.strFiltrePrcp01.strArchivFacturation.vDateFinArchivFacturationFrm;
                string outputDirectory = strImprFactures.strFiltrePrcp01.strArchivFacturation.szRepertoireArchivFacturationFrm;
                string szCodeEntiteArchivFacturation = strImprFactures.strFiltrePrcp01.strArchivFacturation.szCodeEntiteArchivFacturationFrm;

                // add event
                BillingEvent billingEvent = new BillingEvent
                {
                    EventType = CalneLia.Core.Model.Common.EventType.FactureArchivage,
                    PeriodDate = endDate,
                    User = strImprFactures.strArg.GetUserIdCoalaFrm(),
                    BillingEntityCode = szCodeEntiteArchivFacturation
                };
                // The event is added before any file work, so it is recorded even if a later step
                // throws into the catch.
                ArgumentsDAO.billingService.AddEvent(billingEvent);

                string outPutFactureDossierName = "Facturation";

                // For example, an output directory of D:\Arch gives D:\Arch\Facturation, with
                // invoices under D:\Arch\Facturation\Factures and reports under
                // D:\Arch\Facturation\Etats.
                string outputRepertory = System.IO.Path.Combine(outputDirectory, outPutFactureDossierName);
                if (System.IO.Directory.Exists(outputRepertory))
                {
                    // The existing folder is deleted recursively, so any earlier archive in the
                    // same place is lost and each run starts from an empty tree.
                    System.IO.Directory.Delete(outputRepertory, true);
                }
                System.IO.Directory.CreateDirectory(outputRepertory);
                string outputFiles = System.IO.Path.Combine(outputRepertory, "Factures");
                System.IO.Directory.CreateDirectory(outputFiles);
                // The accounted bills for the entity and period are copied into a list before the
                // loop starts.
                IList<CalneLia.Billing.Factures> accountedBills = new List<CalneLia.Billing.Factures>(ArgumentsDAO.billingService.GetAccountedBills(szCodeEntiteArchivFacturation, startDate, endDate));
                // extract PDF per invoice
                foreach (CalneLia.Billing.Factures invoice in accountedBills)
                {
                    TableFactures aTableFactures = new TableFactures { vlFacNoEnreg = invoice.facNoEnreg };
                    // verify if exists
                    if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strImprFactures.strArg, aTableFactures))
                    {
                        //create pdf file
                        string sExportPdfName = System.IO.Path.Combine(outputFiles, ClassesDAO.EtatsPdf01.szRenvNameFilePDFForOneFacture(ref aTableFactures, EnumImprFactElectro.Electro));
                        // The electronic PDF is tried first under its own name. If that extraction
                        // returns false, the plain PDF is written under the non-electronic name.
                        // The result of the fallback call is not checked.
                        if (!ArgumentsDAO.billingService.ExtractPdfElectroFromDatabase(invoice.facNoEnreg, sExportPdfName))
                        {
                            sExportPdfName = System.IO.Path.Combine(outputFiles, ClassesDAO.EtatsPdf01.szRenvNameFilePDFForOneFacture(ref aTableFactures, EnumImprFactElectro.NotElectro));
                            ArgumentsDAO.billingService.ExtractPdfFromDatabase(invoice.facNoEnreg, sExportPdfName);
                        }
                    }
                }

                string outputEtat = System.IO.Path.Combine(outputRepertory, "Etats");
                System.IO.Directory.CreateDirectory(outputEtat);
                // The name has the form Cloture_ + start date + _ + end date +
                // _ListeDesFactures.pdf, with each date formatted by szRenvAAAAMMJJWithPoint.
                string fileListFacture = "Cloture_" + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(startDate) + "_";
                fileListFacture += ClassesDAO.Library.szRenvAAAAMMJJWithPoint(endDate) + "_";
                fileListFacture += "ListeDesFactures";
                fileListFacture += ".pdf";
                // strArg goes by ref, so changes made inside the report method flow back into
                // strImprFactures for the next report and for the finally block.
                GenererEtatListeFactures(ref strImprFactures.strArg, szCodeEntiteArchivFacturation, startDate, endDate, outputEtat, fileListFacture);

                string fileDailyTIL = "Cloture_" + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(startDate) + "_";
                fileDailyTIL += ClassesDAO.Library.szRenvAAAAMMJJWithPoint(endDate) + "_";
                fileDailyTIL += "JournalDeFacturation";
                fileDailyTIL += ".pdf";
                GenererEtatJournalDeFacturation(ref strImprFactures.strArg, szCodeEntiteArchivFacturation, startDate, endDate, outputEtat, fileDailyTIL);

                // log event file
                var logEventFilePath = System.IO.Path.Combine(outputRepertory, "Evenements.log");
                // The log is extracted last, so its range includes the archiving event added at
                // the start of this run.
                ArgumentsDAO.billingService.ExtractBillingEventLog(logEventFilePath, szCodeEntiteArchivFacturation, startDate, endDate);
            }
            catch (Exception ex)
            {
                // The connection string for the error log is taken from the connection opened
                // above. The catch does not rethrow, so the caller sees a normal return.
                string szChaineConnection = ClassesDAO.LibraryBdd.szRenvChaineConnectionForErreurLog(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, strImprFactures.strArg.strTbaSql.cnnSqlServer.ConnectionString);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerArchiverFacturation", szChaineConnection, BillingCore.EnumWithArgLineCmde.No, BillingCore.EnumEndPrgException.No, BillingCore.EnumAffDialogException.No, BillingCore.EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // This close runs on both success and error, using the same strTbaSql the open
                // used.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFactures.strArg.strTbaSql);
            }
        }

        #endregion
        #region GenererEtatListeFactures

        /// <summary>
        /// GenererEtatListeFactures
        /// </summary>
        public void GenererEtatListeFactures(ref StruArg strArgArg, string entityCode, DateTime? startDate, DateTime? endDate, string outputDirectory, string outputFileName)
        {
            // The site structure is initialized before the caller's arguments and the currency
            // decimals for the country are applied, so those settings stay in place.
            StruTempsDuSite strTempsDuSite = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);
            //Valeur par pays pour les decimales de la monnaie
            //By country value for decimal places in currency
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
            // The PS name is fixed and goes into the local temporary folder, so each run
            // overwrites the previous ListeFactures.ps.
            strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm = "ListeFactures.ps";
            string szPathFileNamePSDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());
            szPathFileNamePSDestination += strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm;
            // The temporary folder is created before any PS output goes into it.
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());
            strTempsDuSite.strImprPS.szPathFileNamePSDestination = szPathFileNamePSDestination;
            // The filter starts from the shared filter in ArgumentsDAO, passed by ref, and is then
            // overridden field by field for this entity, period and archived dossiers.
            var AppliFiltrePrcp01 = new BillingCore.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strTempsDuSite.strFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = entityCode;
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = startDate;
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = endDate;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive = (int)EnumArchivAlarmeComparatif.Archiv;
            // These list options fix the report content: accounting-related invoices off, printed
            // and project invoices on, with detail lines.
            strTempsDuSite.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesComptaFrm = false;
            strTempsDuSite.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesImprFrm = true;
            strTempsDuSite.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesProjetFrm = true;
            strTempsDuSite.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm = true;

            // The table is filled first, then the recordset is opened in edit mode, then the list
            // with detail is printed. The recordset and PS file are closed afterwards.
            ClassesDAO.TempsDuSite07.RemplirTjfListeFactures(ref strTempsDuSite);
            ClassesDAO.TempsDuSite07.OpenRecordSetListeFactures01(ref strTempsDuSite, true);       // bEnregEdit
            ClassesDAO.TempsDuSite07.ImprimerListeFactures01AvecDetail(ref strTempsDuSite);
            //Fermer RecordSet
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSite.rcdTempsADO);
            //fermeture du fichier PS instancié
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSite.strImprPS);

            // The PDF is generated only when the PS file exists with a size. Otherwise no report
            // file is written and nothing is reported.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSite.strImprPS.szPathFileNamePSDestination, BillingCore.EnumAffDialogException.No, BillingCore.EnumFileNameLog.LocalBaseErreursLog))
            {
                ClassesDAO.EtatsPdf01.GenerationPDFGI2WithFilePS(ref strTempsDuSite.strArg, outputDirectory, outputFileName, strTempsDuSite.strImprPS.szPathFileNamePSDestination, false, false, true);
            }
        }
        #endregion
        #region GenererEtatJournalDeFacturation

        /// <summary>
        /// GenererEtatJournalDeFacturation 
        /// </summary>
        public void GenererEtatJournalDeFacturation(ref StruArg strArgArg, string entityCode, DateTime? startDate, DateTime? endDate, string outputDirectory, string outputFileName)
        {
            // Unlike the invoice list, this filter is not loaded from ArgumentsDAO. It starts from
            // the state that Initialize leaves and only the fields below are set.
            StruTempsDuSite strTempsDuSite = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            StruXmlReadCmi aStruXmlReadCmi = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);
            //Valeur par pays pour les decimales de la monnaie
            //By country value for decimal places in currency
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
            aStruXmlReadCmi.Initialize();
            // These calls only update the status bar text.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();//Status Bar G1
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");//Status Bar G1
            strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm = "JournalDeFacturation.ps";
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = entityCode;
            // Both the mission group and the dossier group are set to 1, as the inline comments
            // note.
            strTempsDuSite.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 1;   // Factures
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 1;  // Factures aussi : attention !
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = startDate;
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = endDate;
            // Invoices with the PHF flag and deposit invoices are left out of the journal.
            strTempsDuSite.strFiltrePrcp01.strSelEleFact.bAvecFacturesPHFFrm = false;
            strTempsDuSite.strFiltrePrcp01.strSelEleFact.bAvecFacturesAcompteFrm = false;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive = (int)EnumArchivAlarmeComparatif.Archiv;

            // The PS path is built the same way as for the invoice list. The fixed name means
            // repeated runs reuse the same temporary file.
            string szPathFileNamePSDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());
            szPathFileNamePSDestination += strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm;

            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());
            strTempsDuSite.strImprPS.szPathFileNamePSDestination = szPathFileNamePSDestination;

            // The element count is computed first, then the recordset is opened, then the journal
            // is printed. The recordset and PS file are closed afterwards.
            ClassesDAO.TempsDuSite08.CalcNbreElementsTableau(ref strTempsDuSite);
            ClassesDAO.TempsDuSite08.OpenRecordSetListeJoDeFac(ref strTempsDuSite);
            ClassesDAO.TempsDuSite08.ImprimerListeJoDeFac(ref strTempsDuSite);
            //Fermer RecordSet
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSite.rcdTempsADO);
            //fermeture du fichier PS instancié
            ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSite.strImprPS);

            // As with the invoice list, an absent or empty PS file means no journal PDF is
            // written.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSite.strImprPS.szPathFileNamePSDestination, BillingCore.EnumAffDialogException.No, BillingCore.EnumFileNameLog.LocalBaseErreursLog))
            {
                ClassesDAO.EtatsPdf01.GenerationPDFGI2WithFilePS(ref strTempsDuSite.strArg, outputDirectory, outputFileName, strTempsDuSite.strImprPS.szPathFileNamePSDestination, false, false, true);
            }
        }
        #endregion
    }
}
