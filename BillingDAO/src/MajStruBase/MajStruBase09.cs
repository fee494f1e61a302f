/*
 * Imports calendar-sharing settings from an EECalendar.Xml file in the local users folder into the
 * CollaborateurPartageCld table. LancerTransfertXmlEECalendarVersCoc opens the SQL Server base and
 * the destination recordsets, loads the file, and ReadDatasXmlEECalendarVersCoc walks each
 * CalendarSettings element, handing it to ReadLinesXmlEECalendarVersCoc. That method pairs the
 * element's CodeCollaborateur with each visible calendar, and AddEnregInPrtAndTpr writes one prt
 * row and one tpr row under a shared record number. After the recordsets close,
 * InsertIntoCocFromTprAndPrt joins those rows to Collaborateurs and inserts the collaborator
 * pairs. All working state travels in one StruXmlReadCmi passed by reference.
 */
using System;
using System.Xml;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.MajStruBase
{
    public class MajStruBase09
    {
        /// <summary>
        /// Handed to each StruXmlReadCmi built by the import.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Source of every library helper used here: SQL, recordsets, XML loading, file checks and
        /// error dialogs.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Constructo -> on charge les DAO
        /// </summary>
        public MajStruBase09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Copies the prt/tpr pairs written for this user and application code into
        /// CollaborateurPartageCld, with sharer first and shared second.
        /// </summary>
        private void InsertIntoCocFromTprAndPrt(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szNbEnreg;
            string szRequeteSql;
            int iRetour = 0;

            // Column alias used both in the count query and to read its result back.
            szNbEnreg = "Nbre01234";
            szRequeteSql = "Select Count(*) As " + szNbEnreg;
            szRequeteSql += " From CollaborateurPartageCld";
            // The insert runs only when bRechCountEnregInTable returns false for a count over the
            // whole table; iRetour is passed by reference and not read afterwards.
            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strXmlReadCmiArg.strArg, szRequeteSql, szNbEnreg, ref iRetour) == false)
            {
                szRequeteSql = "Insert Into CollaborateurPartageCld (";
                szRequeteSql += "cocNoEnregColPartageur, cocRefGuidColPartageur, ";
                szRequeteSql += "cocNoEnregColPartage, cocRefGuidColPartage) ";
                szRequeteSql += "(Select Distinct Col02.colNoEnreg, Col02.colGuid, ";
                szRequeteSql += "Col01.colNoEnreg, Col01.colGuid ";
                szRequeteSql += "From TempProd As Prt01 ";
                // Joining on poste, application code and record number pairs each prt row with the
                // tpr row AddEnregInPrtAndTpr wrote under the same number.
                szRequeteSql += "Inner Join TempProduction As Tpr02 On (Prt01.prtNoPoste = Tpr02.tprNoPoste And ";
                szRequeteSql += "Prt01.prtCodeApplication = Tpr02.tprCodeApplication And ";
                szRequeteSql += "Prt01.prtNoEnreg = Tpr02.tprNoEnreg) ";
                // Inner joins drop any pair whose code has no match in colCodeCollabo, so unknown
                // codes insert nothing.
                szRequeteSql += "Inner Join Collaborateurs As Col02 On (Col02.colCodeCollabo = Tpr02.tpr_col) ";
                szRequeteSql += "Inner Join Collaborateurs As Col01 On (Col01.colCodeCollabo = Prt01.prtCol) ";
                // Restricts the select to rows tagged with the current user id and the import's
                // application code; Distinct collapses a pair listed more than once.
                szRequeteSql += "Where Prt01.prtNoPoste = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);
                szRequeteSql += " And Prt01.prtCodeApplication = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.szCodeAppliImportTemps, false);
                szRequeteSql += ")";
                // EnumEndPrgException.Yes is passed here, unlike the No used by the dialogs
                // elsewhere in this class.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strXmlReadCmiArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
        }
        /// <summary>
        /// Writes a matching prt and tpr row only when both collaborator codes are non-empty after
        /// szNullVide.
        /// </summary>
        private void AddEnregInPrtAndTpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strEECalendar.szCodeCollaboPartage) != "" && ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strEECalendar.szCodeCollaboPartageur) != "")
            {
                // Incremented before use and shared by both rows, so if the counter was 4, both
                // rows get record number 5 and the later join pairs them.
                strXmlReadCmiArg.strEECalendar.lNoEnregForPrtAndTpr += 1;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtCodeApplication", strXmlReadCmiArg.szCodeAppliImportTemps);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNoEnreg", strXmlReadCmiArg.strEECalendar.lNoEnregForPrtAndTpr);
                // The shared collaborator code (the element's CodeCollaborateur) goes to prtCol,
                // cut to its first 100 characters by Mid.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtCol", Strings.Mid(strXmlReadCmiArg.strEECalendar.szCodeCollaboPartage, 1, 100));
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTpr, strXmlReadCmiArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTpr.rcdDest, "tprNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTpr.rcdDest, "tprCodeApplication", strXmlReadCmiArg.szCodeAppliImportTemps);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestTpr.rcdDest, "tprNoEnreg", strXmlReadCmiArg.strEECalendar.lNoEnregForPrtAndTpr);
                // The sharer code (one visible calendar) goes to tpr_col, also cut to 100
                // characters.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestTpr.rcdDest, "tpr_col", Strings.Mid(strXmlReadCmiArg.strEECalendar.szCodeCollaboPartageur, 1, 100));
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestTpr, strXmlReadCmiArg.strArg);
            }
        }
        /// <summary>
        /// Reads one CalendarSettings element and emits one pair per child of
        /// LstCalendriersVisibles.
        /// </summary>
        private void ReadLinesXmlEECalendarVersCoc(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            XmlNode objNode;
            try
            {
                // Dans un premier temps le CodeCollaborateur ("CodeCollaborateur")
                strXmlReadCmiArg.strEECalendar.szCodeCollaboPartage = "";
                objNode = strXmlReadCmiArg.strReadXml.objBookNode.SelectSingleNode("CodeCollaborateur");
                if (objNode != null)
                {
                    strXmlReadCmiArg.strEECalendar.szCodeCollaboPartage = Strings.Trim(objNode.InnerText);
                }
                // Dans un second temps on parcourt les noeuds de LstCalendriersVisibles (LstCalendriersVisibles)
                foreach (XmlNode objNodeListCalendrierVisible in strXmlReadCmiArg.strReadXml.objBookNode.SelectSingleNode("LstCalendriersVisibles").ChildNodes)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = objNodeListCalendrierVisible;
                    // The trimmed text of each child is one sharer code, e.g. an element with
                    // CodeCollaborateur A and children B and C yields pairs (B, A) and (C, A).
                    strXmlReadCmiArg.strEECalendar.szCodeCollaboPartageur = Strings.Trim(strXmlReadCmiArg.strReadXml.objBookNode02.InnerText);
                    AddEnregInPrtAndTpr(ref strXmlReadCmiArg);
                }
            }
            catch (Exception objException)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(objException, "ReadLinesXmlEECalendarVersCoc", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Walks every ArrayOfCalendarSettings element selected from the loaded document and each
        /// CalendarSettings child inside it.
        /// </summary>
        private void ReadDatasXmlEECalendarVersCoc(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strReadXml.objNodesTP = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("ArrayOfCalendarSettings");
                foreach (XmlNode objNodeTP in strXmlReadCmiArg.strReadXml.objNodesTP)
                {
                    strXmlReadCmiArg.strReadXml.objBookNodeTP = objNodeTP;
                    strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("CalendarSettings");
                    foreach (object objNode in strXmlReadCmiArg.strReadXml.objNodes)
                    {
                        // objBookNode is the current element that ReadLinesXmlEECalendarVersCoc
                        // reads from.
                        strXmlReadCmiArg.strReadXml.objBookNode = (XmlNode)objNode;
                        ReadLinesXmlEECalendarVersCoc(ref strXmlReadCmiArg);
                    }
                }
            }
            catch (Exception objException)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(objException, "ReadDatasXmlEECalendarVersCoc", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Entry point; runs the whole import on the StruArg supplied by the caller and reports any
        /// failure in a dialog.
        /// </summary>
        public void LancerTransfertXmlEECalendarVersCoc(ref StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiPara = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            string szPathFileNameXml;

            try
            {
                strXmlReadCmiPara.Initialize();
                strXmlReadCmiPara.strArg = strArgArg;
                strXmlReadCmiPara.strReadXml.iTypeTrait = 11;
                strXmlReadCmiPara.strReadXml.bWriteFileXmlAmi = false;
                strXmlReadCmiPara.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiPara.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiPara.lNoEnregTim = 0;
                // This code tags the temp rows, is passed to SupprTempProduction, and filters the
                // final insert, so all three must stay the same value.
                strXmlReadCmiPara.szCodeAppliImportTemps = "EECalendarXml";
                // Ouverture de la base SQL-SERVER
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiPara.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.Yes);
                ClassesDAO.RecupXmlTP01.OuvrirRecordSetPrt(strXmlReadCmiPara);
                // Called with the import's application code, before any new row is added for this
                // run.
                ClassesDAO.SupprTablesTemp01.SupprTempProduction(strXmlReadCmiPara.strArg, strXmlReadCmiPara.szCodeAppliImportTemps);
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiPara.strRcdDestTpr, strXmlReadCmiPara.strArg);
                // Path is the local users folder with a backslash ensured, followed by
                // EECalendar.Xml.
                szPathFileNameXml = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalUsers());
                szPathFileNameXml += "EECalendar.Xml";
                // When the file is missing or fails to load, no rows are added, but the recordsets
                // are still closed and the insert step still runs.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameXml, EnumAffDialogException.Yes))
                {
                    strXmlReadCmiPara.strReadXml.szPathFileNameXmlRead = szPathFileNameXml;
                    if (ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmiPara.strReadXml, EnumEndPrgException.No, EnumAffDialogException.Yes))
                    {
                        ReadDatasXmlEECalendarVersCoc(ref strXmlReadCmiPara);
                    }
                }
                strXmlReadCmiPara.strReadXml.SetObjXMLDOMCmiToNull();
                // Both recordsets are closed before the insert that reads the rows added through
                // them.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiPara.strRcdDestTpr, strXmlReadCmiPara.strArg);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiPara.strRcdDestPrt, strXmlReadCmiPara.strArg);
                InsertIntoCocFromTprAndPrt(ref strXmlReadCmiPara);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiPara.strArg.strTbaSql);
            }
            catch (Exception objException)
            {
                // Releases the XML document before reporting; EnumEndPrgException.No keeps the
                // program running.
                strXmlReadCmiPara.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(objException, "LancerTransfertXmlEECalendarVersCoc", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
