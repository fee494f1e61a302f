/*
 * Imports a SEPA direct debit initiation XML file (ISO 20022 CstmrDrctDbtInitn) into two temporary
 * tables, writing one pair of rows for each DrctDbtTxInf transaction.
 * LancerTransfertXmlSepaVersTimTir opens the database and empties both tables for the application
 * code. It then loads the file, reads the group header, and reads every PmtInf block, and each
 * block drives the loop over its own transactions. A StruXmlReadCmi passed by ref carries the
 * loaded DOM, the current header, block and transaction nodes, the two row structures and the
 * running record counter. The caller's StruPrlvtSepa carries the header and block values down to
 * every transaction row.
 */
using System;
using System.Xml;
using CalneLia.BillingCore.Database;

namespace BillingDAO.PrelvtSEPA
{
    /// <summary>
    /// Keeps only helper objects in its fields. All reading state lives in the structures passed by
    /// ref between the private methods, and everything starts from the single public entry method.
    /// </summary>
    public class PrelvtSEPA03
    {
        /// <summary>
        /// Argument and helper-library objects supplied by the caller. ClassesDAO gives access to
        /// the XML, database, IBAN formatting and error-dialog helpers that every method here
        /// calls.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// RazStructTables is called on both row structures before each transaction is read. The
        /// other helpers are built in the constructor from the same two objects.
        /// </summary>
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Each helper receives the same ArgumentsDAO and ClassesDAO instances that this class
        /// stores.
        /// </summary>
        public PrelvtSEPA03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Splits remittance text shaped "date - piece - label" into the invoice date, piece number
        /// and label. Example: for "01/02/2024 - F12 - Rent", iPos is 12, so the date text is
        /// "01/02/2024". The trimmed remainder "F12 - Rent" gives iPos2 = 5, piece "F12 " and label
        /// "Rent".
        /// </summary>
        private void RensDatePieceFactureForSepa(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, string vszBufferArg)
        {
            // Nothing is set when bTesteIsNull judges the buffer null, so the fields keep the
            // values they had before this call.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszBufferArg))
            {
                string vszBufferLoc;
                // InStr is 1-based and returns 0 when no hyphen exists. Requiring iPos > 1
                // therefore needs a hyphen that is not the first character; otherwise no field is
                // set.
                Int32 iPos = Microsoft.VisualBasic.Strings.InStr(vszBufferArg, "-", Microsoft.VisualBasic.CompareMethod.Binary);

                if (iPos > 1)
                {
                    // Everything before the first hyphen is taken as the date, so the date text
                    // itself must contain no hyphen. The 3 is handed unchanged to the date
                    // conversion.
                    vszBufferLoc = Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(vszBufferArg, 1, iPos - 1));
                    strXmlReadCmiArg.strTim.vTimFacDateFacture
                        = ClassesDAO.LibraryXml.vRenvoieUnEltFromXmlCmiForDate(vszBufferLoc, 3,
                                                                               EnumEndPrgException.Yes);

                    // The piece number is looked for only when text follows the first hyphen. The
                    // remainder is trimmed before its own hyphen is searched, so leading spaces do
                    // not shift iPos2.
                    if (Microsoft.VisualBasic.Strings.Len(vszBufferArg) > iPos)
                    {
                        vszBufferLoc = Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(vszBufferArg, iPos + 1));
                        Int32 iPos2 = Microsoft.VisualBasic.Strings.InStr(vszBufferLoc, "-", Microsoft.VisualBasic.CompareMethod.Binary);
                        if (iPos2 > 1)
                        {
                            // The piece number is not trimmed, so a space before the second hyphen
                            // stays in it. Any further hyphens end up inside the label, because
                            // only two are split on.
                            strXmlReadCmiArg.strTim.vszTimNumeroPiece = Microsoft.VisualBasic.Strings.Mid(vszBufferLoc, 1, iPos2 - 1);
                            if (Microsoft.VisualBasic.Strings.Len(vszBufferLoc) > iPos2)
                            {
                                strXmlReadCmiArg.strTir.vszTirLfaLibelle = Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(vszBufferLoc, iPos2 + 1));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills strTim and strTir from the transaction node stored in
        /// strReadXml.objBookNodeDrctDbtTxInf. Block-level values are taken from strPrlvtSepaArg.
        /// </summary>
        private void ReadOneLineXmlSepa(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg,
                                        ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            try
            {
                // Block values are copied first so every row carries them. The EndToEndId read
                // below replaces this reference whenever the transaction has one.
                strXmlReadCmiArg.strTim.vszTimReferenceEcheanceSepa = strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vszReferenceEcheanceSepa;
                strXmlReadCmiArg.strTim.vszTimTypeSEPANew = strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vszTypeSEPANew;
                strXmlReadCmiArg.strTim.vTimDateEcheance = strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vDateEcheance;

                // Each lookup runs on the current transaction node. When an element is absent, its
                // target field keeps the value left by the reset and by the block-level copy.
                XmlNode objNodeLoc = ClassesDAO.LibraryXml
                                               .GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                             "/PmtId/InstrId", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTim.vszTimLibelleEcheanceNew = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/PmtId/EndToEndId", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTim.vszTimReferenceEcheanceSepa = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/InstdAmt", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    // The amount goes through the numeric conversion that receives strReadXml.
                    // That structure's decimal separator was set from the system at the start of
                    // the run.
                    strXmlReadCmiArg.strTim.vlfTimMontantDebit = ClassesDAO.LibraryXml.vlfRenvoieUnEltFromXmlCmiForNum(ref strXmlReadCmiArg.strReadXml,
                                                                                                                        objNodeLoc.InnerText,
                                                                                                                        1, EnumEndPrgException.Yes);
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/DrctDbtTx/MndtRltdInf/MndtId", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTir.vszTirNumeroMandatSEPA = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/DrctDbtTx/MndtRltdInf/DtOfSgntr", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    // The mandate signature date uses the same conversion and argument 10 as the
                    // block's ReqdColltnDt.
                    strXmlReadCmiArg.strTir.vTirDateSignatureSEPA = ClassesDAO.LibraryXml.vRenvoieUnEltFromXmlCmiForDate(objNodeLoc.InnerText,
                                                                                                                         10,
                                                                                                                         EnumEndPrgException.Yes);
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/DbtrAgt/FinInstnId/BIC", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTir.vszTirCodeBICDossier = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/Dbtr/Nm", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTim.vszTimLibelleDossier = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/Dbtr/Id/OrgId/Othr/Id", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    strXmlReadCmiArg.strTim.vszTimCodeDossier = objNodeLoc.InnerText;
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/DbtrAcct/Id/IBAN", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    // The debtor IBAN is kept both raw and in the form produced by
                    // szFormateIBANWithSpace. szNullVide is applied to the raw value before
                    // formatting.
                    strXmlReadCmiArg.strTir.vszTirIBANDossierNonFormate = objNodeLoc.InnerText;
                    strXmlReadCmiArg.strTir.vszTirIBANDossierFormate 
                        = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary
                                                                              .szNullVide(strXmlReadCmiArg.strTir.vszTirIBANDossierNonFormate));
                }

                objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf,
                                                                                "/RmtInf/Ustrd", strXmlReadCmiArg.strReadXml.GetNsManager());
                if (objNodeLoc != null)
                {
                    // The unstructured remittance text is stored whole and is also split into
                    // invoice date, piece number and label.
                    strXmlReadCmiArg.strTir.vszTirMotifPrelevementSepa = objNodeLoc.InnerText;
                    RensDatePieceFactureForSepa(ref strXmlReadCmiArg, objNodeLoc.InnerText);
                }
            }
            catch (Exception objException)
            {
                // The error is shown and logged with the end-program flag set to No, so control
                // returns to the caller. The caller then still writes the rows for this
                // transaction, with whatever fields were filled before the failure.
                ClassesDAO.CopyLibraries
                          .AfficherDialogBoxErrorWithException(objException, "ReadOneLineXmlSepa", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Writes one ImportMP100 row and one RIB row for each DrctDbtTxInf found under the PmtInf
        /// node that the caller stored in objBookNode03Sepa.
        /// </summary>
        private void ReadDatasXmlSepaDrctDbtTxInfVersTimTir(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg,
                                                            ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            try
            {
                // The selection runs on the current PmtInf node, using the XPath built by
                // szRenvXPathWithPoint02Default.
                XmlNodeList xmlNodeList = strXmlReadCmiArg.strReadXml.objBookNode03Sepa
                                                          .SelectNodes(ClassesDAO
                                                                      .LibraryXml.szRenvXPathWithPoint02Default("/DrctDbtTxInf"),
                                                                       strXmlReadCmiArg.strReadXml.GetNsManager());

                for (Int32 i = 0; i <= xmlNodeList.Count - 1; i++)
                {
                    // The node is stored in the shared structure because ReadOneLineXmlSepa reads
                    // it from there, not from a parameter.
                    strXmlReadCmiArg.strReadXml.objBookNodeDrctDbtTxInf = xmlNodeList.Item(i);

                    //--------------------------------
                    //RAZ DES STRUCTURES DU TRAITEMENT
                    //--------------------------------
                    RazStructTables.RazStruTableTempImportMP100(strXmlReadCmiArg.strTim);
                    RazStructTables.RazStruTableTempRIB(strXmlReadCmiArg.strTir);
                    // Read errors are caught inside ReadOneLineXmlSepa, so this loop goes on to
                    // number and write the rows either way.
                    ReadOneLineXmlSepa(ref strXmlReadCmiArg, ref strPrlvtSepaArg);

                    // The counter lives in the shared structure and is set to 0 only by the entry
                    // method, so numbering continues across PmtInf blocks. For example, blocks of
                    // 3 and 2 transactions give record numbers 1 to 5.
                    strXmlReadCmiArg.lNoEnregTim = strXmlReadCmiArg.lNoEnregTim + 1;
                    strXmlReadCmiArg.strTim.vszTimNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                    strXmlReadCmiArg.strTim.vszTimCodeApplication = strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                    // Both tables receive the same record number and the same user and application
                    // code. This lets an ImportMP100 row be matched with its RIB row.
                    strXmlReadCmiArg.strTim.vlTimNoEnreg = strXmlReadCmiArg.lNoEnregTim;
                    // The row is started, filled from strTim by RensEnregTableTempImportMP100, and
                    // then saved by the update call. The same three steps follow for the RIB
                    // table.
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTim, strXmlReadCmiArg.strArg);
                    ClassesDAO.RensEnregTables01.RensEnregTableTempImportMP100(ref strXmlReadCmiArg.strRcdDestTim.rcdDest, ref strXmlReadCmiArg.strTim);

                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTim, strXmlReadCmiArg.strArg);

                    strXmlReadCmiArg.strTir.vszTirNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                    strXmlReadCmiArg.strTir.vszTirCodeApplication = strXmlReadCmiArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
                    // Uses the same lNoEnregTim value as the ImportMP100 row written just above.
                    strXmlReadCmiArg.strTir.vlTirNoEnreg = strXmlReadCmiArg.lNoEnregTim;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTir, strXmlReadCmiArg.strArg);
                    ClassesDAO.RensEnregTables01.RensEnregTableTempRIB(ref strXmlReadCmiArg.strRcdDestTir.rcdDest, ref strXmlReadCmiArg.strTir);

                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTir, strXmlReadCmiArg.strArg);
                }
            }
            catch (Exception objException)
            {
                // The try wraps the whole loop, so an error stops the remaining transactions of
                // this block only. The caller's loop then moves on to the next PmtInf.
                ClassesDAO.CopyLibraries
                          .AfficherDialogBoxErrorWithException(objException, "ReadDatasXmlSepaDrctDbtTxInfVersTimTir", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// For each PmtInf block, reads the block-level values into strPrlvtSepaArg and then hands
        /// the block to the transaction loop.
        /// </summary>
        private void ReadDatasXmlSepaPmtInfVersTimTir(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg,
                                                      ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            try
            {
                XmlNodeList xmlNodeList = strXmlReadCmiArg.strReadXml.objXMLDOMCmi
                                                          .SelectNodes(ClassesDAO
                                                                      .LibraryXml.szRenvXPathWith02Default("/Document/CstmrDrctDbtInitn/PmtInf"),
                                                                       strXmlReadCmiArg.strReadXml.GetNsManager());

                for (Int32 i = 0; i <= xmlNodeList.Count - 1; i++)
                {
                    // Stored in the shared structure so the transaction loop selects its
                    // DrctDbtTxInf nodes under this block.
                    strXmlReadCmiArg.strReadXml.objBookNode03Sepa = xmlNodeList.Item(i);
                    XmlNode objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                            "/PmtInfId", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // These block values are not reset between blocks. An element missing from
                        // one block keeps the value read from the previous block.
                        strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vszReferenceEcheanceSepa = objNodeLoc.InnerText;
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                    "/PmtTpInf/SeqTp", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // The SeqTp code is turned into a label by szRenvLibelleTypeSEPAWithCode
                        // before it is stored.
                        strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vszTypeSEPANew = ClassesDAO.Missions06
                                                                                              .szRenvLibelleTypeSEPAWithCode(objNodeLoc.InnerText);
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                   "/ReqdColltnDt", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // The collection date becomes the due date that ReadOneLineXmlSepa copies
                        // into every transaction row of this block.
                        strPrlvtSepaArg.strDatasEnteteEcheanceSepa.vDateEcheance = ClassesDAO.LibraryXml
                                                                                             .vRenvoieUnEltFromXmlCmiForDate(objNodeLoc.InnerText,
                                                                                                                             10,
                                                                                                                             EnumEndPrgException.Yes);
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                   "/CdtrAcct/Id/IBAN", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // Creditor IBAN, BIC and scheme identifier go into the file-level
                        // structure, which each block overwrites. After the run it holds the
                        // values of the last block that had them.
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszIBANNonFormate = objNodeLoc.InnerText;
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszIBANFormate = ClassesDAO.RibIban.szFormateIBANWithSpace(objNodeLoc.InnerText);
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                   "/CdtrAgt/FinInstnId/BIC", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszCodeBIC = objNodeLoc.InnerText;
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNode03Sepa,
                                                                                   "/CdtrSchmeId/Id/PrvtId/Othr/Id", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszIdentifiantCreancierSEPA = objNodeLoc.InnerText;
                    }

                    // Transactions are read only after this block's values are set, because
                    // ReadOneLineXmlSepa copies those values into each row.
                    ReadDatasXmlSepaDrctDbtTxInfVersTimTir(ref strXmlReadCmiArg, ref strPrlvtSepaArg);
                }
            }
            catch (Exception objException)
            {
                // The try encloses the loop, so an error ends the processing of all remaining
                // blocks.
                ClassesDAO.CopyLibraries
                          .AfficherDialogBoxErrorWithException(objException, "ReadDatasXmlSepaPmtInfVersTimTir", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Reads the GrpHdr group header into strDatasEnteteFilePrlvtSepa: control sum, transaction
        /// count, initiating party, message id, name and creation time.
        /// </summary>
        private void ReadDatasXmlSepaDatasEntete(ref ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg,
                                                 ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            try
            {
                // Initialize runs on the same structure that the PmtInf pass later fills with
                // creditor IBAN, BIC and scheme id. The entry method therefore calls this header
                // pass first.
                strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.Initialize();

                // Every GrpHdr found is read in turn. When there is more than one, later values
                // overwrite earlier ones.
                foreach (XmlNode objNode02Loc in strXmlReadCmiArg.strReadXml.objXMLDOMCmi
                                                                 .SelectNodes(ClassesDAO
                                                                             .LibraryXml.szRenvXPathWith02Default("/Document/CstmrDrctDbtInitn/GrpHdr"),
                                                                              strXmlReadCmiArg.strReadXml.GetNsManager()))
                {
                    strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa = objNode02Loc;
                    XmlNode objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                            "/CtrlSum", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // CtrlSum uses the decimal conversion and NbOfTxs below uses the integer
                        // one. Both are stored as given and are not compared with the transactions
                        // read later.
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vlfSommeTotale
                            = ClassesDAO.LibraryXml.vlfRenvoieUnEltFromXmlCmiForNum(ref strXmlReadCmiArg.strReadXml,
                                                                                    objNodeLoc.InnerText,
                                                                                    1,
                                                                                    EnumEndPrgException.Yes);
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                   "/NbOfTxs", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vlNbreEcheances
                            = ClassesDAO.LibraryXml.vlRenvoieUnEltFromXmlCmiForNum(ref strXmlReadCmiArg.strReadXml,
                                                                                    objNodeLoc.InnerText,
                                                                                    1,
                                                                                    EnumEndPrgException.Yes);
                    }

                    // The initiating party id is taken from PrvtId first, and from OrgId only when
                    // PrvtId is absent. Either value is stored in vszSiret.
                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                   "/InitgPty/Id/PrvtId/Othr/Id", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszSiret = objNodeLoc.InnerText;
                    }
                    else
                    {
                        objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                        "/InitgPty/Id/OrgId/Othr/Id", strXmlReadCmiArg.strReadXml.GetNsManager());
                        if (objNodeLoc != null)
                        {
                            strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszSiret = objNodeLoc.InnerText;
                        }
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                    "/MsgId", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszIdentifiantFichier = objNodeLoc.InnerText;
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                    "/InitgPty/Nm", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszNameEmetteurEntite = objNodeLoc.InnerText;
                    }

                    objNodeLoc = ClassesDAO.LibraryXml.GetSelectSingleNodeWithXPath(strXmlReadCmiArg.strReadXml.objBookNodeEnteteSepa,
                                                                                    "/CreDtTm", strXmlReadCmiArg.strReadXml.GetNsManager());
                    if (objNodeLoc != null)
                    {
                        // CreDtTm is kept as raw text, whereas other dates in this class go
                        // through vRenvoieUnEltFromXmlCmiForDate.
                        strPrlvtSepaArg.strDatasEnteteFilePrlvtSepa.vszDateHeureGeneration = objNodeLoc.InnerText;
                    }
                }
            }
            catch (Exception objException)
            {
                ClassesDAO.CopyLibraries
                          .AfficherDialogBoxErrorWithException(objException, "ReadDatasXmlSepaDatasEntete", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Entry point: empties both temporary tables for the application code, then imports the
        /// SEPA file named in strFileSepaExistant. Header and block values read along the way are
        /// left in strPrlvtSepaArg for the caller.
        /// </summary>
        public void LancerTransfertXmlSepaVersTimTir(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            // Created outside the try so the catch block can still release the loaded DOM.
            ConstantsTypes.StruXmlReadCmi strXmlReadCmi = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            try
            {
                strXmlReadCmi.Initialize();
                strXmlReadCmi.strArg = strPrlvtSepaArg.strArg;

                // The processing type and the two file flags are set before loading, because
                // bLoadXMLFilesCmiAmi receives this strReadXml.
                strXmlReadCmi.strReadXml.iTypeTrait = 9;
                strXmlReadCmi.strReadXml.bWriteFileXmlAmi = false;
                strXmlReadCmi.strReadXml.bFileXmlASupprimer = false;
                // The system decimal separator is stored so the numeric conversions of CtrlSum and
                // InstdAmt use it.
                strXmlReadCmi.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmi.lNoEnregTim = 0;

                // Opening errors neither show a dialog nor end the program here.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmi.strArg, 3, 
                                                             ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                                                             EnumEndPrgException.No);
                // Earlier rows for this application code are deleted from both tables before
                // anything is read, so the tables hold only this import. The deletion happens even
                // when the file turns out to be missing.
                ClassesDAO.SupprTablesTemp01.SupprTempImportMP100(strXmlReadCmi.strArg, strXmlReadCmi.strArg.strArgConst.vszCodeAppliCptaImprFact);
                ClassesDAO.SupprTablesTemp01.SupprTempRIB(strXmlReadCmi.strArg, strXmlReadCmi.strArg.strArgConst.vszCodeAppliCptaImprFact);
                // Both destination recordsets are prepared here, before the transaction loop calls
                // AddNewRecordSetRcdDest on them.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmi.strRcdDestTim, strXmlReadCmi.strArg);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmi.strRcdDestTir, strXmlReadCmi.strArg);

                // szNullVide is applied to the stored path before the existence check.
                string vszPathFileNameXmlRead = ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strFileSepaExistant.szPathFileNamePrlvt);

                // When the file is missing, the check shows a dialog and reading is skipped. The
                // tables stay empty and the cleanup below still runs.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(vszPathFileNameXmlRead,
                                                                        EnumAffDialogException.Yes))
                {
                    strXmlReadCmi.strReadXml.szPathFileNameXmlRead = vszPathFileNameXmlRead;

                    ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmi.strReadXml, EnumEndPrgException.Yes,
                                                              EnumAffDialogException.Yes);
                    // The header must be read before the blocks: it initializes the file-level
                    // structure that the block pass then fills.
                    ReadDatasXmlSepaDatasEntete(ref strXmlReadCmi, ref strPrlvtSepaArg);
                    ReadDatasXmlSepaPmtInfVersTimTir(ref strXmlReadCmi, ref strPrlvtSepaArg);
                }

                // The DOM is released and both recordsets and the connection are closed only on
                // this normal path.
                strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmi.strRcdDestTim, strXmlReadCmi.strArg);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmi.strRcdDestTir, strXmlReadCmi.strArg);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmi.strArg.strTbaSql);
            }
            catch (Exception objException)
            {
                // On error only the DOM is released here before the error is shown and logged.
                strXmlReadCmi.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries
                          .AfficherDialogBoxErrorWithException(objException, "LancerTransfertXmlSepaVersTimTir", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
