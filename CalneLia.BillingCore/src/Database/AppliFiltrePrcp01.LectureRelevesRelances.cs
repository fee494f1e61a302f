/*
 * Copies values from the header node (EnumReadBookNode.NodeEntete) of an XML read into the filter
 * structure the caller passes in, with one private method for each sub-structure:
 * strRelevesRelancesXml, strTempsDuSiteXml and strFiltreOlg. Each method is a straight run of
 * LibraryXml reads. It picks the string, numeric or date reader to suit the target field and
 * assigns each result to a single field. Integer flags become booleans through
 * CopyLibrary.bRenvBooleanWithInteger, and one numeric code is mapped to an
 * EnumTypeSortieReleveRelance value. Both arguments travel by ref, so every LibraryXml call gets
 * the same StruReadXml and every result lands in the caller's variable. Each method writes only to
 * its own sub-structure.
 */
namespace CalneLia.BillingCore.Database
{
    using CalneLia.BillingCore;
    using CalneLia.BillingCore.ConstantsTypes;
    using CalneLia.BillingCore.FileCopier;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Fills strFiltrePrcp01Arg.strRelevesRelancesXml from the header node, one field per tag.
        /// The string in each call is the XML lookup key and is not built from the field name. For
        /// example, tag "iChoixRechClientDebiteurCrediteur" feeds field
        /// viChoixRechClientDebiteurCrediteur, so renaming a field must leave the tag text
        /// unchanged. Every read passes EnumEndPrgException.Yes, so all tags in this method follow
        /// the same exception setting given to the library.
        /// </summary>
        private void ReadDatasEnteteXmlStruRelevesRelancesXml(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg) {
            // The third argument follows one pattern across this file: 2 with the string reader, 1
            // with the numeric readers, 3 with the date reader. A new read should copy the value
            // used by other reads of the same kind.
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszCodeEntite = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeEntite", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszNoCompteClientDebut = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszNoCompteClientDebut", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszNoCompteClientFin = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszNoCompteClientFin", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // This choice is stored as the raw number that vlRenvoieUnEltXmlCmiForNum returns.
            // Unlike the output-type tag just below, it is not mapped to an enum.
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixRechClientDebiteurCrediteur = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixRechClientDebiteurCrediteur", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The output type is read with the floating-point reader vlfRenvoieUnEltXmlCmiForNum,
            // passed through CopyLibrary.lfNullZero, and kept in a local variable so it can be
            // tested against the two known codes.
            double num = CopyLibrary.lfNullZero(this.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixTypeSortieReleveRelance", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // Exact double comparison. A value of 1 selects Relance and 2 selects Releve. Any
            // other value falls to the final branch: 0 or 3 gives Aucun, and so does 1.5, because
            // it equals neither 1 nor 2.
            if (num == 1) {
                strFiltrePrcp01Arg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Relance;
            } else if (num == 2) {
                strFiltrePrcp01Arg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Releve;
            } else {
                // Aucun is the catch-all, so this field always receives one of the three enum
                // values, whatever number the tag holds.
                strFiltrePrcp01Arg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Aucun;
            }
            // The following choice fields are stored as raw numbers, in the same way as
            // viChoixRechClientDebiteurCrediteur.
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixEditionTitreCiviliteClient = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixEditionTitreCiviliteClient", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixEditionTitreCiviliteRspCab = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixEditionTitreCiviliteRspCab", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixEditionNomRspCab = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixEditionNomRspCab", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixEntetePiedRelevesRelances", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.viChoixLigNePasRelancer = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "iChoixLigNePasRelancer", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // Text entered on the form for titles and names is copied as returned by the string
            // reader, with no trimming or checks here.
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszCodeGroupeFacturation = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeGroupeFacturation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszTitreCiviliteClientSaisiFormulaire = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszTitreCiviliteClientSaisiFormulaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszTitreCiviliteRspCabSaisiFormulaire = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszTitreCiviliteRspCabSaisiFormulaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszNomRspCabSaisiFormulaire = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszNomRspCabSaisiFormulaire", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The date fields all use vRenvoieUnEltXmlCmiForDate with argument 3, and each result
            // is assigned without changes.
            strFiltrePrcp01Arg.strRelevesRelancesXml.vDateEdition = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateEdition", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vDateLimiteEcheance = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateLimiteEcheance", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vDateExerciceEntite = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateExerciceEntite", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vDateFactureMaximum = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateFactureMaximum", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vDateLigneComptableMaximum = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateLigneComptableMaximum", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszCodeResponsableDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeResponsableDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vszCodeExpertComptable = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeExpertComptable", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The two amount bounds use the floating-point reader directly. They do not go through
            // lfNullZero as the output-type code does, so they hold exactly what the reader
            // returns.
            strFiltrePrcp01Arg.strRelevesRelancesXml.vlfMontantMinimum = this.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlfMontantMinimum", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strRelevesRelancesXml.vlfMontantMaximum = this.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlfMontantMaximum", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The XML holds these flags as integers. Each one is read with the numeric reader and
            // converted with CopyLibrary.bRenvBooleanWithInteger. A new flag should follow the
            // same two-step read so that it is stored as bool, like its neighbours.
            strFiltrePrcp01Arg.strRelevesRelancesXml.bRegrpSansNoPiece = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bRegrpSansNoPiece", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bEditionSansActiviteClient = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bEditionSansActiviteClient", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bExclureClientsSansFactureDansGroupe = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bExclureClientsSansFactureDansGroupe", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bPriseEnCompteSeulsClientsSansNoPiece = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bPriseEnCompteSeulsClientsSansNoPiece", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bSansPrendreEnCompteDelaiReglement = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bSansPrendreEnCompteDelaiReglement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bMajDateDerniereRelance = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bMajDateDerniereRelance", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bEditionAvecAdresseMission = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bEditionAvecAdresseMission", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bUnCompteClientPlusieursDossiers = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bUnCompteClientPlusieursDossiers", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bAfficherAllErrors = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bAfficherAllErrors", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bImprimerAdresseNomEntite = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprimerAdresseNomEntite", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strRelevesRelancesXml.bImprimerDetailLignesComptables = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bImprimerDetailLignesComptables", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Fills strFiltrePrcp01Arg.strTempsDuSiteXml from the same header node and in the same way
        /// as the method above. In this method the tag names carry an extra leading "a" that the
        /// field names lack. For example, tag "avDateDebutSelection" feeds vDateDebutSelection and
        /// "abTriCodeDossier" feeds bTriCodeDossier. Lookups must use the tag form, not the field
        /// name.
        /// </summary>
        private void ReadDatasEnteteXmlStruTempsDuSiteXml(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg) {
            // The selection range and the display range are four separate date reads, each stored
            // as returned. They are not compared with each other here.
            strFiltrePrcp01Arg.strTempsDuSiteXml.vDateDebutSelection = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "avDateDebutSelection", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vDateFinSelection = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "avDateFinSelection", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vDateDebutAffichage = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "avDateDebutAffichage", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vDateFinAffichage = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "avDateFinAffichage", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The codes are read as strings with argument 2, so values that look numeric keep
            // their text form, including any leading zeros the reader returns.
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeEntiteCourante = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeEntiteCourante", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeGroupeDeFacturation = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeGroupeDeFacturation", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeRspDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeRspDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeRspMission = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeRspMission", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeDossier", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszCodeMission = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszCodeMission", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The start and end of the millesime range are read with the string reader, not the
            // date or numeric reader, and are stored as text.
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszMillesimeDebut = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMillesimeDebut", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strTempsDuSiteXml.vszMillesimeFin = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "aszMillesimeFin", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // A single date read placed among the string codes. It uses the date reader with
            // argument 3, like the range dates above.
            strFiltrePrcp01Arg.strTempsDuSiteXml.vDateClotureDP = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "avDateClotureDP", 3, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // From here to the end of the method every field is an integer flag, converted to bool
            // by CopyLibrary.bRenvBooleanWithInteger in the same way as in the first method.
            strFiltrePrcp01Arg.strTempsDuSiteXml.bTriCodeDossier = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abTriCodeDossier", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAvecDossierCabinet = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAvecDossierCabinet", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bToutesEntites = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abToutesEntites", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAvecDetail = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAvecDetail", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bRuptureCollaborateur = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abRuptureCollaborateur", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bRuptureActivite = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abRuptureActivite", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bRuptureMois = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abRuptureMois", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bSautDePageEntreDossier = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abSautDePageEntreDossier", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bUniquementLignesNonFacturables = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abUniquementLignesNonFacturables", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bUniquementLignesNonFacturees = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abUniquementLignesNonFacturees", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bExclureFD = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abExclureFD", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAvecLesCollaborateursArchives = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAvecLesCollaborateursArchives", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAvecLesDossiersArchives = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAvecLesDossiersArchives", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bRegrouperGroupeFacturation = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abRegrouperGroupeFacturation", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAfficherPrix = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAfficherPrix", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            // The locked-only and unlocked-only flags are read independently, so this method
            // stores whatever pair the XML holds, including both true.
            strFiltrePrcp01Arg.strTempsDuSiteXml.bMillesimeVerrouilleUniquement = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abMillesimeVerrouilleUniquement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bMillesimeNonVerrouilleUniquement = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abMillesimeNonVerrouilleUniquement", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bSansForfaitParActivite = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abSansForfaitParActivite", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bExclureFraisMission = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abExclureFraisMission", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAfficherPxVenteAuLieuDePxRevient", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strTempsDuSiteXml.bAfficherOnlyHeuresFacturables = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "abAfficherOnlyHeuresFacturables", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete));
        }

        /// <summary>
        /// Fills strFiltrePrcp01Arg.strFiltreOlg with seven numeric values from the header node.
        /// Every read uses vlRenvoieUnEltXmlCmiForNum with argument 1 and EnumEndPrgException.Yes.
        /// No value is converted to bool or to an enum, so each field holds the raw number
        /// returned. Here the tag strings match the field names exactly.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreOlg(ref StruReadXml strReadXmlArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg) {
            // The two record numbers are stored as read. Nothing in this method checks that they
            // point to an existing record.
            strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregObligationLegale = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregObligationLegale", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregDestinataireOlgContactFrm", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            // The group selectors are kept as plain numbers, with no mapping step like the one for
            // the output type in the first method.
            strFiltrePrcp01Arg.strFiltreOlg.viGrpStatutOlg = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpStatutOlg", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreOlg.viGrpTenueOlg = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpTenueOlg", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreOlg.viGrpPeriodiciteOlg = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpPeriodiciteOlg", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreOlg.viGrpObligationLegale = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpObligationLegale", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreOlg.viGrpActiviteSaisieTemps = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpActiviteSaisieTemps", 1, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);
        }
    }
}
