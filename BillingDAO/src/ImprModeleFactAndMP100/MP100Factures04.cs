/*
 * Imports a fixed-width MP100 text file of accounting entries into the Tim table, one record per
 * non-empty line, then checks the result and reports it. LancerRecupererFileImportEcrituresDeMP100
 * drives the run: it loads settings into a local StruImprFactures, opens the database and the Tim
 * recordset, and calls bTransfererFileImportFactureVersTim. That method reads the file line by
 * line; for each line, DecrypteChaineFileImportFactureVersTim slices the buffer into
 * strUnEltMoyPai100 and AddEnregInTimImportFactureVersTim writes those values as a new row. Every
 * step shares the one structure passed by ref, so the buffer, the parsed fields and the record
 * counter carry over from call to call.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// All work goes through the public entry point; the private methods expect the recordset and
    /// file path that it prepares in strImprFacturesArg.
    /// </summary>
    public class MP100Factures04
    {
        // ===================
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.Libraries.ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.Devise01 Devise01 { get; set; }
        // ===================
        public MP100Factures04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // Keeps the shared ArgumentsDAO and ClassesDAO and builds per-instance helpers from
            // them; ExportDossierCoala01 receives the DatasCopyFilesOdbcVALBEDOR value from the
            // arguments.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.ExportDossierCoala01 = new BillingDAO.Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            this.Devise01 = new BillingDAO.Libraries.Devise01(ArgumentsDAO, ClassesDAO);
        }
        // ===================        
        private void DecrypteChaineFileImportFactureVersTim(ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // Strings.Mid is 1-based, so Mid(szBuffer, 46, 13) takes characters 46 to 58 of the
            // line. A slice past the end of a short line comes back shorter or empty rather than
            // failing, and Trim removes the padding of each fixed-width column.
            try
            {
                // ----
                string szLibelleAuHeb;
                string szLibelleComptableAuHeb;
                // The debit text comes from columns 46 to 58 and the credit text from columns 59
                // to 71, which are adjacent 13-character zones.
                szLibelleAuHeb = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 46, 13));
                szLibelleComptableAuHeb = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 59, 13));
                // ----
                szLibelleAuHeb = ClassesDAO.Library.vszFormaterChaineNombreWithDecimalSeparator(ref szLibelleAuHeb, ref strImprFacturesArg.szDecimalSeparatorForFact);
                szLibelleComptableAuHeb = ClassesDAO.Library.vszFormaterChaineNombreWithDecimalSeparator(ref szLibelleComptableAuHeb, ref strImprFacturesArg.szDecimalSeparatorForFact);
                // ----
                strImprFacturesArg.strUnEltMoyPai100.vszLibelleLigne = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 162, 35));
                // ----
                if (Strings.Len(szLibelleAuHeb) == 0)
                {
                    // A blank amount zone is stored as null rather than zero, so a line that
                    // carries only a credit leaves the debit unset, and the reverse.
                    strImprFacturesArg.strUnEltMoyPai100.vlfMontantDebit = null;
                }
                else
                {
                    strImprFacturesArg.strUnEltMoyPai100.vlfMontantDebit = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szLibelleAuHeb, true, false);
                }
                if (Strings.Len(szLibelleComptableAuHeb) == 0)
                {
                    strImprFacturesArg.strUnEltMoyPai100.vlfMontantCredit = null;
                }
                else
                {
                    strImprFacturesArg.strUnEltMoyPai100.vlfMontantCredit = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szLibelleComptableAuHeb, true, false);
                }
                // ----
                strImprFacturesArg.strUnEltMoyPai100.vszCompteGeneral = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 16, 13));
                strImprFacturesArg.strUnEltMoyPai100.vszCompteAuxiliaire = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 29, 17));
                // Columns 210 to 226 fill vszNumeroPiece here and also vszReferencePiece further
                // down, so both fields hold the same text.
                strImprFacturesArg.strUnEltMoyPai100.vszNumeroPiece = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 210, 17));
                // ----
                strImprFacturesArg.strUnEltMoyPai100.vDatePiece = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAA(Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 4, 6)));
                // ----
                strImprFacturesArg.strUnEltMoyPai100.vszMonnaie = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 72, 3));
                strImprFacturesArg.strUnEltMoyPai100.vszCodeJournal = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 156, 6));
                // Columns 237 to 246 fill the MP100 record number and columns 247 to 252 the
                // lettering code.
                strImprFacturesArg.strUnEltMoyPai100.vszNoEnregistrementMP100 = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 237, 10));
                strImprFacturesArg.strUnEltMoyPai100.vszCodeLettrage = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 247, 6));
                strImprFacturesArg.strUnEltMoyPai100.vszReferencePiece = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 210, 17));
                strImprFacturesArg.strUnEltMoyPai100.vszReferenceTire = Strings.Trim(Strings.Mid(strImprFacturesArg.szBuffer, 227, 10));
            }
            catch (Exception exc)
            {
                // The error is shown and logged but not rethrown, so the caller still goes on to
                // add a record with whatever fields were set before the failure.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "DecrypteChaineFileImportFactureVersTim", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }        // ====        
        /// <summary>
        /// Writes one Tim row from the values that DecrypteChaineFileImportFactureVersTim left in
        /// strUnEltMoyPai100. lNoEnregTim is raised before it is written, so with a counter at 0
        /// the first row gets timNoEnreg 1, the second 2, and so on. The counter lives in
        /// strComptaFact and is not reset here.
        /// </summary>
        private void AddEnregInTimImportFactureVersTim(ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // Ajout un enregistrement
            strImprFacturesArg.strComptaFact.lNoEnregTim = strImprFacturesArg.strComptaFact.lNoEnregTim + 1;
            // AddNew must come first: the field setters that follow write into the new pending row
            // of rcdDest.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timNoPoste", strImprFacturesArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timCodeApplication", strImprFacturesArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timNoEnreg", strImprFacturesArg.strComptaFact.lNoEnregTim);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timLibelleLigne", strImprFacturesArg.strUnEltMoyPai100.vszLibelleLigne);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timMontantCredit", strImprFacturesArg.strUnEltMoyPai100.vlfMontantCredit);
            // Credit and debit pass through as nullable values, so a blank amount zone reaches the
            // column setter as null.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timMontantDebit", strImprFacturesArg.strUnEltMoyPai100.vlfMontantDebit);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timCompteAuxiliaire", strImprFacturesArg.strUnEltMoyPai100.vszCompteAuxiliaire);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timCompteGeneral", strImprFacturesArg.strUnEltMoyPai100.vszCompteGeneral);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timNumeroPiece", strImprFacturesArg.strUnEltMoyPai100.vszNumeroPiece);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timDatePiece", strImprFacturesArg.strUnEltMoyPai100.vDatePiece);
            // ----
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timMonnaie", strImprFacturesArg.strUnEltMoyPai100.vszMonnaie);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timCodeJournal", strImprFacturesArg.strUnEltMoyPai100.vszCodeJournal);
            // The MP100 record number is written to timNumeroPieceNoEnregFac, not to a column with
            // a matching name.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timNumeroPieceNoEnregFac", strImprFacturesArg.strUnEltMoyPai100.vszNoEnregistrementMP100);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timCodeLettrage", strImprFacturesArg.strUnEltMoyPai100.vszCodeLettrage);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timReferencePiece", strImprFacturesArg.strUnEltMoyPai100.vszReferencePiece);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strImprFacturesArg.strRcdDestTim.rcdDest, "timReferenceTire", strImprFacturesArg.strUnEltMoyPai100.vszReferenceTire);
            // ----
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strImprFacturesArg.strRcdDestTim, strImprFacturesArg.strArg);
        }        // ====        
        /// <summary>
        /// Returns true once the file has been opened and read to the end, even if every line was
        /// empty; returns false when the path is blank, the existence-and-size test fails, or an
        /// exception occurs. In the false case an error record is also added.
        /// </summary>
        private bool bTransfererFileImportFactureVersTim(ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            // bTransfererFileImportFactureVersTim = False soit le fichier n'existe pas ou bien n'a aucune ligne
            // ***************************************************
            // Transfert du fichier dans la temporaire TimImportMP100
            int iNoFile;
            bool bEOFOk = default;
            bool biMaxZones = default;
            BillingDAO.ConstantsTypes.StruEnvoiFichierAilleurs strEnvoiFichierAilleurs = new BillingDAO.ConstantsTypes.StruEnvoiFichierAilleurs();
            bool bTransfererOk = default;

            //on TRY
            try
            {
                strEnvoiFichierAilleurs.Initialize();
                bTransfererOk = false;
                // ---
                // on RECUPERE LES ECRITURES
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures)) > 0)
                {
                    if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures), EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                    {
                        // ---
                        iNoFile = Microsoft.VisualBasic.FileSystem.FreeFile();
                        // ***************************************************
                        // donc on ouvre en lecture le fichier
                        Microsoft.VisualBasic.FileSystem.FileOpen(iNoFile, strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Read, Microsoft.VisualBasic.OpenShare.Default, -1);
                        // Success is set here, as soon as the file is open, and is not tied to how
                        // many lines are read.
                        bTransfererOk = true;
                        bEOFOk = false;
                        biMaxZones = false;
                        // The loop reads one line per pass. EOF becoming true right after a read
                        // sets biMaxZones, but that last line is still processed in the same pass;
                        // only the next pass sets bEOFOk and ends the loop. Example: a file of 3
                        // lines runs 4 passes and processes all 3 lines.
                        while (bEOFOk == false)
                        {
                            // Pour information les fichiers MP100 sont de type DOS
                            if (biMaxZones == false)
                            {
                                strImprFacturesArg.szBuffer = Microsoft.VisualBasic.FileSystem.LineInput(iNoFile);
                                if (Microsoft.VisualBasic.FileSystem.EOF(iNoFile) == true)
                                {
                                    biMaxZones = true;
                                }
                            }
                            else
                            {
                                bEOFOk = true;
                            }
                            // Blank lines are skipped. Each kept line is parsed first and then
                            // added, because the add reads the fields the parse just set.
                            if (bEOFOk == false && Strings.Len(strImprFacturesArg.szBuffer) > 0)
                            {
                                // ***************************************************
                                DecrypteChaineFileImportFactureVersTim(ref strImprFacturesArg); // ok pour notre cas
                                                                                                // ***************************************************
                                // Ajout un enregistrement                                
                                AddEnregInTimImportFactureVersTim(ref strImprFacturesArg);
                                // ***************************************************
                            }
                        }
                        // on ferme le fichier
                        Microsoft.VisualBasic.FileSystem.FileClose(iNoFile);
                    }
                }
                // ***************************************************
                if (bTransfererOk == false)
                {
                    // Reached when the path is blank or the file test failed; the message, with
                    // the path, is stored through the error-record helper under the invoice-error
                    // application code.
                    string szMesInfos = default;
                    szMesInfos = "Import des écritures de MP100 : le fichier sélectionné n'a aucune ligne ";
                    szMesInfos = szMesInfos + "(" + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures) + ")";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg, strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(), szMesInfos);
                }
            }
            // --- ---
            // on CATCH
            catch (Exception exc)
            {
                // Forces a false result so the caller treats the import as failed.
                bTransfererOk = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "TransfererFileImportFactureVersTim", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
            return bTransfererOk;
        }        // ====     
        /// <summary>
        /// Runs the whole import. First it loads the XML invoicing settings and timestamp rules and
        /// sets type 3. Then it prepares the result text file, opens the database and the Tim
        /// recordset, transfers the file, and checks the Tim contents. It writes the outcome to the
        /// result file, closes everything, and generates XML only when both the transfer and the
        /// check succeed.
        /// </summary>
        public void LancerRecupererFileImportEcrituresDeMP100(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
        {
            // The structure is built before the try block, so a failure in its constructor is not
            // caught by the handler below.
            BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesLoc = new BillingDAO.ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);

            // on TRY
            try
            {
                bool bTransfererOk = false;
                // *********
                // Initialisation dans les .Netvariables
                strImprFacturesLoc.Initialize();
                // The caller's arguments are copied in after Initialize, so the reset does not
                // clear them; the XML load that follows reads from this structure.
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
                strImprFacturesLoc.iTypeTraitement = 3;
                // --------------------------------------------------------
                // *********                    
                // Génération du fichier resultat Txt
                ClassesDAO.MP100Factures02.PreparePathFileNameResultTxtCompta(ref strImprFacturesLoc);
                // *********
                // Ouvrir la base pour ce traitement Géné
                // ----
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesLoc.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // ---
                strImprFacturesLoc.strComptaFact.bOpenRcdTimWithEcrituresTimOk = false;
                // The open mode is set to OpenRcdTimDelete with both date bounds null before
                // OpenRecordSetTimForCompta reads them.
                strImprFacturesLoc.strComptaFact.enumTimOpenRecordSet = ConstantsTypes.EnumTimOpenRecordSet.OpenRcdTimDelete;
                // ----
                strImprFacturesLoc.strComptaFact.vOpenRcdTimDateDebut = null;
                strImprFacturesLoc.strComptaFact.vOpenRcdTimDateFin = null;
                // ----
                ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesLoc);
                // ---
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strImprFacturesLoc.strRcdDestTim, strImprFacturesLoc.strArg);
                // --- ------------------------------- --- 
                // on transfère le fichier MP100 vers Tim
                if (bTransfererFileImportFactureVersTim(ref strImprFacturesLoc) == true)
                {
                    // The local flag starts false and is only set from the transfer result, so any
                    // failure upstream keeps it false.
                    bTransfererOk = true;
                }
                // ---
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strImprFacturesLoc.strRcdDestTim, strImprFacturesLoc.strArg);
                // --- ------------------------------- --- 
                // on controle le fichier TimImportMp100 avant de l'utiliser en facturation
                if (bTransfererOk == true)
                {
                    // The content check runs only after a successful transfer; a failed check
                    // turns the whole run into a failure for the result file and skips the XML
                    // generation.
                    if (ClassesDAO.MP100Factures03.bTesterContenuTempImportMP100(ref strImprFacturesLoc) == false)
                    {
                        bTransfererOk = false;
                    }
                }
                // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
                ClassesDAO.MP100Factures02.EcrireDansFileResultTxtCompta(ref strImprFacturesLoc, bTransfererOk);
                // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
                // on ferme le dataset Général
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesLoc.strComptaFact.rcdTimOrig);
                // ---
                // on ferme la base de données
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesLoc.strArg.strTbaSql);
                // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
                // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
                // --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---
                ClassesDAO.MP100Factures02.CloseFileResultTxtCompta(ref strImprFacturesLoc);
                // *********                    
                if (bTransfererOk == true)
                {
                    // XML generation receives the caller's strMouliArg, not the local structure,
                    // and runs only after the database and result file have been closed.
                    ClassesDAO.MP100Factures06.LancerGenererXMLWithTempImportMP100(ref strMouliArg, true);
                }
            }

            // --- ---
            // on CATCH
            catch (Exception exc)
            {
                // The error is logged and shown without stopping the program; any close calls
                // after the failing step do not run.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "LancerRecupererFileImportEcrituresDeMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

        }    // LancerRecupererFileImportEcrituresDeMP100()
             // ====        
             // <<<
    }
}
