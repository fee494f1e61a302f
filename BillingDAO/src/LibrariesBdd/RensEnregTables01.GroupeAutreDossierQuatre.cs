/*
 * Copies the values held in four in-memory records (TableFamille, TableImageGI, TableGroupeAutre
 * and TableDossierQuatre) into the named fields of the current row of an ADODB Recordset, one
 * helper call per column. Each call uses the string, integer, double or DateTime helper from
 * ClassesDAO.LibraryBdd that matches the member's type. The four methods share no state and do not
 * call one another. None of them moves the recordset, adds a row or calls Update, so the caller
 * must position the recordset before the call and save the row afterwards.
 */
using ADODB;
using BillingDAO.Tables;


using static BillingDAO.Libraries.ClassesDAO;




namespace BillingDAO.LibrariesBdd
{
    ///<summary>
    /// Classe regroupant les procédures d'enregistrement des données dans les 
    /// Tables correspondantes de la base
    ///</summary>
    public partial class RensEnregTables01
    {
        #region fonctions

        #region fonctions publiques

        /// <summary>
        /// rensigner les données ENREG Famille
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strFamArg"></param>
        public void RensEnregTableFamille(ref Recordset rcdArg, ref TableFamille strFamArg)
        {
            // rensigner les données ENREG Famille

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
               rcdArg, "famCodeFamille", strFamArg.vszFamCodeFamille);

            // Both vl- and vi-prefixed members go through the same integer helper, as the
            // auxiliary-account flag a few calls below shows. The value is passed unchanged, with
            // no range check in this method.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "famNoEnregCaf", strFamArg.vlFamNoEnregCaf);

            // The guid reference is written right after the record number it goes with. Every
            // NoEnreg/RefGuid pair in this file follows this pattern, so keep both members in step
            // when changing either one.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "famRefGuidCaf", strFamArg.vszFamRefGuidCaf);

            // Passed as stored in the struct; nothing here checks or converts the value before the
            // helper receives it.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "famCouleurProduit", strFamArg.vlFamCouleurProduit);

            // A vi-prefixed member written with the integer helper; no mapping to a boolean
            // happens here, so any integer the struct holds is what reaches the field.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "famFDAvecCompteAuxiliaire", strFamArg.viFamFDAvecCompteAuxiliaire);

            // famGuid comes from its own member and is separate from famRefGuidCaf above. Neither
            // guid is generated here, so both must already be set in the struct before the call.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "famGuid", strFamArg.vszFamGuid);
        }

        /// <summary>
        /// rensigner les données ENREG Image
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strImgArg"></param>
        public void RensEnregTableImageGI(ref Recordset rcdArg, ref TableImageGI strImgArg)
        {
            // rensigner les données ENREG Image

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "imgNoEnreg", strImgArg.vlImgNoEnreg);

            // After the record number, the remaining image columns are all text, written with the
            // string helper.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "imgPathFileNameImage", strImgArg.vszImgPathFileNameImage);

            // The full path and the bare file name are stored as two independent columns from two
            // members. Nothing here derives one from the other, so a caller that changes the image
            // must update both.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "imgFileNameImage", strImgArg.vszImgFileNameImage);

