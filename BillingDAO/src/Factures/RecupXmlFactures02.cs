/*
 * Imports invoices from a loaded XML file into temporary billing tables, then moves them into
 * permanent tables; every database write goes through RecupXlsFactures01.
 * LancerRecupDatasFactureFromFileXml, the only public method, opens the SQL Server base, checks
 * and loads the file, and calls RecupDatasFactureFromFileXml. That method prepares the import,
 * runs ReadDatasXmlAllFactures, closes the destination recordset and transfers the rows.
 * ReadDatasXmlAllFactures walks each invoice node, fills the header structure and, for an accepted
 * invoice, calls eight section readers in a fixed order. All run state travels in the
 * StruXmlReadCmi passed by ref: the XML cursor nodes, one structure per temporary table and the
 * per-table row counters.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System;
using System.Xml;
using EnumReadBookNode = CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Keeps no per-run data in its own fields. Everything a run reads, counts or builds lives in
    /// the StruXmlReadCmi argument, which each method passes on by ref, so every method sees the
    /// changes made by the ones before it.
    /// </summary>
    public class RecupXmlFactures02
    {
        /// <summary>
        /// Shared argument context, handed unchanged to every helper built in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the XML field readers (LibraryXml), error reporting (CopyLibraries), the
        /// base opener and closer (LibraryBdd) and small utilities (CopyLibrary, Library); every
        /// field read and every error report in this class goes through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Resets the per-table structures strTfa, strTfp, strTfi, strTfl, strTfr, strTfn, strTfv,
        /// strTfz and strTfe before they are filled from XML nodes.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Does every write this class needs: preparing the import, checking one invoice, adding
        /// one row per temporary table, closing the destination recordset and transferring to
        /// permanent tables.
        /// </summary>
        private RecupXlsFactures01 RecupXlsFactures01 { get; set; }

        /// <summary>
        /// New pour construire les objects.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public RecupXmlFactures02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Each helper gets the same two context objects, so all of them work against the same
            // arguments and libraries as this class.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            RecupXlsFactures01 = new RecupXlsFactures01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// ReadDatasXmlFactureImpr.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureImpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Set to true before the loop and cleared on the first node, so the field block below
            // runs for the first FactureImpr child only.
            bool bPremPassage;
            // Becomes true as soon as one FactureImpr node exists. It decides whether a
            // TempFactureImpr row is added after the loop, so an invoice without this section gets
            // no such row.
            bool bUnePasse = false;

            try
            {
                // Reset once per invoice, before the loop and not inside it, because at most one
                // TempFactureImpr row is built per invoice.
                RazStructTables.RazStruTableTempFactureImpr(strXmlReadCmiArg.strImpFactXls.strTfp);

                bPremPassage = true;

                // The XPath is relative to objBookNodeTP, the current Factures node set by
                // ReadDatasXmlAllFactures, so only this invoice's children are returned.
                // objNodes02 is shared with every other section reader and replaced by each, so
                // the readers run one after another and are never nested.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureImpr/FactureImpr");
                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    // The field readers called with EnumReadBookNode.Node02 look up values under
                    // objBookNode02, so it must point at the current child node before any field
                    // is read.
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    // With several FactureImpr children, for example three, the loop still visits
                    // all three, but only the first one's values are read; the other two pass
                    // without effect.
                    if (bPremPassage)
                    {
                        bPremPassage = false;
                        bUnePasse = true;

                        // vlTfpIdentifiantFacture and vlTfpNoEnregFac, read just below, both come
                        // from faiNoEnregFac of the same node, so the row carries the same number
                        // in both fields.
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpIdentifiantFacture =
                            ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                        //QryTfpTOP00/TempFactureImpr TfpTOP00
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlTfpNoEnregFac =
                            ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP10/TempFactureImpr TfpTOP10
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalHT =
                            ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiMontantTotalHT", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP20/TempFactureImpr TfpTOP20
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTVA =
                            ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiMontantTotalTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP30/TempFactureImpr TfpTOP30
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantTotalTTC =
                            ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiMontantTotalTTC", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP40/TempFactureImpr TfpTOP40
                        strXmlReadCmiArg.strImpFactXls.strTfp.vlfTfpMontantDu =
                            ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faiMontantDu", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP50/TempFactureImpr TfpTOP50
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpConditionReglement =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiConditionReglement", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP60/TempFactureImpr TfpTOP60
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpModeTVA =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiModeTVA", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP70/TempFactureImpr TfpTOP70
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibelleSocieteCapitalEuros =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiLibelleSocieteCapitalEuros", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP80/TempFactureImpr TfpTOP80
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMillesime =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiMillesime", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP90/TempFactureImpr TfpTOP90
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNomBanqueDossier =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiNomBanqueDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP100/TempFactureImpr TfpTOP100
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresseBanqueDossier =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiAdresseBanqueDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP110/TempFactureImpr TfpTOP110
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpIBANFormate =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiIBANFormate", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP120/TempFactureImpr TfpTOP120
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRIBFormate =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiRIBFormate", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP130/TempFactureImpr TfpTOP130
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse1 =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiAdresse1", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP140/TempFactureImpr TfpTOP140
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse2 =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiAdresse2", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP150/TempFactureImpr TfpTOP150
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpAdresse3 =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiAdresse3", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP160/TempFactureImpr TfpTOP160
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpCodePostal =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiCodePostal", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP170/TempFactureImpr TfpTOP170
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpVille =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiVille", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP180/TempFactureImpr TfpTOP180
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpLibellePays =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiLibellePays", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP190/TempFactureImpr TfpTOP190
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRaisonSocialeDossier =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiRaisonSocialeDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP200/TempFactureImpr TfpTOP200
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpActiviteClient =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiActiviteClient", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP210/TempFactureImpr TfpTOP210
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpNoTVAIntraClient =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiNoTVAIntraClient", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP220/TempFactureImpr TfpTOP220
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpEcheancier12Mois =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiEcheancier12Mois", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP230/TempFactureImpr TfpTOP230
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpTotalTTCLettre =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiTotalTTCLettre", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP240/TempFactureImpr TfpTOP240
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpMontantDuLettre =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiMontantDuLettre", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP250/TempFactureImpr TfpTOP250
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRUMMandatSepa =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiRUMMandatSepa", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP260/TempFactureImpr TfpTOP260
                        strXmlReadCmiArg.strImpFactXls.strTfp.vTfpDateSignatureMandatSepa =
                            ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "faiDateSignatureMandatSepa", 3, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP270/TempFactureImpr TfpTOP270
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFac =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfpTOP280/TempFactureImpr TfpTOP280
                        strXmlReadCmiArg.strImpFactXls.strTfp.vszTfpRefGuidFai =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faiGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    }
                }
                // Runs outside the loop, so one row is written per invoice at most, whatever the
                // number of FactureImpr children.
                if (bUnePasse)
                {
                    // Writes the structure as the loop left it, that is with the values of the
                    // first FactureImpr node.
                    RecupXlsFactures01.AddOneEnregInTempFactureImpr(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // The error is reported with EnumEndPrgException.No, and control returns to
                // ReadDatasXmlAllFactures, which calls the next section reader for the same
                // invoice. An exception while reading fields skips the add above, so that invoice
                // gets no TempFactureImpr row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureImpr", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlFactureLibelleAndFactureLibelleImpr.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureLibelleAndFactureLibelleImpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Shared by the two loops below and set to true before each one, so each section gives
            // the values of its first node only.
            bool bPremPassage;
            // Set by either loop and not cleared between them. One TempLigFacLibelle row is added
            // when FactureLibelleImpr, FactureLibelle or both are present.
            bool bUnePasse = false;

            try
            {
                // strTfi is reset only here, once for both sections: fields from the
                // FactureLibelleImpr pass and from the FactureLibelle pass end up in the same
                // structure and the same row.
                RazStructTables.RazStruTableTempLigFacLibelle(strXmlReadCmiArg.strImpFactXls.strTfi);

                bPremPassage = true;

                // First section: the FactureLibelleImpr children of the current invoice. It fills
                // the Fli side of strTfi: title, label, comment, footer, general information and
                // the fliGuid reference.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureLibelleImpr/FactureLibelleImpr");
                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    if (bPremPassage)
                    {
                        bPremPassage = false;
                        bUnePasse = true;

                        // Set here from fliNoEnregFac. If a FactureLibelle node follows, the
                        // second loop overwrites it with fabNoEnregFac, so when both sections
                        // exist the stored identifier comes from the second one.
                        strXmlReadCmiArg.strImpFactXls.strTfi.vlTfiIdentifiantFacture =
                            ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fliNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                        //QryTfiTOP00/
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliTitre =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliTitre", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliLibelle =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliLibelle", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliCommentaire =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliPiedFacture =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliPiedFacture", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiFliInformationsGeneralesFacture =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliInformationsGeneralesFacture", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                        // Both sections set vszTfiRefGuidFac: this value from fliRefGuidFac is
                        // replaced by fabRefGuidFac when a FactureLibelle node exists.
                        // vszTfiRefGuidFli and vszTfiRefGuidFab keep each section's own node
                        // reference.
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFac =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFli =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fliGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    }
                }
                // Set again so the FactureLibelle loop reads its own first node, even though the
                // first loop cleared the flag.
                bPremPassage = true;

                // Second section: the FactureLibelle children of the same invoice. Its fields
                // (vszTfiTitre, vszTfiLibelle and the others) differ from the Fli fields set
                // above, so the two sections only share the identifier and vszTfiRefGuidFac.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureLibelle/FactureLibelle");
                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    if (bPremPassage)
                    {
                        bPremPassage = false;
                        // Setting bUnePasse here alone is enough for a row to be written, even
                        // when the invoice has no FactureLibelleImpr node.
                        bUnePasse = true;
                        //QryTfiTOP52/TempLigFacLibelle TfiTOP52
                        strXmlReadCmiArg.strImpFactXls.strTfi.vlTfiIdentifiantFacture =
                            ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fabNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                        //QryTfiTOP60/TempLigFacLibelle TfiTOP60
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiTitre =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabTitre", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP70/TempLigFacLibelle TfiTOP70
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelle =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabLibelle", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP80/TempLigFacLibelle TfiTOP80
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentaire =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP90/TempLigFacLibelle TfiTOP90
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiPiedFacture =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabPiedFacture", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP100/TempLigFacLibelle TfiTOP100
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiLibelleComptabilisation =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabLibelleComptabilisation", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP110/TempLigFacLibelle TfiTOP110
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiErreur =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabErreur", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP120/TempLigFacLibelle TfiTOP120
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiCommentairePrlvt =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabCommentairePrlvt", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP130/TempLigFacLibelle TfiTOP130
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFac =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                        //QryTfiTOP140/TempLigFacLibelle TfiTOP140
                        strXmlReadCmiArg.strImpFactXls.strTfi.vszTfiRefGuidFab =
                            ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fabGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    }
                }
                // Runs once after both loops. With neither section present, the invoice gets no
                // TempLigFacLibelle row.
                if (bUnePasse)
                {
                    // Writes the combined structure: Fli fields from the first section, Fab fields
                    // from the second, and the identifier and RefGuidFac of whichever section ran
                    // last.
                    RecupXlsFactures01.AddOneEnregInTempLigFacLibelle(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // Both loops and the add share one try block, so an exception in the first loop
                // also skips the second loop and the row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureLibelleAndFactureLibelleImpr", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// ReadDatasXmlLigneFactureImpr.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlLigneFactureImpr(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The LigneFactureImpr children of the current invoice. Unlike the two readers
                // above, every node here becomes its own row, so the counter, the reset and the
                // add are all inside the loop.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_LigneFactureImpr/LigneFactureImpr");

                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    // lNoEnregTfr counts TempLigneFactureImpr rows over the whole import. It is
                    // incremented before the row is built and is not reset per invoice in this
                    // class: from 0, two invoices with 3 and 2 lines end at 5.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfr = strXmlReadCmiArg.strImpFactXls.lNoEnregTfr + 1;

                    // Reset per node, before any field is read, so each line starts from reset
                    // values and not from the previous line's.
                    RazStructTables.RazStruTableTempLigneFactureImpr(strXmlReadCmiArg.strImpFactXls.strTfr);

                    // The entity code is not read from the node but copied from the invoice header
                    // in strTfa, which ReadDatasXmlAllFactures fills before calling this reader.
                    // This reader therefore has to run after the header of the same invoice is
                    // read.
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrCodeEntite = strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite;

                    // This identifier and vlTfrNoEnregFac below are both read from faaNoEnregFac,
                    // so they hold the same value; vlTfrNoEnregLfi comes from faaNoEnregLfa.
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QrytfrTOP00/TempLigneFactureImpr TfrTOP00
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP10/TempLigneFactureImpr TfrTOP10
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrNoEnregLfi =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregLfa", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP20/TempLigneFactureImpr TfrTOP20
                    strXmlReadCmiArg.strImpFactXls.strTfr.viTfrAnnexe =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiAnnexe", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP30/TempLigneFactureImpr TfrTOP30
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlTfrRang =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiRang", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP40/TempLigneFactureImpr TfrTOP40
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrNombre =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiNombre", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP50/TempLigneFactureImpr TfrTOP50
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrMontantTotal =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiMontantTotal", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP60/TempLigneFactureImpr TfrTOP60
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrPrixUnitaire =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiPrixUnitaire", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP70/TempLigneFactureImpr TfrTOP70
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleLigne =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfiLibelleLigne", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP80/TempLigneFactureImpr TfrTOP80
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleRupture =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfiLibelleRupture", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP90/TempLigneFactureImpr TfrTOP90
                    strXmlReadCmiArg.strImpFactXls.strTfr.vlfTfrTauxTVA =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiTauxTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP100/TempLigneFactureImpr TfrTOP100
                    strXmlReadCmiArg.strImpFactXls.strTfr.viTfrSousTotal =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfiSousTotal", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP110/TempLigneFactureImpr TfrTOP110
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrCodeCommmentaire =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cofCodeCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP120/TempLigneFactureImpr TfrTOP120
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrLibelleCommmentaire =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cofLibelleCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP130/TempLigneFactureImpr TfrTOP130
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfiRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP140/TempLigneFactureImpr TfrTOP140
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidLfi =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfiGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QrytfrTOP150/TempLigneFactureImpr TfrTOP150
                    strXmlReadCmiArg.strImpFactXls.strTfr.vszTfrRefGuidCof =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfiRefGuidCof", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // Adds one TempLigneFactureImpr row per node, straight after its fields are
                    // read; the next pass then resets the structure for the following line.
                    RecupXlsFactures01.AddOneEnregInTempLigneFactureImpr(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // An exception stops the remaining lines of this invoice. Rows added for earlier
                // lines are not removed here, and the counter keeps the increments already made.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlLigneFactureImpr", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlLignesFactures.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlLignesFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The LignesFactures children of the current invoice; each one becomes a
                // TempLigneFacture row.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_LignesFactures/LignesFactures");

                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    // lNoEnregTfl counts these rows for the whole import; like the other per-table
                    // counters in this class, it is only incremented, never reset here.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfl = strXmlReadCmiArg.strImpFactXls.lNoEnregTfl + 1;
                    // ReadDatasXmlLigneFactureImpr copies the entity code from the header. This
                    // reader instead takes vszTflCodeEntite and vszTflCodeGroupe from the line
                    // node's own grpCodeEntite and grpCodeGroupe elements, read after this reset.
                    RazStructTables.RazStruTableTempLigneFacture(strXmlReadCmiArg.strImpFactXls.strTfl);

                    //QryTflTOP010/TempLigneFacture TflTOP010
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlTflIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QryTflTOP020/TempLigneFacture TflTOP020
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP030/TempLigneFacture TflTOP030
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNoEnregLfa =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP040/TempLigneFacture TflTOP040
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlTflRang =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaRang", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP050/TempLigneFacture TflTOP050
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeStatistique =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaCodeStatistique", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP060/TempLigneFacture TflTOP060
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlTflNumeroOrdre =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaNumeroOrdre", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP070/TempLigneFacture TflTOP070
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeEntite =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "grpCodeEntite", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP080/TempLigneFacture TflTOP080
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeGroupe =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "grpCodeGroupe", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP090/TempLigneFacture TflTOP090
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeDossier =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "misCodeDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP100/TempLigneFacture TflTOP100
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMission =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "micCodeMission", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP110/TempLigneFacture TflTOP110
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleMission =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "micLibelleMission", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP120/TempLigneFacture TflTOP120
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeMillesime =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "misCodeMillesime", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP130/TempLigneFacture TflTOP130
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCategorie =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cafCodeCategorie", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP140/TempLigneFacture TflTOP140
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleLigne =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaLibelle", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP150/TempLigneFacture TflTOP150
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflNombre =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaNombre", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP160/TempLigneFacture TflTOP160
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflPrixUnitaire =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaPrixUnitaire", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP170/TempLigneFacture TflTOP170
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantHT =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaMontant", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP180/TempLigneFacture TflTOP180
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflTauxTVA =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaTauxTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP190/TempLigneFacture TflTOP190
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCompte =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaCompte", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP200/TempLigneFacture TflTOP200
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflSectionAnalytique =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaCodeSectionAnalytique", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP210/TempLigneFacture TflTOP210
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflCodeCommmentaire =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cofCodeCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP220/TempLigneFacture TflTOP220
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflLibelleCommmentaire =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cofLibelleCommentaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP230
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP240
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidLfa =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP250
                    strXmlReadCmiArg.strImpFactXls.strTfl.vszTflRefGuidCof =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "lfaRefGuidCof", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP260
                    strXmlReadCmiArg.strImpFactXls.strTfl.viTflGenerFactu =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaGenerFactu", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP270
                    strXmlReadCmiArg.strImpFactXls.strTfl.viTflImprAnnexe =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaImprAnnexe", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP280
                    strXmlReadCmiArg.strImpFactXls.strTfl.viTflOrigLigneTP_RAFO =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaOrigLigneTP_RAFO", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTflTOP230/TempLigneFacture TflTOP290
                    strXmlReadCmiArg.strImpFactXls.strTfl.vlfTflMontantEnDeviseEtrangere =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "lfaMontantEnDeviseEtrangere", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // One row per LignesFactures node. vlTflIdentifiantFacture and vlTflNoEnregFac
                    // both hold lfaNoEnregFac, vlTflNoEnregLfa holds lfaNoEnreg, and the mission,
                    // accounting and comment fields come from the same node.
                    RecupXlsFactures01.AddOneEnregInTempLigneFacture(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // An exception ends the lines of this invoice. Lines already added stay in place,
                // and ReadDatasXmlAllFactures goes on with the TVA section.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlLignesFactures", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlFactureAnnexe.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureAnnexe(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The FactureAnnexe children of the current invoice. Each node gives one
                // TempFactureAnnexe row carrying faaNoEnregFac and faaNoEnregLfa, the numbers of
                // its invoice and of its invoice line.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureAnnexe/FactureAnnexe");
                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    // lNoEnregTfn counts annex rows over the whole import and goes up once per
                    // node, before the row is built.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfn = strXmlReadCmiArg.strImpFactXls.lNoEnregTfn + 1;
                    RazStructTables.RazStruTableTempFactureAnnexe(strXmlReadCmiArg.strImpFactXls.strTfn);

                    // The identifier and vlTfnNoEnregFac share faaNoEnregFac; the annex's own
                    // record number comes from faaNoEnreg.
                    strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QryTfnTOP020/TempFactureAnnexe TfnTOP020
                    strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP030/TempFactureAnnexe TfnTOP030
                    strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregLfa =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnregLfa", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP040/TempFactureAnnexe TfnTOP040
                    strXmlReadCmiArg.strImpFactXls.strTfn.vlTfnNoEnregFaa =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP050/TempFactureAnnexe TfnTOP050
                    strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnCodeCategorie =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "cafCodeCategorie", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP060/TempFactureAnnexe TfnTOP060
                    strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnLibelle =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faaLibelle", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP070/TempFactureAnnexe TfnTOP070
                    strXmlReadCmiArg.strImpFactXls.strTfn.vlfTfnMontantHT =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faaMontantHT", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP080/TempFactureAnnexe TfnTOP080
                    strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faaRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP090/TempFactureAnnexe TfnTOP090
                    strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidLfa =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faaRefGuidLfa", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfnTOP100/TempFactureAnnexe TfnTOP100
                    strXmlReadCmiArg.strImpFactXls.strTfn.vszTfnRefGuidFaa =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faaGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // Adds the row for this annex node before the next node resets the structure.
                    RecupXlsFactures01.AddOneEnregInTempFactureAnnexe(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // A failure stops the remaining annexes of this invoice only; the echeancier and
                // printed-line readers are still called afterwards.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureAnnexe", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlFactureTVA.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureTVA(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The FactureTVA children of the current invoice, one TempFactureTVA row per node:
                // rate, HT and TVA amounts, and the node references.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureTVA/FactureTVA");

                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;

                    // lNoEnregTfv is incremented per TVA node before the reset, so it counts every
                    // node the loop reaches.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfv = strXmlReadCmiArg.strImpFactXls.lNoEnregTfv + 1;
                    RazStructTables.RazStruTableTempFactureTVA(strXmlReadCmiArg.strImpFactXls.strTfv);

                    // The identifier and vlTfvNoEnregFac both come from favNoEnregFac; the TVA
                    // record's own number is favNoEnreg.
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QryTfvTOP020/TempFactureTVA TfvTOP020
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP030/TempFactureTVA TfvTOP030
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlTfvNoEnregFav =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP040/TempFactureTVA TfvTOP040
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvTauxTVA =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favTauxTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP050/TempFactureTVA TfvTOP050
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvMontantHT =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favMontantHT", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP060/TempFactureTVA TfvTOP060
                    strXmlReadCmiArg.strImpFactXls.strTfv.vlfTfvMontantTVA =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "favMontantTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP070/TempFactureTVA TfvTOP070
                    strXmlReadCmiArg.strImpFactXls.strTfv.vszTfvRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "favRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfvTOP080/TempFactureTVA TfvTOP080
                    strXmlReadCmiArg.strImpFactXls.strTfv.vszTfvRefGuidFav =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "favGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // One row per TVA node, written as soon as its eight fields are read.
                    RecupXlsFactures01.AddOneEnregInTempFactureTVA(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // Reported like the other sections. TVA rows already added stay in place, and the
                // mail section is read next.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureTVA", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlFactureMail.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureMail(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The FactureMail children of the current invoice; each one describes one sending
                // and becomes a TempFactureMail row.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureMail/FactureMail");
                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;
                    // lNoEnregTfz counts mail rows over the whole import and is incremented before
                    // the structure is reset.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfz = strXmlReadCmiArg.strImpFactXls.lNoEnregTfz + 1;
                    RazStructTables.RazStruTableTempFactureMail(strXmlReadCmiArg.strImpFactXls.strTfz);

                    // The identifier and vlTfzNoEnregFac share fmaNoEnregFac; the node's own
                    // number comes from fmaNoEnreg, and fmaNoEnregCol is kept separately.
                    strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fmaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QryTfzTOP010/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fmaNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP020/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzNoEnregFma =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fmaNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP030/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vlTfzFmaNoEnregCol =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "fmaNoEnregCol", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP040/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzCodeCollabo =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "colCodeCollabo", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP050/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzLibelleCollabo =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "colNomCollabo", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP060/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vTfzFmaDateEnvoiMail =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "fmaDateEnvoiMail", 3, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP070/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzFmaAdresseEmailEnvoi =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fmaAdresseEmailEnvoi", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP080/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fmaRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP090/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidFma =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fmaGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfzTOP100/TempFactureMail
                    strXmlReadCmiArg.strImpFactXls.strTfz.vszTfzRefGuidCol =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "fmaRefGuidCol", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // Writes the row for this mail node, including the sending date read with the
                    // date reader and the collaborator code and name.
                    RecupXlsFactures01.AddOneEnregInTempFactureMail(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // A failure here ends the mail rows of this invoice; the annex reader is still
                // called next.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureMail", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlFactureEcheancier.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlFactureEcheancier(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The FactureEcheancier children of the current invoice, one TempFactureEcheancier
                // row per due date.
                strXmlReadCmiArg.strReadXml.objNodes02 = strXmlReadCmiArg.strReadXml.objBookNodeTP.SelectNodes("Elts_FactureEcheancier/FactureEcheancier");

                foreach (XmlNode iNode in strXmlReadCmiArg.strReadXml.objNodes02)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode02 = (XmlNode)iNode;
                    // lNoEnregTfe counts due-date rows over the whole import, one per node
                    // reached.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfe = strXmlReadCmiArg.strImpFactXls.lNoEnregTfe + 1;
                    RazStructTables.RazStruTableTempFactureEcheancier(strXmlReadCmiArg.strImpFactXls.strTfe);

                    // The identifier and vlTfeNoEnregFac both come from faeNoEnregFac; faeNoEnreg
                    // gives the due-date record's own number.
                    strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    //QryTfeTOP020/TempFacEche TfeTOP020
                    strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeNoEnregFac =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeNoEnregFac", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP030/TempFacEche TfeTOP030
                    strXmlReadCmiArg.strImpFactXls.strTfe.vlTfeNoEnregFae =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP040/TempFacEche TfeTOP040
                    strXmlReadCmiArg.strImpFactXls.strTfe.vlfTfeMontantTTC =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeMontantTTC", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP050/TempFacEche TfeTOP050
                    strXmlReadCmiArg.strImpFactXls.strTfe.vlfTfeImputationAvoirPrlvt =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeImputationAvoirPrlvt", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP060/TempFacEche TfeTOP060
                    strXmlReadCmiArg.strImpFactXls.strTfe.viTfeEcheanceNonPrelevee =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "faeEcheanceNonPrelevee", 1, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP070/TempFacEche TfeTOP070
                    strXmlReadCmiArg.strImpFactXls.strTfe.vTfeDateEcheance =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "faeDateEcheance", 3, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP080/TempFacEche TfeTOP080
                    strXmlReadCmiArg.strImpFactXls.strTfe.vTfeDateReglement =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "faeDateReglement", 3, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP090/TempFacEche TfeTOP090
                    strXmlReadCmiArg.strImpFactXls.strTfe.vszTfeRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faeRefGuidFac", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);
                    //QryTfeTOP100/TempFacEche TfeTOP100
                    strXmlReadCmiArg.strImpFactXls.strTfe.vszTfeRefGuidFae =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "faeGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.Node02);

                    // Adds the row for this due date; the two dates are read with the date reader,
                    // the amounts with the decimal reader.
                    RecupXlsFactures01.AddOneEnregInTempFactureEcheancier(ref strXmlReadCmiArg);
                }
            }
            catch (Exception Ex)
            {
                // Reported without ending the run, after which ReadDatasXmlAllFactures calls the
                // last reader, ReadDatasXmlLigneFactureImpr.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlFactureEcheancier", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// ReadDatasXmlAllFactures.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void ReadDatasXmlAllFactures(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The path starts from the document root. A file with no
                // VALBEDOR/Elts_Factures/Factures node gives an empty loop, and nothing is written to
                // the temporary tables.
                strXmlReadCmiArg.strReadXml.objNodesTP = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/Elts_Factures/Factures");

                // One pass per invoice node, in document order. An invoice that fails the
                // acceptance test still goes through all the header reads; only its rows are
                // skipped.
                foreach (XmlNode iNodeTP in strXmlReadCmiArg.strReadXml.objNodesTP)
                {
                    // Sets the cursor used by the NodeTP header reads and by the relative XPath of
                    // every section reader, so it must be set before either runs.
                    strXmlReadCmiArg.strReadXml.objBookNodeTP = iNodeTP;

                    // Counts every Factures node reached, including those later rejected by
                    // bTesteSiLigneXlPriseEnCompteDatasFacture: four nodes with one rejected still
                    // raise it by 4.
                    strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl = strXmlReadCmiArg.strImpFactXls.lNoEnregTfaTfiTfl + 1;
                    // The header structure is reset for each invoice before its fields are read.
                    RazStructTables.RazStruTableTempFacture(strXmlReadCmiArg.strImpFactXls.strTfa);

                    // Header fields are read with EnumReadBookNode.NodeTP, while child sections use
                    // TP. Each getter kind is always passed the same type code in this file:
                    // numeric getters 1, string getters 2, date getters 3.
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaIdentifiantFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facNoEnreg", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);

                    //QryTfaTOP010/TempFacture TfaTOP010
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeEntite =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "grpCodeEntite", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP020/TempFacture TfaTOP020
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeGroupe =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "grpCodeGroupe", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP030/TempFacture TfaTOP030
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeDossier =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "dosCodeDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);

                    //QryTfaTOP040/TempFacture TfaTOP040
                    strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateFacture =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "facDate", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP050/TempFacture TfaTOP050
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNumeroFactureNum =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facNumeroFacture", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP060/TempFacture TfaTOP060
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaNoFacturePiece =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facNumeroPiece", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP070/TempFacture TfaTOP070
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaVerrouillee =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facVerrouillee", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP080/TempFacture TfaTOP080
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaEtat =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facEtat", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP090/TempFacture TfaTOP090
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaModeRglt =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facModeReglement", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP100/TempFacture TfaTOP100
                    strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateEcheance =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "facDateEcheance", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP110/TempFacture TfaTOP110
                    strXmlReadCmiArg.strImpFactXls.strTfa.vTfaDateReglt =
                        ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strXmlReadCmiArg.strReadXml, "facDateReglement", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP120/TempFacture TfaTOP120
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLimiterFraisComplAuxFO_AC =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facLimiterFraisComplAuxFO_AC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP130/TempFacture TfaTOP130
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltDeCeMois =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRegltDeCeMois", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP140/TempFacture TfaTOP140
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRegltEchJourDateFacture =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRegltEchJourDateFacture", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP150/TempFacture TfaTOP150
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDelaiReglement =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRegltDelaiReglement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP160/TempFacture TfaTOP160
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegltDateReglement =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRegltDateReglement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP170/TempFacture TfaTOP170
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCompteClient =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facCompteClient", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP180/TempFacture TfaTOP180
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaSectionAnalytique =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facCodeSectionAnalytique", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP190/TempFacture TfaTOP190
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaMoyPai100 =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facMoyPai100", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP200/TempFacture TfaTOP200
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaImprAnnexeRARAFO =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facImprAnnexeRARAFO", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP210/TempFacture TfaTOP210
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNombreEcheance =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facNombreEcheance", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP220/TempFacture TfaTOP220
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaTypeEcheance =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facTypeEcheance", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP225/TempFacture TfaTOP225
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaNbreJoursMoisSemEcheance =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facNbreJoursMoisSemEcheance", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP226/TempFacture TfaTOP226
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvecNoTVAIntra =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facAvecNoTVAIntra", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP240/TempFacture TfaTOP240
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaAvoir =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facAvoir", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP250/TempFacture TfaTOP250
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaLigneFactureTPSansNomCollabo =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facLigneFactureTPSansNomCollabo", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP260/TempFacture TfaTOP260
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaInformationsBancaires =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facInformationsBancaires", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP270/TempFacture TfaTOP270
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleAcompte =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facLibelleAcompte", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP280/TempFacture TfaTOP280
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaMontantAcompte =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facMontantAcompte", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP290/TempFacture TfaTOP290
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaLibelleDeviseEtrangere =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facLibelleDeviseEtrangere", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP300/TempFacture TfaTOP300
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaTauxConversionDeviseEtrangere =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facTauxConversionDeviseEtrangere", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP310/TempFacture TfaTOP310
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaRefGuidFac =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facGuid", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP320/TempFacture TfaTOP320
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlTfaRegroupement =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRegroupement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP330/TempFacture TfaTOP330
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaDatasCalculeesRenseignees =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facDatasCalculeesRenseignees", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP340/TempFacture TfaTOP340
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaDatasCalculeesFactureTVA =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facDatasCalculeesFactureTVA", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    //QryTfaTOP350/TempFacture TfaTOP350
                    strXmlReadCmiArg.strImpFactXls.strTfa.vszTfaCodeJournalComptabilisation =
                        ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "facCodeJournalComptabilisation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);

                    // These three header fields carry no query tag but are read from the same
                    // Factures node and go into the same structure as the tagged ones above.
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaFactureNonPrelevee =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facFactureNonPrelevee", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    strXmlReadCmiArg.strImpFactXls.strTfa.viTfaPdfFactureElectronique =
                        ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facPdfFactureElectronique", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                    strXmlReadCmiArg.strImpFactXls.strTfa.vlfTfaImputationAvoirPrlvt =
                        ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facImputationAvoirPrlvt", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);

                    //QryTfaTOP360/TempFacture TfaTOP352
                    switch (strXmlReadCmiArg.strImpFactXls.enumManuelleFactureFrm)
                    {
                        // The form setting decides where viTfaManuelle comes from; in this case
                        // the file's own facManuelle element is used. For any other enum value
                        // neither case matches, and viTfaManuelle keeps whatever it held after the
                        // reset.
                        case EnumManuelleFacture.GiveValueOfFieldFacManuelle:
                            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle =
                                ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facManuelle", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                            break;
                        // Here every imported invoice gets the value iRenvIntegerWithBoolean
                        // returns for true, whatever facManuelle says in the file.
                        case EnumManuelleFacture.FacturesSerontManuelles:
                            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaManuelle =
                                (int?)ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            break;
                    }
                    //QryTfaTOP370/TempFacture TfaTOP370
                    switch (strXmlReadCmiArg.strImpFactXls.enumRepriseANFactureFrm)
                    {
                        // Same choice for viTfaRepriseAN: this case takes the file's facRepriseAN
                        // element. An enum value matching neither case leaves the field as it was
                        // after the reset.
                        case EnumRepriseANFacture.GiveValueOfFieldFacRepriseAN:
                            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN =
                                ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strXmlReadCmiArg.strReadXml, "facRepriseAN", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeTP);
                            break;
                        // Every imported invoice gets the integer returned for true, and
                        // facRepriseAN is not read at all.
                        case EnumRepriseANFacture.FacturesSerontReprisesAN:
                            strXmlReadCmiArg.strImpFactXls.strTfa.viTfaRepriseAN =
                                (int?)ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                            break;
                    }
                    // Called with the fully read header, including the two switch results, before
                    // the acceptance test below, which receives the same structure.
                    RecupXlsFactures01.RensVerifierDatasOneFactureRecupXlsXml(ref strXmlReadCmiArg);
                    // Only an accepted invoice gets a TempFacture row and child rows from this
                    // method; for a rejected one the loop goes on to the next Factures node.
                    if (RecupXlsFactures01.bTesteSiLigneXlPriseEnCompteDatasFacture(ref strXmlReadCmiArg))
                    {
                        // The header row is added before any of its child rows.
                        RecupXlsFactures01.AddOneEnregInTempFacture(ref strXmlReadCmiArg);
                        // The eight section readers run in this fixed order, and each replaces
                        // objNodes02 and objBookNode02. ReadDatasXmlLigneFactureImpr reads
                        // strTfa.vszTfaCodeEntite, so it has to stay after the header reads above.
                        ReadDatasXmlFactureImpr(ref strXmlReadCmiArg);
                        ReadDatasXmlFactureLibelleAndFactureLibelleImpr(ref strXmlReadCmiArg);
                        ReadDatasXmlLignesFactures(ref strXmlReadCmiArg);
                        ReadDatasXmlFactureTVA(ref strXmlReadCmiArg);
                        ReadDatasXmlFactureMail(ref strXmlReadCmiArg);
                        ReadDatasXmlFactureAnnexe(ref strXmlReadCmiArg);
                        ReadDatasXmlFactureEcheancier(ref strXmlReadCmiArg);
                        ReadDatasXmlLigneFactureImpr(ref strXmlReadCmiArg);
                    }
                }
            }
            catch (Exception Ex)
            {
                // An exception in the header reads, the switches or the RecupXlsFactures01 calls
                // here ends the whole loop, so the remaining invoice nodes are not read.
                // RecupDatasFactureFromFileXml then still closes the recordset and transfers what
                // was written.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "ReadDatasXmlAllFactures", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// RecupDatasFactureFromFileXml.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        private void RecupDatasFactureFromFileXml(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            // Starts the run labelled IMPORT_FACTURE, then prepares the destination for invoice
            // rows; both happen before any XML node is read. This method has no try block, so its
            // exceptions reach the catch in LancerRecupDatasFactureFromFileXml.
            RecupXlsFactures01.PreparerImportDatasForXlsAndXml(ref strXmlReadCmiArg, "IMPORT_FACTURE");
            RecupXlsFactures01.PreparerImportFacturesViaXmlOrXls(ref strXmlReadCmiArg);

            // Fills the temporary tables from the loaded document, so objXMLDOMCmi must already
            // hold the file.
            ReadDatasXmlAllFactures(ref strXmlReadCmiArg);

            // The destination recordset is closed only after every invoice has been read, and
            // before the transfer.
            RecupXlsFactures01.CloseRecordSetRcdDestImportFacturesViaXmlOrXls(ref strXmlReadCmiArg);
            // Moves the temporary rows into the permanent tables. It also runs after an error
            // reported inside ReadDatasXmlAllFactures, because that method catches its own
            // exceptions and returns normally.
            RecupXlsFactures01.TransfererTfaTfiTflInTablesPermanentes(ref strXmlReadCmiArg);
        }

        /// <summary>
        /// LancerRecupDatasFactureFromFileXml.
        /// </summary>
        /// <param name="strXmlReadCmiArg"></param>
        public void LancerRecupDatasFactureFromFileXml(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // The processing type and the two file flags are set in the read state before
                // bLoadXMLFilesCmiAmi is called, so the loader gets this run's settings and not
                // those left by an earlier call on the same structure.
                strXmlReadCmiArg.strReadXml.iTypeTrait = 12;
                strXmlReadCmiArg.strReadXml.bWriteFileXmlAmi = false;
                strXmlReadCmiArg.strReadXml.bFileXmlASupprimer = false;
                // Stored in the read state once per run, before any number is read from the file.
                strXmlReadCmiArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();//The good separator, depending on country settings

                // lNoEnregTim is set to 0 at the start of each run; nothing else in this class
                // changes it.
                strXmlReadCmiArg.lNoEnregTim = 0;

                // The base is opened before the file test, so it is opened even when the file is
                // missing. On the normal path it is closed below in both cases.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // The path is passed through szNullVide once; the same value is then tested for
                // existence and stored as the file to read.
                var szPathFileNameXmlFrm = ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strImpFactXls.szPathFileNameXmlFrm);
                // When the file does not exist, nothing is loaded or imported, and control goes
                // straight to the cleanup after this block.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameXmlFrm, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
                {
                    // Stored in strReadXml before the load call, which receives that structure by
                    // ref.
                    strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead = szPathFileNameXmlFrm;
                    // The load is followed by the import whenever the file exists; the boolean
                    // result of the load is not tested here.
                    ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmiArg.strReadXml, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);
                    // Runs the whole import after the load. Exceptions from this call, except
                    // those caught inside the readers, land in the catch below.
                    RecupDatasFactureFromFileXml(ref strXmlReadCmiArg);
                }
                // Drops the loaded document on the normal path, whether or not a file was found.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();
                // Closes the base opened above, using the connection data held in
                // strArg.strTbaSql.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
            }
            catch (Exception Ex)
            {
                // The catch path also drops the document before reporting, so a failed run does
                // not keep the loaded XML in the shared structure; the close call above is not
                // made on this path.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Ex, "LancerRecupDatasFactureFromFileXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
