/*
 * Imports invoices from one Excel sheet. The sheet is loaded into an in-memory table, and each row
 * is read by column index into a header, a label and a line structure held inside the
 * StruXmlReadCmi argument. Each row is checked and defaulted, then written as one record in each
 * of three temporary SQL Server tables through open recordsets. A stored procedure then moves the
 * temporary rows into the permanent tables, and a flag it sets is read to detect failure. The
 * shared argument carries the row index, the record counters, the structures and the recordsets,
 * so the steps must run in the order LancerRecupererDonneesFacturesFromFileExcel uses. Six further
 * add methods write other temporary tables from their own structures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Factures
{
    //*************************************************************************
    // - Les fonctions à utiliser :
    //-----------------------------
    // bTesteSiLigneXlPriseEnCompteDatasFacture
    // PreparerImportFacturesViaXmlOrXls
    // bTransfOneEnregExcelInTfa
    // TransfOneEnregExcelInTfi
    // TransfOneEnregExcelInTfl
    // AddOneEnregInTempFacture
    // AddOneEnregInTempLigFacLibelle
    // AddOneEnregInTempLigneFacture
    // TransfererAllFacturesInTfaTfiTfl
    // CloseRecordSetRcdDestImportFacturesViaXmlOrXls
    // TransfererTfaTfiTflInTablesPermanentes
    //*************************************************************************

    //******************************
    // classe RecupXlsFactures01Class
    public class RecupXlsFactures01
    {
        //******************************
        // prop 
        // ArgumentsDAO
        private ArgumentsDAO ArgumentsDAO { get; set; }
        // ClassesDAO
        private ClassesDAO ClassesDAO { get; set; }
        // RazStructTables
        private RazStructTables RazStructTables { get; set; }
        // RenvQrySelectCtrl01
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        // ReecritAjoutEnreg01
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        // DataGridView01
        private DataGridView01 DataGridView01 { get; set; }

        //*************************************************************************
        // constructeur RecupXlsFactures01
        //*************************************************************************
        public RecupXlsFactures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // ArgumentsDAO
            ArgumentsDAO = myArgumentsDAO;
            // ClassesDAO
            ClassesDAO = myClassesDAO;
            
            // init class RazStructTablesClass
            RazStructTables = new RazStructTables();

            // class RenvQrySelectCtrl01
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // init class ReecritAjoutEnreg01Class
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            // class DataGridView01
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #region AddOneEnregInTempTableTf.. - Ajout d' un enreg dans une des tables temporaires tfa, tfi ou tfl. 
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFactureEcheancier.
        //*************************************************************************
        public void AddOneEnregInTempFactureEcheancier(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Every setter below writes into the same pending row of strRcdDestTfe, so this
            // recordset must already be open, as PreparerImportFacturesViaXmlOrXls does for all
            // nine temporary tables before any row is added.
            try
            {
                // Each add method opens a new record, sets every field from the matching
                // structure, then saves it; a failure shows a dialog that ends the program.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe, strXmlReadCmiArg.strArg);

                // The workstation column takes the user id from the argument and the application
                // column takes szCodeAppliForImport. These are the same two values later passed to
                // procGILancerImportFactures and used to scope the clearing of the tables.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeNoPoste",strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // lNoEnregTfe is only read here. PreparerImportDatasForXlsAndXml sets it to zero,
                // so a caller adding several due-date rows has to advance it between calls to give
                // each row its own number.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfe);
                // The identifier and NoEnregFac pair ties the due date to its invoice, in the same
                // way as the header, where RensVerifierDatasOneFactureRecupXlsXml copies the
                // identifier into NoEnregFac.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeNoEnregFae", strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeNoEnregFae);
                // Dates go through the DateTime setter and amounts through the Double setter. If a
                // column's type is changed in the table, the setter chosen for it here has to
                // change with it.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeDateEcheance", strXmlReadCmiArg.strImpFactXls.strTfe.vTfeDateEcheance);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeMontantTTC", strXmlReadCmiArg.strImpFactXls.strTfe.vlfTfeMontantTTC);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeDateReglement", strXmlReadCmiArg.strImpFactXls.strTfe.vTfeDateReglement);
                // The not-debited flag is stored through the integer setter, the same form the
                // header flags take when they come from iRenvIntegerWithBoolean.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeEcheanceNonPrelevee", strXmlReadCmiArg.strImpFactXls.strTfe.viTfeEcheanceNonPrelevee);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeCommentairePrlvt", strXmlReadCmiArg.strImpFactXls.strTfe.vszTfeCommentairePrlvt);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeImputationAvoirPrlvt", strXmlReadCmiArg.strImpFactXls.strTfe.vlfTfeImputationAvoirPrlvt);
                // The two GUID strings link this due date to its invoice (Fac) and to its own
                // reference (Fae). Both are written as text and are not checked in this method.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfe.vszTfeRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe.rcdDest, "tfeRefGuidFae", strXmlReadCmiArg.strImpFactXls.strTfe.vszTfeRefGuidFae);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // The method name is passed as the error source with an empty detail text, and the
                // error goes to LocalBaseErreursLog like every writer in this region.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFactureEcheancier", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFactureTVA.
        //*************************************************************************
        public void AddOneEnregInTempFactureTVA(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // This block follows the same sequence as the due-date writer, but on the Tfv
            // recordset and structure, which must stay paired when the block is copied or edited.
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv, strXmlReadCmiArg.strArg);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // VAT rows are numbered by their own counter lNoEnregTfv. It is reset to zero per
                // import and is not advanced by this method.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfv);
                // Identifier and NoEnregFac point the VAT row at its invoice, and NoEnregFav is
                // the row's own reference number within the VAT data.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvNoEnregFav", strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvNoEnregFav);
                // Rate, base and VAT amount are three separate doubles stored as given. No
                // relation between them is computed or checked here, so a base of 100 at rate 20
                // keeps whatever VAT amount the structure holds.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvTauxTVA", strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvTauxTVA);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvMontantHT", strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvMontantHT);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvMontantTVA", strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvMontantTVA);
                // The Fac GUID links to the invoice and the Fav GUID identifies the VAT row
                // itself; both are copied as plain strings.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfv.vszTfvRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv.rcdDest, "tfvRefGuidFav", strXmlReadCmiArg.strImpFactXls.strTfv.vszTfvRefGuidFav);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // A failure here ends the program through the same dialog as the other writers,
                // with this method's name as the source.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFactureTVA", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFactureMail.
        //*************************************************************************
        public void AddOneEnregInTempFactureMail(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Mail rows use the Tfz structure and the Tfz recordset together; keep the pair
            // matched when copying or editing this block.
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz, strXmlReadCmiArg.strArg);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // lNoEnregTfz numbers the mail rows. It is zeroed per import and only read here,
                // so the caller decides each row's number.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfz);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzNoEnregFac);
                // NoEnregFma is the mail record's own number, kept beside the invoice number in
                // NoEnregFac.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzNoEnregFma", strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzNoEnregFma);
                // Entity, group, dossier, mission, vintage and collaborator are copied as text,
                // codes and labels alike, with no lookup or defaulting in this method.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeEntite", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzLibelleEntite", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzLibelleEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeGroupe", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeGroupe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeDossier", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzLibelleDossier", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzLibelleDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeMission", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeMission);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzLibelleMission", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzLibelleMission);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeMillesime", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeMillesime);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzCodeCollabo", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzLibelleCollabo", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzLibelleCollabo);
                // FmaNoEnregCol is the collaborator's record number and goes through the integer
                // setter, unlike the collaborator code and label above it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzFmaNoEnregCol", strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzFmaNoEnregCol);
                // The piece number and the TTC amount of the invoice are repeated on the mail row,
                // so the mail data can be read without joining back to the header.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzNoPieceFacture", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzNoPieceFacture);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzMontantTTCFacture", strXmlReadCmiArg.strImpFactXls.strTfz.vlfTfzMontantTTCFacture);
                // The send date and the send address come from the mail record (Fma prefix), while
                // DosEmail holds the dossier's address.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzFmaDateEnvoiMail", strXmlReadCmiArg.strImpFactXls.strTfz.vTfzFmaDateEnvoiMail);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzFmaAdresseEmailEnvoi", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzFmaAdresseEmailEnvoi);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzDosEmail", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzDosEmail);
                // The sent-by-mail flag is an integer flag, stored like the other boolean columns
                // of these tables.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzFactureEnvoyeeParMail", strXmlReadCmiArg.strImpFactXls.strTfz.viTfzFactureEnvoyeeParMail);
                // Three GUIDs link the mail row to its invoice (Fac), to its mail record (Fma) and
                // to its collaborator (Col).
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzRefGuidFma", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidFma);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz.rcdDest, "tfzRefGuidCol", strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidCol);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // Errors are reported under this method's name and end the program.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFactureMail", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempLigneFactureImpr.
        //*************************************************************************
        public void AddOneEnregInTempLigneFactureImpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Printed invoice lines use the Tfr structure and recordset; they are a separate table
            // from TempLigneFacture, which the Excel path fills.
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr, strXmlReadCmiArg.strArg);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // lNoEnregTfr numbers the printed lines. It starts from zero per import and is
                // only read here.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfr);
                // The entity code is written before the invoice keys on this table, and the order
                // of the setters does not matter to the row saved.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrCodeEntite", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrNoEnregFac);
                // NoEnregLfi is the number of the printed line within the invoice, kept beside the
                // invoice number NoEnregFac.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrNoEnregLfi", strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrNoEnregLfi);
                // The annex flag and the rank decide where the printed line appears; both go
                // through the integer setter.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrAnnexe", strXmlReadCmiArg.strImpFactXls.strTfr.viTfrAnnexe);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrRang", strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrRang);
                // Quantity, total and unit price are stored as given doubles, with no product
                // computed here.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrNombre", strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrNombre);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrMontantTotal", strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrMontantTotal);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrPrixUnitaire", strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrPrixUnitaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrLibelleLigne", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleLigne);
                // LibelleRupture holds the break label text for grouping printed lines, copied as
                // is.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrLibelleRupture", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleRupture);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrTauxTVA", strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrTauxTVA);
                // The subtotal flag is an integer, so a true value from iRenvIntegerWithBoolean is
                // stored in the same form as the other flags.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrSousTotal", strXmlReadCmiArg.strImpFactXls.strTfr.viTfrSousTotal);
                // The column names with a triple m must match the table's column names character
                // for character, so do not correct their spelling here alone.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrCodeCommmentaire", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrCodeCommmentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrLibelleCommmentaire", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleCommmentaire);
                // The three GUIDs link the printed line to its invoice (Fac), its line (Lfi) and
                // its comment (Cof).
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrRefGuidLfi", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidLfi);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr.rcdDest, "tfrRefGuidCof", strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidCof);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // Failures end the program through the shared error dialog, labelled with this
                // method's name.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempLigneFactureImpr", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFactureAnnexe.
        //*************************************************************************
        public void AddOneEnregInTempFactureAnnexe(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Annex rows use the Tfn structure and recordset.
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn, strXmlReadCmiArg.strArg);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // lNoEnregTfn numbers annex rows from zero per import; this method reads it but
                // does not change it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfn);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnIdentifiantFacture);
                // An annex row points at the invoice (NoEnregFac), at its invoice line
                // (NoEnregLfa) and at its own annex record (NoEnregFaa).
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregFac);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnNoEnregLfa", strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregLfa);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnNoEnregFaa", strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregFaa);
                // The category code and label describe the annex entry, and only one amount, the
                // HT amount, is stored for it.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnCodeCategorie", strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnCodeCategorie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnLibelle", strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnLibelle);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnMontantHT", strXmlReadCmiArg.strImpFactXls.strTfn.vlfTfnMontantHT);
                // The GUIDs repeat the same three links as the record numbers above, as text.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnRefGuidLfa", strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidLfa);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn.rcdDest, "tfnRefGuidFaa", strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidFaa);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // Errors end the program and are logged to LocalBaseErreursLog.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFactureAnnexe", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFactureImpr.
        //*************************************************************************
        public void AddOneEnregInTempFactureImpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The invoice print row uses the Tfp structure and recordset; it has one row per
            // invoice because it takes the shared header number.
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp, strXmlReadCmiArg.strArg);

                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // This table uses the shared header number, not a counter of its own.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl);
                // The identifier and NoEnregFac tie the print row to the header row with the same
                // values.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpNoEnregFac);
                // HT, VAT and TTC totals and the amount due are stored as given, so no total is
                // rebuilt from the line rows here.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMontantTotalHT", strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalHT);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMontantTotalTVA", strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTVA);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMontantTotalTTC", strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTTC);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMontantDu", strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantDu);
                // Payment condition and VAT mode are free text for printing, not codes checked
                // against a table here.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpConditionReglement", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpConditionReglement);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpModeTVA", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpModeTVA);
                // The share capital label, vintage, bank name and bank address are printed strings
                // copied unchanged.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpLibelleSocieteCapitalEuros", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibelleSocieteCapitalEuros);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMillesime", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMillesime);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpNomBanqueDossier", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNomBanqueDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpAdresseBanqueDossier", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresseBanqueDossier);
                // The IBAN and RIB are stored already formatted as text; no check digit is
                // verified in this method.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpIBANFormate", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpIBANFormate);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpRIBFormate", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRIBFormate);
                // Three address lines, postal code, town and country label form the printed
                // address block.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpAdresse1", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse1);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpAdresse2", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse2);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpAdresse3", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse3);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpCodePostal", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpCodePostal);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpVille", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpVille);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpLibellePays", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibellePays);
                // The company name, client activity and intra-community VAT number complete the
                // printed client block.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpRaisonSocialeDossier", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRaisonSocialeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpActiviteClient", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpActiviteClient);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpNoTVAIntraClient", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNoTVAIntraClient);
                // The twelve-month schedule is held as a single string column, not as separate
                // due-date rows.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpEcheancier12Mois", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpEcheancier12Mois);
                // The TTC total and the amount due are also stored in words, as strings prepared
                // by the caller.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpTotalTTCLettre", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpTotalTTCLettre);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpMontantDuLettre", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMontantDuLettre);
                // The SEPA mandate reference is text and its signature date goes through the
                // DateTime setter.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpRUMMandatSepa", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRUMMandatSepa);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpDateSignatureMandatSepa", strXmlReadCmiArg.strImpFactXls.strTfp.vTfpDateSignatureMandatSepa);
                // GUIDs link the print row to its invoice (Fac) and to its own print record (Fai).
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp.rcdDest, "tfpRefGuidFai", strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFai);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // A failure ends the program with this method's name as the source of the error.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFactureImpr", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempLigFacLibelle.
        //*************************************************************************
        public void AddOneEnregInTempLigFacLibelle(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // Label rows take the shared number of the header, so the procedure can join them
                // one to one.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi, strXmlReadCmiArg.strArg);

                // Like the header, the label row carries the user id and the import's application
                // code, which the procedure receives again.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl);
                // The identifier was copied from the header by TransfOneEnregExcelInTfi, so header
                // and label share it.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vlTfiIdentifiantFacture);
                // Title, label, comment and footer are the four label fields the Excel path fills,
                // from the columns TitreFacture, LibelleMission, CommentaireLibre and PiedFacture.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiTitre", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiTitre);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiLibelle", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelle);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiCommentaire", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiPiedFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiPiedFacture);
                // The fields from here on are not read from the sheet in TransfOneEnregExcelInTfi,
                // so in the Excel path they hold what the reset at the top of each loop pass left.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiLibelleComptabilisation", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleComptabilisation);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiErreur", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiErreur);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiCommentairePrlvt", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentairePrlvt);
                // The Fli fields describe the label record (Fli prefix) and are written as text
                // like the invoice's own title and label.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiFliTitre", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliTitre);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiFliLibelle", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliLibelle);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiFliCommentaire", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliCommentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiFliPiedFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliPiedFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiFliInformationsGeneralesFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliInformationsGeneralesFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiLibelleFirstLigneFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleFirstLigneFacture);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiLibelleEtatFacture", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleEtatFacture);
                // This flag is stored as an integer, in the same form as the other boolean
                // columns.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiEstPrelevementHorsFacture", strXmlReadCmiArg.strImpFactXls.strTfi.viTfiEstPrelevementHorsFacture);
                // The invoice GUID is taken from the header structure, so the label always matches
                // its header even if the label's own copy was not set.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac);
                // The Fli and Fab GUIDs are read from the label structure, unlike the invoice GUID
                // above, and are not filled from the sheet in the Excel path.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiRefGuidFli", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFli);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi.rcdDest, "tfiRefGuidFab", strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFab);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // An error here ends the program; the header row written just before it stays
                // written through its own recordset.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempLigFacLibelle", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempLigneFacture.
        //*************************************************************************
        public void AddOneEnregInTempLigneFacture(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl, strXmlReadCmiArg.strArg);

                // The line row carries the same user id and application code as its header, so the
                // procedure sees all three tables under one scope.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // lNoEnregTfl is set to the shared number by the loop just before this call, so in
                // the Excel path the line, the header and the label all hold the same number.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfl);
                // Identifier and NoEnregFac are both copies of the header identifier, made in
                // TransfOneEnregExcelInTfl.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfl.vlTflIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNoEnregFac", strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregFac);
                // NoEnregLfa is not filled from the sheet, so in the Excel path it keeps the reset
                // value.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNoEnregLfa", strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregLfa);
                // The rank comes from the RangLigne column through the integer parser.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflRang", strXmlReadCmiArg.strImpFactXls.strTfl.vlTflRang);
                // The statistic code is copied as read, with no default.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeStatistique", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeStatistique);
                // The order number and the three flags that follow are parsed as integers from
                // their own columns.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNumeroOrdre", strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNumeroOrdre);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflGenerFactu", strXmlReadCmiArg.strImpFactXls.strTfl.viTflGenerFactu);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflImprAnnexe", strXmlReadCmiArg.strImpFactXls.strTfl.viTflImprAnnexe);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflOrigLigneTP_RAFO", strXmlReadCmiArg.strImpFactXls.strTfl.viTflOrigLigneTP_RAFO);
                // Entity, group and dossier arrive here already defaulted to the header values
                // when the line cells were blank.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeEntite", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeGroupe", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeDossier", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier);
                // Mission code, mission label and vintage arrive defaulted from the form, and the
                // vintage falls back further to a year.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeMission", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflLibelleMission", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeMillesime", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime);
                // The category falls back to the form's default category when the cell is blank.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeCategorie", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflLibelleLigne", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleLigne);
                // Quantity, unit price and HT amount come from separate columns and are stored as
                // given. With 2 at 50 and an HT cell of 90, the value 90 is stored.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflNombre", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflNombre);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflPrixUnitaire", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflPrixUnitaire);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflMontantHT", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantHT);
                // The VAT rate comes from the sheet, but the VAT amount is not read in
                // TransfOneEnregExcelInTfl and keeps the reset value in the Excel path.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflTauxTVA", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflTauxTVA);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflMontantTVA", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantTVA);
                // The account and the analytic section of the line are copied as text from their
                // columns.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCompte", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflSectionAnalytique", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflSectionAnalytique);
                // The comment code and label are written to the triple-m columns, which must keep
                // that exact spelling.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflCodeCommmentaire", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCommmentaire);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflLibelleCommmentaire", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleCommmentaire);
                // The Fac GUID equals the header's validated GUID, Lfa was checked or newly
                // created, and Cof is created fresh for each line.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidFac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflRefGuidLfa", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflRefGuidCof", strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidCof);
                // The foreign-currency amount is stored beside the amounts in the main currency
                // and is not converted here.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl.rcdDest, "tflMontantEnDeviseEtrangere", strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantEnDeviseEtrangere);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // Failures end the program, reported under this method's name.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempLigneFacture", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        //*************************************************************************
        // Ajout d' un enreg dans la table temporaire TempFacture.
        //*************************************************************************
        public void AddOneEnregInTempFacture(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa, strXmlReadCmiArg.strArg);

                // User id and application code tag the header row, the same pair that scopes the
                // clearing done in PreparerImportFacturesViaXmlOrXls.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCodeApplication", strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
                // The header record number is the shared counter, also used by the label and line
                // rows.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNoEnreg", strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl);
                // The identifier read from the sheet is also the value of NoEnregFac, so two sheet
                // rows with the same identifier give two header rows with the same invoice number.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaIdentifiantFacture", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNoEnregfac", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNoEnregFac);
                // Entity and group hold form defaults when the cells were blank, while the dossier
                // is always from the sheet, because a blank dossier rejects the row.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCodeEntite", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCodeGroupe", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCodeDossier", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier);
                // The invoice date is never null here, because a null date rejects the row. The
                // due date may have been moved back to the invoice date.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaDateFacture", strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaDateEcheance", strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaDateReglt", strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateReglt);
                // The numeric invoice number and the piece text are stored independently, and only
                // the piece text is checked, as a required field.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNumeroFactureNum", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNumeroFactureNum);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNoFacturePiece", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaNoFacturePiece);
                // The locked flag and the state are either both as read or defaulted together to
                // locked and state C.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaVerrouillee", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee);
                // Manuelle and RepriseAN depend on the form's choice: read from the sheet, forced
                // true, or left at the reset value.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaManuelle", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaLimiterFraisComplAuxFO_AC", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLimiterFraisComplAuxFO_AC);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRepriseAN", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaImprAnnexeRARAFO", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaImprAnnexeRARAFO);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaAvecNoTVAIntra", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvecNoTVAIntra);
                // The credit-note flag is read as an integer from the Avoir column.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaAvoir", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvoir);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaLigneFactureTPSansNomCollabo", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLigneFactureTPSansNomCollabo);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaMoyPai100", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaMoyPai100);
                // The payment mode is one of the fields required unless the form makes due date,
                // payment mode and piece number optional.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaEtat", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaModeRglt", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaModeRglt);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCompteClient", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCompteClient);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaSectionAnalytique", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaSectionAnalytique);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaLibelleAcompte", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleAcompte);
                // The deposit label and amount are copied from the sheet; the amount is parsed as
                // a double using the machine's decimal separator.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaMontantAcompte", strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaMontantAcompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaLibelleDeviseEtrangere", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleDeviseEtrangere);
                // The currency label and conversion rate are stored for the header; line amounts
                // in the foreign currency are stored separately on each line.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaTauxConversionDeviseEtrangere", strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaTauxConversionDeviseEtrangere);
                // The number of due dates, their type and the day, week or month count are stored
                // as read. No due-date rows are generated here.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNombreEcheance", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNombreEcheance);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaTypeEcheance", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaTypeEcheance);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaNbreJoursMoisSemEcheance", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNbreJoursMoisSemEcheance);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaInformationsBancaires", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaInformationsBancaires);
                // These four term fields are either as read or derived in
                // RensVerifierDatasOneFactureRecupXlsXml from the gap between the invoice and due
                // dates.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRegltDeCeMois", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRegltEchJourDateFacture", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRegltDelaiReglement", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRegltDateReglement", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement);
                // The GUID written here is always a valid identifier, either from the sheet or
                // newly created.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRefGuidFac", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac);
                // The fields from here down are not read from the sheet in
                // bTransfOneEnregExcelInTfa, so in the Excel path they hold what the reset left.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaImputationAvoirPrlvt", strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaImputationAvoirPrlvt);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaFactureNonPrelevee", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaFactureNonPrelevee);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaPdfFactureElectronique", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaPdfFactureElectronique);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaRegroupement", strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegroupement);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaDatasCalculeesRenseignees", strXmlReadCmiArg.strImpFactXls.strTfa.viTfaDatasCalculeesRenseignees);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa.rcdDest, "tfaCodeJournalComptabilisation", strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeJournalComptabilisation);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                // An error while writing the header ends the program before the label and line
                // rows are written.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregInTempFacture", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion AddOneEnregInTempTableTf.. - Ajout d' un enreg dans une des tables temporaires tfa, tfi ou tfl. 

        #region Recupere datas from Excel
        //*************************************************************************
        // Renvoi de la valeur d' une description de colonne Excel.
        // lIndiceColArg est l' indice de la colonne dans la ligne Excel courante.
        //*************************************************************************
        private string szRenvOneCelluleExcelRecupFacture(ref StruXmlReadCmi strXmlReadCmiArg, int lIndiceColArg)
        {
            // The cell value travels as a string; each caller turns it into a number or a date
            // itself.
            string szTemp;

            // The row is chosen by lNoLigneExcel, not by the recordset cursor, so the caller must
            // keep the two in step.
            DataRow dr = strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.ObjetDataTableDbCombo.Rows[strXmlReadCmiArg.strImpFactXls.lNoLigneExcel];
            // Each cell is passed through ToString first, so a DBNull cell arrives as an empty
            // string before the null handling.
            szTemp = ClassesDAO.Library.vszRenvoieVariantChaineWithNull(dr[lIndiceColArg].ToString(),true);

            // The returned string is used by every reader in this region, so a change here affects
            // every column.
            return szTemp;
        }
        //*************************************************************************
        // Teste is si une ligne du fichier Excel doit être prise en compte lors des recuperation des datas.
        //*************************************************************************
        public bool bTesteSiLigneXlPriseEnCompteDatasFacture(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The row starts as accepted, and each later test runs only while it is still
            // accepted, so the first failing test decides.
            bool bTemp = true;

            // A date-compare result below zero is taken to mean the row cannot be compared with
            // the start date entered on the form, so the row is dropped.
            if (ClassesDAO.CopyLibrary.iCompDate(strXmlReadCmiArg.strImpFactXls.vDateDebutRecupDatasFrm, strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture) < 0) // Dates non comparable.
            {
                // The form's start date is the first argument, so the sign of iCompDate here
                // reflects the start date against the invoice date.
                bTemp = false;
            }
            else if (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture))
            {
                // A null invoice date is rejected even when the comparison above did not reject
                // it.
                bTemp = false;
            }
            // An identifier of zero or null is rejected, because it is copied into NoEnregFac and
            // links the header to its label and line.
            if ((bTemp == true) && (ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture) == 0)) // Identif de la facture à zero. 
            {
                bTemp = false;
            }
            //**********************
            if ((bTemp == true) && (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier).Length == 0)) // Code dossier non renseigne.
            {
                // The dossier code has no form default, so a blank dossier cell always rejects the
                // row.
                bTemp = false;
            }
            //**********************
            if (strXmlReadCmiArg.strImpFactXls.bDatasDateEchModRegNumPieceNonObligatoiresFrm == false)
            {
                //**********************
                if ((bTemp == true) && (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaNoFacturePiece).Length == 0)) // No piece (Numero facture) non renseigne.
                {
                    // A blank piece number rejects the row, while the numeric invoice number is
                    // never checked.
                    bTemp = false;
                }
                //**********************
                if ((bTemp == true) && (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance))) // Date echéance non renseignee.
                {
                    // RensVerifierDatasOneFactureRecupXlsXml fills the due date only when both
                    // dates exist, so a blank due-date cell stays null and is rejected here when
                    // the field is required.
                    bTemp = false;
                }
                //**********************
                if ((bTemp == true) && (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaModeRglt).Length == 0)) // Mode de reglement non renseigne.
                {
                    // A blank payment mode cell rejects the row, because no default is applied to
                    // it anywhere in this code.
                    bTemp = false;
                }
                //**********************
            }

            // A false result makes the loop skip writing all three records, but the row still
            // consumes a shared number.
            return bTemp;
        }
        //*************************************************************************
        // Renseigner des datas pour une facture.
        //-----------------------------------------
        //*************************************************************************
        public void RensVerifierDatasOneFactureRecupXlsXml(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The record number of the invoice is set to equal its identifier, so every row with
            // the same identifier points to the same invoice.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNoEnregFac = strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture; // No enreg corresp a facture n = IdentifiantFacture.

            // Locked flag and state are defaulted only when both are empty; if one is set, the
            // other is kept as read, even if blank.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee) && ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat))
            {
                // For example, a row with blank lock and state cells ends as locked with state C,
                // while a row with state X and a blank lock keeps both values as read.
                strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat = "C";
            }

            // A GUID read from the sheet is kept only when it parses as a unique identifier;
            // otherwise a new one is created, so each header always has a valid reference.
            if (!ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac))
            {
                // A blank or malformed GUID cell gets a fresh GUID, so two runs of the same sheet
                // can give the same invoice different GUIDs.
                strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }

            // A blank entity code takes the form's default entity.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite).Length == 0)
            {
                strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite = strXmlReadCmiArg.strImpFactXls.szCodeEntiteParDefautFrm;
            }
            // A blank group code takes the form's default billing group; the line fields later
            // fall back to these defaulted header values.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe).Length == 0)
            {
                strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe = strXmlReadCmiArg.strImpFactXls.szGroupeFacturationParDefautFrm;
            }

            // The payment terms are treated as free to derive only when all four term cells are
            // empty; any cell filled means the sheet's terms are kept untouched.
            bool bJourFactClientOrFixe;
            // The four cells are tested for null after parsing, so a cell holding zero counts as
            // filled and keeps the sheet's terms.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois) && ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture)
                 && ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement) && ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement))
            {
                bJourFactClientOrFixe = true;
            }
            else
            {
                bJourFactClientOrFixe = false;
            }
            // Si date facture et date echéance on été renseignées.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture) && !ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance))
            {
                // The sign of iCompDate picks one of the three cases below: a positive result
                // means the invoice date is later, a negative one means the due date is later.
                int iDif = ClassesDAO.CopyLibrary.iCompDate(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture, strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance);

                // A due date earlier than the invoice date is kept as is, and the number of days
                // between the two is stored as the payment day, for example invoice on the 10th
                // and due on the 3rd gives minus seven.
                if (iDif > 0) // DateFacture est a posterier par rapport à DateEcheance.
                {
                    // With terms given on the sheet, a due date before the invoice date leaves all
                    // four term fields as read.
                    if (bJourFactClientOrFixe)
                    {
                        // Month-based payment is cleared to null, not set to false, and payment
                        // counted from the invoice day is set to true.
                        strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois = null; // None
                        strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true); //True
                        // The delay is cleared to null, because the day count below carries the
                        // offset from the invoice date.
                        strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement = null;
                        strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement = ClassesDAO.Library.DateDiff(CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days, strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture, strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance);
                    }
                }
                // A due date later than the invoice date is moved back to the invoice date, and
                // from then on the row is handled as if both dates were equal.
                if (iDif < 0) // DateEcheance est a posterier.
                {
                    // The due date takes the invoice date's value, so the stored due date is never
                    // later than the invoice date.
                    strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance = strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture; // On egalise.
                    // Zeroing iDif makes the equal-dates branch below run for this row in the same
                    // pass.
                    iDif = 0;
                }
                // Equal dates give zero delay, with both term flags set to false, but only when
                // the sheet gave no terms.
                if (iDif == 0)
                {
                    // With terms present on the sheet, equal dates change nothing further.
                    if (bJourFactClientOrFixe)
                    {
                        // Both term flags become false and both numbers zero, which describes
                        // payment on the invoice date itself.
                        strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois = ClassesDAO.Library.iRenvIntegerWithBoolean(false); //False
                        strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(false); //False
                        strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement = 0;
                        strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement = 0;
                    }
                }
            }
        }
        //*************************************************************************
        // Transfert des enregistements de Excel vers TEMP_FACTURE.
        //---------------------------------------------------------
        // On y ajoute le titre, tout les lignes representent un enregistrement
        //************************************************************************* 
        private bool bTransfOneEnregExcelInTfa(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            //***************************************
            // Alim TFA
            //---------
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int) EnumColonneForXlsRecupFacture.IdentifiantFacture)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // Entity, group and dossier are read raw here and defaulted afterwards, before the
            // acceptance check runs.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeEntite));
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeGroupe));
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeDossier));
            // The numeric invoice number uses the same integer parsing as the identifier, with the
            // machine's decimal separator put into the cell text first.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNumeroFactureNum = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.NumeroFacture)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The piece number stays text, so leading zeros or letters in the cell are kept.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaNoFacturePiece = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.NoPieceFacture));
            // The three dates are parsed from the cell text. The invoice date drives both the
            // acceptance check and the vintage fallback for the line.
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture = ClassesDAO.CopyLibrary.vRenvoieDateWithString(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.DateFacture)));
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance = ClassesDAO.CopyLibrary.vRenvoieDateWithString(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.DateEcheance)));
            strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateReglt = ClassesDAO.CopyLibrary.vRenvoieDateWithString(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.DateReglement)));
            // The flag columns are parsed as integers after the cell text is rewritten with the
            // decimal separator, the same path every numeric cell takes.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLimiterFraisComplAuxFO_AC = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LimiterFraisEtCommAuxPlafondATE_FO_AC)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaImprAnnexeRARAFO = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.AnnexeAFRA_FO_Inpayes)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvecNoTVAIntra = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.AvecNoTVAIntra)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLigneFactureTPSansNomCollabo = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.ReferenceTPSansNom)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaMoyPai100 = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.MoyenPaiement100)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // These four term cells decide, through their nullness, whether
            // RensVerifierDatasOneFactureRecupXlsXml derives the payment terms.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.ReglementDeCeMois)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.AuJour_n_DateFacture)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.Nbre_JourMoisSemaineReglement)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.JourDeReglement)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // With neither mode chosen, the Manuelle field stays as cleared by the reset in the
            // loop.
            switch (strXmlReadCmiArg.strImpFactXls.enumManuelleFactureFrm)
            {
                // The Manuelle column is read only in this mode; in the others the column is
                // ignored even when it is filled.
                case (EnumManuelleFacture.GiveValueOfFieldFacManuelle):
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.Manuelle)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    break;
                // Forcing true stores the integer that iRenvIntegerWithBoolean gives for true, for
                // every accepted row.
                case (EnumManuelleFacture.FacturesSerontManuelles):
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    break;
            }
            // The carry-forward flag follows the same rule as Manuelle: either read from its
            // column, forced to true, or left as cleared.
            switch (strXmlReadCmiArg.strImpFactXls.enumRepriseANFactureFrm)
            {
                // The RepriseANAFRA_Inpayes column is read only when the form asks for the sheet's
                // value.
                case (EnumRepriseANFacture.GiveValueOfFieldFacRepriseAN):
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.RepriseANAFRA_Inpayes)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
                    break;
                // Every row of the import is marked as carried forward, whatever the sheet holds.
                case (EnumRepriseANFacture.FacturesSerontReprisesAN):
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    break;
            }            
            // The lock flag and the state read here may be replaced together by the defaults in
            // RensVerifierDatasOneFactureRecupXlsXml.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.Verrouillee)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.EtatFacture));
            // The payment mode is copied raw; its presence is what the acceptance check tests.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaModeRglt = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.ModeReglement));
            // The client account, analytic section and deposit label are copied as text without
            // defaults.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCompteClient = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CompteClient));
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaSectionAnalytique = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.SectionAnalytique));
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleAcompte = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LibelleAcompte));
            // The deposit amount is parsed as a double from the cell text.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaMontantAcompte = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.MontantAcompte)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The due-date count and the day, week or month count are integers, while the type in
            // between stays text.
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNombreEcheance = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.NbreEcheance)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaTypeEcheance = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.TypeEcheanceM_ou_JoursOuMoisOuSemaines));
            strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNbreJoursMoisSemEcheance = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.NbreJoursMoisSemainesEcheances)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The bank information and the currency label are text; the conversion rate is parsed
            // as a double.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaInformationsBancaires = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.InformationsBancairesInpayes));
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleDeviseEtrangere = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LibelleDeviseEtrangere));
            strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaTauxConversionDeviseEtrangere = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.TauxConversionDeviseEtrangere)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The credit-note flag is parsed like the other integer flags.
            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvoir = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.Avoir)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The GUID is taken raw here; RensVerifierDatasOneFactureRecupXlsXml replaces it when
            // it does not parse as a unique identifier.
            strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.RefGuidFac));

            // Defaults and term fixes must run before the check, so rows whose entity, group or
            // due date were filled in here are judged on the filled-in values.
            RensVerifierDatasOneFactureRecupXlsXml(ref strXmlReadCmiArg);
            // The result is the acceptance test's verdict on the already defaulted header.
            return bTesteSiLigneXlPriseEnCompteDatasFacture(ref strXmlReadCmiArg);
        }
        //*************************************************************************
        // Transfert des enregistements de Excel vers TEMP_LigFacLibelle.
        //*************************************************************************
        private void TransfOneEnregExcelInTfi(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The label gets the header identifier, not a column of its own, so the two always
            // agree.
            strXmlReadCmiArg.strImpFactXls.strTfi.vlTfiIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture;
            // Four label columns are read; every other label field keeps its reset value.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentaire = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CommentaireLibre));
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiTitre = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.TitreFacture));
            // The label takes the LibelleMission column, while the line reads the separate
            // LibelleMissionLigne column.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelle = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LibelleMission));
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiPiedFacture = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.PiedFacture));
            // The label row takes the header GUID; AddOneEnregInTempLigFacLibelle also writes the
            // header GUID itself, not this copy.
            strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFac = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac;
        }
        //*************************************************************************
        // Transfert des enregistements de Excel vers TEMP_LigneFacture.
        // On y ajoute le titre, tout les lignes representent un enregistrement
        //*************************************************************************
        private void TransfOneEnregExcelInTfl(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Both the identifier and NoEnregFac of the line take the header identifier.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflIdentifiantFacture = strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture;
            //
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregFac = strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture;
            //***************************************
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeEntiteLigne));
            // Entity, group and dossier of the line fall back to the header values, which have
            // already been defaulted from the form.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite).Length == 0)
            {
                // A blank line entity takes the header's entity, which may itself be the form
                // default.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite;
            }
            // The group follows the same rule: the line cell first, then the header value.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeGroupeLigne)); 
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe).Length == 0)
            {
                // The fallback copies the header value after defaulting, so it is never blank when
                // the form default is set.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe;
            }
            // The dossier falls back to the header dossier, which the acceptance check requires to
            // be non-blank.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeDossierLigne)); 
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier).Length == 0)
            {
                // So a line of an accepted row always has a dossier code.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier;
            }
            // The mission has no header value to fall back to; it uses the form's default mission
            // code directly.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeMissionLigne));
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission).Length == 0)
            {
                // If the form default is blank too, the line mission stays blank, as no further
                // fallback exists.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission = strXmlReadCmiArg.strImpFactXls.szCodeMissionParDefautFrm;
            }
            // The mission label falls back to the form's default label, independently of the code.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LibelleMissionLigne));
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission).Length == 0)
            {
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission = strXmlReadCmiArg.strImpFactXls.szLibelleMissionParDefautFrm;
            }
            // The vintage is tried in three steps: the line cell, then the form default, then a
            // year.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeMillesimeLigne));
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime).Length == 0)
            {
                // This form default applies before the year fallback below is considered.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime = strXmlReadCmiArg.strImpFactXls.szMillesimeParDefautFrm;
            }
            // When neither the line nor the form give a vintage, the year of the invoice date is
            // used, or the current year if that date is missing; for example an invoice of 2023
            // gives "2023".
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime).Length == 0)
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture))
                {
                    // The year of the invoice date is turned into its decimal string form.
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime = System.Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture));
                }
                else
                {
                    // Without an invoice date the current date's year is used, so the result
                    // depends on the day of the import.
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime = System.Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour()));
                }
            }
            // The rank is parsed as an integer from the RangLigne column.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflRang = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.RangLigne)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeStatistique = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeStatistique));
            // The category is read here and defaulted further down, after the other columns.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.CodeCategorieLigne)); 
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleLigne = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LibelleLigne)); 
            // Quantity, HT amount, unit price and VAT rate are each parsed as doubles from their
            // own cells.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflNombre = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.QuantiteNombreTemps)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantHT = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.MontantHT)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflPrixUnitaire = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.PrixUnitaire)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.TauxTVA)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The account and the analytic section are text with no fallback to the header's
            // account or section.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCompte = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.Compte));
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflSectionAnalytique = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.SectionAnalytiqueLigne));
            // The comment code and label of the line are read from the LigneDeFacture columns.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCommmentaire = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LigneDeFacture_CodeCommentaire));
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleCommmentaire = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.LigneDeFacture_LibelleCommentaire));
            // The order number and the three flags are integers read from the sheet.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNumeroOrdre = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.NumeroOrdre)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflGenerFactu = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.GenererFactu)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflImprAnnexe = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.ImprimerEnAnnexe)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            strXmlReadCmiArg.strImpFactXls.strTfl.viTflOrigLigneTP_RAFO = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.OrigineLigneTPRAFO)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            //***************************************
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie).Length == 0)
            {
                // A blank category takes the form's default category; with a blank default it
                // stays blank.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie = strXmlReadCmiArg.strImpFactXls.szCodeCategorieParDefautFrm;
            }
            // The line takes the header GUID after RensVerifierDatasOneFactureRecupXlsXml has
            // checked or replaced it, so the line's Fac link matches the header row.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidFac = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac;
            // The line GUID is read raw, then checked just below.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa = szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.RefGuidLfa));
            // A line GUID from the sheet is kept only if valid, otherwise a new one is made, like
            // the header GUID.
            if (!ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa))
            { 
                // A new GUID is created when the cell is blank or malformed.
                strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            // The foreign-currency amount is parsed as a double like the other amounts.
            strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantEnDeviseEtrangere = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimalInArg(szRenvOneCelluleExcelRecupFacture(ref strXmlReadCmiArg, ((int)EnumColonneForXlsRecupFacture.MontantEnDeviseEtrangere)), strXmlReadCmiArg.strReadXml.szDecimalSeparator), true, true);
            // The Cof reference is always a new GUID per line; no column for it is read.
            strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidCof = ClassesDAO.CopyLibrary.szCreateGUID(true);
        }
        //*************************************************************************
        // Prepare l' lmportation des enreg dans les tables temporaires SQL Server.
        //*************************************************************************
        public void PreparerImportFacturesViaXmlOrXls(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            //*************************************
            // Init affichage Decompte.
            //--------------------------
            ClassesDAO.Quadratus01.SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            // suppr contenu des tables temp. 
            ClassesDAO.SupprTablesTemp01.SupprTempFacture(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            // Each temporary table is cleared only for this application code, so rows written
            // under other codes stay.
            ClassesDAO.SupprTablesTemp01.SupprTempLigFacLibelle(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            // The clears run one per table, with the same application code, before any recordset
            // is opened.
            ClassesDAO.SupprTablesTemp01.SupprTempLigneFacture(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempFactureEcheancier(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempFactureTVA(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempFactureMail(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempLigneFactureImpr(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempFactureAnnexe(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            ClassesDAO.SupprTablesTemp01.SupprTempFactureImpr(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport);
            // On ouvre les Recordset des tables Temporaires
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa, strXmlReadCmiArg.strArg);
            // Each of the nine recordsets is opened after all the clears, so the new rows go into
            // tables already emptied for this code.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn, strXmlReadCmiArg.strArg);
            // The print table's recordset is opened like the others, although the Excel path
            // writes only the header, label and line tables.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp, strXmlReadCmiArg.strArg);

            // Resets the sheet row index so the first read hits row zero of the loaded data.
            strXmlReadCmiArg.strImpFactXls.lNoLigneExcel = 0; // Indice intial.
        }
        //*************************************************************************
        // On ferme tous les Recordset des tables Temporaires
        //*************************************************************************
        public void CloseRecordSetRcdDestImportFacturesViaXmlOrXls(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Closes the same nine recordsets opened in PreparerImportFacturesViaXmlOrXls, in the
            // same order, once per import after the last row.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfa, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfi, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfl, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfe, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfv, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfz, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfr, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfn, strXmlReadCmiArg.strArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strImpFactXls.strRcdDestTfp, strXmlReadCmiArg.strArg);
        }
        //*************************************************************************
        // Transfert des enregistements de Excel vers l' ensemble des tables temporaires TempFacture, TempLigFacLibelle, TempLigneFacture.
        //*************************************************************************
        private void TransfererAllFacturesInTfaTfiTfl(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Clears this application code's rows from all nine temporary tables and reopens their
            // recordsets before any row is read, so a previous run's leftovers never reach the
            // procedure.
            PreparerImportFacturesViaXmlOrXls(ref strXmlReadCmiArg);

            // An empty sheet skips the loop, so the temporary tables stay empty after the clear
            // above.
            if (strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.lRecordCount() > 0)
            {
                // MoveFirst puts the cursor on the first row, matching lNoLigneExcel, which
                // PreparerImportFacturesViaXmlOrXls set to zero.
                strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.MoveFirst();
                bool trouve = false;
                // Walks the sheet row by row until the data source reports EOF; the flag named
                // trouve only ends the loop, it does not mean a match was found.
                while (trouve == false)
                {
                    // EOF is checked before each row, so after the last MoveNext the loop ends
                    // without reading past the data.
                    if (!strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.EOF())
                    {
                        // The progress counter shown to the user advances for every sheet row,
                        // accepted or not.
                        ClassesDAO.Quadratus01.AffCpteurRecupZentera(ref strXmlReadCmiArg, "Factures");
                        // RAZ des tables structurées.
                        RazStructTables.RazStruTableTempFacture(strXmlReadCmiArg.strImpFactXls.strTfa);
                        // All three structures are reset each pass, so a field left unread for
                        // this row cannot carry the previous row's value into the new record.
                        RazStructTables.RazStruTableTempLigFacLibelle(strXmlReadCmiArg.strImpFactXls.strTfi);
                        RazStructTables.RazStruTableTempLigneFacture(strXmlReadCmiArg.strImpFactXls.strTfl);

                        // The shared record number is incremented for every sheet row, including
                        // rows rejected below, so numbers stored in TempFacture can have gaps but
                        // never repeat within one run.
                        strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl += 1;
                        // The header fields are read and checked first; the label and line rows
                        // are built only for a row accepted here, because they copy the
                        // identifier, codes and GUID from the header structure.
                        if (bTransfOneEnregExcelInTfa(ref strXmlReadCmiArg))
                        {
                            // The label copies the identifier and GUID from the header structure,
                            // so it must run after bTransfOneEnregExcelInTfa has defaulted them.
                            TransfOneEnregExcelInTfi(ref strXmlReadCmiArg);
                            // The line also copies header values and form defaults, so it follows
                            // the header read for the same reason.
                            TransfOneEnregExcelInTfl(ref strXmlReadCmiArg);
                            // Header, label and line are written in this order for each accepted
                            // row and all three reuse the shared record number, so the procedure
                            // can pair them by number.
                            AddOneEnregInTempFacture(ref strXmlReadCmiArg);
                            // The label row is written right after the header, both using the
                            // shared number.
                            AddOneEnregInTempLigFacLibelle(ref strXmlReadCmiArg);
                            // The line counter is set to the shared number instead of counting on
                            // its own, because each sheet row gives exactly one invoice line.
                            strXmlReadCmiArg.strImpFactXls.lNoEnregTfl = strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl;
                            // The line is written last, with its own counter now equal to the
                            // shared number.
                            AddOneEnregInTempLigneFacture(ref strXmlReadCmiArg);
                        }
                        // The DataRow index and the recordset cursor move together;
                        // szRenvOneCelluleExcelRecupFacture reads by this index, so skipping
                        // either increment would read the wrong row.
                        strXmlReadCmiArg.strImpFactXls.lNoLigneExcel += 1;
                        // Moving the data source after the index keeps the two aligned for the
                        // next pass.
                        strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.MoveNext();
                    }
                    else
                    {
                        // Setting the flag ends the loop on the pass after the last row.
                        trouve = true;
                    }
                }
            }

            // The recordsets are closed even when the sheet is empty, because
            // PreparerImportFacturesViaXmlOrXls has already opened them.
            CloseRecordSetRcdDestImportFacturesViaXmlOrXls(ref strXmlReadCmiArg);
        }
        #endregion Recupere datas from Excel

        #region Execution sp from new datas from Excel
        //*************************************************************************
        // Tester import Factures à réussi.
        //*************************************************************************
        private bool bTesterImportFacturesReussi(ref StruArg strArgArg, string szCodeAppliArg)
        {
            // The result defaults to nothing until the flag is read or the catch sets false.
            bool bTemp;

            // A new NumAutoUser01 is built on each call with the same arguments and classes as
            // this object.
            BillingDAO.LibrariesBdd.NumAutoUser01 clsMyNumAutoUser = new BillingDAO.LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);
            // The flag read is the one for the given application code, the code under which the
            // procedure ran.
            try
            {
                // Any error while reading the flag counts as failure, and this dialog does not end
                // the program.
                bTemp = clsMyNumAutoUser.bGetFlagNauImportFacturesOK(ref strArgArg, ref szCodeAppliArg, 1);
            }
            catch (Exception ex)
            {
                // A read error is treated as a failed import, so the caller shows the failure
                // message.
                bTemp = false;
                // The dialog does not end the program, so the caller's failure report still runs.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesterImportFacturesReussi", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            // True only when the flag was read and reported success.
            return bTemp;
        }
        //*************************************************************************
        // Verif datas for factures dans les tables TempFacture, TempLigFacLibelle, TempLigneFacture.
        // On transfert ces datas puis on supprime les datas des tables temporiares. 
        //*************************************************************************
        public void TransfererTfaTfiTflInTablesPermanentes(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The SQL text is built by appending the three formatted arguments to the EXECUTE
            // statement.
            string szSql;

            // The procedure takes the workstation id, the application code and the number of
            // decimals for money, in this order.
            szSql = "EXECUTE procGILancerImportFactures ";
            // The user id and application code go through the string formatter and the decimal
            // count through the integer formatter, matching the procedure's parameter types.
            szSql += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), true);
            szSql += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport, true);
            // The money decimal count comes from the library, so the procedure works with the same
            // precision as the rest of the application.
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false);
            // The procedure result is not read here; success is checked afterwards through a flag
            // that it is expected to set.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strXmlReadCmiArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            // A failed import is logged with the full SQL text and reported to the user, but no
            // exception is thrown, so the caller carries on.
            if (!(bTesterImportFacturesReussi(ref strXmlReadCmiArg.strArg, strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport)))
            {
                // The full SQL text is written to the local error log, so the failing call can be
                // repeated with the same arguments.
                ClassesDAO.CopyLibraries.logErreur("Retour d'erreur récuperation temps Excel/Quadratus", szSql, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.None);
                // The user message is built in two lines and shown through DialogMess.
                string szMessageAffVpdTemp = "Une erreur est survenue lors de la récupération des factures.\r\n";
                szMessageAffVpdTemp += "Veuillez appeler le service d'assistance Contoso Compta.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessageAffVpdTemp, "Contoso Compta");
            }
        }
        //*************************************************************************
        // Preparer Import valeurs pour Xls et Xml. 
        //*************************************************************************
        public void PreparerImportDatasForXlsAndXml(ref StruXmlReadCmi strXmlReadCmiArg, string szCodeAppliArg)
        {
            // The separator is taken from the machine settings once per import and used for every
            // numeric cell.
            strXmlReadCmiArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
            // All record counters restart at zero, so numbers are unique only within one run and
            // one application code.
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl = 0;
            // The Tfi and Tfp tables have no counter here because their rows use the shared
            // number.
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfv = 0;
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfz = 0;
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfn = 0;
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfr = 0;
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfe = 0;
            strXmlReadCmiArg.strImpFactXls.lNoEnregTfl = 0;
            // Every writer reads this code into its CodeApplication column, and the clears and the
            // procedure use it too.
            strXmlReadCmiArg.strImpFactXls.szCodeAppliForImport = szCodeAppliArg;
            // Marks the target as SQL Server.
            strXmlReadCmiArg.bSqlServer = true;
        }
        //*************************************************************************
        // Preparer Import valeurs pour Excel. 
        //*************************************************************************
        private void PreparerImportDatasFromExcel(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // The helper builds the connection command for reading the Excel file.
            BillingDAO.Libraries.ClsOpenXlsWithAdo01 clsClsOpenXlsWithAdo01 = new BillingDAO.Libraries.ClsOpenXlsWithAdo01(ArgumentsDAO, ClassesDAO);

            // Excel imports always use the application code "IMPORT_FACTURE", which scopes both
            // the clearing of the tables and the procedure call.
            PreparerImportDatasForXlsAndXml(ref strXmlReadCmiArg, "IMPORT_FACTURE");
            //***************************************
            // 26122019 Mis en fonction.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            //***************************************          
            clsClsOpenXlsWithAdo01.gvszNameFeuilleExcelVpdFrm = strXmlReadCmiArg.strImpFactXls.szNameFeuilleExcelFrm; // "Facture"
            // The sheet name and file path from the form are handed to the helper before it
            // prepares its command.
            clsClsOpenXlsWithAdo01.gvszPathFileNameExcelVpdFrm = strXmlReadCmiArg.strImpFactXls.szPathFileNameExcelFrm;
            // PrepareConnAndCommand fills gszCommand, which LoadDatas uses below.
            clsClsOpenXlsWithAdo01.PrepareConnAndCommand();
            // The connection starts as null and is filled through the ref argument of the next
            // call.
            SqlConnection oCnn = default(SqlConnection);
            // It uses the same connection selector value 3 as OuvrirBaseSqlServerADO above.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oCnn, 3);
            // The sheet name is suffixed with "$", the form a sheet name takes in a query against
            // an Excel file.
            strXmlReadCmiArg.strImpFactXls.clsForDataComboXls.LoadDatas(oCnn, clsClsOpenXlsWithAdo01.gszCommand, strXmlReadCmiArg.strImpFactXls.szNameFeuilleExcelFrm + "$"); // "Facture$"
            // The connection is only needed while loading; the rows stay in memory afterwards.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oCnn);
        }
        //*************************************************************************
        // Fonction principale.
        //*************************************************************************
        public void LancerRecupererDonneesFacturesFromFileExcel(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The status line is prepared before the first progress message is shown.
                ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
                // The first progress message is shown before the load and the clearing of the
                // temporary tables start.
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                // Order matters: prepare and load, fill the temporary tables, run the procedure,
                // then close the database.
                PreparerImportDatasFromExcel(ref strXmlReadCmiArg);
                // The temporary tables are filled from the rows loaded in memory, then their
                // recordsets are closed.
                TransfererAllFacturesInTfaTfiTfl(ref strXmlReadCmiArg);
                // The procedure runs only after the recordsets are closed, so it sees every saved
                // temporary row.
                TransfererTfaTfiTflInTablesPermanentes(ref strXmlReadCmiArg);
                // The database opened in PreparerImportDatasFromExcel is closed only when no step
                // has thrown.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
                // The progress window is hidden at the end of a run that completes without an
                // exception.
                ArgumentsDAO.CacherFenFrmMain01();
            }
            catch (Exception ex)
            {
                // The message includes the sheet row index reached, to locate the failing row;
                // this dialog ends the program.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerRecupererDonneesFacturesFromFileExcel", "No ligne Excel " + Convert.ToString(strXmlReadCmiArg.strImpFactXls.lNoLigneExcel), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion Execution sp from new datas from Excel

    }
    //******************************
}
// fin de RecupXlsFactures01
//******************************
