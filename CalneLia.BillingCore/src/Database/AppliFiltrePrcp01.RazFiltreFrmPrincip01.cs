/*
 * Resets a filter-and-options aggregate, StruFiltrePrcp01, to a blank state before it is filled
 * again. RazStruFiltreFrmPrincip01 is the full reset: it clears the common and rights flag
 * structures, then calls RazStruFiltrePrcp01DatasTraitements, which clears each data sub-structure
 * in turn through a Raz helper. The helpers in this file set flags to false, strings and other
 * reference or nullable members to null, and one enum to No. The last step writes fixed
 * column-name strings through SetFieldsNameOnFiltreFrmPrincip01. Every sub-structure is passed by
 * ref, so the caller's own fields are changed in place; if these are value types, passing by value
 * would clear only a copy.
 */
using CalneLia.BillingCore.ConstantsTypes;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Clears every member of the options sub-structure in place: booleans become false, text
        /// and other references become null, and the one enum member is set to a named value. It is
        /// called only from RazStruFiltrePrcp01DatasTraitements, so adding a member to
        /// StruOthersDatasXml means adding its reset here, or it keeps whatever value the previous
        /// run left.
        /// </summary>
        private void RazStruOthersDatasXml(ref StruOthersDatasXml strOthersDatasXmlArg)
        {
            strOthersDatasXmlArg.bCmiCollArchivesFrm = false;
            strOthersDatasXmlArg.bCollaboFrm = false;    
            strOthersDatasXmlArg.bDeleteFileXmlFrm = false;
            strOthersDatasXmlArg.bEffaceTableAvantCopieFrm = false;
            strOthersDatasXmlArg.bFacturePHFOthDatFrm = false;
            strOthersDatasXmlArg.bFactureProjetFrm = false;
            strOthersDatasXmlArg.bMajInstallInstanceSqlServerFrm = false; 
            strOthersDatasXmlArg.bMajStructureBaseForcerFrm = false;
            strOthersDatasXmlArg.bMajStructureBaseFrm = false;
            strOthersDatasXmlArg.bMajStructureBasePortableFrm = false;
            strOthersDatasXmlArg.bNewLifeFlagMajStruBaseFrm = false;
            strOthersDatasXmlArg.bMsgConfirmationAvantEnvoiTempsFrm = false;
            strOthersDatasXmlArg.bDelayAffFormTpsOthDatFrm = false;
            strOthersDatasXmlArg.bNoAffichageFormFrm = false;
            strOthersDatasXmlArg.bNoMsgBoxOnErrorFrm = false;
            strOthersDatasXmlArg.bRelancerCmiAllCollSiteFrm = false;
            strOthersDatasXmlArg.bRenvTempsNonEnvoyesFrm = false;
            strOthersDatasXmlArg.bTesterNoVersionFinLIBFrm = false;
            // This member is an enum, not a flag, so it gets an explicit named value.
            // EnumMajDatasFromMajStruBase.No is the reset state the rest of the code will see
            // after a clear.
            strOthersDatasXmlArg.MajDatasFromMajStruBase = EnumMajDatasFromMajStruBase.No;
            strOthersDatasXmlArg.bXmlForGiTempsMdbFrm = false;
            // From here string members are set to null, not to an empty string. Code that reads
            // these after a reset must handle null, for example before concatenating a path or
            // comparing a code.
            strOthersDatasXmlArg.szCollabosArchivesFrm = null;
            // Dates are kept as separate year, month and day strings for the period start and end,
            // and each part is cleared on its own. After a reset none of the six parts holds a
            // value.
            strOthersDatasXmlArg.szAAAA_DatePeriodeDebFrm = null;
            strOthersDatasXmlArg.szAAAA_DatePeriodeFinFrm = null;
            strOthersDatasXmlArg.szCodeChoixSortieFrm = null;          
            strOthersDatasXmlArg.szCodeCollaboSiteFrm = null;
            strOthersDatasXmlArg.szCodeEntiteFrm = null;
            strOthersDatasXmlArg.szCodeGroupeFrm = null;      
            strOthersDatasXmlArg.szFileNameArgXmlFrm = null;
            strOthersDatasXmlArg.szFileNameGenerXmlComptaFrm = null;
            strOthersDatasXmlArg.szFileNamePSFrm = null;
            strOthersDatasXmlArg.szFileNameResultTestFrm = null;
            strOthersDatasXmlArg.szFileNameResultTxtComptaFrm = null;
            strOthersDatasXmlArg.szFileNameTempoFrm = null;
            strOthersDatasXmlArg.szFileNameXlsFrm = null;
            strOthersDatasXmlArg.szJJ_DatePeriodeDebFrm = null;
            strOthersDatasXmlArg.szJJ_DatePeriodeFinFrm = null;
            strOthersDatasXmlArg.szMM_DatePeriodeDebFrm = null;
            strOthersDatasXmlArg.szMM_DatePeriodeFinFrm = null;  
            strOthersDatasXmlArg.szNameTableFrm = null;
            strOthersDatasXmlArg.szNoEnregFacFrm = null;
            strOthersDatasXmlArg.szOrdreSqlSqlServerFrm = null;
            strOthersDatasXmlArg.szPassWordMdbDestFrm = null;
            strOthersDatasXmlArg.szPassWordMdbOrigFrm = null;
            strOthersDatasXmlArg.szPathAcRecChgtMissFrm = null;
            strOthersDatasXmlArg.szPathFileNameArgXmlFrm = null;
            strOthersDatasXmlArg.szPathFileNameArgXmlSerializedFrm = null;
            strOthersDatasXmlArg.szPathFileNameMdbDestFrm = null;
            strOthersDatasXmlArg.szPathFileNameMdbOrigFrm = null;
            strOthersDatasXmlArg.szPathFileNameResultTestFrm = null;
            strOthersDatasXmlArg.szPathFileNameXmlEbicsFrm = null;
            strOthersDatasXmlArg.szPathRepertoireContenuFrm = null;
            strOthersDatasXmlArg.szShellFrm = null;
            strOthersDatasXmlArg.szSqlWhereFrm = null;
            strOthersDatasXmlArg.szStatutLinesTPXmlFrm = null;
            strOthersDatasXmlArg.szTableNameAttachFrm = null;
            // A second group of flags follows the strings. Each assignment is independent of the
            // others, so their order here has no effect on the result.
            strOthersDatasXmlArg.bExporterContactDPFrm = false;
            strOthersDatasXmlArg.bMajExo3LastExercicesFrm = false;
            strOthersDatasXmlArg.bMajExoAllExercicesFrm = false;
            strOthersDatasXmlArg.bMajExoBeforeLastExerciceFrm = false;
            strOthersDatasXmlArg.bMajExoDatasExerciceStandardFrm = false;
            strOthersDatasXmlArg.bMajExoExeCpxJouLigFrm = false;
            strOthersDatasXmlArg.bMajExoIndicGestionFrm = false;
            strOthersDatasXmlArg.bMajExoJouExeEntiteNonFrm = false;
            strOthersDatasXmlArg.bMajExoLastExerciceFrm = false;
            strOthersDatasXmlArg.bMajExoSectionsAnalytiquesFrm = false;
            strOthersDatasXmlArg.bMajHistoCollaboFrm = false;
            strOthersDatasXmlArg.bMajHistoDossierFrm = false;
            // Members with the vsz prefix are cleared to null in the same way as the sz ones.
            strOthersDatasXmlArg.vszMongoToSqlTypeTraitementFrm = null;
            strOthersDatasXmlArg.szCodeCollaboFrm = null;
            strOthersDatasXmlArg.szCodeDossierFrm = null;
            strOthersDatasXmlArg.szFileNameListeCodesFrm = null;
            strOthersDatasXmlArg.szAAAA_PeriodePointDebutFrm = null;
            strOthersDatasXmlArg.szJJ_PeriodePointDebutFrm = null;
            strOthersDatasXmlArg.szMM_PeriodePointDebutFrm = null;
            strOthersDatasXmlArg.vszPathInstallMP100EXEFrm = null;
            strOthersDatasXmlArg.vszPathNameFileMdpFrm = null;
            strOthersDatasXmlArg.vszPathNameFileMaeFrm = null;
            strOthersDatasXmlArg.vszCodeEntiteForMP100Frm = null;
        }
        /// <summary>
        /// Clears the miscellaneous sub-structure: the dialog-error flags and the launch flags
        /// become false, and the file-name and record-number members become null. After this call
        /// none of the launch flags is set.
        /// </summary>
        private void RazStruFiltreAutre(ref StruFiltreAutre strFiltreAutreArg)
        {
            strFiltreAutreArg.bDialogMessErrRecupFilesAmiCoolFrm = false;
            strFiltreAutreArg.bDialogMessErrEnvoiFilesCmiCoolFrm = false;
            strFiltreAutreArg.bDialogMessErrRecupFilesTpsCoolFrm = false;
            strFiltreAutreArg.bDialogMessErrRecupFilesSaisieTPCoolFrm = false;
            strFiltreAutreArg.bDialogMessErrEnregUserWindowsOnSqlFrm = false;
            strFiltreAutreArg.bLancerEnvoyerFileXmlForGiTempsMdbVersCoolFrm = false;
            strFiltreAutreArg.bLancerEnvoyerFileChgtMissionVersCoolFrm = false;
            strFiltreAutreArg.bLancerCreerFilesSaisieTPFrm = false;
            strFiltreAutreArg.bLancerEnvoyerSaisieTPVersCoolFrm = false;
            strFiltreAutreArg.bLancerEnvoyerFichiersARTpsVersCoolFrm = false;
            strFiltreAutreArg.bLancerRecupFileTempsXmlOnCoolFrm = false;
            strFiltreAutreArg.bLancerRecupFilesArChgtMissFromCoolFrm = false;
            strFiltreAutreArg.bLancerRecupFichiersSaisieTPOnCoolFrm = false;
            strFiltreAutreArg.bLancerEnregUserWindowsOnSqlServerForBOFrm = false;
            strFiltreAutreArg.szFileNameForResultSaisieTPFromCoolFrm = null;
            // These record-number members are assigned null, so their declared types must accept
            // null. Any reader has to test for null before using them as a number.
            strFiltreAutreArg.vlNoEnregProductionFrm = null;
            strFiltreAutreArg.vlNoEnregFacForProLfaFrm = null;
            strFiltreAutreArg.vlNoEnregLfaForProLfaFrm = null;
            strFiltreAutreArg.szRacinePDFDonnerNomFichierFrm = null;
            strFiltreAutreArg.szExtensionPdfDonnerNomFichierFrm = null;
            strFiltreAutreArg.szFichierPDFDonnerNomFichierFrm = null;
            // Only the PDF file-naming strings remain after the flags and record numbers; all four
            // are null after the reset, so a later step that builds a file name from them must
            // supply each part first.
            strFiltreAutreArg.szNomFiltreDonnerNomFichierFrm = null;

        }
        /// <summary>
        /// Clears the sub-structure used for the MP100 exchange. This covers the accounting-year
        /// and period dates, which are split into day, month and year strings, as well as codes,
        /// server and user names, flags, file names and paths. The password members are not
        /// assigned; a method is called on each of them instead.
        /// </summary>
        private void RazStruMoyPai100Xml(ref StruMoyPai100Xml strMoyPai100XmlArg)
        {
            strMoyPai100XmlArg.vszJJDateDebExoCptaMP100 = null;
            strMoyPai100XmlArg.vszMMDateDebExoCptaMP100 = null;
            strMoyPai100XmlArg.vszAAAADateDebExoCptaMP100 = null;
            strMoyPai100XmlArg.vszJJDateFinExoCptaMP100 = null;
            strMoyPai100XmlArg.vszMMDateFinExoCptaMP100 = null;
            strMoyPai100XmlArg.vszAAAADateFinExoCptaMP100 = null;
            strMoyPai100XmlArg.vszJJPeriodeCoalaMP100 = null;
            strMoyPai100XmlArg.vszMMPeriodeCoalaMP100 = null;
            strMoyPai100XmlArg.vszAAAAPeriodeCoalaMP100 = null;
            strMoyPai100XmlArg.vszJJPeriodeDebutMP100 = null;
            strMoyPai100XmlArg.vszMMPeriodeDebutMP100 = null;
            strMoyPai100XmlArg.vszAAAAPeriodeDebutMP100 = null;
            strMoyPai100XmlArg.vszJJPeriodeFinMP100 = null;
            strMoyPai100XmlArg.vszMMPeriodeFinMP100 = null;
            strMoyPai100XmlArg.vszAAAAPeriodeFinMP100 = null;
            strMoyPai100XmlArg.vszCodeDossierMP100 = null;
            strMoyPai100XmlArg.vszCodeEntiteMP100 = null;
            strMoyPai100XmlArg.vszActionMP100 = null;
            // The flags in this structure are set to false one by one, in the middle of the string
            // resets. Their position in the sequence does not matter.
            strMoyPai100XmlArg.bCoalaEnDevMP100 = false;
            strMoyPai100XmlArg.vszCodeAppliCptaImprFactMP100 = null;
            strMoyPai100XmlArg.vszCodeAppliMOPAI100 = null;
            strMoyPai100XmlArg.vszServerNameSqlSvrMP100 = null;
            strMoyPai100XmlArg.vszUserIdSqlSvrMP100 = null;
            // The password member is not set to null. Initialize is called on the member itself,
            // reached through the ref parameter, so whatever that call does applies to the
            // caller's structure and not to a copy.
            strMoyPai100XmlArg.StruPwdSql.Initialize();
            strMoyPai100XmlArg.vszDatabaseNameSqlSvrMP100 = null;
            strMoyPai100XmlArg.bServeurSqlEstPortablMP100 = false;
            strMoyPai100XmlArg.bOtherDataBaseNameSqlMP100 = false;
            strMoyPai100XmlArg.bEcrituresMP100TesterTestOnlyMP100 = false;
            strMoyPai100XmlArg.bMandatSepaGesCabPrincipalInMP100 = false;
            strMoyPai100XmlArg.bWithInfoLibreCoalaMP100 = false;
            strMoyPai100XmlArg.bFromGestionCabinetMP100 = false;
            strMoyPai100XmlArg.bTesterNoVersionFinLIBMP100Frm = false;
            strMoyPai100XmlArg.bTraitementFromPlanificateurMP100Frm = false;
            strMoyPai100XmlArg.vszFileNameEcrituresMP100 = null;
            strMoyPai100XmlArg.vszFileNameEcrituresVersGEMP100 = null;
            strMoyPai100XmlArg.vszFileNameResultMP100 = null;
            strMoyPai100XmlArg.vszFileNameResultEcrituresMP100 = null;
            strMoyPai100XmlArg.vszFileNameResultTiersMP100 = null;
            strMoyPai100XmlArg.vszNoVersionCoalaMP100 = null;
            strMoyPai100XmlArg.vszProcessIdMopaMaesExeMP100 = null;
            strMoyPai100XmlArg.vszPathCoalaRacineMP100 = null;
            strMoyPai100XmlArg.vszPathCoalaTempMP100 = null;
            strMoyPai100XmlArg.vszPathPermEcrituresMP100 = null;
            strMoyPai100XmlArg.vszPathTemporaryFilesMP100 = null;
            strMoyPai100XmlArg.vszPathFileNameBaseMP100 = null;
            strMoyPai100XmlArg.vszPathFileNameEcrituresMP100Tester = null;
            strMoyPai100XmlArg.vszPortHttpMP100 = null;
            strMoyPai100XmlArg.vszUserIDCoalaMP100 = null;
            // Three more password members are reset by the same Initialize call rather than by
            // assignment, matching StruPwdSql above.
            strMoyPai100XmlArg.StruPwdUserIdMae100.Initialize();
            strMoyPai100XmlArg.StruPwdPassWordMae100.Initialize();
            strMoyPai100XmlArg.StruPwdPassWordUserIdCoalaMP100.Initialize();
            strMoyPai100XmlArg.vszPathFileNameTiersMP100 = null;
            strMoyPai100XmlArg.vszPathFileNameCabinetMP100 = null;
            strMoyPai100XmlArg.vszPathOrigEcrituresMP100 = null;
            strMoyPai100XmlArg.vszPathArchivEcrituresMP100 = null;
        }
        /// <summary>
        /// Clears the invoice-printing sub-structure: description and config file paths, output
        /// file names and destinations, and mode and output choices all become null. The Only…
        /// selection flags become false, so no print restriction stays active after a reset.
        /// </summary>
        private void RazStruImprFactureXml(ref StruImprFactureXml strImprFactureXmlArg)
        {
            strImprFactureXmlArg.vszPathFileNameLigneFactureDescrXml = null;
            strImprFactureXmlArg.vszPathFileNameLigneAnnexeDescrXml = null;
            strImprFactureXmlArg.vszPathFileNameLigneEcheancierDescrXml = null;
            strImprFactureXmlArg.vszPathFileNameLigneTVADescrXml = null;
            strImprFactureXmlArg.vszPathFileNameEntetePiedFactureDescrXml = null;
            strImprFactureXmlArg.vszPathFileNameEntetePiedFactureDatasJson = null;
            strImprFactureXmlArg.vszPathFileNameConfigXmlFactureModelisation = null;
            strImprFactureXmlArg.vszAdresseHttpForModelisation = null;
            strImprFactureXmlArg.vszPathFileNamePSImprFactFrm = null;
            strImprFactureXmlArg.vszPathFileNamePDFImprFactFrm = null;
            strImprFactureXmlArg.vszPathFileNamePDFElectroImprFactFrm = null;
            strImprFactureXmlArg.vszDestinationImprFactPDFFileNamePathFrm = null;
            strImprFactureXmlArg.vszFileNamePSImprFactFrm = null;
            strImprFactureXmlArg.vszFileNamePDFImprFactFrm = null;
            strImprFactureXmlArg.vszFileNamePDFElectroImprFactFrm = null;
            strImprFactureXmlArg.vszDestinationImprFactPDFFileNameFrm = null;
            strImprFactureXmlArg.vszClasseDescrForImprFactFrm = null;
            strImprFactureXmlArg.vszChoixModeImprFactures = null;
            strImprFactureXmlArg.vszChoixSortieForImprFacFrm = null;
            // Both invoice record-number members are set to null, the same pattern as the vl
            // members in RazStruFiltreAutre.
            strImprFactureXmlArg.vlNoEnregFacForImprFacFrm = null;
            strImprFactureXmlArg.vlNoEnregFacFrm = null;
            // The Only… flags are cleared together; with every one of them false, none of the
            // invoice-type restrictions carries over into the next selection.
            strImprFactureXmlArg.bOnlyPHFForImprFacFrm = false;
            strImprFactureXmlArg.bOnlyNonEnvoyeesParMailForImprFacFrm = false;
            strImprFactureXmlArg.bChoixModeReglementForImprFacFrm = false;
            strImprFactureXmlArg.bOnlyFacturesProjetForImprFacFrm = false;
            strImprFactureXmlArg.bOnlyFacturesAcompteForImprFacFrm = false;
            strImprFactureXmlArg.bOnlyFacturesAvoirForImprFacFrm = false;
        }
        /// <summary>
        /// Clears the four flags of the mission-creation sub-structure. It has no string members to
        /// reset.
        /// </summary>
        private void RazStruCreerMissionXml(ref StruCreerMissionXml strCreerMissionXmlArg)
        {
            strCreerMissionXmlArg.bAvecChoixModeleMissionFrm = false;
            strCreerMissionXmlArg.bMisLettreDeMissionFrm = false;
            strCreerMissionXmlArg.bMisProductionFacturationFrm = false;
            strCreerMissionXmlArg.bDialogMessWithTypeGlobalFrm = false;
        }

        /// <summary>
        /// Clears the sub-structure that holds database, document and file locations, both for the
        /// portable and the server side, together with the encoding settings and two flags.
        /// </summary>
        private void RazStruGiTempsMdbXml(ref StruGiTempsMdbXml strGiTempsMdbXmlArg)
        {
            strGiTempsMdbXmlArg.szFileNameResultVerifBddMdbFrm = null;
            strGiTempsMdbXmlArg.szFileNameDelXmlAcrFrm = null;
            strGiTempsMdbXmlArg.szPathNameBddMdbPortableFrm = null;
            strGiTempsMdbXmlArg.szPathBaseCollaboPortableFrm = null;
            strGiTempsMdbXmlArg.szPathBaseCollaboServerFrm = null;
            strGiTempsMdbXmlArg.szPathNameBddMdbServerFrm = null;
            strGiTempsMdbXmlArg.szPathNameBddComptaMdbFrm = null;
            strGiTempsMdbXmlArg.szPathNameXlsYoozFrm = null;
            strGiTempsMdbXmlArg.szPathFileNameTxtARFFrm = null;
            // The encoding type and BOM setting are strings, and both are null after a reset.
            // Anything that builds a text encoding from them has to handle that case.
            strGiTempsMdbXmlArg.szTypeEncodingARFFrm = null;
            strGiTempsMdbXmlArg.szBOMEncodingARFFrm = null;
            strGiTempsMdbXmlArg.szPathDocJustifsServeurFrm = null;
            strGiTempsMdbXmlArg.szPathDocJustifsPortableFrm = null;
            strGiTempsMdbXmlArg.bSynchroGiTempsMdbAllDatasFrm = false;
            strGiTempsMdbXmlArg.bMajBaseVerifBddFrm = false;
        }
        /// <summary>
        /// Writes nine fixed column-name strings into the nested strFieldsNamePrcp01 structure.
        /// Unlike the Raz helpers it takes the whole aggregate, and these are the only values in
        /// this file that are set to something other than false, null or an enum value. It is
        /// public, so it can also be called alone to refresh the names.
        /// </summary>
        public void SetFieldsNameOnFiltreFrmPrincip01(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameGroupeDossier = "dosGroupeDossier";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNonFProduction = "proLigneNonFacturable";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldMtVProduction = "proPrixVenteTotal";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldRef_ligProduction = "proNoEnregLfa";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldResponsableTableDossier = "dosResponsableEntrepriseDossier";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldCollaboMission = "misCollaborateurMission";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldProDate = "proDate";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldColEstBloque = "colEstBloque";
            strFiltrePrcp01Arg.strFieldsNamePrcp01.szFieldNameMissionVerrouillee = "misVerrouillee";
        }
        /// <summary>
        /// Resets every data sub-structure of the aggregate but never touches strFlagsCommonAppli
        /// or strFlagsDroitsAppli. Because it is public, a caller can use it to clear the current
        /// selection while keeping the application and rights flags.
        /// </summary>
        public void RazStruFiltrePrcp01DatasTraitements(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            RazStruFiltreDossiers(ref strFiltrePrcp01Arg.strFiltreDossiers);
            RazStruFiltreMissions(ref strFiltrePrcp01Arg.strFiltreMissions);
            RazStruFiltreCollabos(ref strFiltrePrcp01Arg.strFiltreCollabos);
            RazStruFiltreZonesLibres(ref strFiltrePrcp01Arg.strZonesLibres);
            RazStruAffZoneLibre(ref strFiltrePrcp01Arg.strAffZoneLibre);
            RazStruStruWhChgtMis(ref strFiltrePrcp01Arg.strWhChgtMis);
            RazStruStruFiltreDevisLM(ref strFiltrePrcp01Arg.strFiltreDevisLM);
            RazStruStruFiltreCompteClient(ref strFiltrePrcp01Arg.strFiltreCompteClient);
            RazStruArchivFacturation(ref strFiltrePrcp01Arg.strArchivFacturation);
            RazStruDescrSelectionForRpt(ref strFiltrePrcp01Arg.strDescrSelectionForRpt);
            RazStruRemplirTba(ref strFiltrePrcp01Arg.strRemplirTba);
            RazStruImprListeFact(ref strFiltrePrcp01Arg.strImprListeFact);
            // These two selection structures are not cleared through a Raz helper. A SetValues…
            // helper is called with false as its value instead.
            SetValuesToStruSelProdCat(ref strFiltrePrcp01Arg.strSelProdCat, false);
            SetValuesToStruSelStatutLigProdEnCours(ref strFiltrePrcp01Arg.strSelStatutLigProdEnCours, false);

            // The second group of calls includes all five helpers defined in this file, from
            // RazStruFiltreAutre to RazStruGiTempsMdbXml, each clearing its own member of the
            // aggregate.
            RazStruFiltreOlg(ref strFiltrePrcp01Arg.strFiltreOlg);
            RazStruFiltreDatasEntete(ref strFiltrePrcp01Arg.strFiltreDatasEntete);
            RazStruFiltrePrepaFactures(ref strFiltrePrcp01Arg.strFiltrePrepaFactures);
            RazStruSelFamilleOlg(ref strFiltrePrcp01Arg.strSelFamilleOlg);
            RazStruSelEleFact(ref strFiltrePrcp01Arg.strSelEleFact);
            RazStruWhEE(ref strFiltrePrcp01Arg.strWhEE);
            RazStruWhSof(ref strFiltrePrcp01Arg.strWhSof);
            RazStruFiltreExportXls(ref strFiltrePrcp01Arg.strFiltreExportXls);
            RazStruFiltreLiaisonMP100(ref strFiltrePrcp01Arg.strFiltreLiaisonMP100);
            RazStruFiltreAutre(ref strFiltrePrcp01Arg.strFiltreAutre);
            RazStruOthersDatasXml(ref strFiltrePrcp01Arg.strOthersDatasXml);
            RazStruImprFactureXml(ref strFiltrePrcp01Arg.strImprFactureXml);
            RazStruMoyPai100Xml(ref strFiltrePrcp01Arg.strMoyPai100Xml);
            RazStruCreerMissionXml(ref strFiltrePrcp01Arg.strCreerMissionXml);
            RazStruGiTempsMdbXml(ref strFiltrePrcp01Arg.strGiTempsMdbXml);
            RazStruFiltreStruTempsDuSiteXml(ref strFiltrePrcp01Arg.strTempsDuSiteXml);
            RazStruFiltreStruRelevesRelancesXml(ref strFiltrePrcp01Arg.strRelevesRelancesXml);
            RazStruFiltreStruDatasEnteteXml(ref strFiltrePrcp01Arg.strDatasEnteteXml);
            // Runs after all the resets, so the method returns with the column names filled in.
            // Moving it earlier would let a later reset step change those names.
            SetFieldsNameOnFiltreFrmPrincip01(ref strFiltrePrcp01Arg);
        }
        /// <summary>
        /// Full reset of the aggregate. It clears the two flag structures first and then delegates
        /// every data sub-structure to RazStruFiltrePrcp01DatasTraitements, which finishes by
        /// writing the column names.
        /// </summary>
        public void RazStruFiltreFrmPrincip01(ref StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            // The common and rights flag structures are cleared only here, which is what separates
            // this full reset from RazStruFiltrePrcp01DatasTraitements.
            RazStruFlagsCommonAppli(ref strFiltrePrcp01Arg.strFlagsCommonAppli);
            RazStruFlagsDroitsAppli(ref strFiltrePrcp01Arg.strFlagsDroitsAppli);
            RazStruFiltrePrcp01DatasTraitements(ref strFiltrePrcp01Arg);
        }
    }
}
