/*
 * Writes invoices chosen by a caller-supplied filter to an indented XML file, together with rows
 * from nine related tables. The caller sets gszQryWhereVpdFrm and gszPathFileNameXmlVpdFrm, then
 * calls LancerExporterDatasFacturesToXml, which opens the database, walks the matching invoices
 * and closes the connection. Each invoice becomes a Factures element holding one child per column,
 * followed by an Elts_<table> group per related table that has rows, each row written as a <table>
 * element with one child per column. Two pieces of state are shared: strFac holds the current
 * invoice and keys every related-table query, and txtWriterXml, created only when at least one
 * invoice matches, is used by every writing method.
 */
using ADODB;
using CalneLia.BillingCore.Database;
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System.Text;
using System.Xml;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Factures
{
    public class ClsExportFactureXml01
    {
        /// <summary>
        /// Main invoice recordset, opened and closed by BouclerFacturesExportees.
        /// </summary>
        private ADODB.Recordset rcdADOFac = new ADODB.RecordsetClass();
        /// <summary>
        /// Refilled from each invoice row before its related tables are queried;
        /// szRenvQryAutreTable reads its record number.
        /// </summary>
        private TableFactures strFac = new TableFactures();
        /// <summary>
        /// Appended verbatim after the joins, so it must carry its own Where keyword and may add
        /// further clauses such as an ordering.
        /// </summary>
        public string gszQryWhereVpdFrm;
        /// <summary>
        /// Target file path; an existing file at this path is replaced when the writer is created.
        /// </summary>
        public string gszPathFileNameXmlVpdFrm;
        /// <summary>
        /// Null until WriteDebutFileXmlFactures runs, which happens only when the invoice query
        /// returns rows.
        /// </summary>
        private XmlTextWriter txtWriterXml;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public ClsExportFactureXml01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Reads the named column of the current row as text through ClsReadFieldADODB and writes
        /// it as &lt;column&gt;text&lt;/column&gt;. An exception is shown in a dialog and logged
        /// locally, then the caller continues with the next column.
        /// </summary>
        private void WriteOneTag(ref ADODB.Recordset rcdADODBArg, string szNameFieldArg)
        {
            try
            {
                ClsReadFieldADODB ClsReadFieldADODB01 = new ClsReadFieldADODB(ArgumentsDAO, ClassesDAO);
                ClsReadFieldADODB01.Initialize(ArgumentsDAO.strArg, ref rcdADODBArg, 5);
                ClsReadFieldADODB01.szArgSuppl01 = "WriteOneTag";
                ClsReadFieldADODB01.szArgSuppl02 = szNameFieldArg;
                ClsReadFieldADODB01.EnumEndPrgException = 0;
                ClsReadFieldADODB01._EnumAffDialogException = 0;
                ClsReadFieldADODB01.enumFileNameLog = 0;

                ClsReadFieldADODB01.bReadValueField(szNameFieldArg);

                // The column name is used directly as the element name, so it must be a valid XML
                // name for the write to succeed.
                txtWriterXml.WriteStartElement(szNameFieldArg);
                txtWriterXml.WriteString(ClsReadFieldADODB01.szDataLoc);
                txtWriterXml.WriteEndElement();
            }
            catch (Exception ErrExecpt)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ErrExecpt, "WriteOneTag", szNameFieldArg, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }

        }

        /// <summary>
        /// Emits every column of the current row in the recordset's column order. szNameFieldLoc
        /// tracks the column being written, so an error message names both the table and the
        /// column, such as Factures/facDate.
        /// </summary>
        private void ParcourirFieldsOneEnreg(ref ADODB.Recordset rcdADODBArg, string szTableNameArg)
        {
            string szNameFieldLoc = "";
            try
            {
                foreach (Field item in rcdADODBArg.Fields)
                {
                    szNameFieldLoc = item.Name;
                    WriteOneTag(ref rcdADODBArg, szNameFieldLoc);
                }
            }
            catch (Exception ErrExecpt)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ErrExecpt, "ParcourirFieldsOneEnreg", szTableNameArg + "/" + szNameFieldLoc, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        private void WriteDebutFileXmlFactures()
        {
            // UTF8Encoding(false) writes no byte order mark; the XmlTextWriter constructor taking
            // a path creates the file, replacing any existing one.
            txtWriterXml = new XmlTextWriter(this.gszPathFileNameXmlVpdFrm, new UTF8Encoding(false));
            txtWriterXml.Formatting = Formatting.Indented;
            // Writes the XML declaration with standalone="no".
            txtWriterXml.WriteStartDocument(false);

            // Root element VALBEDOR holds a single Elts_Factures list; WriteEndOfFileXmlFactures closes
            // both in reverse order.
            txtWriterXml.WriteStartElement("VALBEDOR");
            txtWriterXml.WriteStartElement("Elts_" + "Factures");
        }

        private void WriteEndOfFileXmlFactures()
        {
            // Écrire l'élément de fin pour "Elts_Factures" 
            txtWriterXml.WriteEndElement();
            // Écrire l'élément de fin pour "VALBEDOR" 
            txtWriterXml.WriteEndElement();
            // WriteEndDocument also closes any element still left open before the document ends.
            txtWriterXml.WriteEndDocument();
            // Closing flushes buffered output and releases the file.
            txtWriterXml.Close();
        }

        /// <summary>
        /// Maps a related-table name to a query keyed on the current invoice's record number in
        /// strFac. For "FactureTVA" it returns "Select * From FactureTVA Where favNoEnregFac = "
        /// followed by that number as formatted by szRenvNbreSQLInteger. A name not listed returns
        /// an empty string.
        /// </summary>
        private string szRenvQryAutreTable(string szTableNameArg)
        {
            string RenvQryAutreTableWithParamRtn = "";

            switch (szTableNameArg)
            {
                case "FactureEcheancier":
                    RenvQryAutreTableWithParamRtn = "Select * From FactureEcheancier Where faeNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureTVA":
                    RenvQryAutreTableWithParamRtn = "Select * From FactureTVA Where favNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureMail":
                    // Adds the collaborator code and name; the left join keeps mail rows that have
                    // no matching collaborator.
                    RenvQryAutreTableWithParamRtn = "Select Fma01.*, Col01.colCodeCollabo, Col01.colNomCollabo ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "From FactureMail As Fma01 ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Fma01.fmaNoEnregCol) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Where Fma01.fmaNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                // Also brings in comment columns, the category code and mission codes. The inner
                // join on viewMissions02 drops lines with no matching mission, while the comment
                // and category left joins keep lines that have neither.
                case "LignesFactures":
                    RenvQryAutreTableWithParamRtn = "Select Lfa01.*, Cof01.*, Caf01.cafCodeCategorie, ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Mis01.grpCodeEntite, Mis01.grpCodeGroupe, Mis01.misCodeDossier, ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Mis01.micCodeMission, Mis01.micLibelleMission, Mis01.misCodeMillesime ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "From LignesFactures As Lfa01 ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Inner Join viewMissions02 As Mis01 On (Mis01.misNoEnreg = Lfa01.lfaNoEnregMis) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Where Lfa01.lfaNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "LigneFactureImpr":
                    RenvQryAutreTableWithParamRtn = "Select Lfi01.*, Cof01.* From LigneFactureImpr As Lfi01 ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfi01.lfiNoEnregCof) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Where lfiNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureAnnexe":
                    RenvQryAutreTableWithParamRtn = "Select Faa01.*, Caf01.cafCodeCategorie ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "From FactureAnnexe As Faa01 ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Faa01.faaNoEnregCaf) ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + "Where Faa01.faaNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureImpr":
                    RenvQryAutreTableWithParamRtn = "Select * From FactureImpr Where faiNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureLibelle":
                    RenvQryAutreTableWithParamRtn = "Select * From FactureLibelle Where fabNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
                case "FactureLibelleImpr":
                    RenvQryAutreTableWithParamRtn = "Select * From FactureLibelleImpr Where fliNoEnregFac = ";
                    RenvQryAutreTableWithParamRtn = RenvQryAutreTableWithParamRtn + ClassesDAO.Library.szRenvNbreSQLInteger(strFac.vlFacNoEnreg, false);
                    break;
            }
            return RenvQryAutreTableWithParamRtn;
        }

        /// <summary>
        /// Writes every row of one related table for the current invoice inside an
        /// Elts_&lt;table&gt; wrapper; when there are no rows, no wrapper is written. An exception
        /// is shown and logged, and the invoice loop goes on with the next table.
        /// </summary>
        private void BouclerAutreTable(string szTableNameArg)
        {
            string szQryLoc = string.Empty;
            bool bTrouveLoc;
            ADODB.Recordset rcdADOAutreTable = new ADODB.RecordsetClass();
            try
            {
                szQryLoc = szRenvQryAutreTable(szTableNameArg);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOAutreTable, szQryLoc, ArgumentsDAO.strArg);

                if (rcdADOAutreTable.RecordCount > 0)
                {
                    txtWriterXml.WriteStartElement("Elts_" + szTableNameArg);

                    rcdADOAutreTable.MoveFirst();
                    bTrouveLoc = false;
                    // The loop ends when EOF is reached after the last MoveNext.
                    while (bTrouveLoc == false)
                    {
                        if (!rcdADOAutreTable.EOF)
                        {
                            txtWriterXml.WriteStartElement(szTableNameArg);
                            ParcourirFieldsOneEnreg(ref rcdADOAutreTable, szTableNameArg);
                            txtWriterXml.WriteEndElement();
                            rcdADOAutreTable.MoveNext();
                        }
                        else
                        {
                            bTrouveLoc = true;
                        }
                    }

                    txtWriterXml.WriteEndElement();
                }

                rcdADOAutreTable.Close();
            }
            catch (Exception ErrExecpt)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ErrExecpt, "BouclerAutreTable", szQryLoc, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Builds the invoice query with entity, group and dossier codes joined in, then writes the
        /// file only if it returns rows; with no matches, no file is created or replaced.
        /// </summary>
        private void BouclerFacturesExportees()
        {
            string szQryLoc = string.Empty;
            try
            {
                szQryLoc = "Select Fac01.*, Grp01.grpCodeEntite, Grp01.grpCodeGroupe, Dos01.dosCodeDossier ";
                szQryLoc = szQryLoc + "From Factures As Fac01 ";
                szQryLoc = szQryLoc + "Inner Join viewGroupes01 As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
                szQryLoc = szQryLoc + "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";
                // Whatever the caller supplies is concatenated here without any change.
                szQryLoc = szQryLoc + this.gszQryWhereVpdFrm;
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOFac, szQryLoc, ArgumentsDAO.strArg);
                if (rcdADOFac.RecordCount > 0)
                {
                    WriteDebutFileXmlFactures();

                    rcdADOFac.MoveFirst();
                    bool bTrouveLoc = false;
                    while (bTrouveLoc == false)
                    {
                        if (!rcdADOFac.EOF)
                        {
                            // Must run before the BouclerAutreTable calls, because their queries
                            // key on strFac.vlFacNoEnreg; skipping it would export the previous
                            // invoice's related rows.
                            ClassesDAO.RensStructTables.RensStruTableFactures(rcdADOFac, strFac);
                            txtWriterXml.WriteStartElement("Factures");
                            // The invoice's own columns come first inside its Factures element,
                            // and the related groups follow as siblings of those columns.
                            ParcourirFieldsOneEnreg(ref rcdADOFac, "Factures");

                            // This call order fixes the order of the Elts_ groups under each
                            // invoice in the output.
                            BouclerAutreTable("FactureEcheancier");
                            BouclerAutreTable("FactureTVA");
                            BouclerAutreTable("FactureMail");
                            BouclerAutreTable("LignesFactures");
                            BouclerAutreTable("LigneFactureImpr");
                            BouclerAutreTable("FactureAnnexe");
                            BouclerAutreTable("FactureImpr");
                            BouclerAutreTable("FactureLibelle");
                            BouclerAutreTable("FactureLibelleImpr");

                            txtWriterXml.WriteEndElement();
                            rcdADOFac.MoveNext();
                        }
                        else
                        {
                            bTrouveLoc = true;
                        }
                    }
                    // Closes Elts_Factures and VALBEDOR, which were opened in
                    // WriteDebutFileXmlFactures.
                    WriteEndOfFileXmlFactures();
                }
                rcdADOFac.Close();
            }
            catch (Exception ErrExecpt)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ErrExecpt, "BouclerFacturesExportees", szQryLoc, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Opens the database connection with the same settings as the deposit choice, runs the
        /// whole export, and closes the connection afterwards.
        /// </summary>
        public void LancerExporterDatasFacturesToXml()
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            BouclerFacturesExportees();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

    }
}
