/*
 * Copies a block of settings from the header node of an XML source into the strRemplirTba member
 * of a filter structure, one XML element per field. The single method takes the reader state and
 * the target structure by ref. It calls LibraryXml once for each element name and assigns the
 * result straight to the field of the same name. String fields come from
 * vszRenvoieUnEltXmlCmiForString and numeric fields from vlRenvoieUnEltXmlCmiForNum; flag fields
 * take the numeric result through CopyLibrary.bRenvBooleanWithInteger. Nothing is computed or
 * checked beyond those calls, so the method's effect is the writes into strRemplirTba plus
 * whatever the LibraryXml calls do with the reader state.
 */
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        #region Methods

        /// <summary>
        /// Fills strFiltrePrcp01Arg.strRemplirTba field by field from the header node and returns
        /// nothing. strFiltrePrcp01Arg is passed by ref, so the assignments land in the caller's
        /// variable rather than a local copy. strReadXmlArg is passed by ref into every LibraryXml
        /// call, so any change a call makes to it is seen by the next call. The quoted element name
        /// in each call is what gets looked up. Renaming a field alone leaves the lookup unchanged,
        /// while editing the quoted text changes which element is read.
        /// </summary>
        private void ReadDatasEnteteXmlStruRemplirTba(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            #region trt
            // Every string read in this method passes iStartOccurence: 2 and every numeric read
            // passes iStartOccurence: 1. Every call also passes EnumEndPrgException.Yes and
            // EnumReadBookNode.NodeEntete. A new line should copy the arguments of an existing
            // line of the same value type, because these values go to LibraryXml unchanged.
            strFiltrePrcp01Arg.strRemplirTba.szTypePourcentagePerfColl2 = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szTypePourcentagePerfColl2", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szNameForFilePdfEtatPRIBEREL = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szNameForFilePdfEtatPRIBEREL", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szChoixSortieForEtatPRIBEREL = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szChoixSortieForEtatPRIBEREL", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // Flag pattern: a b-prefixed field is read with the numeric reader, and the number is
            // then turned into a boolean by CopyLibrary.bRenvBooleanWithInteger. The field's value
            // therefore depends on that conversion, not on string parsing, and a flag read with
            // the string reader would not fit this pattern.
            strFiltrePrcp01Arg.strRemplirTba.bOpenEtatWithRDLC = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bOpenEtatWithRDLC", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));


            // Numeric fields are stored exactly as vlRenvoieUnEltXmlCmiForNum returns them. No
            // range or consistency check is made here, so any bounds on these values must be
            // enforced wherever strRemplirTba is later used.
            strFiltrePrcp01Arg.strRemplirTba.viEcartPriberelTempsRealises = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viEcartPriberelTempsRealises", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.viGrpRuptureEtatPriberel = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpRuptureEtatPriberel", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.viGrpMoisTrimestreAn = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpMoisTrimestreAn", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.viGrpModeValorisation = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpModeValorisation", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.viGrpPeriodiciteBuaTac = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpPeriodiciteBuaTac", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // vlNoEnreqPeriodicite is read like the other numeric fields. Its element name is
            // spelled exactly as the quoted text, which must match the XML for the lookup to
            // succeed.
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnreqPeriodicite = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnreqPeriodicite", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // Three separate year values are each read from their own element. Nothing here
            // requires them to match one another or to fall in any range.
            strFiltrePrcp01Arg.strRemplirTba.vlYearForRecondBudgetFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlYearForRecondBudgetFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlYearForCreerBudgetRafaleFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlYearForCreerBudgetRafaleFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlYearForBudgetsTempsMissionsDossierFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlYearForBudgetsTempsMissionsDossierFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // These two string settings are read independently of each other and of the year
            // values above. Neither is checked against a list of allowed values in this method.
            strFiltrePrcp01Arg.strRemplirTba.szTypeGestionBudgetMissionCreerRafaleFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szTypeGestionBudgetMissionCreerRafaleFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szTypeGestionBudgetMissionReconduitFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szTypeGestionBudgetMissionReconduitFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // From here to the end, flag reads are interleaved with string and numeric reads. The
            // assignment order follows the element list rather than grouping by type.
            strFiltrePrcp01Arg.strRemplirTba.bPriseEnComptePeriodeCongesForPriberelFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bPriseEnComptePeriodeCongesForPriberelFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // Six display flags are read one after another. Each comes from its own element and is
            // converted on its own, so any combination of true and false values can come out of
            // this method.
            strFiltrePrcp01Arg.strRemplirTba.bChkAffDatasSupplOnEtat01Frm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffDatasSupplOnEtat01Frm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bChkAffNomCompteClientFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffNomCompteClientFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bChkAffCodeDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffCodeDossierFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bChkAffRaisonSocialeDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffRaisonSocialeDossierFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bChkAffNomRespDossierFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffNomRespDossierFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bChkAffExpNomComptableSignFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChkAffExpNomComptableSignFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // Two model codes are read as strings with the same arguments as the other string
            // fields. No check ties them to each other.
            strFiltrePrcp01Arg.strRemplirTba.szCodeModeleForRepartPriberelFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeModeleForRepartPriberelFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szCodeModeleForCreerPriberelRafaleFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeModeleForCreerPriberelRafaleFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // viGrpQuantieme and vlQuantieme come from separate elements, and this method enforces
            // no relationship between them.
            strFiltrePrcp01Arg.strRemplirTba.viGrpQuantieme = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpQuantieme", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlQuantieme = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlQuantieme", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // vlNoPeriodeTbaFrm is a plain numeric read and is stored without adjustment.
            strFiltrePrcp01Arg.strRemplirTba.vlNoPeriodeTbaFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoPeriodeTbaFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // iTypeRuptureTbaFrm is the only numeric value passed through CopyLibrary.lNullZero
            // before it is stored; the other numeric fields keep the reader's result as is.
            // Dropping this wrapper would change what this one field receives, so keep it when
            // editing the line.
            strFiltrePrcp01Arg.strRemplirTba.iTypeRuptureTbaFrm = CopyLibrary.lNullZero(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iTypeRuptureTbaFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // bRechInProductionFrm belongs with the bRechIn flags on the lines after
            // viGrpImprimerDetailEtatPriberel. The order of these assignments does not keep
            // related fields together.
            strFiltrePrcp01Arg.strRemplirTba.bRechInProductionFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRechInProductionFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // viGrpImprimerDetailEtatPriberel (a numeric choice) and bImprimerDetailEtatPriberel (a
            // converted flag, read further down) are two distinct elements and are stored
            // separately. Both must be kept when editing either one.
            strFiltrePrcp01Arg.strRemplirTba.viGrpImprimerDetailEtatPriberel = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpImprimerDetailEtatPriberel", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // Three more search-scope flags are read. They are stored independently, and nothing
            // here requires at least one of them, or only one of them, to be set.
            strFiltrePrcp01Arg.strRemplirTba.bRechInFacturesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRechInFacturesFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRechInBudgetsActivitesGlobauxFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRechInBudgetsActivitesDetaillesFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bImprimerDetailEtatPriberel = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprimerDetailEtatPriberel", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // bCalcValorisationFrm uses the same read-then-convert pattern as the other flags.
            strFiltrePrcp01Arg.strRemplirTba.bCalcValorisationFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bCalcValorisationFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // The two deletion flags are read independently of the fill flags further down. This
            // method does not reject a configuration where the same table is flagged both for
            // deletion and for filling.
            strFiltrePrcp01Arg.strRemplirTba.bSupprTbaFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSupprTbaFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bSupprTcoFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSupprTcoFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // Three mutually related flags come from separate elements. Any combination the XML
            // holds is copied as is.
            strFiltrePrcp01Arg.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bWithoutMissionsBudgetGlobalFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bWithoutMissionsBudgetDetailleFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bWithoutMissionsBudgetSansFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bWithoutMissionsBudgetSansFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // This run of fill and cleanup flags is stored without interpretation. The flags only
            // become meaningful where strRemplirTba is consumed.
            strFiltrePrcp01Arg.strRemplirTba.bRemplirTcoFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRemplirTcoFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRemplirMteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRemplirMteFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRemplirTbaFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRemplirTbaFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRemplirTableTagWithTbaFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRemplirTableTagWithTbaFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bSupprContenuTablesTempoWithCodeApplicationFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSupprContenuTablesTempoWithCodeApplicationFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // This line follows the flag pattern. Its long element name must match the XML
            // exactly, character for character.
            strFiltrePrcp01Arg.strRemplirTba.bRemplirErreurWithMisPriberelGlobValorFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRemplirErreurWithMisPriberelGlobValorFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // Five break flags are each read on their own. Several can be true at once after this
            // method, and any precedence between them is not set here.
            strFiltrePrcp01Arg.strRemplirTba.bRuptureMissionFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRuptureMissionFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRuptureActiviteFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRuptureActiviteFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRuptureCollaboFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRuptureCollaboFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRuptureRespDossFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRuptureRespDossFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bRuptureExpComptFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRuptureExpComptFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // These two flags finish the run of boolean reads before the report-hours group.
            strFiltrePrcp01Arg.strRemplirTba.bEcartBudgReelFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bEcartBudgReelFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bCongesPayesRttSeulsFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bCongesPayesRttSeulsFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.szCodeAppliForReportHeuresFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeAppliForReportHeuresFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szCodeDossierForReportHeuresFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeDossierForReportHeuresFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.szCodeCollaboForReportHeuresFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeCollaboForReportHeuresFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // The minutes and column values are stored as raw numbers, with no unit conversion or
            // bounds check at this point.
            strFiltrePrcp01Arg.strRemplirTba.vlNbreMinutesForReportHeuresFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNbreMinutesForReportHeuresFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlNoColonneForReportHeuresFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoColonneForReportHeuresFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // These four record-number fields are read one after another.
            // vlNoEnregMisForReportSoldeFrm sits among the report-hours fields but is read the
            // same way as they are.
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnregMisForReportHeuresFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregMisForReportHeuresFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnregMisForReportSoldeFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregMisForReportSoldeFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnregBuaForReportHeuresFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregBuaForReportHeuresFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnregTbeForReportHeuresFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregTbeForReportHeuresFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // A string code and a numeric record number for the same budget feature are read as
            // two separate elements. Nothing here checks that the two refer to the same record.
            strFiltrePrcp01Arg.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeDossierForBudgetsTempsMissionsDossierFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRemplirTba.vlNoEnregMisForBudgetsTempsMissionsDossierFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregMisForBudgetsTempsMissionsDossierFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // viGrpEnregMissOnModWhatDatasFrm is a plain numeric read like the other viGrp fields,
            // stored without mapping to any named choice.
            strFiltrePrcp01Arg.strRemplirTba.viGrpEnregMissOnModWhatDatasFrm = LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpEnregMissOnModWhatDatasFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            // Four flags are converted with CopyLibrary.bRenvBooleanWithInteger as usual.
            strFiltrePrcp01Arg.strRemplirTba.bModifModeleBudgetTempsFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bModifModeleBudgetTempsFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bLettMissDossierEstModifiableFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bLettMissDossierEstModifiableFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bLibelleReduitOnCodeExpComptSignNonRensFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bLibelleReduitOnCodeExpComptSignNonRensFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRemplirTba.bLibelleReduitOnCodeCollabMissionNonRensFrm = CopyLibrary.bRenvBooleanWithInteger(LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bLibelleReduitOnCodeCollabMissionNonRensFrm", iStartOccurence: 1, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete));
            // This is the last read. The method ends right after it with no further processing, so
            // a new setting needs a new line here with the matching quoted name, plus the field in
            // the strRemplirTba type.
            strFiltrePrcp01Arg.strRemplirTba.szCodeInformationsBancairesForSepaFrm = LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeInformationsBancairesForSepaFrm", iStartOccurence: 2, EnumEndPrgException.Yes, enumReadBookNode: EnumReadBookNode.NodeEntete);
            #endregion


        }
        #endregion

    }
}
