/*
 * Runs two invoice batch jobs from command arguments: regeneration of the PDFs of printed
 * invoices, and generation of electronic invoices. Each public entry point builds its own
 * StruImprFactures, loads the billing XML and the time-stamp setting, prepares the accounting
 * result file, runs its job and then writes the job's boolean result into that file and closes it.
 * Both jobs hide the main form, set its title, ask ImprFact04 to build the invoice list and, when
 * that succeeds, call the numbering step in the matching EnumAppelNumeroterFactures mode. The
 * electronic job first asks the user for a destination folder and stores it in strImprFactElectro,
 * the struct later passed by reference to the numbering step.
 */
using CalneLia.BillingCore.Database;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic; // Install-Package Microsoft.VisualBasic -Version 10.3.0
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using CalneLia.Core;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class ImprFact10
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// Keeps the shared ArgumentsDAO and ClassesDAO; ClassesDAO is the route to ImprFact01,
        /// ImprFact04 and MP100Factures02, which do the loading, list building, numbering and
        /// result-file work below.
        /// </summary>
        public ImprFact10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            //Autres objets.
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }
        /// <summary>
        /// Regenerates the PDFs of printed invoices and always writes and closes the accounting
        /// result file, even when the run fails.
        /// </summary>
        public void LancerMaintenanceFacturesPdfSqlWithReadXml(StruArg strArgArg)
        {
            const string TITLE_FUNCTION = "LancerMaintenanceFacturesPdfSqlWithReadXml";

            // A fresh StruImprFactures per run, so nothing carries over from an earlier job;
            // strArg is assigned only after Initialize so the caller's arguments are what every
            // later step reads.
            StruImprFactures strImprFacturesLocal = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesLocal.Initialize();
            strImprFacturesLocal.strArg = strArgArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLocal, true, true, EnumLoadFileXml.Yes);
            // Loading the billing XML and the time-stamp setting must come before the result file
            // is prepared and the invoices are processed.
            strImprFacturesLocal.RechActivationHorodatageFactures(true, true);
            // The result file is prepared before the job runs, so a result can be written for it
            // whatever the job returns.
            ClassesDAO.MP100Factures02.PreparePathFileNameResultTxtCompta(ref strImprFacturesLocal);
            bool bResultatTraitement = bMaintenanceFacturesPdfSql(ref strImprFacturesLocal);
            // The value written is whatever bMaintenanceFacturesPdfSql returned, including false
            // from its catch block, since exceptions do not leave that method.
            ClassesDAO.MP100Factures02.EcrireDansFileResultTxtCompta(ref strImprFacturesLocal, bResultatTraitement);
            ClassesDAO.MP100Factures02.CloseFileResultTxtCompta(ref strImprFacturesLocal);
        }
        /// <summary>
        /// Returns false when no invoice is found or an exception is raised; otherwise the value is
        /// taken from bExisteErreursOthers.
        /// </summary>
        private bool bMaintenanceFacturesPdfSql(ref StruImprFactures strImprFacturesArg)
        {
            const string TITLE_FUNCTION = "bMaintenanceFacturesPdfSql";
            bool bFactureShowReport;
            bool bMessageBox;
            // bRetour starts true and is changed only by the "no invoice" branch, by the catch
            // block or by reading bExisteErreursOthers after numbering.
            bool bRetour = true;
            string szTitlePage;
            try
            {
                bMessageBox = true;
                // One local mode value is used for both the list building and the numbering call,
                // so the two steps always run in the same regeneration mode.
                EnumAppelNumeroterFactures enumAppelNumeroterFacturesLocal = EnumAppelNumeroterFactures.RegenererPDF;
                // The main form is hidden and titled before the invoice list is built, so the run
                // shows under this title.
                ArgumentsDAO.AffichageFrmMain01(false);
                szTitlePage = "Regénération des fichiers PDF des factures imprimées";
                ArgumentsDAO.SetTitleInFrmMain01(szTitlePage);
                // The last argument is vlNoEnregFacForImprFacFrm from strFiltrePrcp01 of the
                // loaded struct; the list is built into the temporary MP100 import before any
                // numbering can start.
                if (ClassesDAO.ImprFact04.bLancerConstituerListeFacturesInTempImportMP100(ref strImprFacturesArg.strArg,
                                                                                enumAppelNumeroterFacturesLocal,
                                                                                true,
                                                                                false,
                                                                                strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm))
                {
                    bFactureShowReport = true;
                }
                else
                {
                    // The "no invoice" message is shown only when
                    // bAffDialogMessAucuneFactImprOrGenerPDF allows it.
                    if (ClassesDAO.ImprFact01.bAffDialogMessAucuneFactImprOrGenerPDF(ref strImprFacturesArg.strArg, bMessageBox, true))
                        Interaction.MsgBox("Aucune facture pour la regénération des fichiers PDF des factures imprimées.\r\n" +
                                "Traitement terminé.", MsgBoxStyle.Exclamation, "Factures : regénération des fichiers PDF des factures");
                    bFactureShowReport = false;
                    bRetour = false;
                }
                // Numbering runs only when the list was built; otherwise bRetour has already been
                // set to false and the method goes straight to its return.
                if (bFactureShowReport)
                {
                    //Regénération des fichiers PDF des factures.
                    ClassesDAO.ImprFact04.LancerNumerotationFactures(ref strImprFacturesArg.strArg, ref strImprFacturesArg.strImprFactElectro, enumAppelNumeroterFacturesLocal);
                    // Numbering returns nothing here, so the result is read from the
                    // strImprFactElectro struct that the call filled by reference.
                    bRetour = strImprFacturesArg.strImprFactElectro.bExisteErreursOthers;
                }
            }
            catch (Exception ex)
            {
                // An exception here is reported with EnumEndPrgException.Yes, unlike the model
                // list generation which takes this from its caller.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, TITLE_FUNCTION, "Erreur", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                // After the error dialog the method still returns normally, so the caller goes on
                // to write and close the result file.
                bRetour = false;
            }
            return bRetour;
        }
        /// <summary>
        /// Electronic invoices are produced only after the user picks a destination folder;
        /// cancelling logs a false result without processing.
        /// </summary>
        public void LancerGenerationFacturesElectroniquesWithReadXml(ConstantsTypes.StruArg strArgArg)
        {
            const string TITLE_FUNCTION = "LancerGenerationFacturesElectroniquesWithReadXml";
            StruImprFactures strImprFacturesLocal = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            strImprFacturesLocal.Initialize();
            strImprFacturesLocal.strArg = strArgArg;
            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLocal, true, true, EnumLoadFileXml.Yes);
            strImprFacturesLocal.RechActivationHorodatageFactures(true, true);
            // The result file is prepared before the folder prompt, so a cancelled prompt still
            // produces a result entry.
            ClassesDAO.MP100Factures02.PreparePathFileNameResultTxtCompta(ref strImprFacturesLocal);
            bool bResultatTraitement;
            // The folder must be chosen before generation starts; the chosen path goes into
            // strImprFactElectro, which the numbering step receives.
            bool bRetourLocal = GetDirectoryDestinationFactureElectro(ref strImprFacturesLocal);
            if (bRetourLocal)
            {
                bResultatTraitement = GenerationFacturesElectroniques(ref strImprFacturesLocal);
            }
            else
            {
                // On cancel no invoice list is built and no numbering runs; false is written to
                // the result file.
                bResultatTraitement = false;
            }
            ClassesDAO.MP100Factures02.EcrireDansFileResultTxtCompta(ref strImprFacturesLocal, bResultatTraitement);
            ClassesDAO.MP100Factures02.CloseFileResultTxtCompta(ref strImprFacturesLocal);
        }
        /// <summary>
        /// Asks for the destination folder, starting at the Coala root; an empty answer means
        /// cancel and leaves szPathDestination unchanged.
        /// </summary>
        private bool GetDirectoryDestinationFactureElectro(ref StruImprFactures strImprFacturesArg)
        {
            const string TITLE_FUNCTION = "GetDirectoryDestinationFactureElectro";
            string szDirectory;
            bool bRetour;
            // The dialog opens on the Coala root folder taken from the command arguments, with a
            // French title for the destination of electronic invoices.
            szDirectory = ClassesDAO.Library.szGetCSharpDirectory("Répertoire destination des factures électroniques",
                                                    strImprFacturesArg.strArg.GetPathCoalaRacineFrm());
            // An empty string from the dialog is treated as cancel; only a non-empty path replaces
            // szPathDestination.
            if (szDirectory.Length > 0)
            {
                // This is the only place in the class that sets szPathDestination, and it happens
                // before GenerationFacturesElectroniques runs.
                strImprFacturesArg.strImprFactElectro.szPathDestination = szDirectory;
                bRetour = true;
            }
            else
            {
                bRetour = false;
            }
            return bRetour;
        }

        /// <summary>
        /// Same flow as the PDF regeneration but with GenererFactureElectro for both the list and
        /// the numbering steps.
        /// </summary>
        private bool GenerationFacturesElectroniques(ref StruImprFactures strImprFacturesArg)
        {
            const string TITLE_FUNCTION = "GenerationFacturesElectroniques";
            bool bFactureShowReport;
            bool bMessageBox;
            // As in the PDF regeneration, bRetour starts true and becomes false only on an empty
            // list or an exception.
            bool bRetour = true;
            string szTitlePage;
            try
            {
                bMessageBox = true;
                ArgumentsDAO.AffichageFrmMain01(false);
                szTitlePage = "Génération des factures electroniques";
                ArgumentsDAO.SetTitleInFrmMain01(szTitlePage);
                // GenererFactureElectro is passed directly here and again to the numbering call,
                // so both steps use the electronic mode.
                if (ClassesDAO.ImprFact04.bLancerConstituerListeFacturesInTempImportMP100(ref strImprFacturesArg.strArg,
                                                                                EnumAppelNumeroterFactures.GenererFactureElectro,
                                                                                true,
                                                                                false,
                                                                                strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm))
                {
                    bFactureShowReport = true;
                }
                else
                {
                    if (ClassesDAO.ImprFact01.bAffDialogMessAucuneFactImprOrGenerPDF(ref strImprFacturesArg.strArg, bMessageBox, true))
                        Interaction.MsgBox("Aucune facture pour la génération des factures électroniques.\r\n" +
                                "Traitement terminé.", MsgBoxStyle.Exclamation, "Factures : génération des factures électroniques");
                    // With no invoice found the message depends on
                    // bAffDialogMessAucuneFactImprOrGenerPDF, but the false result is set either
                    // way.
                    bFactureShowReport = false;
                    bRetour = false;
                }
                if (bFactureShowReport)
                {
                    //Numerotation des factures électroniques.
                    string szTempo = ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE");
                    // strImprFactElectro goes by reference, so the numbering step sees the
                    // destination folder chosen earlier and can set bExisteErreursOthers.
                    ClassesDAO.ImprFact04.LancerNumerotationFactures(ref strImprFacturesArg.strArg, ref strImprFacturesArg.strImprFactElectro, EnumAppelNumeroterFactures.GenererFactureElectro);
                    // The result comes from bExisteErreursOthers after numbering, as in the PDF
                    // regeneration.
                    bRetour = strImprFacturesArg.strImprFactElectro.bExisteErreursOthers;
                }
            }
            catch (Exception ex)
            {
                // Reported with EnumEndPrgException.Yes and EnumWithArgLineCmde.Yes, the same
                // options as the PDF regeneration, before the false result is returned.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, TITLE_FUNCTION, "Erreur", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                bRetour = false;
            }
            return bRetour;
        }
    }
}
