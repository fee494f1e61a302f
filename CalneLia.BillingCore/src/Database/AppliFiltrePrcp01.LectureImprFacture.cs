/*
 * Fills three parts of a filter structure from the header node of an XML reader state. Each method
 * runs a fixed list of separate element reads, each by a literal key. The number after the key
 * selects the value kind: 2 for strings, 1 for numbers, 3 for dates. Every read names
 * EnumReadBookNode.NodeEntete and EnumEndPrgException.Yes. Strings are often wrapped in
 * CopyLibrary.szNullVide, and numeric flags become booleans through
 * CopyLibrary.bRenvBooleanWithInteger. The three methods write to separate members and read no
 * filter fields, so none depends on another's output.
 */
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.ConstantsTypes;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Fills strImprFactureXml with description and config file paths, an address, output file
        /// names and paths, mode choices, two record numbers and six boolean filters. Both
        /// arguments are passed by ref, so the assignments land in the caller's variable. Any
        /// change the reader makes to its own state also carries over to the next read. No assigned
        /// field is read back, so the order of the assignments matters only through that reader
        /// state.
        /// </summary>
        private void ReadDatasEnteteXmlStruImprFactureXml(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Each value in this first path group goes through szNullVide first.
            // szReplaceDivisionByAntiBarre then wraps the result, so the path helper receives
            // szNullVide's output rather than the raw read. The order of the nesting therefore
            // fixes which helper sees the original text.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameLigneFactureDescrXml =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameLigneFactureDescrXml", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // The key string is the only link to the XML file. Renaming the field leaves the
            // element name unchanged, and renaming the key without changing the file breaks the
            // read.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameLigneAnnexeDescrXml =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameLigneAnnexeDescrXml", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameLigneEcheancierDescrXml =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameLigneEcheancierDescrXml", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // The key and field spelling match for this and the other path entries in this group.
            // A new path that needs the same conversion should copy this nesting exactly.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameLigneTVADescrXml =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameLigneTVADescrXml", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameEntetePiedFactureDescrXml =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameEntetePiedFactureDescrXml", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // This entry is read from the XML header like the others. Only its value kind (2,
            // string) matters to the reader, whatever the key suggests about the file it names.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameEntetePiedFactureDatasJson =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameEntetePiedFactureDatasJson", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // This is the last value that gets szReplaceDivisionByAntiBarre. Moving a field into
            // or out of this group changes the text stored for it.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNameConfigXmlFactureModelisation =
                this.CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameConfigXmlFactureModelisation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // From here on, values get only szNullVide and skip szReplaceDivisionByAntiBarre, so
            // their text stays as read apart from that wrapper. The address is kept in this group.
            strFiltrePrcp01Arg.strImprFactureXml.vszAdresseHttpForModelisation = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szAdresseHttpForModelisation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // From here the keys carry the "vsz" prefix, the same as the field, while the earlier
            // path keys begin with "sz". Each key must match its XML element name literally,
            // prefix included.
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNamePSImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszPathFileNamePSImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNamePDFImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszPathFileNamePDFImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszPathFileNamePDFElectroImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszPathFileNamePDFElectroImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The destination path and the destination file name are read as separate elements.
            // Nothing here joins them or checks that they agree.
            strFiltrePrcp01Arg.strImprFactureXml.vszDestinationImprFactPDFFileNamePathFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszDestinationImprFactPDFFileNamePathFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszFileNamePSImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszFileNamePSImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszFileNamePDFImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszFileNamePDFImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszFileNamePDFElectroImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszFileNamePDFElectroImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszDestinationImprFactPDFFileNameFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszDestinationImprFactPDFFileNameFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszClasseDescrForImprFactFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszClasseDescrForImprFactFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The key is "szChoixModeImprFactures" but the field is vszChoixModeImprFactures. The
            // XML element must keep the key's spelling, not the field's.
            strFiltrePrcp01Arg.strImprFactureXml.vszChoixModeImprFactures = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szChoixModeImprFactures", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.vszChoixSortieForImprFacFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszChoixSortieForImprFacFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // Record numbers are read with kind 1 and stored directly, without conversion. They
            // stay numbers, unlike the b-prefixed fields below, which are turned into booleans.
            strFiltrePrcp01Arg.strImprFactureXml.vlNoEnregFacForImprFacFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregFacForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strImprFactureXml.vlNoEnregFacFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Each of these six flags is read as a number (kind 1) and only then turned into a
            // boolean by bRenvBooleanWithInteger. The XML element therefore holds an integer value
            // rather than a text token.
            strFiltrePrcp01Arg.strImprFactureXml.bOnlyPHFForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOnlyPHFForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.bOnlyNonEnvoyeesParMailForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOnlyNonEnvoyeesParMailForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.bChoixModeReglementForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChoixModeReglementForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.bOnlyFacturesProjetForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOnlyFacturesProjetForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strImprFactureXml.bOnlyFacturesAcompteForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOnlyFacturesAcompteForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This is the last flag of the group. The six filters are read independently, and
            // nothing here rejects combinations where more than one "Only" flag is set.
            strFiltrePrcp01Arg.strImprFactureXml.bOnlyFacturesAvoirForImprFacFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOnlyFacturesAvoirForImprFacFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));

        }
        /// <summary>
        /// Fills strSelFamilleOlg with six booleans, using the same steps as the flags above: a
        /// numeric read from the header node, then bRenvBooleanWithInteger. Both arguments are
        /// passed by ref for the same reason as in the first method.
        /// </summary>
        private void ReadDatasEnteteXmlStruSelFamilleOlg(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The key equals the field name for every entry of this method. Keeping them equal
            // lets a new flag copy this line pattern directly.
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgComptable = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgComptable", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgFiscale = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgFiscale", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgJuridiqueOrdinaire = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgJuridiqueOrdinaire", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSociale = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgSociale", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgSocialeNonSalarie = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgSocialeNonSalarie", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This is the last of the six selection flags. Nothing here requires at least one of
            // them to be set, so all six may come back false together.
            strFiltrePrcp01Arg.strSelFamilleOlg.bOlgMemoPersonnel = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOlgMemoPersonnel", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }
        /// <summary>
        /// Fills strFiltreDatasEntete with a mix of booleans, raw strings, group numbers and dates.
        /// Unlike the first method, most strings here are stored exactly as the reader returns
        /// them, without szNullVide. Only szCritereTriForEtat is wrapped.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreDatasEntete(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Flags in this method follow the same integer-to-boolean conversion as elsewhere. The
            // string and numeric fields that follow are not converted.
            strFiltrePrcp01Arg.strFiltreDatasEntete.bLancerFrmPrincip01 = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bLancerFrmPrincip01", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDatasEntete.bVpfDatasForEntiteFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bVpfDatasForEntiteFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This key and the next carry an extra "a" prefix compared with their field names
            // ("abSite…" for bSite…). The XML must use the key spelling.
            strFiltrePrcp01Arg.strFiltreDatasEntete.bSiteEstCompatibleAmyUniFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abSiteEstCompatibleAmyUniFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDatasEntete.bPaysEstCompatibleFactureElectroFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abPaysEstCompatibleFactureElectroFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDatasEntete.bEtatPerformancesAvecDetailFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bEtatPerformancesAvecDetailFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // This string is assigned straight from the reader with no szNullVide wrapper. The
            // field holds whatever the reader returns for a kind-2 read.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszTypeLancementEtatsAccessFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszTypeLancementEtatsAccessFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // viGrp values keep the reader's numeric result as is, rather than being reduced to a
            // boolean. More than two states can therefore pass through.
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpEtatSortieFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpEtatSortieFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The two entity codes are read as separate raw strings. Nothing here compares them or
            // orders them.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeEntite1Frm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite2Frm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeEntite2Frm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Dates use value kind 3. vDateDebut and vDateFin are read separately, and no check
            // here ensures that the start date comes before the end date.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateDebut", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateFin", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The keys "vPerPcdteDateDebFrm" and "vPerPcdteDateFinFrm" lack the "Date" part of
            // their field names. The XML must match the keys as written.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDatePerPcdteDateDebFrm = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vPerPcdteDateDebFrm", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDatePerPcdteDateFinFrm = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vPerPcdteDateFinFrm", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Model and product code strings are also stored raw, like the other unwrapped strings
            // in this method.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeModeleFacturation = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeModeleFacturation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpProduit = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpProduit", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduit = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeProduit", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The product code range bounds are read as two independent raw strings. No ordering
            // or emptiness check is made here.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitDeb = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeProduitDeb", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeProduitFin = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeProduitFin", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Each of the following viGrp entries is a separate numeric read with an identical key
            // and field name. They are kept as numbers, not booleans.
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpLignesNonFactureesLigProd01Frm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpNonFacturablesLigProd02Frm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDejaFactureesLigProd02Frm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFacturationUlterieureLigProd03Frm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpMontantVenteLigProd", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpPrelevementsHorsFactureFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesAcompteFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFacturesAcompteFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDonneesDossierCabinetFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDonneesDossierCabinetFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesProjetFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpFacturesProjetFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // This is the only string in this method passed through szNullVide. Removing that
            // wrapper would change what the field holds for the sort criterion.
            strFiltrePrcp01Arg.strFiltreDatasEntete.szCritereTriForEtat = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCritereTriForEtat", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDatasEntete.bComparatifHonTpsFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bComparatifHonTpsFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The name string stays raw and is read separately from the numeric group value on the
            // next line. Nothing here links the two values.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszNameValorisationBudgetFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszNameValorisationBudgetFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpValorisationBudgetFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpValorisationBudgetFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // This is the last flag, converted from its integer value like the other b-prefixed
            // fields.
            strFiltrePrcp01Arg.strFiltreDatasEntete.bEtatCompFactuComptaDiffOnlyResFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bEtatCompFactuComptaDiffOnlyResFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

    }
}
