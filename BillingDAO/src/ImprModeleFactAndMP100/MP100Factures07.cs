/*
 * Imports the credit transfer lines of a pain.001.001.02 XML file into two temporary tables, one
 * import row and one bank-detail row per CdtTrfTxInf node. It can later undo that import by
 * clearing the settlement date of each matching invoice and deleting the file. It also undoes SEPA
 * direct debit batches: it walks their header and line rows, clears settlement dates on invoices
 * or schedule rows, runs a deletion procedure and removes the XML files. State travels in
 * StruXmlReadCmi or StruPrlvtSepa, passed by ref, which hold arguments, recordsets and row
 * structures. Each entry point opens the database before any recordset or update and closes it at
 * the end.
 */
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Data.SqlClient;
using System.Xml;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Every method works through ClassesDAO and the structures passed to it, so an instance keeps
    /// no per-run data in its own fields.
    /// </summary>
    public class MP100Factures07
    {
        /// <summary>
        /// Helper objects shared by all methods; they are set only in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// Keeps the two argument holders and builds the helpers from them. ExportDossierCoala01
        /// takes only DatasCopyFilesOdbcVALBEDOR from ArgumentsDAO, while ReecritAjoutEnreg01 and
        /// Devise01 take both holders.
        /// </summary>
        public MP100Factures07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);

        }

        /// <summary>
        /// Opens rcdTimOrig and rcdTirOrig on the query text that RenvQryTablesTempo01 builds for
        /// the import and RIB temporary tables of the current application code. The database must
        /// already be open. SupprFileXmlEBICSWithTimTir then reads rcdTimOrig, and the caller
        /// closes both recordsets. An exception is reported and swallowed, so the caller goes on
        /// with whatever recordsets were opened.
        /// </summary>
        private void PreparerTablesForXmlEbicsRead(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                string szBuffer = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempImportMP100(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.rcdTimOrig, szBuffer, strXmlReadCmiArg.strArg);

                szBuffer = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempRIB(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strXmlReadCmiArg.rcdTirOrig, szBuffer, strXmlReadCmiArg.strArg);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "PreparerTablesForXmlEbicsRead", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Splits a RfrdDocNb value on its dashes. The text before the first dash becomes the
        /// numeric invoice record number, and the text between the first and second dash becomes
        /// the piece number. For "123-F45-X", InStr gives 4, so "123" is converted and "F45-X" is
        /// left; its dash is at 4, which gives the piece "F45".
        /// </summary>
        private void RensNoEnregPieceFactureWithStruXmlReadCmi(ref StruXmlReadCmi strXmlReadCmiArg, string vszBufferArg)
        {
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszBufferArg))
            {
                string vszBufferTest;

                int vintPosTest = Strings.InStr(vszBufferArg, "-");
                // InStr is 1-based and returns 0 when no dash is found, so "> 1" also rejects a
                // dash in first position, which would leave an empty number; in both cases nothing
                // is set.
                if (vintPosTest > 1)
                {
                    vszBufferTest = Strings.Mid(vszBufferArg, 1, vintPosTest - 1);
                    strXmlReadCmiArg.strTim.vlTimNoEnregFac = ClassesDAO.LibraryXml.vlRenvoieUnEltFromXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, vszBufferTest, 1, EnumEndPrgException.No);
                    // Goes on only when characters follow the first dash; for "123-" the record
                    // number is set but the piece number keeps the value it had after the reset.
                    if (Strings.Len(vszBufferArg) > vintPosTest)
                    {
                        vszBufferTest = Strings.Mid(vszBufferArg, vintPosTest + 1);
                        int vintPosTest1 = Strings.InStr(vszBufferTest, "-");
                        // With a single dash, as in "123-F45", no second dash is found and the
                        // piece number stays unset.
                        if (vintPosTest1 > 1)
                        {
                            strXmlReadCmiArg.strTim.vszTimNumeroPiece = Strings.Mid(vszBufferTest, 1, vintPosTest1 - 1);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Takes the text after the last dash of the Ustrd value and converts it as the invoice
        /// date, so "REF-A-xyz" passes "xyz" to vRenvoieUnEltFromXmlCmiForDate. A value with no
        /// dash sets nothing, and a trailing dash passes an empty string.
        /// </summary>
        private void RensDateFactureWithStruXmlReadCmi(ref StruXmlReadCmi strXmlReadCmiArg, string vszBufferArg)
        {
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszBufferArg))
            {
                string vszBufferTest;

                // A start of -1 makes InStrRev search from the end of the string, so the last dash
                // is found, not the first.
                int vintPosTest = Strings.InStrRev(vszBufferArg, "-", -1);
                if (vintPosTest > 0)
                {
                    vszBufferTest = Strings.Mid(vszBufferArg, vintPosTest + 1);
                    strXmlReadCmiArg.strTim.vTimFacDateFacture = ClassesDAO.LibraryXml.vRenvoieUnEltFromXmlCmiForDate(vszBufferTest, 11, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }
            }
        }

        /// <summary>
        /// Copies the fields of the current CdtTrfTxInf node (objBookNodeTP, set by
        /// ReadDatasXmlEBICSVersTimTir) into strTim and strTir. Each XPath is relative to that
        /// node, and a missing element leaves its field as it was reset before the call. An
        /// exception is reported and stops reading the rest of this node only, because the caller
        /// still writes both rows afterwards.
        /// </summary>
        private void ReadLinesXmlEbics(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                XmlNode objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("PmtId/InstrId");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTim.vszTimLibelleLigne = objNodeTest.InnerText;
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Strd/RfrdDocAmt/DuePyblAmt");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTim.vlfTimMontantDebit = ClassesDAO.LibraryXml.vlfRenvoieUnEltFromXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, objNodeTest.InnerText, 1, EnumEndPrgException.No);
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("CdtrAgt/FinInstnId/BIC");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTir.vszTirCodeBICDossier = objNodeTest.InnerText;
                }

                // Both forms are kept: the raw IBAN, and a copy spaced by szFormateIBANWithSpace
                // after it passes through szNullVide.
                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("CdtrAcct/Id/IBAN");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTir.vszTirIBANDossierNonFormate = objNodeTest.InnerText;
                    strXmlReadCmiArg.strTir.vszTirIBANDossierFormate = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strTir.vszTirIBANDossierNonFormate));
                }

                // RfrdDocNb carries both the invoice record number and the piece number, separated
                // by dashes; RensNoEnregPieceFactureWithStruXmlReadCmi splits them.
                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Strd/RfrdDocInf/RfrdDocNb");
                if (objNodeTest != null)
                {
                    RensNoEnregPieceFactureWithStruXmlReadCmi(ref strXmlReadCmiArg, objNodeTest.InnerText);
                }

                // The invoice date is taken from the unstructured remittance text after its last
                // dash. The due date below comes from RfrdDocRltdDt, and its converter receives a
                // different numeric argument.
                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Ustrd");
                if (objNodeTest != null)
                {
                    RensDateFactureWithStruXmlReadCmi(ref strXmlReadCmiArg, objNodeTest.InnerText);
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Strd/RfrdDocRltdDt");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTim.vTimDateEcheance = ClassesDAO.LibraryXml.vRenvoieUnEltFromXmlCmiForDate(objNodeTest.InnerText, 10, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Strd/Invcr/Id/OrgId/PrtryId/Id");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTim.vszTimCodeDossier = objNodeTest.InnerText;
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("RmtInf/Strd/Invcr/Nm");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTim.vszTimLibelleDossier = objNodeTest.InnerText;
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("Cdtr/PstlAdr/Ctry");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTir.vszTirCodePaysAdresseDossier = objNodeTest.InnerText;
                }

                objNodeTest = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectSingleNode("Cdtr/PstlAdr/AdrLine");
                if (objNodeTest != null)
                {
                    strXmlReadCmiArg.strTir.vszTirAdresseDossier = objNodeTest.InnerText;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadLinesXmlEbics", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Selects every CdtTrfTxInf node and, for each one, resets strTim and strTir, fills them
        /// from the node, then adds one row to each temporary table. An empty selection writes
        /// nothing. An exception is reported and ends the loop, so nodes after the failing one are
        /// not written.
        /// </summary>
        private void ReadDatasXmlEBICSVersTimTir(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The path is evaluated from the loaded document, so only CdtTrfTxInf elements
                // under Document/pain.001.001.02/PmtInf are imported.
                strXmlReadCmiArg.strReadXml.objNodesTP = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("Document/pain.001.001.02/PmtInf/CdtTrfTxInf");
                foreach (XmlNode objNodeX in strXmlReadCmiArg.strReadXml.objNodesTP)
                {
                    strXmlReadCmiArg.strReadXml.objBookNodeTP = objNodeX;

                    // Redim des tables temporaires
                    RazStructTables.RazStruTableTempImportMP100(strXmlReadCmiArg.strTim);
                    RazStructTables.RazStruTableTempRIB(strXmlReadCmiArg.strTir);
                    // Reading after the reset means a field absent from this node stays empty
                    // rather than carrying the previous transaction's value.
                    ReadLinesXmlEbics(ref strXmlReadCmiArg);

                    // The counter starts at 0 in LancerTransfertXmlEBICSVersTimTir, so nodes get
                    // record numbers 1, 2, 3 and so on in document order. The same number goes to
                    // both rows, which ties an import row to its bank-detail row.
                    strXmlReadCmiArg.lNoEnregTim = strXmlReadCmiArg.lNoEnregTim + 1;
                    strXmlReadCmiArg.strTim.vszTimNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                    strXmlReadCmiArg.strTim.vszTimCodeApplication = strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                    strXmlReadCmiArg.strTim.vlTimNoEnreg = strXmlReadCmiArg.lNoEnregTim;

                    // AddNew, then the field filling, then Update: the fill writes into the
                    // recordset's pending new row, so it must come between the two calls.
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTim, strXmlReadCmiArg.strArg);
                    ClassesDAO.RensEnregTables01.RensEnregTableTempImportMP100(ref strXmlReadCmiArg.strRcdDestTim.rcdDest, ref strXmlReadCmiArg.strTim);
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTim, strXmlReadCmiArg.strArg);

                    strXmlReadCmiArg.strTir.vszTirNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                    strXmlReadCmiArg.strTir.vszTirCodeApplication = strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                    strXmlReadCmiArg.strTir.vlTirNoEnreg = strXmlReadCmiArg.lNoEnregTim;

                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTir, strXmlReadCmiArg.strArg);
                    ClassesDAO.RensEnregTables01.RensEnregTableTempRIB(ref strXmlReadCmiArg.strRcdDestTir.rcdDest, ref strXmlReadCmiArg.strTir);
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTir, strXmlReadCmiArg.strArg);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadDatasXmlEBICSVersTimTir", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Runs an import end to end. It sets up a fresh StruXmlReadCmi, opens the database,
        /// deletes the temporary rows of this application code and resets the destination
        /// recordsets. It then loads and parses the file when it exists, releases the XML document
        /// and closes the recordsets and the database. If the file is missing, no rows are written
        /// but the temporary tables are still emptied. An exception releases the XML document and
        /// is reported.
        /// </summary>
        public void LancerTransfertXmlEBICSVersTimTir(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmi = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            try
            {
                strXmlReadCmi.Initialize();

                strXmlReadCmi.strArg = strArgArg;
                strXmlReadCmi.strReadXml.iTypeTrait = 9;
                strXmlReadCmi.strReadXml.bWriteFileXmlAmi = false;
                strXmlReadCmi.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmi.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();

                // Reset so that record numbers restart at 1 for each import.
                strXmlReadCmi.lNoEnregTim = 0;

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmi.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Existing rows for this application code are deleted first, so the temporary
                // tables hold only this file's transactions.
                ClassesDAO.SupprTablesTemp01.SupprTempImportMP100(strXmlReadCmi.strArg, strXmlReadCmi.strArg.strArgConst.vszCodeAppliCptaImprFact);
                ClassesDAO.SupprTablesTemp01.SupprTempRIB(strXmlReadCmi.strArg, strXmlReadCmi.strArg.strArgConst.vszCodeAppliCptaImprFact);

                // On ferme les rcdSets sinon on a le message :
                // ADODB.Recordset: Le fournisseur ne prend pas en charge curseur de type demandé.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmi.strRcdDestTim, strXmlReadCmi.strArg);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmi.strRcdDestTir, strXmlReadCmi.strArg);

                string vszFileNameTest = ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmi.strArg.strArgTrait.vszPathFileNameXmlEbicsFrm);
                // bTesteExisteFichierWithFSO is called with dialog display enabled; when it
                // returns false, loading and parsing are skipped and the method goes straight to
                // cleanup.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszFileNameTest, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                {
                    strXmlReadCmi.strReadXml.szPathFileNameXmlRead = vszFileNameTest;
                    ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmi.strReadXml, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
                    ReadDatasXmlEBICSVersTimTir(ref strXmlReadCmi);
                }
                // The DOM is released on both paths, here and in the catch, so a loaded file is
                // not held once the method returns.
                strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();

                // The destination recordsets are closed only after the parsing loop has written
                // all its rows.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmi.strRcdDestTim, strXmlReadCmi.strArg);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmi.strRcdDestTir, strXmlReadCmi.strArg);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmi.strArg.strTbaSql);

            }
            catch (Exception ex)
            {
                strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerTransfertXmlEBICSVersTimTir", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Clears the settlement date of one invoice schedule row, identified only by its record
        /// number, giving "faeNoEnreg = &lt;number&gt; And faeDateReglement Is Not NULL" as the
        /// condition. The Is Not NULL test limits the update to a row that still has a date, so a
        /// row already cleared is left untouched. The database must already be open through
        /// strTbaSql.
        /// </summary>
        public void SetDateReglementToNullForOneEcheanceFacture(ref StruArg strArgArg, int? vlNoEnregFaeArg)
        {
            string vszBuffer = "UPDATE FactureEcheancier SET faeDateReglement = NULL ";
            vszBuffer = vszBuffer + Strings.Space(1) + "Where" + Strings.Space(1);
            vszBuffer = vszBuffer + "faeNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFaeArg, false);
            vszBuffer = vszBuffer + " And faeDateReglement Is Not NULL";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszBuffer, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Clears one invoice's settlement date only when three things agree: its record number, a
        /// dossier whose dosCodeDossier equals the given code (through the Dossiers subquery), and
        /// its invoice date. A mismatch on any of them updates no row, so an import line whose
        /// dossier code or date differs from the invoice leaves it unchanged.
        /// </summary>
        public void SetDateReglementToNullForOneFacture(ref StruArg strArgArg, int? vlNoEnregFacArg, string szCodeDossierArg, DateTime? vDateFactureArg)
        {
            string vszBuffer = "UPDATE Factures SET facDateReglement = NULL ";
            vszBuffer += Strings.Space(1) + "Where" + Strings.Space(1);
            vszBuffer += "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
            vszBuffer += " And facNoEnregDos In (Select dosNoEnreg From Dossiers Where ";
            vszBuffer += "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg, false);
            vszBuffer += ")";
            vszBuffer += " And facDate = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFactureArg, false);
            vszBuffer += " And facDateReglement Is Not NULL";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszBuffer, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Walks every row of rcdTimOrig, which PreparerTablesForXmlEbicsRead must have opened. For
        /// each row it clears the settlement date of the invoice that the row's timNoEnregFac,
        /// timCodeDossier and timFacDateFacture point to. An empty recordset does nothing. The loop
        /// moves with MoveNext until EOF and leaves the recordset there for the caller to close.
        /// </summary>
        private void SupprFileXmlEBICSWithTimTir(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            if (strXmlReadCmiArg.rcdTimOrig.RecordCount > 0)
            {
                strXmlReadCmiArg.rcdTimOrig.MoveFirst();

                bool vbStop = false;
                while (!vbStop)
                {
                    // On reroule sur strXmlReadCmiArg.rcdTimOrig externe car c'était celui qui contenait 
                    // les lignes du fichier xml EBICS.
                    if (!strXmlReadCmiArg.rcdTimOrig.EOF)
                    {
                        SetDateReglementToNullForOneFacture(ref strXmlReadCmiArg.strArg, ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdTimOrig, "timNoEnregFac"),
                                                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdTimOrig, "timCodeDossier"), ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdTimOrig, "timFacDateFacture"));

                        strXmlReadCmiArg.rcdTimOrig.MoveNext();
                    }
                    else
                    {
                        vbStop = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the database, opens the temporary-table recordsets, clears the settlement dates
        /// they point to, then closes both recordsets and the database. The steps must run in this
        /// order, because the clearing loop reads rcdTimOrig.
        /// </summary>
        private void SetFacDateReglementToNullWithSupprFileXmlEBICS(ref StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmi = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            try
            {
                strXmlReadCmi.Initialize();
                strXmlReadCmi.strArg = strArgArg;

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmi.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                PreparerTablesForXmlEbicsRead(ref strXmlReadCmi);
                SupprFileXmlEBICSWithTimTir(ref strXmlReadCmi);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmi.rcdTimOrig);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmi.rcdTirOrig);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmi.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SetFacDateReglementToNullWithSupprFileXmlEBICS", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Undoes an import. Settlement dates are cleared from the rows still held in the temporary
        /// import table, then the XML file named in the arguments is deleted if it exists. Date
        /// clearing does not depend on the file, so it runs even when the file is already gone.
        /// </summary>
        public void LancerSupprFileXmlEBICSWithTimTir(StruArg strArgArg)
        {
            SetFacDateReglementToNullWithSupprFileXmlEBICS(ref strArgArg);

            string vszFileNameTest = ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgTrait.vszPathFileNameXmlEbicsFrm);
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszFileNameTest, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(vszFileNameTest, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
            }
        }

        /// <summary>
        /// Invoice-level variant used for direct debit lines: it matches the invoice by record
        /// number alone, without the dossier and date checks of
        /// SetDateReglementToNullForOneFacture.
        /// </summary>
        private void SetDateReglementToNullForOneFactureWithPsl(ref StruArg strArgArg, int? vlNoEnregFacArg)
        {
            string vszBuffer = "UPDATE Factures SET facDateReglement = NULL ";
            vszBuffer += Strings.Space(1) + "Where" + Strings.Space(1);
            vszBuffer += "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFacArg, false);
            vszBuffer += " And facDateReglement Is Not NULL";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszBuffer, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Loads every line of direct debit header strPse.vlPseNoEnreg, joined to that header and
        /// sorted by pslNumeroLigneEcheance, and clears the settlement date each line refers to. A
        /// line whose schedule record number is zero after lNullZero clears the invoice date
        /// through pslNoEnregFac; otherwise only the schedule row through pslNoEnregFae is cleared.
        /// rcdPsl is closed at the end, including when there are no lines.
        /// </summary>
        private void SetFacDateReglementToNullOnePseBoucle(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Resetting the dossier first keeps a dossier held from an earlier header or call from
            // being taken for the first line's.
            RazStructTables.RazStruTableDossiers(strPrlvtSepaArg.strDosDossier);

            string vszBuffer = "Select * From PrlvtSepaEntete As Pse01 ";
            vszBuffer += "Inner Join PrlvtSepaLigne As Psl01 On (Psl01.pslNoEnregPse = Pse01.pseNoEnreg) ";
            vszBuffer += "Where Pse01.pseNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNoEnreg, false);
            vszBuffer += " Order By Psl01.pslNumeroLigneEcheance";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPrlvtSepaArg.rcdPsl, vszBuffer, strPrlvtSepaArg.strArg);
            if (strPrlvtSepaArg.rcdPsl.RecordCount > 0)
            {
                strPrlvtSepaArg.rcdPsl.MoveFirst();

                bool vbStop = false;
                while (!vbStop)
                {
                    if (!strPrlvtSepaArg.rcdPsl.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(strPrlvtSepaArg.rcdPsl, ref strPrlvtSepaArg.strPsl);
                        // Each joined row also carries the header columns, so strPse is refreshed
                        // from the same row.
                        ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(strPrlvtSepaArg.rcdPsl, ref strPrlvtSepaArg.strPse);

                        // The dossier is looked up only when the line's dossier number differs
                        // from the one held, so consecutive lines of the same dossier share one
                        // lookup; for lines with dossiers 7, 7, 9 it is looked up twice.
                        if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDosDossier.vlDosNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strPsl.vlPslNoEnregDos))
                        {
                            strPrlvtSepaArg.strDosDossier.vlDosNoEnreg = strPrlvtSepaArg.strPsl.vlPslNoEnregDos;
                            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDosDossier);
                        }

                        if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strPsl.vlPslNoEnregFae) == 0)
                        {
                            SetDateReglementToNullForOneFactureWithPsl(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.strPsl.vlPslNoEnregFac);
                        }
                        else
                        {
                            SetDateReglementToNullForOneEcheanceFacture(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.strPsl.vlPslNoEnregFae);
                        }

                        strPrlvtSepaArg.rcdPsl.MoveNext();
                    }
                    else
                    {
                        vbStop = true;
                    }
                }
            }
            strPrlvtSepaArg.rcdPsl.Close();
        }

        /// <summary>
        /// For supra-debit strPsa.vlPsaNoEnreg, loads all its headers. For each one it clears the
        /// settlement dates of that header's lines through SetFacDateReglementToNullOnePseBoucle,
        /// then deletes the header's XML file. The path is the folder that
        /// szRenvPathEntiteGestIntPrelevementSepa returns for szCodeEntitePrlvt, passed through
        /// szRajouteAntiBarre, with vszPseFileNameXml appended.
        /// </summary>
        private void SetFacDateReglementToNullOnePsaBoucle(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            RazStructTables.RazStruTableDossiers(strPrlvtSepaArg.strDosDossier);

            string vszBuffer = "Select * From PrlvtSepaEntete As Pse01 ";
            vszBuffer += "Where Pse01.pseNoEnregPsa = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPrlvtSepaArg.rcdPse, vszBuffer, strPrlvtSepaArg.strArg);
            if (strPrlvtSepaArg.rcdPse.RecordCount > 0)
            {
                strPrlvtSepaArg.rcdPse.MoveFirst();

                bool vbStop = false;
                while (!vbStop)
                {
                    if (!strPrlvtSepaArg.rcdPse.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(strPrlvtSepaArg.rcdPse, ref strPrlvtSepaArg.strPse);
                        // The inner call opens and closes its own recordset rcdPsl and resets
                        // strDosDossier, so it does not disturb rcdPse, which this loop is still
                        // walking.
                        SetFacDateReglementToNullOnePseBoucle(ref strPrlvtSepaArg);

                        vszBuffer = ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepaArg.strArg, strPrlvtSepaArg.szCodeEntitePrlvt);
                        vszBuffer = ClassesDAO.CopyLibrary.szRajouteAntiBarre(vszBuffer) + strPrlvtSepaArg.strPse.vszPseFileNameXml;
                        // A missing file only produces a message from SupprOneFilePrlvtXmlSepa,
                        // and the loop continues with the next header.
                        SupprOneFilePrlvtXmlSepa(vszBuffer);

                        strPrlvtSepaArg.rcdPse.MoveNext();
                    }
                    else
                    {
                        vbStop = true;
                    }
                }
            }
            strPrlvtSepaArg.rcdPse.Close();
        }

        /// <summary>
        /// Opens the database, clears settlement dates for the chosen scope, runs the matching
        /// stored procedure, then closes the database. The procedure gets the record number and a
        /// second argument from iRenvIntegerWithBoolean(true). Any other enum value only opens and
        /// closes the database.
        /// </summary>
        private void SetFacDateReglementToNullWithPsaPsePsl(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaSupprData enumPrlvtSepaSupprDataArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            string vszBuffer;
            switch (enumPrlvtSepaSupprDataArg)
            {
                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneSupraPrlvtInHisto:
                    // The procedure call below runs whether or not the supra-debit data could be
                    // read, but dates are cleared only when it was.
                    if (ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromDbComboInStruPrlvtSepa(ref strPrlvtSepaArg, false))
                    {
                        SetFacDateReglementToNullOnePsaBoucle(ref strPrlvtSepaArg);
                    }

                    // Dates are cleared before the procedure runs, while the header and line rows
                    // the loops read are still in place.
                    vszBuffer = "EXECUTE procGISupprimerOnePrlvtSepaOnPsa " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnreg, true);
                    vszBuffer += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszBuffer, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    break;

                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvtInHisto:
                    // The header number comes from the current row of the file list. The header
                    // record is read back, and its lines are processed only when that lookup
                    // succeeds; the procedure still runs with that number either way.
                    ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                    strPrlvtSepaArg.strPse.vlPseNoEnreg = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoEnregPse;
                    if (ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaEnteteWithNoEnreg(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse))
                    {
                        SetFacDateReglementToNullOnePseBoucle(ref strPrlvtSepaArg);
                    }

                    vszBuffer = "EXECUTE procGISupprimerOnePrlvtSepaOnPse " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNoEnreg, true);
                    vszBuffer += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszBuffer, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    break;

            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Deletes one direct debit XML file if it exists. Otherwise it shows a message that names
        /// the path and says the file cannot be deleted, then returns without error.
        /// </summary>
        private void SupprOneFilePrlvtXmlSepa(string szPathFileNameXmlArg)
        {
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameXmlArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathFileNameXmlArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
            }
            else
            {
                string vszBufferMessage = "Le fichier " + szPathFileNameXmlArg + "\r\n";
                vszBufferMessage += "n'existe pas : il ne peut être supprimé.";
                ClassesDAO.CopyLibrary.DialogMess(true, vszBufferMessage, "Sage Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Entry point for the direct debit deletion choices. The supra-debit case clears dates,
        /// runs the procedure and deletes each header's file inside its loop, so no file is left to
        /// delete here. The history-file case resolves the file path first, then clears dates and
        /// runs the procedure, then deletes the file. The current-file case only deletes the file
        /// at strFileSepaExistant.szPathFileNamePrlvt, and the two grid cases do nothing here.
        /// </summary>
        public void LancerSupprFileXmlSepaWithTimTir(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaSupprData enumPrlvtSepaSupprDataArg)
        {
            string vszBuffer;
            bool bFileXmlASupp = false;

            vszBuffer = "";
            switch (enumPrlvtSepaSupprDataArg)
            {
                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneSupraPrlvtInHisto:
                    SetFacDateReglementToNullWithPsaPsePsl(ref strPrlvtSepaArg, enumPrlvtSepaSupprDataArg);
                    bFileXmlASupp = false;
                    break;

                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvtInHisto:
                    ClassesDAO.PrelvtSEPA12.RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref strPrlvtSepaArg);
                    // The path is resolved from the row just loaded by
                    // RensStruOneLinePrlvtSepaFilesWithCurrentRow, before
                    // SetFacDateReglementToNullWithPsaPsePsl runs its deletion procedure.
                    vszBuffer = ClassesDAO.PrelvtSEPA01.szRenvPathFileNamePrlvtExistant(ref strPrlvtSepaArg, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);
                    SetFacDateReglementToNullWithPsaPsePsl(ref strPrlvtSepaArg, enumPrlvtSepaSupprDataArg);
                    bFileXmlASupp = true;
                    break;

                // No dates or database rows are touched for this choice; only the file is removed.
                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvt:
                    vszBuffer = ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strFileSepaExistant.szPathFileNamePrlvt);
                    bFileXmlASupp = true;
                    break;

                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneLineGrid:
                    break;

                case EnumPrlvtSepaSupprData.ciPrlvtSepaSupprAllLinesInGrid:
                    break;
            }

            // The flag is true only in the two cases that set vszBuffer, so cases that leave it
            // empty never call SupprOneFilePrlvtXmlSepa.
            if (bFileXmlASupp)
            {
                SupprOneFilePrlvtXmlSepa(vszBuffer);
            }
        }
    }
}