            // This is the last image column. The method then returns without moving the recordset
            // or saving the row.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "imgGuid", strImgArg.vszImgGuid);
        }

        /// <summary>
        /// rensigner les données ENREG Groupe autre
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strGraArg"></param>
        public void RensEnregTableGroupeAutre(ref Recordset rcdArg, ref TableGroupeAutre strGraArg)
        {
            // The group record opens with the number-and-guid link to its parent record. Every
            // later column is a setting copied straight from the struct.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graNoEnregGrp", strGraArg.vlGraNoEnregGrp);

            // Second half of the parent link pair; it is written with the string helper even
            // though it is a guid.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graRefGuidGrp", strGraArg.vszGraRefGuidGrp);

            // The accounting account and section codes in this run are all text columns written
            // with the string helper, with no format check in this method.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCompteVteTVA", strGraArg.vszGraCompteVteTVA);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCodeSectionAnalytiqueTVA", strGraArg.vszGraCodeSectionAnalytiqueTVA);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCompteDefautAcompteDeduit", strGraArg.vszGraCompteDefautAcompteDeduit);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCompteDefautTVAAcompteDeduit", strGraArg.vszGraCompteDefautTVAAcompteDeduit);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCodeSectAnaDefautAcompteDeduit", strGraArg.vszGraCodeSectAnaDefautAcompteDeduit);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCodeSectAnaDefautTVAAcompteDeduit", strGraArg.vszGraCodeSectAnaDefautTVAAcompteDeduit);

            // From here on the print options are mostly integer flags. The helper receives each
            // value unchanged, so any integer the struct holds is stored as given.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAvecCadre", strGraArg.viGraImprFactureAvecCadre);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAvecCorrespondanceFrancs", strGraArg.viGraImprFactureAvecCorrespondanceFrancs);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAvecPiedDePagePapillon", strGraArg.viGraImprFactureAvecPiedDePagePapillon);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAvecQuantiteEgale1", strGraArg.viGraImprFactureAvecQuantiteEgale1);

            // Unlike the vi flags around it, this member carries a vl prefix; both kinds go
            // through the same integer helper.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprDecalageAdresseVertical", strGraArg.vlGraImprDecalageAdresseVertical);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureEnDetail", strGraArg.viGraImprFactureEnDetail);

            // The start and end numbers are written as two independent columns. Nothing here
            // checks that the start is not above the end, so any such rule belongs to the caller.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprNoFactureDebut", strGraArg.vlGraImprNoFactureDebut);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprNoFactureFin", strGraArg.vlGraImprNoFactureFin);

            // A text column placed among the integer flags. The order of calls has no effect,
            // because each call targets its own named column.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFormatFacture", strGraArg.vszGraImprFormatFacture);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneComptableAvecNomClient", strGraArg.viGraLigneComptableAvecNomClient);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneComptableSansMois", strGraArg.viGraLigneComptableSansMois);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneComptableSansMillesime", strGraArg.viGraLigneComptableSansMillesime);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureSansMois", strGraArg.viGraLigneFactureSansMois);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureSansMillesime", strGraArg.viGraLigneFactureSansMillesime);

            // This is the only double-valued column of the group record. The vlf member goes
            // through the double helper, so a threshold such as 12.5 is passed as a double rather
            // than an integer.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                rcdArg, "graSeuilMinimumFacturation", strGraArg.vlfGraSeuilMinimumFacturation);

            // A text setting, stored with the string helper unlike the flags on either side.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactNiveauRegroupement", strGraArg.vszGraImprFactNiveauRegroupement);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graFactureNonEncoreImprimee", strGraArg.viGraFactureNonEncoreImprimee);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprSurPapierEntete", strGraArg.viGraImprSurPapierEntete);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureSansNomColFM", strGraArg.viGraLigneFactureSansNomColFM);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureSansNomColTP", strGraArg.viGraLigneFactureSansNomColTP);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graFactureSansTVA", strGraArg.viGraFactureSansTVA);

            // The sort setting for the group invoice list is stored as text, not as a number.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graTriListeFacGroupe", strGraArg.vszGraTriListeFacGroupe);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSupprEnVotreAimable", strGraArg.viGraImprFactureSupprEnVotreAimable);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureUneSeuleLigneTP", strGraArg.viGraLigneFactureUneSeuleLigneTP);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graLigneFactureUneSeuleLigneFM", strGraArg.viGraLigneFactureUneSeuleLigneFM);

            // The regrouping zone identifier is text. It is written independently of the
            // grouping-level text above; nothing here checks that the two agree.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graIdentificationZoneRegroupement", strGraArg.vszGraIdentificationZoneRegroupement);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graCodeJournalComptabilisation", strGraArg.vszGraCodeJournalComptabilisation);

            // The choice column and the free-label column below form a pair. Both are always
            // written, even when the choice might leave the free text unused, because this method
            // inspects neither value.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleSocCapitalEurosChoix", strGraArg.vszGraImprFactureLibelleSocCapitalEurosChoix);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleSocCapitalEurosLibelleLibre", strGraArg.vszGraImprFactureLibelleSocCapitalEurosLibelleLibre);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprSansNbreEtTauxLigneFactureTP", strGraArg.viGraImprSansNbreEtTauxLigneFactureTP);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAvecNomPaysClient", strGraArg.viGraImprFactureAvecNomPaysClient);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSansDetailLignesFOAC", strGraArg.viGraImprFactureSansDetailLignesFOAC);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSansMentionProjet", strGraArg.viGraImprFactureSansMentionProjet);

            // The two numbering flags here and below are written separately; nothing links their
            // values in this method.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureGenererFichierPDFNumerotation", strGraArg.viGraImprFactureGenererFichierPDFNumerotation);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAlimenterTablesCalculeesNumerotation", strGraArg.viGraImprFactureAlimenterTablesCalculeesNumerotation);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprEcheancierFactureSurPageDifferenciee", strGraArg.viGraImprEcheancierFactureSurPageDifferenciee);

            // Free labels for the CO, RC and RF invoice lines come first, followed by the standard
            // labels for the same three codes. All six are text.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLibreForLignesFacturesCO", strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesCO);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLibreForLignesFacturesRC", strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRC);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLibreForLignesFacturesRF", strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRF);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLignesFacturesCO", strGraArg.vszGraImprFactureLibelleLignesFacturesCO);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLignesFacturesRC", strGraArg.vszGraImprFactureLibelleLignesFacturesRC);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactureLibelleLignesFacturesRF", strGraArg.vszGraImprFactureLibelleLignesFacturesRF);

            // One no-rate flag is written for each of the three line codes CO, RC and RF, in the
            // same order as the labels above.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSansTauxLignesFacturesCO", strGraArg.viGraImprFactureSansTauxLignesFacturesCO);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSansTauxLignesFacturesRC", strGraArg.viGraImprFactureSansTauxLignesFacturesRC);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureSansTauxLignesFacturesRF", strGraArg.viGraImprFactureSansTauxLignesFacturesRF);

            // The unit-price-when-grouped flags cover BU, LI and FOAC lines, with one integer
            // column each.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneBU", strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneBU);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneLI", strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneLI);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneFOAC", strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graAllMissEntiteForAddFactureManuelle", strGraArg.viGraAllMissEntiteForAddFactureManuelle);

            // The invoice, annex and schedule template names, plus the image file name, are stored
            // as plain text; nothing here checks that the files exist.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactModeleNameFactureXml", strGraArg.vszGraImprFactModeleNameFactureXml);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactModeleNameAnnexeXml", strGraArg.vszGraImprFactModeleNameAnnexeXml);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactModeleNameEcheancierXml", strGraArg.vszGraImprFactModeleNameEcheancierXml);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graImprFactModeleNameFileImage", strGraArg.vszGraImprFactModeleNameFileImage);

            // The three report paths, for invoice, schedule and annex, are written as text in an
            // order that does not match the template names above. The order has no effect because
            // each column is named explicitly.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graPathFileNameRptFactureForImprFact", strGraArg.vszGraPathFileNameRptFactureForImprFact);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graPathFileNameRptEcheancierForImprFact", strGraArg.vszGraPathFileNameRptEcheancierForImprFact);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graPathFileNameRptAnnexeForImprFact", strGraArg.vszGraPathFileNameRptAnnexeForImprFact);

            // The logo position goes through the string helper, so the column receives text, not a
            // number.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graPositionLogoFactureX", strGraArg.vszGraPositionLogoFactureX);

            // The group record ends with a second number-and-guid pair, the image link. It is
            // built the same way as the parent link at the top of the method.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "graNoEnregImg", strGraArg.vlGraNoEnregImg);

            // Final group column. Like the other methods, this one returns without saving the row.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "graRefGuidImg", strGraArg.vszGraRefGuidImg);
        }

        /// <summary>
        /// rensigner les données ENREG Dossier - QUATRE FONCTION V9
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDoqArg"></param>
        public void RensEnregTableDossierQuatre(ref Recordset rcdArg, ref TableDossierQuatre strDoqArg)
        {
            // The dossier record opens with the number-and-guid link to its parent record,
            // following the same pair pattern as the group record.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregDos", strDoqArg.vlDoqNoEnregDos);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidDos", strDoqArg.vszDoqRefGuidDos);

            // The user name and password for each of the two files are text columns from separate
            // members. The password is written before the name, which has no effect on the result.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqUserPasswordFileCompta100Mae", strDoqArg.vszDoqUserPasswordFileCompta100Mae);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqUserNameFileCompta100Mae", strDoqArg.vszDoqUserNameFileCompta100Mae);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqUserPasswordFileMoyPai100Mdp", strDoqArg.vszDoqUserPasswordFileMoyPai100Mdp);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqUserNameFileMoyPai100Mdp", strDoqArg.vszDoqUserNameFileMoyPai100Mdp);


            // Last name and first name are stored in separate columns; nothing here combines them
            // or checks that either is filled.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqDirigeantChefEntrepriseNom", strDoqArg.vszDoqDirigeantChefEntrepriseNom);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqDirigeantChefEntreprisePrenom", strDoqArg.vszDoqDirigeantChefEntreprisePrenom);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqCiviliteRoleDossier", strDoqArg.vszDoqCiviliteRoleDossier);

            // Plain text column; no format check is done before the helper receives it.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqNumeroChambreMetier", strDoqArg.vszDoqNumeroChambreMetier);


            // The mobile phone and website columns are both free text, passed unchanged.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqTelephonePortable", strDoqArg.vszDoqTelephonePortable);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqSiteWebAdresse", strDoqArg.vszDoqSiteWebAdresse);

            // The valuation-mode link is another number-and-guid pair; keep both members
            // consistent when changing either one.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregPrdModeValorisationLM", strDoqArg.vlDoqNoEnregPrdModeValorisationLM);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidPrdModeValorisationLM", strDoqArg.vszDoqRefGuidPrdModeValorisationLM);


            // Each mission-letter column in this run is free text copied from its own member. The
            // long texts are passed whole, with no trimming in this method.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionAutrePrestation", strDoqArg.vszDoqLettreMissionAutrePrestation);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionMissionDivers", strDoqArg.vszDoqLettreMissionMissionDivers);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionAdherentSyndicat", strDoqArg.vszDoqLettreMissionAdherentSyndicat);


            // A text column placed between the mission-letter texts; the order of calls has no
            // effect.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqConventionCollective", strDoqArg.vszDoqConventionCollective);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionTenueComptabilite", strDoqArg.vszDoqLettreMissionTenueComptabilite);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionOrganisationComptable", strDoqArg.vszDoqLettreMissionOrganisationComptable);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionRespEnregOperationsComptables", strDoqArg.vszDoqLettreMissionRespEnregOperationsComptables);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqLettreMissionAdressePrincipaleEtablisst", strDoqArg.vszDoqLettreMissionAdressePrincipaleEtablisst);


            // The SIREN is stored as text, so leading zeros survive. No length or digit check
            // happens here.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqSirenDossier", strDoqArg.vszDoqSirenDossier);


            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqVilleGreffe", strDoqArg.vszDoqVilleGreffe);


            // The DFC group is written first: the base value, then the MERE, FILLE and CVAE
            // variants, all as text.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDITDFC", strDoqArg.vszDoqRofEDITDFC);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDITDFC_MERE", strDoqArg.vszDoqRofEDITDFC_MERE);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDITDFC_FILLE", strDoqArg.vszDoqRofEDITDFC_FILLE);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDITDFC_CVAE", strDoqArg.vszDoqRofEDITDFC_CVAE);


            // A single text column, written between the DFC group and the payment group.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDITVA", strDoqArg.vszDoqRofEDITVA);


            // The payment group covers CVAE, IS, TS and RCM, with one text column each.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDIPAIEMENT_CVAE", strDoqArg.vszDoqRofEDIPAIEMENT_CVAE);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDIPAIEMENT_IS", strDoqArg.vszDoqRofEDIPAIEMENT_IS);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDIPAIEMENT_TS", strDoqArg.vszDoqRofEDIPAIEMENT_TS);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofEDIPAIEMENT_RCM", strDoqArg.vszDoqRofEDIPAIEMENT_RCM);


            // Last of the text columns in this run.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRofCFE", strDoqArg.vszDoqRofCFE);


            // The integer flags begin here; each value is passed unchanged to the integer helper.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqEstPersonnePhysiqueDossier", strDoqArg.viDoqEstPersonnePhysiqueDossier);

            // The in-firm and in-company flags are written independently; nothing here prevents
            // both from being set, or neither.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionOrgaComptableDansCabinet", strDoqArg.viDoqLettreMissionOrgaComptableDansCabinet);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionOrgaComptableDansEntreprise", strDoqArg.viDoqLettreMissionOrgaComptableDansEntreprise);

            // Although the column name mentions a date, it goes through the integer helper, not
            // the DateTime helper used further down. The column therefore receives whatever
            // integer the struct holds.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionDateArretePaye", strDoqArg.vlDoqLettreMissionDateArretePaye);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionNombreEtablissements", strDoqArg.vlDoqLettreMissionNombreEtablissements);

            // Written with the double helper, so a part-time headcount such as 2.5 is passed as a
            // double rather than an integer.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                rcdArg, "doqNombreSalariesPermanents", strDoqArg.vlfDoqNombreSalariesPermanents);

            // The revenue amount is also a double, unlike the yearly counts that follow, which use
            // the integer helper.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                rcdArg, "doqLettreMissionChiffreAffairesHTPrevuOuRealise", strDoqArg.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise);

            // The invoice and payslip counts per year are three integer columns, written as given
            // with no range check.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionNombreFacturesClientsParAn", strDoqArg.vlDoqLettreMissionNombreFacturesClientsParAn);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionNombreFacturesFournissseursParAn", strDoqArg.vlDoqLettreMissionNombreFacturesFournissseursParAn);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqLettreMissionNombreBulletinsSalairesParAn", strDoqArg.vlDoqLettreMissionNombreBulletinsSalairesParAn);

            // The distance uses the double helper, so a value such as 12.4 keeps its fractional
            // part when passed.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                rcdArg, "doqNombreKilometresFromEntite", strDoqArg.vlfDoqNombreKilometresFromEntite);


            // Three number-and-guid link pairs follow, for the Metier, Filiere and ModeReglt
            // references, each written number first.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregPrdMetierNam", strDoqArg.vlDoqNoEnregPrdMetierNam);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidPrdMetierNam", strDoqArg.vszDoqRefGuidPrdMetierNam);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregPrdFiliereNam", strDoqArg.vlDoqNoEnregPrdFiliereNam);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidPrdFiliereNam", strDoqArg.vszDoqRefGuidPrdFiliereNam);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregPrdModeRegltNam", strDoqArg.vlDoqNoEnregPrdModeRegltNam);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidPrdModeRegltNam", strDoqArg.vszDoqRefGuidPrdModeRegltNam);


            // Another link pair; like the others, both halves must be set together by the caller.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNoEnregCac", strDoqArg.vlDoqNoEnregCac);

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRefGuidCac", strDoqArg.vszDoqRefGuidCac);


            // The first of four DateTime columns. Each member goes straight to the DateTime
            // helper, and how an unset date ends up in the field depends on that helper.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                rcdArg, "doqDateDebutActiviteDP", strDoqArg.vDoqDateDebutActiviteDP);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                rcdArg, "doqDateCessationActiviteDP", strDoqArg.vDoqDateCessationActiviteDP);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                rcdArg, "doqDateRedressementJudiciaireDP", strDoqArg.vDoqDateRedressementJudiciaireDP);

            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                rcdArg, "doqDateImmatriculationDP", strDoqArg.vDoqDateImmatriculationDP);


            // The default-entity and active-entity flags are stored independently, with no
            // consistency check between them.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqEntiteParDefautForDevisLM", strDoqArg.viDoqEntiteParDefautForDevisLM);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqEntiteActiveForDevisLM", strDoqArg.viDoqEntiteActiveForDevisLM);


            // The SEPA creditor identifier is text and is not validated here.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqIdentifiantCreancierSEPA", strDoqArg.vszDoqIdentifiantCreancierSEPA);

            // The RUM radical, the last number assigned and the digit count are stored as three
            // separate columns. Nothing here builds a reference from them or advances the last
            // number, so the caller must keep them consistent.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                rcdArg, "doqRadicalRUMSepaEntite", strDoqArg.vszDoqRadicalRUMSepaEntite);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqDernierNumeroRUMAttribueSepaEntite", strDoqArg.vlDoqDernierNumeroRUMAttribueSepaEntite);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqNbreChiffresInNumeroRUMSepaEntite", strDoqArg.vlDoqNbreChiffresInNumeroRUMSepaEntite);


            // One flag each for GesCab and Paye, stored independently.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqGenererUnFichierXmlParTypeSequenceSepaGesCab", strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqGenererUnFichierXmlParTypeSequenceSepaPaye", strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye);


            // The last two integer flags. After them the method returns and leaves saving the row
            // to the caller.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqComptabiliteAvecAutreLogiciel", strDoqArg.viDoqComptabiliteAvecAutreLogiciel);

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                rcdArg, "doqVoirCompteClientWithBaseSql", strDoqArg.viDoqVoirCompteClientWithBaseSql);
        }

        #endregion fonctions publiques

        #endregion fonctions
    }
}
