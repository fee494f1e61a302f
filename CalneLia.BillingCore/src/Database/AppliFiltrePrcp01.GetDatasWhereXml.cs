/*
 * Fills a filter structure from the header node of an XML document. Each private method reads a
 * fixed list of named elements through LibraryXml and writes the results into one sub-structure of
 * the StruFiltrePrcp01 passed by reference. ReadDatasEnteteXmlStruSelProdCat turns numeric
 * elements into boolean selection flags in strSelProdCat. ReadDatasEnteteXmlStruWhChgtMis fills
 * strWhChgtMis with strings, raw numeric choices and boolean options. Both methods pass the XML
 * read state by reference to every reader call, so the next call and the caller see whatever the
 * reader changes in it, and the two methods write disjoint fields, so neither overwrites the
 * other's values.
 */
namespace CalneLia.BillingCore.Database
{
    #region Using Directives
    using CalneLia.BillingCore.FileCopier;
    using CalneLia.BillingCore.ConstantsTypes;
    #endregion

    public partial class AppliFiltrePrcp01
    {
        #region Méthodes
        /// <summary>
        /// Every field of strSelProdCat set here comes from the element with exactly the same name,
        /// read from the header node with the numeric reader and passed through
        /// CopyLibrary.bRenvBooleanWithInteger before being stored. Because the filter is a ref
        /// parameter, the flags go straight into the caller's variable and nothing is returned.
        /// Adding a flag means adding both the field and a line in the same shape. Nothing checks
        /// the element name string against the field name, so the string must match what the XML
        /// holds.
        /// </summary>
        private void ReadDatasEnteteXmlStruSelProdCat(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Each line follows one pattern. vlRenvoieUnEltXmlCmiForNum reads the named element as
            // a number, and bRenvBooleanWithInteger turns that number into the stored flag. Every
            // numeric read in this file passes the literal 1 and EnumEndPrgException.Yes.
            // LibraryXml decides what happens when the element is absent or not numeric under that
            // setting, not this method.
            strFiltrePrcp01Arg.strSelProdCat.bSelFactFO = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactFO", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactAC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactAC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactACFO = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactACFO", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactCO = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactCO", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRF = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRF", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactPR = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactPR", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRA = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRA", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRAFO = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRAFO", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The BU and LI variants of AC and RA are separate elements from bSelFactAC and
            // bSelFactRA. Each is read on its own, so setting one in the XML does not set the
            // other.
            strFiltrePrcp01Arg.strSelProdCat.bSelFactACBU = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactACBU", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactACLI = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactACLI", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRABU = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRABU", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactRALI = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactRALI", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // From here the bSelFact suffixes (FD, TP, BU, LI, FM, KM, AN, FOAC, FAE, EXFOAC,
            // EXTP) reappear later as bSelProd flags, as RC and RF do near the top. The two
            // families are read from different elements and stored in different fields, so they
            // stay independent.
            strFiltrePrcp01Arg.strSelProdCat.bSelFactFD = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactFD", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactTP = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactTP", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactBU = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactBU", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactLI = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactLI", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactFM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactFM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactKM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactKM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactAN = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactAN", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactFOAC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactFOAC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactFAE = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactFAE", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactEXFOAC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactEXFOAC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelFactEXTP = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelFactEXTP", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The bSelProd flags start here and go into the same strSelProdCat sub-structure as
            // the bSelFact flags above. Each assignment targets a distinct field, so the order of
            // these lines only sets the order of reads.
            strFiltrePrcp01Arg.strSelProdCat.bSelProdFD = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdFD", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdTP = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdTP", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdBU = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdBU", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdLI = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdLI", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdFM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdFM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdKM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdKM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdAN = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdAN", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdFOAC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdFOAC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdEXFOAC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdEXFOAC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdEXTP = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdEXTP", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdFAE = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdFAE", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The NAM flags and bSelProdMODEVALORISATION use the same numeric-to-boolean
            // conversion as the short-code flags; this method treats them no differently.
            strFiltrePrcp01Arg.strSelProdCat.bSelProdPACKNAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdPACKNAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdQUALITATIFNAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdQUALITATIFNAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdECRITURENAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdECRITURENAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdFACTURENAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdFACTURENAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdSITENAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdSITENAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdCOEFFQUALITATNAM = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdCOEFFQUALITATNAM", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdMODEVALORISATION = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdMODEVALORISATION", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdT = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdT", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // RC and RF mirror bSelFactRC and bSelFactRF read near the top but come from their own
            // elements. Each field takes its value only from the element whose name it carries.
            strFiltrePrcp01Arg.strSelProdCat.bSelProdRC = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdRC", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strSelProdCat.bSelProdRF = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSelProdRF", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Fills strWhChgtMis from the same header node with three kinds of reads: strings through
        /// vszRenvoieUnEltXmlCmiForString, numbers stored as returned, and numbers converted to
        /// booleans. Like the selection method, it returns nothing and works only through its two
        /// ref arguments. Each element name equals the field it fills.
        /// </summary>
        private void ReadDatasEnteteXmlStruWhChgtMis(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            //Chgt msn
            strFiltrePrcp01Arg.strWhChgtMis.vszEntNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEntNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszGrpNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszGrpNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszDosNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszDosNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszCodeMisNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeMisNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszLibMisNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszLibMisNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszMilNewFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszMilNewFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The Old fields mirror the New fields above one for one (Ent, Grp, Dos, CodeMis,
            // LibMis, Mil), each read from its own element, so both sets of values sit side by
            // side in the filter.
            strFiltrePrcp01Arg.strWhChgtMis.vszEntOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszEntOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszGrpOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszGrpOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszDosOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszDosOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszCodeMisOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeMisOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszLibMisOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszLibMisOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszMilOldFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszMilOldFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Only the two path values get extra steps. The reader's string goes first to
            // CopyLibrary.szNullVide, and that result goes to szReplaceDivisionByAntiBarre. The
            // replacement therefore always works on the output of szNullVide rather than on the
            // reader's raw return value, and swapping the nesting would change that.
            strFiltrePrcp01Arg.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszPathFileNameCodeDossierWithFileFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // The group path gets the same two-step treatment as the dossier path. Any further
            // path field read here needs the same wrapping to be stored in the same form.
            strFiltrePrcp01Arg.strWhChgtMis.vszPathFileNameCodeDossierGroupeWithFileFrm = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszPathFileNameCodeDossierGroupeWithFileFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete)));
            // Plain string reads resume: the site name and collaborator code are stored exactly as
            // vszRenvoieUnEltXmlCmiForString returns them.
            strFiltrePrcp01Arg.strWhChgtMis.vszNomSiteFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszNomSiteFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.vszCodeCollaboChgtMisFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeCollaboChgtMisFrm", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The viChoix values keep the numbers the reader returns, without
            // bRenvBooleanWithInteger, so any numeric code in the XML reaches the filter unchanged
            // instead of being converted like the b fields.
            strFiltrePrcp01Arg.strWhChgtMis.viChoixSiMissionExisteFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixSiMissionExisteFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.viChoixSiMissionExistePasFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixSiMissionExistePasFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixSiChgtEntiteSiFacturesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.viChoixTransfertHistoriqueFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixTransfertHistoriqueFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.viChoixTransfertBudgPlannFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixTransfertBudgPlannFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viChoixTransfertFileDosGrpMissFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // From here every option is a numeric element converted to a boolean, in the same
            // shape as the selection flags in ReadDatasEnteteXmlStruSelProdCat.
            strFiltrePrcp01Arg.strWhChgtMis.bFusionPlanFacturationFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bFusionPlanFacturationFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bAjoutEnregCmiFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAjoutEnregCmiFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bAffJournalTraitementFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAffJournalTraitementFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bAddEnregInTmmFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAddEnregInTmmFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bProVersPmdChgtMissFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bProVersPmdChgtMissFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bAvecElementsFacturationChgtMissFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAvecElementsFacturationChgtMissFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bSupprTempJournalTempMisModifFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSupprTempJournalTempMisModifFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strWhChgtMis.bTransfertMissionSimplifieFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bTransfertMissionSimplifieFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // bMissionsTransfereesFrm is the last field read. No later step in this method depends
            // on the set of fields read, so a new option can be appended after it without other
            // changes here.
            strFiltrePrcp01Arg.strWhChgtMis.bMissionsTransfereesFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bMissionsTransfereesFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }
        #endregion
    }
}
