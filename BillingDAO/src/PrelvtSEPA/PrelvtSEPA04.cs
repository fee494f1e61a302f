/*
 * Writes ISO 20022 pain.008.001.02 SEPA direct-debit XML files from the grid of instalment lines,
 * and saves the run in three database tables: one batch record (strPsa), one header per file
 * (strPse) and one record per transaction (strPsl). LancerWriteFileXmlSepa either writes a single
 * file holding every sequence type or one file per sequence label; inside a file, each sequence
 * label and due date gets its own PmtInf block with one DrctDbtTxInf per matching grid row. Every
 * writer both emits an element and copies the same value into strPsa, strPse or strPsl, so the
 * saved records match the file. All state travels in the StruPrlvtSepa passed by ref, including
 * the open XmlTextWriter, which WriteDebutFileXmlSepa must create before any tag is written and
 * WriteEndOfFileXmlSepa closes. After writing, the run marks invoices or instalments with a
 * settlement date and deletes batch records that this run did not rewrite.
 */
using System;
using System.Text;
using BillingDAO.Libraries;
using VB = Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using System.Windows.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;


namespace BillingDAO.PrelvtSEPA
{
    /// <summary>
    /// Keeps no per-run state of its own. Everything a run changes lives in the StruPrlvtSepa that
    /// the caller passes by reference, so one instance can serve successive runs.
    /// </summary>
    public class PrelvtSEPA04
    {
        //Class
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// RazStructTables resets the company, batch, header and line structs before they are
        /// reused. RazStructTables03 resets the other two company record kinds (DossierAutre and
        /// DossierQuatre).
        /// </summary>
        RazStructTables RazStructTables { get; set; }
        RazStructTables03 RazStructTables03 { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Provides the update path, used when a batch, header or line record already exists. New
        /// records go through EXECUTE calls to stored procedures instead.
        /// </summary>
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// The same ArgumentsDAO and ClassesDAO are kept on the instance and handed to each helper
        /// whose constructor takes them.
        /// </summary>
        public PrelvtSEPA04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RazStructTables03 = new RazStructTables03();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        // Xml file
        public void RensSomeDatasForPsePrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The header takes the batch record number and GUID from strPsa. strPsa must therefore
            // already hold the stored batch record, which AddOneEnregInPsa re-reads, before this
            // runs; otherwise the header links to whatever strPsa held.
            strPrlvtSepaArg.strPse.vlPseNoEnregPsa = strPrlvtSepaArg.strPsa.vlPsaNoEnreg;
            strPrlvtSepaArg.strPse.vszPseRefGuidPsa = strPrlvtSepaArg.strPsa.vszPsaGuid;
            strPrlvtSepaArg.strPse.vszPseFileNameXml = strPrlvtSepaArg.vszFileNamePrlvtToGenere;
            strPrlvtSepaArg.strPse.vszPseFileNameXmlWithoutExtension = strPrlvtSepaArg.vszFileNamePrlvtToGenereWithoutExtension;
            // The transaction count and control sum come either from CountLinesForOneTypeSequence
            // (one file per type) or from the batch totals copied in LancerWriteFileXmlSepa
            // (single file).
            strPrlvtSepaArg.strPse.vlPseNbOfTxs = strPrlvtSepaArg.lNbOfTxsForPse;
            strPrlvtSepaArg.strPse.vlfPseCtrlSum = strPrlvtSepaArg.lfCtrlSumForPse;
            // The sequence code is the four-character SEPA code looked up from the French label,
            // such as "Ponctuel".
            strPrlvtSepaArg.strPse.vszPseTypeSequenceSepa = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(szRenvCodeTypeSequenceSepa(ref strPrlvtSepaArg), true);
            // The file order number, together with the batch record number, identifies a header
            // both for the existence check and for the re-read after saving.
            strPrlvtSepaArg.strPse.vlPseNoOrdreFile = strPrlvtSepaArg.lNoFilePrelevement;
            // The MsgId is recomputed here with the same formula that WriteEnteteOfFileXmlSepa
            // writes into GrpHdr. The stored value therefore matches the file even when this runs
            // after the GrpHdr is written.
            strPrlvtSepaArg.strPse.vszPseMsgId = szRenvMsgId(ref strPrlvtSepaArg);
        }
        //Xml file
        public void RensSomeDatasForPsaPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The batch is keyed by the creditor company record (strDosEntite) and the transfer
            // number. LancerWriteFileXmlSepa looks the batch up right after calling this method,
            // so these key fields have to be set first.
            strPrlvtSepaArg.strPsa.vlPsaNoEnregDos = strPrlvtSepaArg.strDosEntite.vlDosNoEnreg;
            strPrlvtSepaArg.strPsa.vszPsaRefGuidDos = strPrlvtSepaArg.strDosEntite.vszDosGuid;
            strPrlvtSepaArg.strPsa.vlPsaNoVirement = strPrlvtSepaArg.lNoVirementPrelevement;
            // This constant is the same schema version as the namespace that WriteDebutFileXmlSepa
            // writes on the Document element.
            strPrlvtSepaArg.strPsa.vszPsaPainVersion = "pain.008.001.02";
            strPrlvtSepaArg.strPsa.vlfPsaCtrlSum = strPrlvtSepaArg.lfCtrlSumForPsa;
            strPrlvtSepaArg.strPsa.vlPsaNbOfTxs = strPrlvtSepaArg.lNbOfTxsForPsa;
            // The same generation timestamp feeds CreDtTm, MsgId, PmtInfId and the settlement date
            // written to invoices and instalments. All of them therefore agree within one run.
            strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration = strPrlvtSepaArg.vDateHeureForXml;
            // Name, address, country and SIRET are computed by the same helpers that the GrpHdr
            // writer uses. The batch record gets the same values whether this runs before or after
            // the GrpHdr is written.
            strPrlvtSepaArg.strPsa.vszPsaNameEntite = szRenvNomEntiteSepaXml(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsa.vszPsaCtry = szRenvCtryOfResForEntite(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsa.vszPsaAdrLine1 = szRenvAdresse1ForEntite(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsa.vszPsaAdrLine2 = szRenvAdresse2ForEntite(ref strPrlvtSepaArg);
            // Ctry and CtryOfRes both receive the same two-character country code taken from the
            // creditor entity record.
            strPrlvtSepaArg.strPsa.vszPsaCtryOfRes = szRenvCtryOfResForEntite(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsa.vszPsaSiret = szRenvSiretForEntite(ref strPrlvtSepaArg);
            // The lengths are cut to 35, 40, 11 and 10 characters here.
            strPrlvtSepaArg.strPsa.vszPsaIdentifiantCreancierSepaEntite = szLeftPrlvt(strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA, 35);
            strPrlvtSepaArg.strPsa.vszPsaIbanNonFormateEntite = szLeftPrlvt(strPrlvtSepaArg.strUnEltLignePrelev2.szIBANNonFormate, 40);
            strPrlvtSepaArg.strPsa.vszPsaCodeBicEntite = szLeftPrlvt(strPrlvtSepaArg.strUnEltLignePrelev2.szCodeBIC, 11);
            strPrlvtSepaArg.strPsa.vszPsaInformationsBancaires = szLeftPrlvt(strPrlvtSepaArg.strUnEltLignePrelev2.szInformationsBancaires, 10);
        }
        //Xml file
        private void AddOneEnregInPsa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Fields are refreshed first so that both the update branch and the insert branch send
            // current values. vlPsaNoEnreg and vszPsaGuid are not touched by the refresh, so an
            // update still targets the record found earlier.
            RensSomeDatasForPsaPrlvtSepa(ref strPrlvtSepaArg);
            // bEnregExistsInPsa is set in LancerWriteFileXmlSepa by the lookup on company record
            // and transfer number. It is not recomputed here.
            if (strPrlvtSepaArg.bEnregExistsInPsa == true)
            {
                ReecritAjoutEnreg01.bUpdateEnregTablePrlvtSepaSupraEntete(ref strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa);
            }
            else
            {
                // Insert path. The procedure call is built as one EXECUTE string, and each value
                // is formatted as a SQL literal by a ClassesDAO.Library helper that fits its type
                // (integer, date-time, decimal, string).
                string szCmd5 = "EXECUTE procGIInsertOneEnregPrlvtSepaSupraEntete "; //Sqlsvr
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnregDos, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoVirement, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvDateHeureSQL(strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration, true, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNbOfTxs, true);
                // The stored amount uses the currency decimal count returned by
                // lRenvNbreDecimalesForMonnaie, while every CtrlSum and amount written into the
                // XML is formatted with exactly two decimals.
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvNbreSQLDouble(strPrlvtSepaArg.strPsa.vlfPsaCtrlSum, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaNameEntite, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaCtry, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaAdrLine1, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaAdrLine2, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaCtryOfRes, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaSiret, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaIbanNonFormateEntite, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaCodeBicEntite, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaIdentifiantCreancierSepaEntite, true);
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaInformationsBancaires, true);
                // The last parameter is passed with doWriteComaBefore false and every earlier one
                // with true. The order of parameters must follow the stored procedure's signature.
                szCmd5 = szCmd5 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsa.vszPsaPainVersion, false);
                // A failing statement shows an error dialog but does not end the program
                // (EnumEndPrgException.No). The run therefore carries on to the re-read and the
                // rest of the file.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmd5, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // The batch record is re-read after the insert or update, so that vlPsaNoEnreg and
            // vszPsaGuid hold the stored values. Header records link to the batch through these
            // fields.
            ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaSupraEnteteWithNoEnregDosAndVirement(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa);
        }
        //Xml file
        private void AddOneEnregInPse(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The fields are refreshed again because the existence lookup in TesteAndAddEnregInPse
            // reads into strPse by reference and may have loaded stored values over the new ones.
            // The refresh puts the new values back and keeps the stored record number.
            RensSomeDatasForPsePrlvtSepa(ref strPrlvtSepaArg);
            if (strPrlvtSepaArg.bEnregExistsInPse == true)
            {
                // Update path. The existing header keeps its record number and GUID; its other
                // fields are rewritten with this run's values.
                ReecritAjoutEnreg01.bUpdateEnregTablePrlvtSepaEntete(ref strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse);
                // The header is reloaded by its own record number right after the update, before
                // the common re-read below.
                ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaEnteteWithNoEnreg(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse);
            }
            else
            {
                // Insert path. The batch record number comes first, which ties the new header to
                // its batch.
                string szCmd8 = "EXECUTE procGIInsertOneEnregPrlvtSepaEntete "; //Sqlsvr
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNoEnregPsa, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPse.vszPseMsgId, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPse.vszPseTypeSequenceSepa, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNbOfTxs, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvNbreSQLDouble(strPrlvtSepaArg.strPse.vlfPseCtrlSum, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPse.vszPseFileNameXml, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPse.vszPseFileNameXmlWithoutExtension, true);
                szCmd8 = szCmd8 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPse.vlPseNoOrdreFile, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmd8, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            // The header is re-read by batch number and file order, so that the lines link to the
            // stored vlPseNoEnreg and vszPseGuid.
            ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaEnteteWithNoEnregPsaNoOrdreFile(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse);
        }
        //Xml file
        private void TesteAndAddEnregInPse(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // This fills the fields that the lookup below needs, in particular the batch record
            // number and the file order number.
            RensSomeDatasForPsePrlvtSepa(ref strPrlvtSepaArg);
            // A header counts as existing when one matches the batch record number and the file
            // order number. A re-run then updates that header instead of adding a duplicate.
            if (ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaEnteteWithNoEnregPsaNoOrdreFile(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPse) == true)
            {
                strPrlvtSepaArg.bEnregExistsInPse = true;
            }
            else
            {
                strPrlvtSepaArg.bEnregExistsInPse = false;
            }
            // AddOneEnregInPse then inserts or updates, and it re-reads the header either way, so
            // strPse ends with the stored record number used by the lines.
            AddOneEnregInPse(ref strPrlvtSepaArg);
        }
        //Xml file
        private void RensSomeDatasForPslPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Each line record points to the current file header. strPse must hold the re-read
            // header from AddOneEnregInPse before any line of that file is filled.
            strPrlvtSepaArg.strPsl.vlPslNoEnregPse = strPrlvtSepaArg.strPse.vlPseNoEnreg;
            strPrlvtSepaArg.strPsl.vszPslRefGuidPse = strPrlvtSepaArg.strPse.vszPseGuid;
            // The invoice (Fac) and instalment (Fae) record numbers come from the grid line. A
            // zero instalment number later sends the settlement date to the invoice instead of the
            // instalment.
            strPrlvtSepaArg.strPsl.vlPslNoEnregFac = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac;
            strPrlvtSepaArg.strPsl.vszPslRefGuidFac = strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFac;
            strPrlvtSepaArg.strPsl.vlPslNoEnregFae = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae;
            strPrlvtSepaArg.strPsl.vszPslRefGuidFae = strPrlvtSepaArg.strOneLinePrlvtSepa.vszRefGuidFae;
            strPrlvtSepaArg.strPsl.vPslDateFacture = strPrlvtSepaArg.strOneLinePrlvtSepa.vDateFacture;
            // szLeftPrlvt trims both values and cuts them, the piece number to 20 characters and
            // the bank name to 100. A blank value becomes null.
            strPrlvtSepaArg.strPsl.vszPslNumeroPiece = szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece, 20);
            // The instalment line number is the second half of the key used to find an existing
            // line record, and it is the value listed in TempDevisLM for the stale-line delete.
            strPrlvtSepaArg.strPsl.vlPslNumeroLigneEcheance = strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne;
            strPrlvtSepaArg.strPsl.vszPslNomBanqueDossier = szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomBanque, 100);
            // An invoice status of "H" marks the debit as made outside an invoice.
            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszEtatFacture) == "H")
            {
                // The flag is stored as an integer through iRenvIntegerWithBoolean, the same
                // conversion used for the cancelled-amendment flag.
                strPrlvtSepaArg.strPsl.viPslPrelevementHorsFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }
            else
            {
                strPrlvtSepaArg.strPsl.viPslPrelevementHorsFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            }
        }
        //Xml file
        private void AddOneEnregInPsl(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // bEnregExistsInPsl is set for each line in WriteLinesDrctDbtTxInfOfFileXmlSepa, from
            // a lookup on header number and line number, just before this call.
            if (strPrlvtSepaArg.bEnregExistsInPsl == true)
            {
                // Update path. It sends strPsl as filled by the PmtInf header writer,
                // RensSomeDatasForPslPrlvtSepa and the transaction writer, all for the current
                // line.
                ReecritAjoutEnreg01.bUpdateEnregTablePrlvtSepaLigne(ref strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsl);
            }
            else
            {
                // Insert path. Block-level values (PmtInfId, NbOfTxs, CtrlSum, collection date,
                // sequence code, creditor data) repeat on every line of the same PmtInf, because
                // strPsl carries them from the block header.
                string szCmd18 = "EXECUTE procGIInsertOneEnregPrlvtSepaLigne "; //Sqlsvr
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNoEnregPse, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNoEnregFac, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNoEnregFae, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNoEnregDos, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslPmtInfId, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNbOfTxs, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLDouble(strPrlvtSepaArg.strPsl.vlfPslCtrlSum, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                // Dates on the line (collection date, signature date and invoice date) use the
                // date-only SQL format helper, unlike the batch generation timestamp.
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.strPsl.vPslReqdColltnDt, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslTypeSequenceSepa, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslNameEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCtryEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCodePostalEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslVilleEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslAdrLine1Entite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslAdrLine2Entite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCodeBicEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslInstrId, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslEndToEndId, true);
                // The instalment amount is stored with the currency decimal count, while the XML
                // InstdAmt carries two decimals.
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLDouble(strPrlvtSepaArg.strPsl.vlfPslMontantEcheance, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslMndtId, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.strPsl.vPslDtOfSgntr, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCodeBicDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslNomBanqueDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslNameDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCodeDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCtryDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslCodePostalDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslVilleDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslAdrLine1Dossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslAdrLine2Dossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslOrgnlDbtrAgt, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslUstrd, true);
                // These amendment flags and the old-value fields below can be null when the line
                // has no amendment, because WriteAmendementFileXmlSepa clears them before it fills
                // them.
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslAmdmntInd, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslAmdmntIndPrvtId, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslFirstSendingForEntite, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslFirstSendingForCustomer, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslFirstSendingForMandat, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslOrgnlMndtId, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslNameEntiteOld, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntiteOld, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslICSEntiteOldSchmeNmPrtry, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossierOld, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslChgtCodeBICDossier, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.strPsl.vPslDateFacture, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strPsl.vszPslNumeroPiece, true);
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.viPslPrelevementHorsFacture, true);
                // The parameter order must match procGIInsertOneEnregPrlvtSepaLigne exactly. A
                // field added here needs the same position in the procedure.
                szCmd18 = szCmd18 + ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsl.vlPslNumeroLigneEcheance, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmd18, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }
        // Xml file
        private void WriteDebutFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The file is written as UTF-8 with no byte order mark, in place of any existing file
            // at this path.
            strPrlvtSepaArg.txtWriterXml = new System.Xml.XmlTextWriter(strPrlvtSepaArg.vszPathFileNamePrlvtToGenere, new UTF8Encoding(false));
            // Indented formatting adds line breaks and indentation between elements. Text content
            // written with WriteString is not altered by it.
            strPrlvtSepaArg.txtWriterXml.Formatting = System.Xml.Formatting.Indented;
            // With the argument false, the declaration is written with standalone set to no.
            strPrlvtSepaArg.txtWriterXml.WriteStartDocument(false);
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Document");
            // The pain.008.001.02 namespace and the schema location are written as literal
            // attributes on Document. Every later element name is written without a prefix.
            strPrlvtSepaArg.txtWriterXml.WriteAttributeString(null, "xmlns", null, "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02");
            strPrlvtSepaArg.txtWriterXml.WriteAttributeString(null, "xmlns:xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            // schemaLocation pairs the namespace with the schema file name, separated by a single
            // space from VB.Strings.Space(1).
            strPrlvtSepaArg.txtWriterXml.WriteAttributeString(null, "xsi:schemaLocation", null, "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02" + VB.Strings.Space(1) + "pain.008.001.02.xsd");
            // CstmrDrctDbtInitn stays open. GrpHdr and every PmtInf block are written inside it
            // until WriteEndOfFileXmlSepa closes it.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("CstmrDrctDbtInitn");
        }
        // Xml file
        private void WriteEndOfFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // This closes CstmrDrctDbtInitn and then Document, in the order they were opened in
            // WriteDebutFileXmlSepa.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // WriteEndDocument closes any element still open, and Close flushes the output and
            // releases the file.
            strPrlvtSepaArg.txtWriterXml.WriteEndDocument();
            strPrlvtSepaArg.txtWriterXml.Close();
        }
        // Xml file
        public string szRenvNomEntiteSepaXml(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The name combines the company name, the business name and the entity code through
            // szRenvChaineWith3Chaines, and is then cut to 70 characters.
            string szNameEntiteSepaXml = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDosEntite.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDosEntite.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.szCodeEntitePrlvt));
            // The same 70-character cut is used for the debtor name and the old creditor name in
            // amendments. A name that is empty after trimming comes back as null.
            szNameEntiteSepaXml = szLeftPrlvt(szNameEntiteSepaXml, 70);

            return szNameEntiteSepaXml;
        }
        //Xml file
        private void WriteOneTag(ref StruPrlvtSepa strPrlvtSepaArg, string szBaliseNameArg, string szContenuBaliseArg, bool bAddBaliseIfDataIsNullArg)
        {
            // The element is written by default. Only the case of empty content combined with a
            // false flag turns it off.
            bool bAddBaliseArg = true;
            // Content is trimmed and stripped of special characters before it is tested. A value
            // made only of spaces therefore counts as empty.
            string szContenuBaliseArgV = ClassesDAO.Library.szStripSpecialChars(VB.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szContenuBaliseArg)));
            // An empty value writes nothing when bAddBaliseIfDataIsNullArg is false. When it is
            // true, an empty element is still written.
            if ((szContenuBaliseArgV == "" & bAddBaliseIfDataIsNullArg == false))
            {
                bAddBaliseArg = false;
            }
            if (bAddBaliseArg == true)
            {
                // WriteString escapes XML markup characters in the cleaned content. When the flag
                // forces an empty value, an element with no content is written.
                strPrlvtSepaArg.txtWriterXml.WriteStartElement(szBaliseNameArg);
                strPrlvtSepaArg.txtWriterXml.WriteString(szContenuBaliseArgV);
                strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            }
        }
        //Xml file
        private string szLeftPrlvt(string szDataArg, int? vlLenghtArg)
        {
            // The value is trimmed and then cut to the given length. Null or blank input returns
            // null. Example: "  ABC DEF  " with length 5 gives "ABC D", and "   " gives null.
            string szRenderDataArg;
            string szDataArgV = VB.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szDataArg));
            if (szDataArgV == "")
            {
                szRenderDataArg = null;
            }
            else
            {
                // A null length means no cut. MsgId, CreDtTm, counts, amounts and the collection
                // date use that form, so only trimming and null-for-blank apply to them.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlLenghtArg) == false)
                {
                    // VB Left returns the whole string when it is shorter than the length, so
                    // short values pass through unchanged.
                    szRenderDataArg = VB.Strings.Left(szDataArgV, ClassesDAO.CopyLibrary.lNullZero(vlLenghtArg));
                }
                else
                {
                    szRenderDataArg = szDataArgV;
                }
            }
            return szRenderDataArg;
        }
        //Xml file
        private string szRenvCtryOfResForEntite(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            // The country code is cut to 2 characters.
            return this.szLeftPrlvt(ClassesDAO.Library.szTesteRenvCodePays(strPrlvtSepaArg.strDodEntite.vszDodCodePays), 2);
        }
        private string szRenvAdresse1ForEntite(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            return this.szLeftPrlvt(strPrlvtSepaArg.strDosEntite.vszDosAdresse1, 70);
        }
        //Xml file
        private string szRenvAdresse2ForEntite(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            // Address lines 2 and 3 are joined with one space and cut to 70 characters. When both
            // are empty, the single space trims away and the result is null.
            return this.szLeftPrlvt(strPrlvtSepaArg.strDosEntite.vszDosAdresse2 + VB.Strings.Space(1) + strPrlvtSepaArg.strDosEntite.vszDosAdresse3, 70);
        }
        //Xml file
        private string szRenvCodePostalForEntite(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            // The creditor postal code is cut to 16 characters. Only
            // WriteAdresseEntiteInFileXmlSepa uses it, to fill the line record.
            return this.szLeftPrlvt(strPrlvtSepaArg.strDosEntite.vszDosCodePostal, 16);
        }
        /// <summary>
        /// The creditor SIRET is cut to 35 characters. It is written as InitgPty/Id/PrvtId/Othr/Id
        /// and stored on the batch record.
        /// </summary>
        private string szRenvSiretForEntite(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            return this.szLeftPrlvt(strPrlvtSepaArg.strDosEntite.vszDosSiret, 35);
        }
        //Xml file
        private void WriteAdresseEntiteInFileXmlSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg, bool bAdresseCompleteArg)
        {
            // Nothing is written to the XML writer here. The creditor country and address are only
            // copied, into the batch record when bAdresseCompleteArg is false and into the line
            // record when it is true.
            string szDataSepaXmlArg = this.szRenvCtryOfResForEntite(ref strPrlvtSepaArg);
            if (bAdresseCompleteArg == false) strPrlvtSepaArg.strPsa.vszPsaCtry = szDataSepaXmlArg;
            else strPrlvtSepaArg.strPsl.vszPslCtryEntite = szDataSepaXmlArg;
            szDataSepaXmlArg = this.szRenvAdresse1ForEntite(ref strPrlvtSepaArg);
            if (bAdresseCompleteArg == false) strPrlvtSepaArg.strPsa.vszPsaAdrLine1 = szDataSepaXmlArg;
            else strPrlvtSepaArg.strPsl.vszPslAdrLine1Entite = szDataSepaXmlArg;
            szDataSepaXmlArg = this.szRenvAdresse2ForEntite(ref strPrlvtSepaArg);
            if (bAdresseCompleteArg == false) strPrlvtSepaArg.strPsa.vszPsaAdrLine2 = szDataSepaXmlArg;
            else strPrlvtSepaArg.strPsl.vszPslAdrLine2Entite = szDataSepaXmlArg;
            // Only the line record also gets the postal code (16 characters) and town (35
            // characters). The batch record has no fields for them.
            if (bAdresseCompleteArg)
            {
                szDataSepaXmlArg = this.szRenvCodePostalForEntite(ref strPrlvtSepaArg);
                strPrlvtSepaArg.strPsl.vszPslCodePostalEntite = szDataSepaXmlArg;
                szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strDosEntite.vszDosVille, 35);
                strPrlvtSepaArg.strPsl.vszPslVilleEntite = szDataSepaXmlArg;
            }
        }
        //Xml file
        private void WriteAdresseDossierInFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Opens PstlAdr. Ctry is written even when empty (flag true), while AdrLine, PstCd and
            // TwnNm are dropped when empty. Each value is also stored in the debtor fields of the
            // line record.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PstlAdr");
            // The country written for the debtor comes from the creditor entity record,
            // strDodEntite, not from the debtor company.
            string szDataSepaXml = this.szRenvCtryOfResForEntite(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "Ctry", szDataSepaXml, true);
            strPrlvtSepaArg.strPsl.vszPslCtryDossier = szDataSepaXml;
            szDataSepaXml = this.szLeftPrlvt(strPrlvtSepaArg.strDosDossier.vszDosAdresse1, 70);
            this.WriteOneTag(ref strPrlvtSepaArg, "AdrLine", szDataSepaXml, false);
            strPrlvtSepaArg.strPsl.vszPslAdrLine1Dossier = szDataSepaXml;
            szDataSepaXml = this.szLeftPrlvt(strPrlvtSepaArg.strDosDossier.vszDosAdresse2 + VB.Strings.Space(1) + strPrlvtSepaArg.strDosDossier.vszDosAdresse3, 70);
            this.WriteOneTag(ref strPrlvtSepaArg, "AdrLine", szDataSepaXml, false);
            strPrlvtSepaArg.strPsl.vszPslAdrLine2Dossier = szDataSepaXml;
            szDataSepaXml = this.szLeftPrlvt(strPrlvtSepaArg.strDosDossier.vszDosCodePostal, 16);
            this.WriteOneTag(ref strPrlvtSepaArg, "PstCd", szDataSepaXml, false);
            strPrlvtSepaArg.strPsl.vszPslCodePostalDossier = szDataSepaXml;
            szDataSepaXml = this.szLeftPrlvt(strPrlvtSepaArg.strDosDossier.vszDosVille, 35);
            this.WriteOneTag(ref strPrlvtSepaArg, "TwnNm", szDataSepaXml, false);
            strPrlvtSepaArg.strPsl.vszPslVilleDossier = szDataSepaXml;
            // This closes PstlAdr. The caller must have an enclosing element open for the block to
            // land in.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        // Xml file
        private string szRenvMsgId(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            string szMsgId;
            // The MsgId is the generation date, then the transfer number, then the file number,
            // with no separator. For example, date 20240105, transfer 12 and file 3 give
            // "20240105123". This value is not truncated.
            szMsgId = this.szLeftPrlvt(ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(strPrlvtSepaArg.vDateHeureForXml) + Convert.ToString(strPrlvtSepaArg.lNoVirementPrelevement) + Convert.ToString(strPrlvtSepaArg.lNoFilePrelevement), null);
            return szMsgId;
        }
        // Xml file
        private void WriteEnteteOfFileXmlSepa(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            // GrpHdr values are written in the element order the schema expects, and each one is
            // copied into strPse or strPsa so that the saved header and batch match the file.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("GrpHdr");
            string szDataSepaXml = this.szRenvMsgId(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "MsgId", szDataSepaXml, true);
            strPrlvtSepaArg.strPse.vszPseMsgId = szDataSepaXml;
            // CreDtTm uses the date-time helper for this direct debit and is not cut. The
            // timestamp itself goes to the batch record.
            szDataSepaXml = this.szLeftPrlvt(ClassesDAO.Library.szRenvDateHeureForPrlvtSepa(strPrlvtSepaArg.vDateHeureForXml), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "CreDtTm", szDataSepaXml, true);
            strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration = strPrlvtSepaArg.vDateHeureForXml;
            // NbOfTxs and CtrlSum in GrpHdr cover the whole file. Example: three lines of 10.5, 20
            // and 4.25 give NbOfTxs 3 and CtrlSum "34.75", with "." as the separator.
            szDataSepaXml = this.szLeftPrlvt(ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.lNbOfTxsForPse), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "NbOfTxs", szDataSepaXml, true);
            strPrlvtSepaArg.strPse.vlPseNbOfTxs = strPrlvtSepaArg.lNbOfTxsForPse;
            szDataSepaXml = this.szLeftPrlvt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDoubleAndDecimalSeparator(strPrlvtSepaArg.lfCtrlSumForPse, 2, ".", true)), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "CtrlSum", szDataSepaXml, true);
            strPrlvtSepaArg.strPse.vlfPseCtrlSum = strPrlvtSepaArg.lfCtrlSumForPse;
            // InitgPty holds Nm and then Id/PrvtId/Othr/Id with the SIRET.
            // WriteAdresseEntiteInFileXmlSepa between them writes no element; it only fills batch
            // fields.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("InitgPty");
            szDataSepaXml = this.szRenvNomEntiteSepaXml(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "Nm", szDataSepaXml, true);
            strPrlvtSepaArg.strPsa.vszPsaNameEntite = szDataSepaXml;
            this.WriteAdresseEntiteInFileXmlSepa(ref strPrlvtSepaArg, false);
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PrvtId");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Othr");
            szDataSepaXml = this.szRenvSiretForEntite(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "Id", szDataSepaXml, true);
            strPrlvtSepaArg.strPsa.vszPsaSiret = szDataSepaXml;
            // These three calls close Othr, PrvtId and Id, in that order.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // The country of residence is stored on the batch only. No CtryOfRes element is
            // written.
            szDataSepaXml = this.szRenvCtryOfResForEntite(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsa.vszPsaCtryOfRes = szDataSepaXml;
            // The last two calls close InitgPty and then GrpHdr, which leaves CstmrDrctDbtInitn
            // open for the PmtInf blocks.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        // Xml file
        private void WriteAmendementFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szDataSepaXmlArg;
            // bSendingFlagArg stays false throughout, so each optional amendment element whose
            // content ends up empty is left out. Only Prtry is forced with true.
            bool bSendingFlagArg = false;
            bool bAmendementIndArg;
            // AmdmntInd is written as true only when the line carries the amendment flag and
            // bChkAmendementNew is set.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd) && strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew)
            {
                bAmendementIndArg = true;
            }
            else
            {
                bAmendementIndArg = false;
            }
            // The boolean is written in lowercase, as true or false.
            szDataSepaXmlArg = VB.Strings.LCase(ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(bAmendementIndArg));
            this.WriteOneTag(ref strPrlvtSepaArg, "AmdmntInd", szDataSepaXmlArg, true);
            // The stored flags keep the raw line values, even when AmdmntInd was written as false
            // because bChkAmendementNew is not set.
            strPrlvtSepaArg.strPsl.viPslAmdmntInd = strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd;
            strPrlvtSepaArg.strPsl.viPslAmdmntIndPrvtId = strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId;

            // A line that has amendment data but does not have bChkAmendementNew set is marked as
            // a cancelled amendment.
            if (ClassesDAO.PrelvtSEPA02.bPrlvtSepaOneLineEcheanceWithAmendement(ref strPrlvtSepaArg.strOneLinePrlvtSepa) == true && strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew == false)
            {
                strPrlvtSepaArg.strPsl.viPslAmendementAnnule = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }
            else
            {
                strPrlvtSepaArg.strPsl.viPslAmendementAnnule = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            }

            // All amendment fields are cleared for every line. strPsl is reset only once per
            // PmtInf block, so without this step a line with no amendment would keep the previous
            // line's values.
            strPrlvtSepaArg.strPsl.viPslFirstSendingForEntite = null;
            strPrlvtSepaArg.strPsl.viPslFirstSendingForCustomer = null;
            strPrlvtSepaArg.strPsl.viPslFirstSendingForMandat = null;
            strPrlvtSepaArg.strPsl.vszPslOrgnlMndtId = null;
            strPrlvtSepaArg.strPsl.vszPslNameEntiteOld = null;
            strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntiteOld = null;
            strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossierOld = null;
            strPrlvtSepaArg.strPsl.vszPslChgtCodeBICDossier = null;
            if (bAmendementIndArg)
            {
                // AmdmntInfDtls opens only when AmdmntInd is true. It holds OrgnlMndtId, the
                // optional OrgnlCdtrSchmeId and OrgnlDbtrAcct, in that order.
                strPrlvtSepaArg.txtWriterXml.WriteStartElement("AmdmntInfDtls");
                // The first-sending flags are copied to the line record only for amended lines.
                // Otherwise they stay null.
                strPrlvtSepaArg.strPsl.viPslFirstSendingForEntite = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForEntite;
                strPrlvtSepaArg.strPsl.viPslFirstSendingForCustomer = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer;
                strPrlvtSepaArg.strPsl.viPslFirstSendingForMandat = strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat;
                szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszOrgnlMndtId, 35);
                // The original mandate ID is cut to 35 characters. An empty value writes no
                // OrgnlMndtId.
                this.WriteOneTag(ref strPrlvtSepaArg, "OrgnlMndtId", szDataSepaXmlArg, bSendingFlagArg);
                strPrlvtSepaArg.strPsl.vszPslOrgnlMndtId = szDataSepaXmlArg;
                szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNameEntiteOld, 70);
                // OrgnlCdtrSchmeId is written when the old identifier flag is set or an old
                // creditor name exists. Its Id subtree is written only when the flag is set.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId) || VB.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szDataSepaXmlArg)) != "")
                {
                    strPrlvtSepaArg.txtWriterXml.WriteStartElement("OrgnlCdtrSchmeId");
                    // Nm can still be dropped here when it is empty, for the case where
                    // OrgnlCdtrSchmeId was opened only because of the old-identifier flag.
                    this.WriteOneTag(ref strPrlvtSepaArg, "Nm", szDataSepaXmlArg, bSendingFlagArg);
                    strPrlvtSepaArg.strPsl.vszPslNameEntiteOld = szDataSepaXmlArg;
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId))
                    {
                        strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
                        strPrlvtSepaArg.txtWriterXml.WriteStartElement("PrvtId");
                        strPrlvtSepaArg.txtWriterXml.WriteStartElement("Othr");
                        szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld, 70);
                        this.WriteOneTag(ref strPrlvtSepaArg, "Id", szDataSepaXmlArg, bSendingFlagArg);
                        strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntiteOld = szDataSepaXmlArg;
                        szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry, 35);
                        strPrlvtSepaArg.txtWriterXml.WriteStartElement("SchmeNm");
                        this.WriteOneTag(ref strPrlvtSepaArg, "Prtry", szDataSepaXmlArg, true);
                        // These four calls close SchmeNm, Othr, PrvtId and Id. The call after the
                        // inner block closes OrgnlCdtrSchmeId.
                        strPrlvtSepaArg.txtWriterXml.WriteEndElement();
                        strPrlvtSepaArg.txtWriterXml.WriteEndElement();
                        strPrlvtSepaArg.txtWriterXml.WriteEndElement();
                        strPrlvtSepaArg.txtWriterXml.WriteEndElement();
                    }
                    strPrlvtSepaArg.txtWriterXml.WriteEndElement();
                }
                // Every amended line gets OrgnlDbtrAcct with the fixed id SMNDA, whatever old IBAN
                // or BIC change data it carries.
                this.WriteSMNDAXmlSepa("OrgnlDbtrAcct", ref strPrlvtSepaArg, bSendingFlagArg);
                // The old debtor IBAN is stored only when no BIC change is recorded.
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld) != "" && ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier) == "")
                {
                    strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossierOld = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld, 40);
                }
                // The BIC change value is cut to 35 characters and stored only when it is not
                // empty. Otherwise the field keeps the null set above. The call below closes
                // AmdmntInfDtls.
                szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier, 35);
                if (ClassesDAO.CopyLibrary.szNullVide(szDataSepaXmlArg) != "") strPrlvtSepaArg.strPsl.vszPslChgtCodeBICDossier = szDataSepaXmlArg;
                strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            }
        }
        // Xml file
        private void WriteSMNDAXmlSepa(string organisation, ref ConstantsTypes.StruPrlvtSepa sepaDirectDebitArg, bool doWriteTagUntillNull)
        {
            // Writes the element named by organisation, with Id, Othr and an inner Id nested in
            // that order. The inner Id holds the fixed text SMNDA, so the flag never drops it.
            sepaDirectDebitArg.txtWriterXml.WriteStartElement(organisation);
            sepaDirectDebitArg.txtWriterXml.WriteStartElement("Id");
            sepaDirectDebitArg.txtWriterXml.WriteStartElement("Othr");
            this.WriteOneTag(ref sepaDirectDebitArg, "Id", "SMNDA", doWriteTagUntillNull);
            sepaDirectDebitArg.txtWriterXml.WriteEndElement();
            sepaDirectDebitArg.txtWriterXml.WriteEndElement();
            sepaDirectDebitArg.txtWriterXml.WriteEndElement();
        }
        // Xml file
        private void WriteEndBalisePmtInf(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Closes only PmtInf. Every inner element opened by the block header and transaction
            // writers has already been closed by them.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        // Xml file
        private string szRenvCodeTypeSequenceSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The label is turned into the SEPA code by Missions06, then cut to 4 characters. An
            // empty result becomes null.
            string szCodeSequenceSepa = this.szLeftPrlvt(ClassesDAO.Missions06.szRenvCodeTypeSEPAWithLibelle(strPrlvtSepaArg.szLibelleTypeSequenceToGenere), 4);
            return szCodeSequenceSepa;
        }
        //Xml file
        private void AddBaliseCodeBicNoProvided(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Writes Othr with an Id of NOTPROVIDED inside the FinInstnId that the caller has
            // open.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Othr");
            this.WriteOneTag(ref strPrlvtSepaArg, "Id", "NOTPROVIDED", true);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        //Xml file
        private void WriteEnteteBalisePmtInf(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The line record struct is reset before each PmtInf block, so values from the
            // previous block are not carried into it.
            RazStructTables.RazStruTablePrlvtSepaLigne(strPrlvtSepaArg.strPsl);
            // PmtInf stays open after this method returns, so the transactions written next nest
            // inside it.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PmtInf");
            // The PmtInfId is the generation date, then the transfer number completed to 10
            // characters by szCompleteJMASMH, then the last matching line number. The result is
            // cut to 35 characters.
            string szDataSepaXmlArg = this.szLeftPrlvt(ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(strPrlvtSepaArg.vDateHeureForXml) + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(strPrlvtSepaArg.lNoVirementPrelevement), 10) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.lNoFirstLineOneTypeSequenceToGenere)), 35);
            // PmtInfId is written even if empty, and the same value is stored on every line record
            // of the block.
            this.WriteOneTag(ref strPrlvtSepaArg, "PmtInfId", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslPmtInfId = szDataSepaXmlArg;
            // PmtMtd DD and BtchBookg are fixed. LCase turns "TRUE" into the lowercase "true".
            this.WriteOneTag(ref strPrlvtSepaArg, "PmtMtd", "DD", true);
            this.WriteOneTag(ref strPrlvtSepaArg, "BtchBookg", VB.Strings.LCase("TRUE"), true);
            // NbOfTxs and CtrlSum here cover only this block, meaning lines with the current
            // sequence label and due date, as counted by
            // WriteLinesOneTypeSequenceOneDateEcheanceXmlSepa.
            szDataSepaXmlArg = this.szLeftPrlvt(ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.lNbreOneTypeSequenceToGenere), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "NbOfTxs", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vlPslNbOfTxs = strPrlvtSepaArg.lNbreOneTypeSequenceToGenere;
            szDataSepaXmlArg = this.szLeftPrlvt(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDoubleAndDecimalSeparator(strPrlvtSepaArg.vlfMontantEcheanceOneTypeSequenceToGenere, 2, ".", true)), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "CtrlSum", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vlfPslCtrlSum = strPrlvtSepaArg.vlfMontantEcheanceOneTypeSequenceToGenere;
            // PmtTpInf carries the fixed SvcLvl code SEPA, LclInstrm code CORE and CtgyPurp code
            // SUPP, with SeqTp taken from the current sequence label.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PmtTpInf");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("SvcLvl");
            this.WriteOneTag(ref strPrlvtSepaArg, "Cd", "SEPA", true);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("LclInstrm");
            this.WriteOneTag(ref strPrlvtSepaArg, "Cd", "CORE", true);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            szDataSepaXmlArg = this.szRenvCodeTypeSequenceSepa(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "SeqTp", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslTypeSequenceSepa = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("CtgyPurp");
            this.WriteOneTag(ref strPrlvtSepaArg, "Cd", "SUPP", true);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // This closes PmtTpInf, opened above, after CtgyPurp.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // ReqdColltnDt is the block's due date in the dashed year-month-day form. The raw date
            // goes to the line record.
            szDataSepaXmlArg = this.szLeftPrlvt(ClassesDAO.Library.szRenvAAAAMMJJWithTiret(strPrlvtSepaArg.vDateEcheanceOneTypeSequenceToGenere), null);
            this.WriteOneTag(ref strPrlvtSepaArg, "ReqdColltnDt", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vPslReqdColltnDt = strPrlvtSepaArg.vDateEcheanceOneTypeSequenceToGenere;
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Cdtr");
            szDataSepaXmlArg = this.szRenvNomEntiteSepaXml(ref strPrlvtSepaArg);
            this.WriteOneTag(ref strPrlvtSepaArg, "Nm", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslNameEntite = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // CdtrAcct holds the creditor IBAN, cut to 40 characters, inside Id, then Ccy with the
            // fixed value EUR.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("CdtrAcct");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strUnEltLignePrelev2.szIBANNonFormate, 40);
            this.WriteOneTag(ref strPrlvtSepaArg, "IBAN", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslIbanNonFormateEntite = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            this.WriteOneTag(ref strPrlvtSepaArg, "Ccy", "EUR", true);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // CdtrAgt/FinInstnId carries the creditor BIC, cut to 11 characters, and is followed
            // by the fixed charge bearer code SLEV.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("CdtrAgt");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("FinInstnId");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strUnEltLignePrelev2.szCodeBIC, 11);
            this.WriteOneTag(ref strPrlvtSepaArg, "BIC", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslCodeBicEntite = szDataSepaXmlArg;
            // An empty creditor BIC still writes an empty BIC element, because the flag is true.
            // An Othr/Id of NOTPROVIDED is then added after it.
            if (ClassesDAO.CopyLibrary.szNullVide(szDataSepaXmlArg) == "")
            {
                this.AddBaliseCodeBicNoProvided(ref strPrlvtSepaArg);
            }
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            this.WriteOneTag(ref strPrlvtSepaArg, "ChrgBr", "SLEV", true);
            // CdtrSchmeId holds the creditor identifier, cut to 35 characters, under
            // Id/PrvtId/Othr, with SchmeNm/Prtry SEPA. The creditor name computed just below is
            // stored on the line record and not written here.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("CdtrSchmeId");
            szDataSepaXmlArg = this.szRenvNomEntiteSepaXml(ref strPrlvtSepaArg);
            strPrlvtSepaArg.strPsl.vszPslNameEntite = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PrvtId");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Othr");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA, 35);
            this.WriteOneTag(ref strPrlvtSepaArg, "Id", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntite = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("SchmeNm");
            this.WriteOneTag(ref strPrlvtSepaArg, "Prtry", "SEPA", true);
            // These five calls close SchmeNm, Othr, PrvtId, Id and CdtrSchmeId. PmtInf stays open
            // for the transactions.
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        // Xml file
        private void WriteOneLineDrctDbtTxInfOfFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Writes one DrctDbtTxInf for the line already loaded into strOneLinePrlvtSepa, and
            // fills the matching strPsl fields that AddOneEnregInPsl then sends.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("DrctDbtTxInf");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("PmtId");
            string szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszLibelleEcheanceNew, 35);
            // InstrId and EndToEndId both take the same instalment label, cut to 35 characters.
            this.WriteOneTag(ref strPrlvtSepaArg, "InstrId", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslInstrId = szDataSepaXmlArg;
            this.WriteOneTag(ref strPrlvtSepaArg, "EndToEndId", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslEndToEndId = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // InstdAmt carries Ccy EUR as an attribute and the amount as text written directly,
            // not through WriteOneTag, so it is neither stripped of characters nor dropped when
            // empty.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("InstdAmt");
            strPrlvtSepaArg.txtWriterXml.WriteAttributeString(null, "Ccy", null, "EUR");
            // The amount is written with two decimals and "." as the separator, whatever the
            // culture.
            szDataSepaXmlArg = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDoubleAndDecimalSeparator(strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew, 2, ".", true));
            strPrlvtSepaArg.txtWriterXml.WriteString(szDataSepaXmlArg);
            strPrlvtSepaArg.strPsl.vlfPslMontantEcheance = strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("DrctDbtTx");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("MndtRltdInf");
            // The mandate number is cut to 35 characters and written even when empty.
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA, 35);
            this.WriteOneTag(ref strPrlvtSepaArg, "MndtId", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslMndtId = szDataSepaXmlArg;
            // The signature date is formatted with dashes and not passed through szLeftPrlvt. An
            // empty result still writes an empty DtOfSgntr.
            szDataSepaXmlArg = ClassesDAO.Library.szRenvAAAAMMJJWithTiret(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA);
            this.WriteOneTag(ref strPrlvtSepaArg, "DtOfSgntr", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vPslDtOfSgntr = strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA;
            // Amendment data is written inside MndtRltdInf, after MndtId and DtOfSgntr. The two
            // calls that follow close MndtRltdInf and DrctDbtTx.
            this.WriteAmendementFileXmlSepa(ref strPrlvtSepaArg);
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // DbtrAgt/FinInstnId carries the debtor BIC from the grid line, cut to 11 characters.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("DbtrAgt");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("FinInstnId");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC, 11);
            this.WriteOneTag(ref strPrlvtSepaArg, "BIC", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslCodeBicDossier = szDataSepaXmlArg;
            // An empty debtor BIC is handled the same way: an empty BIC element followed by an
            // Othr/Id of NOTPROVIDED.
            if (ClassesDAO.CopyLibrary.szNullVide(szDataSepaXmlArg) == "")
            {
                this.AddBaliseCodeBicNoProvided(ref strPrlvtSepaArg);
            }
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // Dbtr holds the debtor name, cut to 70 characters, and the company code, cut to 35
            // characters, as Id/OrgId/Othr/Id. The four calls that follow close Othr, OrgId, Id
            // and Dbtr.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Dbtr");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier, 70);
            this.WriteOneTag(ref strPrlvtSepaArg, "Nm", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslNameDossier = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("OrgId");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Othr");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier, 35);
            this.WriteOneTag(ref strPrlvtSepaArg, "Id", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslCodeDossier = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // DbtrAcct/Id/IBAN carries the debtor IBAN from the grid line, cut to 40 characters.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("DbtrAcct");
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("Id");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANNonFormate, 40);
            this.WriteOneTag(ref strPrlvtSepaArg, "IBAN", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            // RmtInf/Ustrd is the debit reason, cut to 140 characters. The final call closes
            // DrctDbtTxInf.
            strPrlvtSepaArg.txtWriterXml.WriteStartElement("RmtInf");
            szDataSepaXmlArg = this.szLeftPrlvt(strPrlvtSepaArg.strOneLinePrlvtSepa.vszMotifPrelevementPrlvt, 140);
            this.WriteOneTag(ref strPrlvtSepaArg, "Ustrd", szDataSepaXmlArg, true);
            strPrlvtSepaArg.strPsl.vszPslUstrd = szDataSepaXmlArg;
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
            strPrlvtSepaArg.txtWriterXml.WriteEndElement();
        }
        //Xml file
        private bool bTesterSiEcheanceIsInSequenceToGenere(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The label comparison is an exact string match, so any difference in case or spacing
            // leaves the line out of the block.
            bool bRenvBooleanArg;
            // A line belongs to the current block only if its sequence label matches and iCompDate
            // returns 0 for the two due dates.
            if ((strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew == strPrlvtSepaArg.szLibelleTypeSequenceToGenere
                && ClassesDAO.CopyLibrary.iCompDate(strPrlvtSepaArg.vDateEcheanceOneTypeSequenceToGenere, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) == 0))
            {
                bRenvBooleanArg = true;
            }
            else
            {
                bRenvBooleanArg = false;
            }
            return bRenvBooleanArg;
        }
        // Xml file
        private void WriteLinesDrctDbtTxInfOfFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Only grid rows whose sequence label and due date both equal the current PmtInf
            // values are written. The same filter is used for the count, so NbOfTxs and CtrlSum
            // match the transactions written.
            string szCmdArg; TablePrlvtSepaLigne strPslArg = new TablePrlvtSepaLigne();
            // Each pass reloads strOneLinePrlvtSepa from row index1. After the loop it holds the
            // last grid row, whether or not that row matched.
            for (int index1 = 0; index1 <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; index1++)
            {
                strPrlvtSepaArg.lNoEnregLigne = index1;
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne);
                if (this.bTesterSiEcheanceIsInSequenceToGenere(ref strPrlvtSepaArg) == true)
                {
                    this.RensSomeDatasForPslPrlvtSepa(ref strPrlvtSepaArg);
                    // A separate TablePrlvtSepaLigne is used for the lookup, so the search does
                    // not overwrite the strPsl fields just filled for this line.
                    strPslArg.vlPslNoEnregPse = strPrlvtSepaArg.strPsl.vlPslNoEnregPse;
                    strPslArg.vlPslNumeroLigneEcheance = strPrlvtSepaArg.strPsl.vlPslNumeroLigneEcheance;
                    // A line counts as existing when one matches the header number and the
                    // instalment line number. A re-run then updates that line instead of inserting
                    // it again.
                    if (ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaLigneWithNoEnregPseAndLigne(strPrlvtSepaArg.strArg, ref strPslArg) == true)
                    {
                        strPrlvtSepaArg.bEnregExistsInPsl = true;
                    }
                    else
                    {
                        strPrlvtSepaArg.bEnregExistsInPsl = false;
                    }
                    // The debtor company records are reloaded only when the company code changes
                    // from the previous line. Consecutive lines for the same company reuse what is
                    // already loaded.
                    if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDosDossier.vszDosCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier))
                    {
                        strPrlvtSepaArg.strDosDossier.vszDosCodeDossier = strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier;
                        // The debtor's main, DossierAutre and DossierQuatre records are loaded by
                        // code into strDosDossier, strDodDossier and strDoqDossier.
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDosDossier);
                        ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDodDossier, strPrlvtSepaArg.strDosDossier);
                        ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDoqDossier, strPrlvtSepaArg.strDosDossier);
                    }
                    // The line record takes the record number and GUID of the loaded debtor
                    // company.
                    strPrlvtSepaArg.strPsl.vlPslNoEnregDos = strPrlvtSepaArg.strDosDossier.vlDosNoEnreg;
                    strPrlvtSepaArg.strPsl.vszPslRefGuidDos = strPrlvtSepaArg.strDosDossier.vszDosGuid;
                    // The XML transaction must be written before the line record is saved. Writing
                    // it is what fills most of the strPsl fields that the insert sends.
                    this.WriteOneLineDrctDbtTxInfOfFileXmlSepa(ref strPrlvtSepaArg);
                    this.AddOneEnregInPsl(ref strPrlvtSepaArg);
                    GererBaseDonneeSqlADODB gbdADO = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);
                    // An instalment number of zero means the line debits the whole invoice, so the
                    // invoice row gets the settlement date. Otherwise the instalment row gets it.
                    // In both cases the "Is Null" condition keeps an earlier settlement date from
                    // being overwritten.
                    if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae) == 0)
                    {
                        szCmdArg = "Update Factures Set facDateReglement = "; //Sqlsvr
                        // The settlement date is the file generation timestamp, not the instalment
                        // due date.
                        szCmdArg += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.vDateHeureForXml, false);
                        szCmdArg += " Where facNoEnreg = ";
                        szCmdArg += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFac, false);
                        szCmdArg += " And facDateReglement Is Null";
                        // A failure here shows no dialog and does not stop the run, so the line
                        // record already saved stays in place.
                        gbdADO.bExecuterCmdSqlConnection(szCmdArg, EnumAffDialogException.No, EnumEndPrgException.No);
                    }
                    else
                    {
                        szCmdArg = "UPDATE FactureEcheancier SET faeDateReglement = "; //Sqlsvr
                        szCmdArg += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.vDateHeureForXml, false);
                        szCmdArg += " Where faeNoEnreg = ";
                        szCmdArg += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoEnregFae, false);
                        szCmdArg = szCmdArg + " And faeDateReglement" + " Is NULL";
                        gbdADO.bExecuterCmdSqlConnection(szCmdArg, EnumAffDialogException.No, EnumEndPrgException.No);
                    }
                    // A new connection object is created for every written line and closed here,
                    // after the invoice update.
                    gbdADO.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
                    // Every written line is also added to TempDevisLM under a running number.
                    // Later, SupprEnregEnTropInPslFileXmlSepa keeps only the line records whose
                    // line number appears in that table.
                    strPrlvtSepaArg.lNoEnregTcp += 1;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTcp, strPrlvtSepaArg.strArg);
                    // tcpNoPoste and tcpCodeApplication scope each row to this workstation and
                    // application. These are the same filters that the stale-line delete and the
                    // clear use.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPrlvtSepaArg.strRcdDestTcp.rcdDest, "tcpNoPoste", strPrlvtSepaArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPrlvtSepaArg.strRcdDestTcp.rcdDest, "tcpCodeApplication", strPrlvtSepaArg.vszCodeApplicationForTim);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPrlvtSepaArg.strRcdDestTcp.rcdDest, "tcpNoEnreg", strPrlvtSepaArg.lNoEnregTcp);
                    // The column name comes from szFieldInTcp. The same field is read back in the
                    // stale-line delete, so the two must match.
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPrlvtSepaArg.strRcdDestTcp.rcdDest, strPrlvtSepaArg.szFieldInTcp, strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne);
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTcp, strPrlvtSepaArg.strArg);
                }
            }
        }
        // Xml file
        private void WriteLinesOneTypeSequenceOneDateEcheanceXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // This makes two passes over the grid. The first pass counts the matching lines and
            // sums their amounts, because PmtInf has to carry NbOfTxs and CtrlSum before any
            // transaction element is written. The second pass writes the lines themselves.
            strPrlvtSepaArg.lNbreOneTypeSequenceToGenere = 0;
            strPrlvtSepaArg.lNoFirstLineOneTypeSequenceToGenere = 0;
            strPrlvtSepaArg.vlfMontantEcheanceOneTypeSequenceToGenere = 0;
            for (int index1 = 0; index1 <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; index1++)
            {
                strPrlvtSepaArg.lNoEnregLigne = index1;
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne);
                if (this.bTesterSiEcheanceIsInSequenceToGenere(ref strPrlvtSepaArg) == true)
                {
                    // This is overwritten on every match, so it ends up holding the line number of
                    // the last matching row, not the first. That value goes into PmtInfId.
                    strPrlvtSepaArg.lNoFirstLineOneTypeSequenceToGenere = ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne);
                    // Example: Ponctuel rows due on one date holding 100 and 50.25 give a count of
                    // 2 and a total of 150.25. A Ponctuel row due on another date is counted in
                    // that date's own pass.
                    strPrlvtSepaArg.lNbreOneTypeSequenceToGenere = strPrlvtSepaArg.lNbreOneTypeSequenceToGenere + 1;
                    strPrlvtSepaArg.vlfMontantEcheanceOneTypeSequenceToGenere = strPrlvtSepaArg.vlfMontantEcheanceOneTypeSequenceToGenere + strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew;
                }
            }
            // An empty date or sequence combination writes no PmtInf element at all. That keeps an
            // empty payment block out of the file.
            if (strPrlvtSepaArg.lNbreOneTypeSequenceToGenere > 0)
            {
                // The block header must be written before the lines, because it resets strPsl and
                // fills the block-level fields that every line record of the block carries.
                this.WriteEnteteBalisePmtInf(ref strPrlvtSepaArg);
                this.WriteLinesDrctDbtTxInfOfFileXmlSepa(ref strPrlvtSepaArg);
                this.WriteEndBalisePmtInf(ref strPrlvtSepaArg);
            }
        }
        //Xml file
        private void WriteLinesOneTypeSequenceXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Each distinct due date found in the temp import table, for the current workstation,
            // application code and sequence label, becomes one PmtInf block. If no rows match,
            // this sequence type writes nothing.
            bool bTestBorEndWhile;
            string szCmdArg;
            ADODB.Recordset rsArg = new ADODB.RecordsetClass();
            // The query has no ORDER BY, so PmtInf blocks follow the order in which the database
            // returns the distinct dates.
            szCmdArg = "Select Distinct timDateEcheanceNew From TempImportMP100";
            szCmdArg += " Where timNoPoste = ";
            szCmdArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false);
            szCmdArg += " And timCodeApplication = ";
            szCmdArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.vszCodeApplicationForTim, false);
            szCmdArg += " And timTypeSEPANew = ";
            szCmdArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.szLibelleTypeSequenceToGenere, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsArg, szCmdArg, strPrlvtSepaArg.strArg);
            // RecordCount is tested before MoveFirst, which fails on an empty ADO recordset.
            if (rsArg.RecordCount > 0)
            {
                rsArg.MoveFirst();
                bTestBorEndWhile = false;
                // The loop runs until EOF, and it moves to the next row after each date whether or
                // not that date was null.
                while (bTestBorEndWhile == false)
                {
                    if (rsArg.EOF == false)
                    {
                        // A null due date is skipped, so grid lines carrying that date never get a
                        // PmtInf block.
                        strPrlvtSepaArg.vDateEcheanceOneTypeSequenceToGenere = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rsArg, "timDateEcheanceNew");
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.vDateEcheanceOneTypeSequenceToGenere) == false)
                        {
                            this.WriteLinesOneTypeSequenceOneDateEcheanceXmlSepa(ref strPrlvtSepaArg);
                        }
                        rsArg.MoveNext();
                    }
                    else
                    {
                        bTestBorEndWhile = true;
                    }
                }
            }
            // The recordset is closed whether or not any row was found.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rsArg);
        }
        // Xml file
        private void WriteLinesAllTypeSequenceXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Single-file mode makes one pass per label in this fixed order, so all Ponctuel
            // blocks come first, then Premier, Suivant and Dernier. The label keeps the last value
            // afterwards.
            strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Ponctuel";
            this.WriteLinesOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
            strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Premier (Initial)";
            this.WriteLinesOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
            strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Suivant (Récurrent)";
            this.WriteLinesOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
            strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Dernier (Final)";
            this.WriteLinesOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
        }
        //Xml file
        private void SupprEnregEnTropInPseFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szCmdPse;
            string szCmdPsl;
            // szCmdPse is a shared FROM and WHERE fragment selecting this batch's headers whose
            // file order number is above vlNombreTo(lNoFilePrelevement). Both deletes reuse it.
            szCmdPse = "From PrlvtSepaEntete ";
            szCmdPse += " Where pseNoOrdreFile > ";
            szCmdPse += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlNombreTo(strPrlvtSepaArg.lNoFilePrelevement), false);
            szCmdPse += " And pseNoEnregPsa = ";
            szCmdPse += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnreg, false);
            // The first delete removes the lines belonging to those headers, and the second
            // removes the headers themselves.
            szCmdPsl = "Delete From PrlvtSepaLigne"; //Sqlserver
            szCmdPsl = szCmdPsl + " Where pslNoEnregPse In (Select pseNoEnreg " + szCmdPse;
            szCmdPsl += ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmdPsl, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // Lines are deleted before their headers, because the line delete selects its rows
            // through a sub-query on the headers.
            szCmdPsl = "Delete " + szCmdPse; 
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmdPsl, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        //Xml file
        private void SupprEnregEnTropInPslFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szCmdArg;
            // The scope is every header of this batch, not only the files rewritten in this run.
            szCmdArg = "Delete From PrlvtSepaLigne"; 
            szCmdArg += " Where pslNoEnregPse In (Select pseNoEnreg From PrlvtSepaEntete ";
            szCmdArg += " Where pseNoEnregPsa = ";
            szCmdArg += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnreg, false);
            // Line records of this batch are deleted unless their line number is among those
            // written in this run. This relies on TempDevisLM being filled during the run, so it
            // must happen before the table is cleared.
            szCmdArg = szCmdArg + ") And pslNumeroLigneEcheance Not In (Select " + strPrlvtSepaArg.szFieldInTcp;
            // A line number kept in one file of the batch protects that number in every header of
            // the batch, because the sub-query ignores the header.
            szCmdArg += " From TempDevisLM Where tcpNoPoste = ";
            szCmdArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), false);
            szCmdArg += " And tcpCodeApplication = ";
            szCmdArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.vszCodeApplicationForTim, false);
            szCmdArg += ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCmdArg, strPrlvtSepaArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        // Xml file
        private void CountLinesForOneTypeSequence(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The totals are reset for each sequence type, so one file's counts never carry into
            // the next file.
            strPrlvtSepaArg.lNbOfTxsForPse = 0;
            strPrlvtSepaArg.lfCtrlSumForPse = 0;
            for (int index1 = 0; index1 <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; index1++)
            {
                strPrlvtSepaArg.lNoEnregLigne = index1;
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne);
                // The per-file totals are filtered on the sequence label only, so they cover every
                // due date of that type.
                if (strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew == strPrlvtSepaArg.szLibelleTypeSequenceToGenere)
                {
                    strPrlvtSepaArg.lNbOfTxsForPse = strPrlvtSepaArg.lNbOfTxsForPse + 1;
                    // A null amount counts as zero. Example: rows Ponctuel 40, Ponctuel with no
                    // amount and Premier 25 give, for Ponctuel, NbOfTxs 2 and CtrlSum 40.
                    strPrlvtSepaArg.lfCtrlSumForPse = strPrlvtSepaArg.lfCtrlSumForPse + ClassesDAO.CopyLibrary.lfNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlfMontantEcheanceNew);
                }
            }
        }
        //Xml file
        private void WriteOneFileOneTypeSequenceXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // A sequence type with no grid lines produces no file and no header record.
            this.CountLinesForOneTypeSequence(ref strPrlvtSepaArg);
            if (strPrlvtSepaArg.lNbOfTxsForPse > 0)
            {
                // The file name and path must be set here, because WriteDebutFileXmlSepa opens the
                // file at vszPathFileNamePrlvtToGenere.
                ClassesDAO.PrelvtSEPA01.RensFileNameXmlPrlvtSepaGenerer(ref strPrlvtSepaArg);
                this.WriteDebutFileXmlSepa(ref strPrlvtSepaArg);
                // GrpHdr is written before the header record is saved. It stores MsgId and the
                // totals into strPse, and TesteAndAddEnregInPse then refreshes and saves them.
                this.WriteEnteteOfFileXmlSepa(ref strPrlvtSepaArg);
                this.TesteAndAddEnregInPse(ref strPrlvtSepaArg);
                // Each due date of this sequence label becomes one PmtInf block, and every block's
                // lines link to the header saved just before.
                this.WriteLinesOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
                this.WriteEndOfFileXmlSepa(ref strPrlvtSepaArg);
            }
        }
        /// <summary>
        /// Entry point for the whole direct-debit run. The grid is first saved into the temp
        /// tables, then the batch header is looked up by company record and transfer number. After
        /// that it writes either one file holding all four sequence types or one file per type. At
        /// the end it removes header and line records the run did not rewrite, and it clears the
        /// temp table again.
        /// </summary>
        public void LancerWriteFileXmlSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // The debtor company structs are reset so that the first written line reloads its
            // company and does not reuse one left over from an earlier run.
            RazStructTables.RazStruTableDossiers(strPrlvtSepaArg.strDosDossier);
            RazStructTables03.RazStruTableDossierAutre(strPrlvtSepaArg.strDodDossier);
            RazStructTables03.RazStruTableDossierQuatre(strPrlvtSepaArg.strDoqDossier);
            ClassesDAO.PrelvtSEPA02.LancerEnregistrerGridPrlvtSepaInTimAndTir(ref strPrlvtSepaArg);
            RazStructTables.RazStruTablePrlvtSepaSupraEntete(strPrlvtSepaArg.strPsa);
            // Opens the database connection used by the stored procedure calls and recordsets of
            // the run. It is closed at the very end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // lNoEnregTcp numbers this run's TempDevisLM rows from 1.
            strPrlvtSepaArg.lNoEnregTcp = 0;
            // TempDevisLM is emptied before the run, so line numbers from an earlier run cannot
            // protect stale line records.
            ClassesDAO.SupprTablesTemp01.SupprTempDevisLM(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
            // The TempDevisLM destination recordset is prepared here so that the per-line AddNew
            // calls have a target. It is closed after all files are written.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTcp, strPrlvtSepaArg.strArg);
            RazStructTables.RazStruTablePrlvtSepaEntete(strPrlvtSepaArg.strPse);

            // The batch key fields, company record and transfer number, are set before the lookup
            // below.
            this.RensSomeDatasForPsaPrlvtSepa(ref strPrlvtSepaArg);
            if (ClassesDAO.RechEnregTables.bRechEnregTablePrlvtSepaSupraEnteteWithNoEnregDosAndVirement(strPrlvtSepaArg.strArg, ref strPrlvtSepaArg.strPsa) == true)
            {
                strPrlvtSepaArg.bEnregExistsInPsa = true;
            }
            else
            {
                strPrlvtSepaArg.bEnregExistsInPsa = false;
            }
            // Single-file mode takes its header totals from the batch totals and sets the sequence
            // label to null. Because of this, the PmtInf blocks come from the four fixed labels
            // written in WriteLinesAllTypeSequenceXmlSepa.
            if (strPrlvtSepaArg.strUnEltLignePrelev2.bGenererUnFichierXmlParTypeSequenceSepa == false)
            {
                // The file totals are the batch totals lNbOfTxsForPsa and lfCtrlSumForPsa, which
                // this class does not compute.
                strPrlvtSepaArg.lNbOfTxsForPse = strPrlvtSepaArg.lNbOfTxsForPsa;
                strPrlvtSepaArg.lfCtrlSumForPse = strPrlvtSepaArg.lfCtrlSumForPsa;
                strPrlvtSepaArg.szLibelleTypeSequenceToGenere = null;
                this.WriteDebutFileXmlSepa(ref strPrlvtSepaArg);
                this.WriteEnteteOfFileXmlSepa(ref strPrlvtSepaArg);
                // In single-file mode, the GrpHdr is written before the batch record is saved.
                // WriteEnteteOfFileXmlSepa fills strPsa fields that AddOneEnregInPsa then sends to
                // the database.
                this.AddOneEnregInPsa(ref strPrlvtSepaArg);
                // The header is saved after the batch, so it links to the batch record number
                // re-read by AddOneEnregInPsa.
                this.TesteAndAddEnregInPse(ref strPrlvtSepaArg);
                // Lines of all four sequence labels go into this one file, each label and due date
                // in its own PmtInf block.
                this.WriteLinesAllTypeSequenceXmlSepa(ref strPrlvtSepaArg);
                this.WriteEndOfFileXmlSepa(ref strPrlvtSepaArg);
            }
            else
            {
                // The batch record is saved before any file is written. Each per-type file header
                // needs the batch record number, which is read back after the insert.
                this.AddOneEnregInPsa(ref strPrlvtSepaArg);
                // The four sequence labels are processed in a fixed order. The file order number
                // for each file is set inside RensFileNameXmlPrlvtSepaGenerer.
                strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Ponctuel";
                this.WriteOneFileOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
                strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Premier (Initial)";
                this.WriteOneFileOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
                strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Suivant (Récurrent)";
                this.WriteOneFileOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
                strPrlvtSepaArg.szLibelleTypeSequenceToGenere = "Dernier (Final)";
                this.WriteOneFileOneTypeSequenceXmlSepa(ref strPrlvtSepaArg);
            }
            // Closes the TempDevisLM destination recordset after every line row has been added.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPrlvtSepaArg.strRcdDestTcp, strPrlvtSepaArg.strArg);
            // Header records whose file order number is above vlNombreTo(lNoFilePrelevement) are
            // removed together with their lines. This drops files left over from an earlier run of
            // the same batch that produced more files.
            this.SupprEnregEnTropInPseFileXmlSepa(ref strPrlvtSepaArg);
            // Must run after all files are written and before TempDevisLM is cleared, because it
            // keeps only line numbers recorded during this run.
            this.SupprEnregEnTropInPslFileXmlSepa(ref strPrlvtSepaArg);
            // Clears this run's TempDevisLM rows for the workstation and application code, then
            // the database connection is closed.
            ClassesDAO.SupprTablesTemp01.SupprTempDevisLM(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql); 
        }
    }
}
