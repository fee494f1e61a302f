/*
 * Fills the parts of a ConstantsTypes.StruFiltrePrcp01 filter from the header elements of an XML
 * document, with one private method for each sub-structure: strFiltreDossiers,
 * strFiltreCompteClient, strFiltreDevisLM, strFlagsDroitsAppli and strArchivFacturation. Each
 * method takes the same StruReadXml reader and the filter by ref, and fills its part one field at
 * a time through this.LibraryXml, always with EnumReadBookNode.NodeEntete and
 * EnumEndPrgException.Yes. Numeric, string and date elements go through the ForNum, ForString and
 * ForDate readers, which the code pairs with the codes 1, 2 and 3. Flags are read as numbers and
 * turned into bool by CopyLibrary.bRenvBooleanWithInteger. The methods do not call one another and
 * touch only the two ref arguments and LibraryXml, so the caller decides which parts get filled
 * and in what order.
 */
using System.Windows.Forms;



namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Fills strFiltreDossiers with numeric group selectors, code bounds, text criteria, one
        /// date and four flags. Results are written straight into the caller's filter through the
        /// ref parameter, and nothing is returned. If one of the reads throws, the fields assigned
        /// before it keep their new values and the fields after it are left as they were.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreDossiers(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // In every read in this file, the XML tag name is the same text as the field it fills.
            // Renaming a field therefore means changing the quoted tag here too, or the read looks
            // up a different element.
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDossier", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // vszCodeDossier and the Deb/Fin pair are read as three separate string elements, and
            // nothing here relates them to one another. How they combine is left to whatever
            // consumes the filter.
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeDossier", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierDeb = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeDossierDeb", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossierFin = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeDossierFin", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossierProductionProspectFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDossierProductionProspectFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // Each viGrp field holds the raw number returned by vlRenvoieUnEltXmlCmiForNum, with
            // no conversion or range check in this method.
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDosArchive = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDosArchive", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDateCloture = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDateCloture", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // The XML stores this flag as a number. The value from the numeric reader, read with
            // code 1, is passed to CopyLibrary.bRenvBooleanWithInteger, and the resulting bool is
            // what gets stored.
            strFiltrePrcp01Arg.strFiltreDossiers.bDossiersWithoutMissionsFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDossiersWithoutMissionsFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDossiers.bDossiersWithoutCompteClientFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDossiersWithoutCompteClientFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossierProprietaire = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "viGrpDossierProprietaire", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszFormeJuridique = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszFormeJuridique", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszApe = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszApe", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszStatutFiscal = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszStatutFiscal", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszRegimeFiscal = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszRegimeFiscal", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszActiviteDossierFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszActiviteDossierFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszTypeDossierFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszTypeDossierFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszVilleDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszVilleDossier", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodePostalDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodePostalDossier", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // This is the only date field in the method. It is read with code 3 through
            // vRenvoieUnEltXmlCmiForDate, and the reader's return value is assigned directly.
            strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002 = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateCloture002", 3, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszResponsableEntreprise", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01 = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszInterlocuteurDossier01", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01 = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeDosResponsableDossier01", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszCodeDosExpertDossier", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDossiers.vszGroupeDossier = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "vszGroupeDossier", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // These two flags use the same number-to-bool conversion as the flags read earlier in
            // this method.
            strFiltrePrcp01Arg.strFiltreDossiers.bArchiverDossiersGroupeDossierFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bArchiverDossiersGroupeDossierFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDossiers.bChoixDossierAvecDossierIndefiniFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bChoixDossierAvecDossierIndefiniFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The three szCodeApplication values are wrapped in CopyLibrary.szNullVide before they
            // are stored. The v-prefixed strings above are stored exactly as the reader returns
            // them.
            strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForDossiersFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForDossiersFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForChoixDossierFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForChoixDossierFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFiltreDossiers.szCodeApplicationForTdoFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForTdoFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
        }
        /// <summary>
        /// Fills strFiltreCompteClient with an account code and a consultation date, using the same
        /// by-ref pattern as the method above.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreCompteClient(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The account code goes through CopyLibrary.szNullVide, as the sz code-application
            // strings do.
            strFiltrePrcp01Arg.strFiltreCompteClient.szCompteClientFrm = CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCompteClientFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The consultation date is read with code 3 and stored without any conversion.
            strFiltrePrcp01Arg.strFiltreCompteClient.vDateConsultationCptClientFrm = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateConsultationCptClientFrm", 3, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
        }
        /// <summary>
        /// Fills strFiltreDevisLM with two record numbers, an application code, an edition type
        /// string, three file paths and the bUtiliserTempDevisDocumentFiliereForImpr flag.
        /// </summary>
        private void ReadDatasEnteteXmlStruFiltreDevisLM(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Both record numbers are read with the numeric reader and stored as returned.
            strFiltrePrcp01Arg.strFiltreDevisLM.vlNoEnregMisForLMFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregMisForLMFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDevisLM.vlNoEnregDdlFrm = this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "vlNoEnregDdlFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // Unlike the other sz application codes in this file, this one is stored without
            // szNullVide.
            strFiltrePrcp01Arg.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeApplicationForEditionDevisPresentation", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // This return PDF path is the only value in this file that gets two conversions.
            // szNullVide is applied to the raw string first, and szReplaceDivisionByAntiBarre is
            // then applied to that result. Because the calls are nested, the replace step always
            // sees the output of szNullVide, never the raw reader value.
            strFiltrePrcp01Arg.strFiltreDevisLM.szPathFileNamePdfForRetour = CopyLibrary.szReplaceDivisionByAntiBarre(CopyLibrary.szNullVide(this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNamePdfForRetour", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete)));
            strFiltrePrcp01Arg.strFiltreDevisLM.szTypeEditionDevisOrLettreMission = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szTypeEditionDevisOrLettreMission", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // The flag is stored as a number and converted to bool, like the other b fields.
            strFiltrePrcp01Arg.strFiltreDevisLM.bUtiliserTempDevisDocumentFiliereForImpr = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bUtiliserTempDevisDocumentFiliereForImpr", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            // The two convert paths are stored exactly as the string reader returns them. Neither
            // gets the conversions applied to szPathFileNamePdfForRetour above.
            strFiltrePrcp01Arg.strFiltreDevisLM.szPathFileNameDocumentPdfConvert = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameDocumentPdfConvert", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strFiltreDevisLM.szPathFileNameDocumentHtmlConvert = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szPathFileNameDocumentHtmlConvert", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
        }
        /// <summary>
        /// Fills strFlagsDroitsAppli. All seven fields are flags, so each one is read as a numeric
        /// element with code 1 and converted with bRenvBooleanWithInteger.
        /// </summary>
        private void ReadDatasEnteteXmlStruFlagsDroitsAppli(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // Each line here follows the same shape, so a new flag can be added by copying a line
            // and changing both the field name and the quoted tag.
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsBudgets2Frm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsBudgets2Frm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsDotNetFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsDotNetFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsBusinessObjectsFullFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsBusinessObjectsFullFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsPayePiloteeFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsPayePiloteeFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsGestionCabinetPiloteeFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsGestionCabinetPiloteeFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsEtatsAccessFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsEtatsAccessFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
            strFiltrePrcp01Arg.strFlagsDroitsAppli.bDroitsGenerationExpertFrm = CopyLibrary.bRenvBooleanWithInteger(this.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref strReadXmlArg, "bDroitsGenerationExpertFrm", 1, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete));
        }
        /// <summary>
        /// Fills strArchivFacturation with an entity code, a directory and a start and end date.
        /// </summary>
        private void ReadDatasEnteteXmlStruArchivFacturation(ref StruReadXml strReadXmlArg, ref ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            strFiltrePrcp01Arg.strArchivFacturation.szCodeEntiteArchivFacturationFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szCodeEntiteArchivFacturationFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // The directory string is stored as read. It gets neither the szNullVide nor the
            // szReplaceDivisionByAntiBarre step that the PDF return path receives.
            strFiltrePrcp01Arg.strArchivFacturation.szRepertoireArchivFacturationFrm = this.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strReadXmlArg, "szRepertoireArchivFacturationFrm", 2, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            // The start and end dates are two independent date reads with code 3, and this method
            // does not compare them.
            strFiltrePrcp01Arg.strArchivFacturation.vDateDebutArchivFacturationFrm = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateDebutArchivFacturationFrm", 3, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
            strFiltrePrcp01Arg.strArchivFacturation.vDateFinArchivFacturationFrm = this.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref strReadXmlArg, "vDateFinArchivFacturationFrm", 3, EnumEndPrgException.Yes, ConstantsTypes.EnumReadBookNode.NodeEntete);
        }
    }
}
