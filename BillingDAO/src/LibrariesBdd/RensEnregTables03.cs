/*
 * Copies the members of one of seven table objects into named fields of the record held by a
 * GererBaseDonneeSqlADODB object, one SetFieldValue call per column, with each column named by a
 * string literal. Each public method takes the source object and the target, writes the members in
 * a fixed order and returns the same source object. The only state shared across calls is the pair
 * of references given to the constructor. Nothing here opens, adds, moves to or saves a record, so
 * the caller prepares the target record before the call and commits it afterwards.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Keeps no per-record state: every method reads only its own arguments and the ClassesDAO
    /// reference set at construction, so one instance can serve any number of calls and any of the
    /// seven record types.
    /// </summary>
    public class RensEnregTables03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Read only through CopyLibrary.szNullVide, in the guid tests of the dossier, exercice,
        /// journal and produit methods; the dot, doq and dod methods never touch it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores both references as given, with no null checks. A null myClassesDAO is not caught
        /// here: it shows up later as a NullReferenceException, and only when one of the four
        /// methods with a guid test reaches that test, after all its other fields have already been
        /// written.
        /// </summary>
        public RensEnregTables03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Writes fifty dossier columns from strDosArg with no condition, then the guid only when
        /// it passes the emptiness test. No value is checked, converted or defaulted here, so
        /// whatever the argument holds (null strings, default dates, zero flags) reaches
        /// SetFieldValue as is, and how it is stored depends on that method.
        /// </summary>
        public TableDossiers RensEnregTableDossiersSqlConnection(TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // Column names are string literals matched to the members by hand. The compiler cannot
            // check them, so renaming a table column means editing the literal here, and a
            // mismatch only shows when SetFieldValue runs. If any call throws, the fields written
            // before it stay set and the later ones are not written, because nothing in this
            // method catches.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodeDossier", strDosArg.vszDosCodeDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosNomDossier", strDosArg.vszDosNomDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRaisonSociale", strDosArg.vszDosRaisonSociale);
            // The archive flag is written like every other column, without condition; this method
            // never reads it, so an archived dossier goes through exactly the same writes as an
            // active one.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosArchive", strDosArg.viDosArchive);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosType", strDosArg.vszDosType);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCabinetEntite", strDosArg.viDosCabinetEntite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosAdresse1", strDosArg.vszDosAdresse1);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosAdresse2", strDosArg.vszDosAdresse2);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosAdresse3", strDosArg.vszDosAdresse3);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosVille", strDosArg.vszDosVille);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodePostal", strDosArg.vszDosCodePostal);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosTelephone", strDosArg.vszDosTelephone);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosFax", strDosArg.vszDosFax);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosEmail", strDosArg.vszDosEmail);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosGroupeDossier", strDosArg.vszDosGroupeDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRepertoirePhysiqueDossier", strDosArg.vszDosRepertoirePhysiqueDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRepertoireLogiqueDossier", strDosArg.vszDosRepertoireLogiqueDossier);
            // Entry and exit dates are passed straight through. Nothing here checks that the exit
            // date comes after the entry date, so any ordering rule has to be kept by the caller
            // before this call.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosDateEntreeClient", strDosArg.vDosDateEntreeClient);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosDateSortieClient", strDosArg.vDosDateSortieClient);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosEntiteComptabiliserFacturesNon", strDosArg.viDosEntiteComptabiliserFacturesNon);
            // The two capital amounts are written from their own members; neither is derived from
            // the other in this method, so a caller changing one has to update the other itself if
            // both must agree.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCapitalFRF", strDosArg.vlfDosCapitalFRF);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCapitalEUR", strDosArg.vlfDosCapitalEUR);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRegimeTVA", strDosArg.vszDosRegimeTVA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosPeriodeTVA", strDosArg.vszDosPeriodeTVA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCompteClient", strDosArg.vszDosCompteClient);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosFormeJuridique", strDosArg.vszDosFormeJuridique);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosStatutFiscal", strDosArg.vszDosStatutFiscal);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRegimeFiscal", strDosArg.vszDosRegimeFiscal);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosAvecSeuilFacturation", strDosArg.viDosAvecSeuilFacturation);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosDateCloture", strDosArg.vDosDateCloture);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosProprietaireDossier", strDosArg.vszDosProprietaireDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosResponsableDossier", strDosArg.vszDosResponsableDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosInterlocuteurClientDossier", strDosArg.vszDosInterlocuteurClientDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosResponsableEntrepriseDossier", strDosArg.vszDosResponsableEntrepriseDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosActivite", strDosArg.vszDosActivite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosSiret", strDosArg.vszDosSiret);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosApe", strDosArg.vszDosApe);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosRcs", strDosArg.vszDosRcs);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosPassWordFacturation", strDosArg.vszDosPassWordFacturation);
            // Bank code, counter code, account number and key are four separate columns; the key
            // is not recomputed from the other three here, so the caller supplies a consistent
            // set.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodeBanqueDossier", strDosArg.vszDosCodeBanqueDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodeGuichetDossier", strDosArg.vszDosCodeGuichetDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosNumeroCompteDossier", strDosArg.vszDosNumeroCompteDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCleRIBDossier", strDosArg.vszDosCleRIBDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosNomBanqueDossier", strDosArg.vszDosNomBanqueDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosAdresseBanqueDossier", strDosArg.vszDosAdresseBanqueDossier);
            // The intra-community number, IBAN key, BIC and IBAN country code are stored as text
            // exactly as held; no format or checksum test happens in this method.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosNumeroTVAIntraCommunautaire", strDosArg.vszDosNumeroTVAIntraCommunautaire);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosClefIBANDossier", strDosArg.vszDosClefIBANDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodeBIC", strDosArg.vszDosCodeBIC);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosCodePaysIBANDossier", strDosArg.vszDosCodePaysIBANDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dosNumeroNationalEmetteur", strDosArg.vszDosNumeroNationalEmetteur);
            // dosGuid is set only when CopyLibrary.szNullVide does not return "" for the member;
            // otherwise the field is left as this method found it. The value written is the
            // original vszDosGuid, not what szNullVide returned. For example, a member for which
            // szNullVide returns a 36-character guid text leads to a write of that member, while
            // one for which it returns "" leads to no write at all.
            if (ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosGuid) != "") gererBaseDonneeSqlADODBArg.SetFieldValue("dosGuid", strDosArg.vszDosGuid);
            // Returns the argument it received; this method assigns nothing to it, so the returned
            // object carries no record number or guid produced by the database.
            return strDosArg;
        }

        /// <summary>
        /// Writes twelve exercice columns without condition, then the guid under the same emptiness
        /// test as the dossier method. The dossier link is written both as a record number and as a
        /// guid, each taken from the argument as it stands.
        /// </summary>
        public TableExercices RensEnregTableExercicesSqlConnection(TableExercices strExeArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeNoEnregDos", strExeArg.vlExeNoEnregDos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeRefGuidDos", strExeArg.vszExeRefGuidDos);
            // Start and end dates go through unchecked: an end before the start, or both left at
            // their default value, is written as held.
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeDateDebut", strExeArg.vExeDateDebut);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeDateFin", strExeArg.vExeDateFin);
            // The locked and closed flags are separate columns filled from separate members;
            // setting one here never sets the other.
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeEstVerrouille", strExeArg.viExeEstVerrouille);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeEstClos", strExeArg.viExeEstClos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeMonnaieDefaut", strExeArg.vszExeMonnaieDefaut);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeComptabilisationAnalytique", strExeArg.viExeComptabilisationAnalytique);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeComptaAnaSansControle", strExeArg.viExeComptaAnaSansControle);
            // Account and journal code sizes are written as plain numbers; nothing here compares
            // them with the length of codes already stored elsewhere.
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeTailleCodeCompte", strExeArg.vlExeTailleCodeCompte);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeTailleCodeJournal", strExeArg.vlExeTailleCodeJournal);
            gererBaseDonneeSqlADODBArg.SetFieldValue("exeSaisieMultiEcheance", strExeArg.viExeSaisieMultiEcheance);
            // Same rule as dosGuid: exeGuid is assigned only when szNullVide does not return "",
            // and then with the untransformed member value.
            if (ClassesDAO.CopyLibrary.szNullVide(strExeArg.vszExeGuid) != "") gererBaseDonneeSqlADODBArg.SetFieldValue("exeGuid", strExeArg.vszExeGuid);
            // Returns the same argument, with nothing assigned to it here.
            return strExeArg;
        }
        /// <summary>
        /// Writes forty-two columns of the dot-prefixed record. Unlike the dossier, exercice,
        /// journal and produit methods, it writes its guid column with no emptiness test, so
        /// whatever vszDotGuid holds reaches dotGuid, and it never reads ClassesDAO.
        /// </summary>
        public TableDossierTer RensEnregTableDossierTerSqlConnection(TableDossierTer strDotArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // The dossier record number is written first and the dossier guid last, at the end of
            // the method; the caller supplies both, since neither is looked up from the other
            // here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNoEnregDos", strDotArg.vlDotNoEnregDos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotPasswordDossier", strDotArg.vszDotPasswordDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotGuid", strDotArg.vszDotGuid);
            // The timestamp column is filled from the member like any other value; this method
            // does not stamp the current time, so a caller wanting a fresh value puts it in
            // vDotTimeStamp first.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotTimeStamp", strDotArg.vDotTimeStamp);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotCodeRecupereDP", strDotArg.vszDotCodeRecupereDP);
            // The three report paths are stored as given; no file existence or path format check
            // happens here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotPathFileNameRptFactureForImprFact", strDotArg.vszDotPathFileNameRptFactureForImprFact);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotPathFileNameRptAnnexeForImprFact", strDotArg.vszDotPathFileNameRptAnnexeForImprFact);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotPathFileNameRptEcheancierForImprFact", strDotArg.vszDotPathFileNameRptEcheancierForImprFact);
            // The image link is written as a number followed by a guid; a number without a guid,
            // or the reverse, is not prevented here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNoEnregImg", strDotArg.vlDotNoEnregImg);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotRefGuidImg", strDotArg.vszDotRefGuidImg);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotDateDeCreationEntreprise", strDotArg.vDotDateDeCreationEntreprise);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomSeulCacTitre", strDotArg.vszDotNomSeulCacTitre);
            // Duration, start and end are three independent columns for the CacTitre set and again
            // for the CacSuppleant set; the end date is not computed from start plus duration
            // here, so the caller keeps them consistent.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotDureeMandatCacTitre", strDotArg.vlDotDureeMandatCacTitre);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotDebutMandatCacTitre", strDotArg.vDotDebutMandatCacTitre);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotFinMandatCacTitre", strDotArg.vDotFinMandatCacTitre);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomSeulCacSuppleant", strDotArg.vszDotNomSeulCacSuppleant);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotDureeMandatCacSuppleant", strDotArg.vlDotDureeMandatCacSuppleant);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotDebutMandatCacSuppleant", strDotArg.vDotDebutMandatCacSuppleant);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotFinMandatCacSuppleant", strDotArg.vDotFinMandatCacSuppleant);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomResponsablePayeDossier", strDotArg.vszDotNomResponsablePayeDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomResponsableInformatiqueDossier", strDotArg.vszDotNomResponsableInformatiqueDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomRepresentantLegalDossier", strDotArg.vszDotNomRepresentantLegalDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotCiviliteRepresentantLegalDossier", strDotArg.vszDotCiviliteRepresentantLegalDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotQualiteRepresentantLegalDossier", strDotArg.vszDotQualiteRepresentantLegalDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomChefDeServiceDossier", strDotArg.vszDotNomChefDeServiceDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomServicePersonnelDossier", strDotArg.vszDotNomServicePersonnelDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotNomAutreConseilExterieurDossier", strDotArg.vszDotNomAutreConseilExterieurDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotImprFactModeleNameFactureXml", strDotArg.vszDotImprFactModeleNameFactureXml);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotImprFactModeleNameAnnexeXml", strDotArg.vszDotImprFactModeleNameAnnexeXml);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotImprFactModeleNameEcheancierXml", strDotArg.vszDotImprFactModeleNameEcheancierXml);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotImprFactModeleNameFileImage", strDotArg.vszDotImprFactModeleNameFileImage);
            // Flag columns such as this one take the member value unchanged; whatever the member
            // holds, not only 0 or 1, is passed on to SetFieldValue.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotExporterDatasExeCpxJouLigInBddSql", strDotArg.viDotExporterDatasExeCpxJouLigInBddSql);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotBaseDeclarativeTVA", strDotArg.vszDotBaseDeclarativeTVA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotActivationFactureX", strDotArg.viDotActivationFactureX);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotPositionLogoFactureX", strDotArg.vszDotPositionLogoFactureX);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotIdEtablissement", strDotArg.vszDotIdEtablissement);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotIdConnecteurCloud", strDotArg.vszDotIdConnecteurCloud);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotSiretTvaDeSIE", strDotArg.vszDotSiretTvaDeSIE);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotRadicalNoPieceAcompte", strDotArg.vszDotRadicalNoPieceAcompte);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotRegrpFacturesOnLimiterFraisComplAuxFO_AC", strDotArg.viDotRegrpFacturesOnLimiterFraisComplAuxFO_AC);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotGetParamPaysEntiteImprFact", strDotArg.vszDotGetParamPaysEntiteImprFact);
            // Written last; the order of the calls only matters for which fields are already set
            // if a later call throws.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dotRefGuidDos", strDotArg.vszDotRefGuidDos);

            // Returns the same argument, with nothing assigned to it here.
            return strDotArg;
        }

        /// <summary>
        /// Writes sixty-seven columns of the doq-prefixed record with no condition on any value. No
        /// doq guid column is written by this method; the only guid columns it sets are link
        /// columns taken from the argument.
        /// </summary>
        public TableDossierQuatre RensEnregTableDossierQuatreSqlConnection(TableDossierQuatre strDoqArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // The dossier number and the dossier guid are written as a pair from two separate
            // members; neither is derived from the other, so both have to be filled before the
            // call.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregDos", strDoqArg.vlDoqNoEnregDos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidDos", strDoqArg.vszDoqRefGuidDos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqUserPasswordFileCompta100Mae", strDoqArg.vszDoqUserPasswordFileCompta100Mae);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqUserNameFileCompta100Mae", strDoqArg.vszDoqUserNameFileCompta100Mae);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqUserPasswordFileMoyPai100Mdp", strDoqArg.vszDoqUserPasswordFileMoyPai100Mdp);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqUserNameFileMoyPai100Mdp", strDoqArg.vszDoqUserNameFileMoyPai100Mdp);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDirigeantChefEntrepriseNom", strDoqArg.vszDoqDirigeantChefEntrepriseNom);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDirigeantChefEntreprisePrenom", strDoqArg.vszDoqDirigeantChefEntreprisePrenom);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqCiviliteRoleDossier", strDoqArg.vszDoqCiviliteRoleDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNumeroChambreMetier", strDoqArg.vszDoqNumeroChambreMetier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqTelephonePortable", strDoqArg.vszDoqTelephonePortable);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqSiteWebAdresse", strDoqArg.vszDoqSiteWebAdresse);
            // Each Prd reference here and further down is written as a NoEnreg number followed by
            // a RefGuid; both halves come straight from the argument, so a caller changing a
            // reference updates both members.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregPrdModeValorisationLM", strDoqArg.vlDoqNoEnregPrdModeValorisationLM);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidPrdModeValorisationLM", strDoqArg.vszDoqRefGuidPrdModeValorisationLM);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionAutrePrestation", strDoqArg.vszDoqLettreMissionAutrePrestation);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionMissionDivers", strDoqArg.vszDoqLettreMissionMissionDivers);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionAdherentSyndicat", strDoqArg.vszDoqLettreMissionAdherentSyndicat);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqConventionCollective", strDoqArg.vszDoqConventionCollective);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionTenueComptabilite", strDoqArg.vszDoqLettreMissionTenueComptabilite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionOrganisationComptable", strDoqArg.vszDoqLettreMissionOrganisationComptable);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionRespEnregOperationsComptables", strDoqArg.vszDoqLettreMissionRespEnregOperationsComptables);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionAdressePrincipaleEtablisst", strDoqArg.vszDoqLettreMissionAdressePrincipaleEtablisst);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqSirenDossier", strDoqArg.vszDoqSirenDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqVilleGreffe", strDoqArg.vszDoqVilleGreffe);
            // Each Rof column has its own member and is written whether or not it is empty; none
            // is derived from another.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDITDFC", strDoqArg.vszDoqRofEDITDFC);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDITDFC_MERE", strDoqArg.vszDoqRofEDITDFC_MERE);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDITDFC_FILLE", strDoqArg.vszDoqRofEDITDFC_FILLE);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDITDFC_CVAE", strDoqArg.vszDoqRofEDITDFC_CVAE);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDITVA", strDoqArg.vszDoqRofEDITVA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDIPAIEMENT_CVAE", strDoqArg.vszDoqRofEDIPAIEMENT_CVAE);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDIPAIEMENT_IS", strDoqArg.vszDoqRofEDIPAIEMENT_IS);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDIPAIEMENT_TS", strDoqArg.vszDoqRofEDIPAIEMENT_TS);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofEDIPAIEMENT_RCM", strDoqArg.vszDoqRofEDIPAIEMENT_RCM);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRofCFE", strDoqArg.vszDoqRofCFE);
            // From here flags, counts and amounts are written without range checks: a negative
            // count or an out-of-range flag reaches the record as held.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqEstPersonnePhysiqueDossier", strDoqArg.viDoqEstPersonnePhysiqueDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionOrgaComptableDansCabinet", strDoqArg.viDoqLettreMissionOrgaComptableDansCabinet);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionOrgaComptableDansEntreprise", strDoqArg.viDoqLettreMissionOrgaComptableDansEntreprise);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionDateArretePaye", strDoqArg.vlDoqLettreMissionDateArretePaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionNombreEtablissements", strDoqArg.vlDoqLettreMissionNombreEtablissements);
            // Staff count and turnover are passed as held, with no rounding or scaling in this
            // method.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNombreSalariesPermanents", strDoqArg.vlfDoqNombreSalariesPermanents);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionChiffreAffairesHTPrevuOuRealise", strDoqArg.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionNombreFacturesClientsParAn", strDoqArg.vlDoqLettreMissionNombreFacturesClientsParAn);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionNombreFacturesFournissseursParAn", strDoqArg.vlDoqLettreMissionNombreFacturesFournissseursParAn);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqLettreMissionNombreBulletinsSalairesParAn", strDoqArg.vlDoqLettreMissionNombreBulletinsSalairesParAn);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNombreKilometresFromEntite", strDoqArg.vlfDoqNombreKilometresFromEntite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregPrdMetierNam", strDoqArg.vlDoqNoEnregPrdMetierNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidPrdMetierNam", strDoqArg.vszDoqRefGuidPrdMetierNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregPrdFiliereNam", strDoqArg.vlDoqNoEnregPrdFiliereNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidPrdFiliereNam", strDoqArg.vszDoqRefGuidPrdFiliereNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregPrdModeRegltNam", strDoqArg.vlDoqNoEnregPrdModeRegltNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidPrdModeRegltNam", strDoqArg.vszDoqRefGuidPrdModeRegltNam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNoEnregCac", strDoqArg.vlDoqNoEnregCac);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRefGuidCac", strDoqArg.vszDoqRefGuidCac);
            // The four DP dates are written independently; no ordering between them is enforced
            // here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDateDebutActiviteDP", strDoqArg.vDoqDateDebutActiviteDP);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDateCessationActiviteDP", strDoqArg.vDoqDateCessationActiviteDP);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDateRedressementJudiciaireDP", strDoqArg.vDoqDateRedressementJudiciaireDP);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDateImmatriculationDP", strDoqArg.vDoqDateImmatriculationDP);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqEntiteParDefautForDevisLM", strDoqArg.viDoqEntiteParDefautForDevisLM);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqEntiteActiveForDevisLM", strDoqArg.viDoqEntiteActiveForDevisLM);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqIdentifiantCreancierSEPA", strDoqArg.vszDoqIdentifiantCreancierSEPA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqRadicalRUMSepaEntite", strDoqArg.vszDoqRadicalRUMSepaEntite);
            // The last attributed RUM number and its digit count are written as given; this method
            // does not increment the counter. A caller handing out number 41 sets 41 in the member
            // itself; nothing here turns 40 into 41.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqDernierNumeroRUMAttribueSepaEntite", strDoqArg.vlDoqDernierNumeroRUMAttribueSepaEntite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqNbreChiffresInNumeroRUMSepaEntite", strDoqArg.vlDoqNbreChiffresInNumeroRUMSepaEntite);
            // The two per-sequence XML generation flags, for GesCab and for Paye, are separate
            // columns from separate members; setting one here leaves the other as the argument
            // holds it.
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqGenererUnFichierXmlParTypeSequenceSepaGesCab", strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqGenererUnFichierXmlParTypeSequenceSepaPaye", strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqComptabiliteAvecAutreLogiciel", strDoqArg.viDoqComptabiliteAvecAutreLogiciel);
            gererBaseDonneeSqlADODBArg.SetFieldValue("doqVoirCompteClientWithBaseSql", strDoqArg.viDoqVoirCompteClientWithBaseSql);

            // Returns the same argument, with nothing assigned to it here.
            return strDoqArg;
        }
        /// <summary>
        /// Writes sixty-five columns of the dod-prefixed record without condition. It has no guid
        /// test and reads no ClassesDAO member, so a null ClassesDAO does not affect it.
        /// </summary>
        public TableDossierAutre RensEnregTableDossierAutreSqlConnection(TableDossierAutre strDodArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodNoEnregDos", strDodArg.vlDodNoEnregDos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRefGuidDos", strDodArg.vszDodRefGuidDos);
            // The path is stored as text exactly as held; nothing here checks that it exists.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodPathBaseNameComptaMP100Mae", strDodArg.vszDodPathBaseNameComptaMP100Mae);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodeBanqueDossierGesCab", strDodArg.vszDodCodeBanqueDossierGesCab);
            // The GesCab banking columns are a distinct set from the dossier banking columns
            // written by the dossier method; this method writes only its own record, so keeping
            // the two sets in line is the caller's task.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodeGuichetDossierGesCab", strDodArg.vszDodCodeGuichetDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodNumeroCompteDossierGesCab", strDodArg.vszDodNumeroCompteDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCleRIBDossierGesCab", strDodArg.vszDodCleRIBDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodNomBanqueDossierGesCab", strDodArg.vszDodNomBanqueDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodAdresseBanqueDossierGesCab", strDodArg.vszDodAdresseBanqueDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodClefIBANDossierGesCab", strDodArg.vszDodClefIBANDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodePaysIBANDossierGesCab", strDodArg.vszDodCodePaysIBANDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodInformationsBancaires", strDodArg.vszDodInformationsBancaires);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodeBICGesCab", strDodArg.vszDodCodeBICGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodePays", strDodArg.vszDodCodePays);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCodeDepartement", strDodArg.vszDodCodeDepartement);
            // The cessation date here is a separate column from the DP cessation date written by
            // the doq method; each is filled from its own member and neither is copied into the
            // other.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDateCessationActivite", strDodArg.vDodDateCessationActivite);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodTypeTitresSociete", strDodArg.vszDodTypeTitresSociete);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDirigeantRegimeMatrimonial", strDodArg.vszDodDirigeantRegimeMatrimonial);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDirigeantStatutConjoint", strDodArg.vszDodDirigeantStatutConjoint);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDirigeantNbreEnfantsACharge", strDodArg.vlfDodDirigeantNbreEnfantsACharge);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDirigeantDateNaissance", strDodArg.vDodDirigeantDateNaissance);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecupEcrituresMP100AvantAutomatisation", strDodArg.viDodRecupEcrituresMP100AvantAutomatisation);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodAutomatisationTraitementsMP100", strDodArg.viDodAutomatisationTraitementsMP100);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodInformationsBancairesCabinet", strDodArg.vszDodInformationsBancairesCabinet);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodNumeroNationalEmetteurGesCab", strDodArg.vszDodNumeroNationalEmetteurGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecetteImpotNumeroRecette", strDodArg.vszDodRecetteImpotNumeroRecette);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecetteImpotNumeroDossier", strDodArg.vszDodRecetteImpotNumeroDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecetteImpotNumeroCle", strDodArg.vszDodRecetteImpotNumeroCle);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecetteImpotNumeroCDI", strDodArg.vszDodRecetteImpotNumeroCDI);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRecetteImpotNumeroInspection", strDodArg.vszDodRecetteImpotNumeroInspection);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCoolIdFacturation", strDodArg.vszDodCoolIdFacturation);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodImprFactureLibelleSocCapitalEurosLibelleLibre", strDodArg.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCiviliteResponsableEntreprise", strDodArg.vszDodCiviliteResponsableEntreprise);
            // Unformatted IBAN and foreign-IBAN flag are written as given; no IBAN format or key
            // check happens here, for the dossier set or for the GesCab set just below.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNonFormateDossier", strDodArg.vszDodIBANNonFormateDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANEtrangerDossier", strDodArg.viDodIBANEtrangerDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNonFormateDossierGesCab", strDodArg.vszDodIBANNonFormateDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANEtrangerDossierGesCab", strDodArg.viDodIBANEtrangerDossierGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANCodeDeviseISO", strDodArg.vszDodIBANCodeDeviseISO);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANCodeDeviseISOGesCab", strDodArg.vszDodIBANCodeDeviseISOGesCab);
            // The rate is stored as held and not applied to any amount here; a member holding 3 is
            // written as 3 and one holding 0.03 as 0.03.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodTauxAugmentationReglesPlanFacturation", strDodArg.vlfDodTauxAugmentationReglesPlanFacturation);
            // The EBICS transfer number is stored as given, not incremented by this method.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodNumeroVirementEBICS", strDodArg.vlDodNumeroVirementEBICS);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCollaboCabinetSansPrixRevient", strDodArg.viDodCollaboCabinetSansPrixRevient);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCacherCollaborateursAutresEntites", strDodArg.viDodCacherCollaborateursAutresEntites);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodTypeFonctionnementEntreprise", strDodArg.vszDodTypeFonctionnementEntreprise);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodTemperamentDirigeant", strDodArg.vszDodTemperamentDirigeant);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRisqueClient", strDodArg.vszDodRisqueClient);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodRisquePourcentage", strDodArg.vszDodRisquePourcentage);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodOrigineDossier", strDodArg.vszDodOrigineDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodPrescriptionCliente", strDodArg.vszDodPrescriptionCliente);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodPrescriptionCollaborative", strDodArg.vszDodPrescriptionCollaborative);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodPrescriptionContact", strDodArg.vszDodPrescriptionContact);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodPrescriptionReseau", strDodArg.vszDodPrescriptionReseau);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodActivationContacts", strDodArg.viDodActivationContacts);
            // Clearing day, remittance number, identifier nature and identifier appear twice, once
            // for GesCab and once for Paye, each value from its own member.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANJourCompensationGesCab", strDodArg.vlDodIBANJourCompensationGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNumeroRemiseClientGesCab", strDodArg.vlDodIBANNumeroRemiseClientGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNatureCodeIdentifiantGesCab", strDodArg.vszDodIBANNatureCodeIdentifiantGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNumeroIdentifiantGesCab", strDodArg.vszDodIBANNumeroIdentifiantGesCab);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANJourCompensationPaye", strDodArg.vlDodIBANJourCompensationPaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNumeroRemiseClientPaye", strDodArg.vlDodIBANNumeroRemiseClientPaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNatureCodeIdentifiantPaye", strDodArg.vszDodIBANNatureCodeIdentifiantPaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodIBANNumeroIdentifiantPaye", strDodArg.vszDodIBANNumeroIdentifiantPaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodCoolId", strDodArg.vszDodCoolId);
            // Deletion date and deleted flag are separate columns; setting the flag here does not
            // set the date, and neither removes any row, as both are only field values on the
            // record.
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDateSuppressionDossier", strDodArg.vDodDateSuppressionDossier);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodDossierSupprime", strDodArg.viDodDossierSupprime);
            gererBaseDonneeSqlADODBArg.SetFieldValue("dodTelephone2", strDodArg.vszDodTelephone2);

            // Returns the same argument, with nothing assigned to it here.
            return strDodArg;
        }

        /// <summary>
        /// Writes eleven journal columns without condition, then the guid under the emptiness test.
        /// The exercice link and the Prd link are each written as a number followed by a guid from
        /// the argument.
        /// </summary>
        public TableJournaux RensEnregTableJournauxSqlConnection(TableJournaux strJouArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouNoEnregExe", strJouArg.vlJouNoEnregExe);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouRefGuidExe", strJouArg.vszJouRefGuidExe);
            // The journal code is written as held; it is not compared with the
            // exeTailleCodeJournal size written by the exercice method, so keeping its length
            // within that size is up to the caller.
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouCodeJournal", strJouArg.vszJouCodeJournal);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouDate", strJouArg.vJouDate);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouMonnaieDefaut", strJouArg.vszJouMonnaieDefaut);
            // Read-only and closed are separate flag columns from separate members; neither
            // implies the other here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouLectureSeule", strJouArg.viJouLectureSeule);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouClos", strJouArg.viJouClos);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouLibelle", strJouArg.vszJouLibelle);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouCompteDefaut", strJouArg.vszJouCompteDefaut);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouNoEnregPrd", strJouArg.vlJouNoEnregPrd);
            gererBaseDonneeSqlADODBArg.SetFieldValue("jouRefGuidPrd", strJouArg.vszJouRefGuidPrd);
            // Same rule as dosGuid and exeGuid: jouGuid is set only when szNullVide does not
            // return "", and then with the member value itself.
            if (ClassesDAO.CopyLibrary.szNullVide(strJouArg.vszJouGuid) != "") gererBaseDonneeSqlADODBArg.SetFieldValue("jouGuid", strJouArg.vszJouGuid);

            // Returns the same argument, with nothing assigned to it here.
            return strJouArg;
        }

        /// <summary>
        /// Writes the product columns from strPrdArg in one pass; the Caf and Fam links, the
        /// accounting columns and the many flags all come straight from the argument with no
        /// conversion.
        /// </summary>
        public TableProduits RensEnregTableProduitsSqlConnection(TableProduits strPrdArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // The product code is written as held; its length is not compared with any size column
            // here.
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdCodeProduit", strPrdArg.vszPrdCodeProduit);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdNoEnregCaf", strPrdArg.vlPrdNoEnregCaf);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdRefGuidCaf", strPrdArg.vszPrdRefGuidCaf);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdLibelleProduit", strPrdArg.vszPrdLibelleProduit);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdNonFacturable", strPrdArg.viPrdNonFacturable);
            // No scaling is applied to the VAT rate: a member holding 20 is written as 20 and one
            // holding 0.2 as 0.2.
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdTauxTva", strPrdArg.vlfPrdTauxTva);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdCompte", strPrdArg.vszPrdCompte);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdCodeSectionAnalytique", strPrdArg.vszPrdCodeSectionAnalytique);
            // The Fam record number is written here while its guid is written near the end of the
            // method; the caller fills both members, as neither is looked up from the other.
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdNoEnregFam", strPrdArg.vlPrdNoEnregFam);
            // The colour is stored as the number held in the member, with no conversion.
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdCouleurProduit", strPrdArg.vlPrdCouleurProduit);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdFacturationSansTVA", strPrdArg.viPrdFacturationSansTVA);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdVerrou", strPrdArg.viPrdVerrou);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdTypeExterne", strPrdArg.viPrdTypeExterne);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdLettreDeMission", strPrdArg.viPrdLettreDeMission);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdArchiveInvisible", strPrdArg.viPrdArchiveInvisible);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdActiviteEspaceExpert", strPrdArg.viPrdActiviteEspaceExpert);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdEvenementEspaceExpert", strPrdArg.viPrdEvenementEspaceExpert);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdVerrouilleEspaceExpert", strPrdArg.viPrdVerrouilleEspaceExpert);
            // Each absence flag below is written from its own member; this method does not make
            // them exclusive, so a product can be written with several set, for example both the
            // half-day and the full-day flag at 1.
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceJourFerie", strPrdArg.viPrdMotifAbsenceJourFerie);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceCongePaye", strPrdArg.viPrdMotifAbsenceCongePaye);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceRTT", strPrdArg.viPrdMotifAbsenceRTT);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsence", strPrdArg.viPrdMotifAbsence);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceDemiJournee", strPrdArg.viPrdMotifAbsenceDemiJournee);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceJournee", strPrdArg.viPrdMotifAbsenceJournee);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdMotifAbsenceAfficherListe", strPrdArg.viPrdMotifAbsenceAfficherListe);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdCodePayeCoala", strPrdArg.vszPrdCodePayeCoala);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdFDAvecCompteAuxiliaire", strPrdArg.viPrdFDAvecCompteAuxiliaire);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdRefGuidFam", strPrdArg.vszPrdRefGuidFam);
            gererBaseDonneeSqlADODBArg.SetFieldValue("prdGuid", strPrdArg.vszPrdGuid);

            if (ClassesDAO.CopyLibrary.szNullVide(strPrdArg.vszPrdGuid) != "") gererBaseDonneeSqlADODBArg.SetFieldValue("prdGuid", strPrdArg.vszPrdGuid);

            // Returns the same argument, with nothing assigned to it here.
            return strPrdArg;
        }
    }
}
