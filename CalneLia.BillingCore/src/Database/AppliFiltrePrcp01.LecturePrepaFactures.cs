/*
 * Fills the filter settings held in a StruFiltrePrcp01 from the header node of an XML document.
 * Each method fills one sub-structure: invoice preparation, element selection, spreadsheet export,
 * field names, the WhSof block and the MP100 link. For every field, a method calls a LibraryXml
 * reader with the element name, a small integer, EnumEndPrgException.Yes and
 * EnumReadBookNode.NodeEntete, then assigns the result straight into the matching member. Flags
 * are read as numbers and turned into booleans by CopyLibrary.bRenvBooleanWithInteger; most
 * strings go through CopyLibrary.szNullVide, and file paths then also through
 * CopyLibrary.szReplaceDivisionByAntiBarre. The methods share only their two ref arguments, and
 * each writes a different sub-structure, so none reads a value that another one stores.
 */
using Newtonsoft.Json;
using CalneLia.BillingCore.ConstantsTypes;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {

        /// <summary>
        /// Reads the two invoice-preparation header values, an application code as a string and a
        /// date, into strFiltrePrepaFactures. Unlike most string fields in this file, the code is
        /// stored exactly as the XML reader returns it, without passing through
        /// CopyLibrary.szNullVide.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltrePrepaFactures(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The filter is taken by ref so these member assignments land in the caller's
            // variable; if StruFiltrePrcp01 is a value type and were passed by value, every
            // assignment here would be lost on return.
            strFiltrePrcp01Arg.strFiltrePrepaFactures.vszCodeAppliPrepaFactureFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "vszCodeAppliPrepaFactureFrm", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete);

            // Dates use the dedicated date reader with the argument 3, where string reads in this
            // file pass 2 and numeric reads pass 1; a new date field should follow the same call
            // shape.
            strFiltrePrcp01Arg.strFiltrePrepaFactures.vDatePrepaFactureFrm = LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg,
                                                                                    "vDatePrepaFactureFrm", 3, EnumEndPrgException.Yes,
                                                                                    EnumReadBookNode.NodeEntete);
        }

        /// <summary>
        /// Reads the element-selection options into strSelEleFact. All but one are flags stored in
        /// the XML as numbers: each goes through the numeric reader and then
        /// CopyLibrary.bRenvBooleanWithInteger. Every element name here is identical to the member
        /// it fills, so adding an option means one more block of the same shape with a matching
        /// literal.
        /// </summary>
        private void ReadDatasEnteteXmlStruSelEleFact(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The numeric reader's result is never stored here; it is handed straight to the
            // boolean conversion, so the member receives only the converted value.
            strFiltrePrcp01Arg.strSelEleFact.bViewParamSuiviMission01Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bViewParamSuiviMission01Frm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bRuptDeuxDosFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bRuptDeuxDosFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bElementsNonFacturesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bElementsNonFacturesFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAffLigCommFMFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAffLigCommFMFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAvecFacturesPHFFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAvecFacturesPHFFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAvecFacturesAcompteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAvecFacturesAcompteFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bEtatEltFacturationTPFMKM01Frm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bSautDePageEntreDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bSautDePageEntreDossierFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bImpressionModePaysageFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bImpressionModePaysageFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAvecTousDossiersFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAvecTousDossiersFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAffPxBudgeteDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAffPxBudgeteDossierFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bImprUniquementFDCptAuxiliaireFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bImprUniquementFDCptAuxiliaireFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // The one value in this method kept as a number: it skips the boolean conversion, so
            // whatever integer the reader returns reaches the member unchanged instead of being
            // reduced to true or false.
            strFiltrePrcp01Arg.strSelEleFact.vlProNoEnregProTP01Frm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "vlProNoEnregProTP01Frm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

            // These three flags are read independently of one another. This method applies no rule
            // that ties them together, so any combination present in the XML is stored as read.
            strFiltrePrcp01Arg.strSelEleFact.bExclureFraisMissionTempsDuSiteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bExclureFraisMissionTempsDuSiteFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAfficherPxVenteAuLieuDePxRevientTempsDuSiteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAfficherPxVenteAuLieuDePxRevientTempsDuSiteFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strSelEleFact.bAfficherOnlyHeuresFacturablesTempsDuSiteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                        ref strReadXmlArg, "bAfficherOnlyHeuresFacturablesTempsDuSiteFrm", 1,
                                                                                        EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Reads the spreadsheet-export settings into strFiltreExportXls, all as strings through
        /// CopyLibrary.szNullVide. The XML element names here start with "sz" while the members
        /// start with "vsz", so renaming a member must not change its string literal, or the read
        /// will look for an element the XML does not contain.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreExportXls(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The path is nested: szNullVide is applied to the raw string first, and
            // szReplaceDivisionByAntiBarre then works on its result. The same nesting is used for
            // the three MP100 paths below, and swapping the two calls would change which function
            // sees the raw XML value.
            strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsPathFileNameXls = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szExportXlsPathFileNameXls", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete)));

            // This and the next three reads fill the group-by clause, table name, where clause and
            // field list for the export. Each is stored as the text szNullVide returns, with no
            // other change in this method.
            strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseGroupBySql = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szExportXlsClauseGroupBySql", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsTableNameSql = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szExportXlsTableNameSql", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));

            // The where clause is kept as a separate string from the table name and field list, so
            // each piece can be set in the XML on its own.
            strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsClauseWhereSql = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szExportXlsClauseWhereSql", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreExportXls.vszExportXlsListeFieldsSql = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szExportXlsListeFieldsSql", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Reads five column-name settings into strFieldsNamePrcp01, each a string passed through
        /// CopyLibrary.szNullVide. Here the element names match the member names exactly, unlike in
        /// the export block above.
        /// </summary>
        private void ReadDatasEnteteXmlStruFieldsNamePrcp01(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameGroupeDossier = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                "szFieldNameGroupeDossier", 2, EnumEndPrgException.Yes,
                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldResponsableTableDossier = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                "szFieldResponsableTableDossier", 2, EnumEndPrgException.Yes,
                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldCollaboMission = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                "szFieldCollaboMission", 2, EnumEndPrgException.Yes,
                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldProDate = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                "szFieldProDate", 2, EnumEndPrgException.Yes,
                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                "szFieldNameMissionVerrouillee", 2, EnumEndPrgException.Yes,
                                                                                EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Reads the WhSof settings into strWhSof. The block mixes three kinds of read: two or
        /// three strings, four plain numbers and five flags converted to booleans. Each kind
        /// follows the same call pattern as the rest of the file.
        /// </summary>
        private void ReadDatasEnteteXmlStruWhSof(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Read as a string and stored raw, without szNullVide, even though the two string
            // members after it do pass through szNullVide; both behaviours are kept as they are.
            strFiltrePrcp01Arg.strWhSof.vszEcartNbreWhSof = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "vszEcartNbreWhSof", 2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete);

            // The table name and the rules category below both go through szNullVide, so they get
            // the same handling as the other name-like strings in this file.
            strFiltrePrcp01Arg.strWhSof.szNomTableWhSof = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szNomTableWhSof", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strWhSof.szCategorieReglesDouble = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                "szCategorieReglesDouble", 2, EnumEndPrgException.Yes,
                                                                                                EnumReadBookNode.NodeEntete));

            // This and the next three numeric members take the numeric reader's result directly,
            // with no conversion to boolean and no pass through lNullZero.
            strFiltrePrcp01Arg.strWhSof.vlfEcartWhSof = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "vlfEcartWhSof", 1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete);

            strFiltrePrcp01Arg.strWhSof.viGrpEcartWhSof = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "viGrpEcartWhSof", 1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete);

            // The three viGrp members are read the same way one after another; this method
            // enforces no range or relation between them.
            strFiltrePrcp01Arg.strWhSof.viGrpLancerFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "viGrpLancerFrm", 1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete);

            strFiltrePrcp01Arg.strWhSof.viGrpDataEtatSortie = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                            "viGrpDataEtatSortie", 1, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete);

            // From here to the end of the method, every member is a flag stored as a number in the
            // XML and converted by bRenvBooleanWithInteger.
            strFiltrePrcp01Arg.strWhSof.bRptDetailWhSof = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                            ref strReadXmlArg, "bRptDetailWhSof", 1,
                                                                                            EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strWhSof.bCalcPrixRevientNoIfLigneNonFacturableFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                            ref strReadXmlArg, "bCalcPrixRevientNoIfLigneNonFacturableFrm", 1,
                                                                                            EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strWhSof.bPrendreEnCompteMontantTVAPourFMFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                            ref strReadXmlArg, "bPrendreEnCompteMontantTVAPourFMFrm", 1,
                                                                                            EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // The two rule-comparison flags are read separately, so the XML may set either one,
            // both or neither.
            strFiltrePrcp01Arg.strWhSof.bComparerToutesReglesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                            ref strReadXmlArg, "bComparerToutesReglesFrm", 1,
                                                                                            EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strWhSof.bCompAllFieldsReglesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                            ref strReadXmlArg, "bCompAllFieldsReglesFrm", 1,
                                                                                            EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Reads the MP100 link settings into strFiltreLiaisonMP100. The block holds three file
        /// paths, four flags, two default account strings and one account length. The paths use the
        /// same szNullVide then szReplaceDivisionByAntiBarre nesting as the export path.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreLiaisonMP100(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The third-party, invoice and firm file paths are read with identical calls; only the
            // element name and the target member differ.
            strFiltrePrcp01Arg.strFiltreLiaisonMP100.szPathFileNameFileMP100Tiers = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathFileNameFileMP100Tiers", 2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.szPathFileNameFileMP100Factures = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathFileNameFileMP100Factures", 2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.szPathFileNameFileMP100Cabinet = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                            "szPathFileNameFileMP100Cabinet", 2, EnumEndPrgException.Yes,
                                                                                            EnumReadBookNode.NodeEntete)));

            // The four MP100 flags below follow the numeric-then-boolean pattern, so the XML must
            // carry each of them as a number rather than as text.
            strFiltrePrcp01Arg.strFiltreLiaisonMP100.bRibGestCabMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                                    ref strReadXmlArg, "bRibGestCabMP100", 1,
                                                                                                    EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.bMandatSepaTiersToMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                                    ref strReadXmlArg, "bMandatSepaTiersToMP100", 1,
                                                                                                    EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.bTesterIbanMP100 = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                                    ref strReadXmlArg, "bTesterIbanMP100", 1,
                                                                                                    EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // The two invoice-selection flags that close the flag group are read separately, and
            // this method does not check whether both are set.
            strFiltrePrcp01Arg.strFiltreLiaisonMP100.bOnlyFacturesNonEnvoyeesPrlvtFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                                    ref strReadXmlArg, "bOnlyFacturesNonEnvoyeesPrlvtFrm", 1,
                                                                                                    EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.bFacturesNonEnvoyeesVersMP100Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(
                                                                                                    ref strReadXmlArg, "bFacturesNonEnvoyeesVersMP100Frm", 1,
                                                                                                    EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

            // The two default account strings pass through szNullVide but not through
            // szReplaceDivisionByAntiBarre, which in this file is applied only to file paths.
            strFiltrePrcp01Arg.strFiltreLiaisonMP100.szAcompteCompteParDefaultMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                    "szAcompteCompteParDefaultMP100", 2, EnumEndPrgException.Yes,
                                                                                                    EnumReadBookNode.NodeEntete));

            strFiltrePrcp01Arg.strFiltreLiaisonMP100.szComptePrlvtDefaultMP100 = CopyLibrary.szNullVide(LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg,
                                                                                                    "szComptePrlvtDefaultMP100", 2, EnumEndPrgException.Yes,
                                                                                                    EnumReadBookNode.NodeEntete));

            // The only numeric read in this file wrapped in CopyLibrary.lNullZero; all other
            // numbers are assigned as returned. The element name is "lLongueurCompteMP100" while
            // the member is vlLongueurCompteMP100, so the two names must be kept apart when
            // renaming.
            strFiltrePrcp01Arg.strFiltreLiaisonMP100.vlLongueurCompteMP100 = CopyLibrary.lNullZero(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg,
                                                                                                    "lLongueurCompteMP100", 1, EnumEndPrgException.Yes,
                                                                                                    EnumReadBookNode.NodeEntete));
        }
    }
}
