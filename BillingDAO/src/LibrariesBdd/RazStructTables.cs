/*
 * Puts table-record objects from BillingDAO.Tables back to an empty state by writing null into
 * their members, with one reset method per record type. Each method takes a single record object,
 * assigns null to every member it lists and returns nothing. No method contains anything but these
 * assignments, so the calls can run in any order, on any instance of the class. Members a method
 * does not list keep whatever value they held before the call.
 */
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Holds no fields, so one instance can serve every reset, and a new instance behaves the same
    /// as an old one. Every member written here must accept null, so each one is either a reference
    /// type or a Nullable value type; otherwise the assignment would not compile. Where a member is
    /// a property rather than a field, the assignment runs its setter, and that setter is the only
    /// code that can react to the reset.
    /// </summary>
    public class RazStructTables
    {
        /// <summary>
        /// Clears a TableNumAutoUser record, including the user key vszNauUser, the counter
        /// vlNauCompteur, the vi...OK flags and the result slots of several kinds. A counter
        /// holding 42 before the call holds null after it, not 0, so code that needs a zero start
        /// must assign 0 itself. If the record type is a class and the argument is null, the first
        /// assignment throws NullReferenceException and no member is cleared.
        /// </summary>
        public void RazStruTableNumAutoUser(TableNumAutoUser strNauArg)
        {
            strNauArg.vszNauUser = null;
            strNauArg.vszNauCodeApplication = null;
            strNauArg.vlNauCompteur = null;
            strNauArg.viNauResultGenerFac = null;
            strNauArg.viNauSynchroOK = null;
            strNauArg.viNauSynchroPossible = null;
            strNauArg.viNauImportTempsOK = null;
            strNauArg.viNauImportFacturesOK = null;
            strNauArg.viNauTransfertMissionOK = null;
            strNauArg.viNauTraitModifMissionTmg = null;
            strNauArg.viNauFieldSupprimeOnBdd = null;
            strNauArg.viNauDevisPresentationImpressionOK = null;
            // The vszNauResult, vlfNauResult and vlNauResultInt members are cleared together, so
            // after the reset no result slot of any kind keeps a value from an earlier use of the
            // object.
            strNauArg.vszNauResultChaine = null;
            strNauArg.vszNauResultnText = null;
            strNauArg.vszNauResultnTextBis = null;
            strNauArg.vszNauResultChaine100 = null;
            strNauArg.vNauDateHeure = null;
            strNauArg.vNauDateHeureSynchroCollaborateur = null;
            strNauArg.vszNauResultGuid = null;
            strNauArg.vlfNauResultReel = null;
            strNauArg.vlfNauResultReelBis = null;
            strNauArg.vlNauResultInt = null;
            strNauArg.viNauResultatOK = null;
            strNauArg.vlfNauResultNumeric_3 = null;
            strNauArg.vlfNauResultNumeric_2 = null;
            strNauArg.vlfNauResultNumeric_2Bis = null; 
            strNauArg.vlNauNoEnregFac = null;
            strNauArg.vszNauRefGuidCol = null;
            strNauArg.vlNauNoEnregCol = null;
            strNauArg.vNauTimeStamp = null;
        }
        /// <summary>
        /// Resets a TableCollaborateurs record. Besides the identity members vlColNoEnreg and
        /// vszColGuid, it clears vszColPassWord, vszColAdresseEmail, the four vlColColorGrid values
        /// and the viColColorsGridSetDefaultFromWindows flag, so none of the previous record's
        /// settings stay on the object. A colour value of 0xFFFFFF before the call reads null
        /// afterwards, and code that turns it into a colour has to handle null before converting.
        /// </summary>
        public void RazStruTableCollaborateurs(TableCollaborateurs strColArg)
        {
            strColArg.vlColNoEnreg = null;
            strColArg.vszColCodeCollabo = null;
            strColArg.vlColNoEnregDos = null;
            strColArg.vszColRefGuidDos = null;
            strColArg.vlColNoEnregPrd = null;
            strColArg.vszColRefGuidPrd = null;
            strColArg.vlColNoEnregPrdSiteNam = null;
            strColArg.vszColRefGuidPrdSiteNam = null;
            strColArg.vszColNomCollabo = null;
            strColArg.vszColPassWord = null;
            strColArg.vColDateVerrou = null;
            strColArg.vszColProfilCollaborateur = null;
            strColArg.vszColNumeroCollaborateur = null;
            strColArg.vszColAdresseEmail = null;
            strColArg.viColEstBloque = null;
            strColArg.vlColColorGridZoneEditableForListeWithClickDroit = null;
            strColArg.vlColColorGridZoneWithClickDroitSeul = null;
            strColArg.vlColColorGridZoneEditableWithClickDroit = null;
            strColArg.vlColColorGridZoneEditableSeule = null;
            strColArg.viColColorsGridSetDefaultFromWindows = null;
            strColArg.vszColGuid = null;
            strColArg.vColTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossiers record with its address, bank and fiscal members. The bank
        /// members from vszDosCodeBanqueDossier through vszDosNumeroNationalEmetteur are all
        /// cleared, so no bank detail from an earlier record survives on a reused object.
        /// vlfDosCapitalFRF and vlfDosCapitalEUR become null together. If they are nullable
        /// numbers, any sum built from them with lifted arithmetic gives null, not 0, until they
        /// are set again.
        /// </summary>
        public void RazStruTableDossiers(TableDossiers strDosArg)
        {
            strDosArg.vlDosNoEnreg = null;
            strDosArg.vszDosCodeDossier = null;
            strDosArg.vszDosNomDossier = null;
            strDosArg.vszDosRaisonSociale = null;
            strDosArg.viDosArchive = null;
            strDosArg.vszDosType = null;
            strDosArg.viDosCabinetEntite = null;
            strDosArg.vszDosAdresse1 = null;
            strDosArg.vszDosAdresse2 = null;
            strDosArg.vszDosAdresse3 = null;
            strDosArg.vszDosVille = null;
            strDosArg.vszDosCodePostal = null;
            strDosArg.vszDosTelephone = null;
            strDosArg.vszDosFax = null;
            strDosArg.vszDosEmail = null;
            strDosArg.vszDosGroupeDossier = null;
            strDosArg.vszDosRepertoirePhysiqueDossier = null;
            strDosArg.vszDosRepertoireLogiqueDossier = null;
            strDosArg.vDosDateEntreeClient = null;
            strDosArg.vDosDateSortieClient = null;
            strDosArg.viDosEntiteComptabiliserFacturesNon = null;
            strDosArg.vlfDosCapitalFRF = null;
            strDosArg.vlfDosCapitalEUR = null;
            strDosArg.vszDosRegimeTVA = null;
            strDosArg.vszDosPeriodeTVA = null;
            strDosArg.vszDosCompteClient = null;
            strDosArg.vszDosFormeJuridique = null;
            strDosArg.vszDosStatutFiscal = null;
            strDosArg.vszDosRegimeFiscal = null;
            strDosArg.viDosAvecSeuilFacturation = null;
            strDosArg.vDosDateCloture = null;
            strDosArg.vszDosProprietaireDossier = null;
            strDosArg.vszDosResponsableDossier = null;
            strDosArg.vszDosInterlocuteurClientDossier = null;
            strDosArg.vszDosResponsableEntrepriseDossier = null;
            strDosArg.vszDosActivite = null;
            strDosArg.vszDosSiret = null;
            strDosArg.vszDosApe = null;
            strDosArg.vszDosRcs = null;
            strDosArg.vszDosPassWordFacturation = null;
            strDosArg.vszDosCodeBanqueDossier = null;
            strDosArg.vszDosCodeGuichetDossier = null;
            strDosArg.vszDosNumeroCompteDossier = null;
            strDosArg.vszDosCleRIBDossier = null;
            strDosArg.vszDosNomBanqueDossier = null;
            strDosArg.vszDosAdresseBanqueDossier = null;
            strDosArg.vszDosNumeroTVAIntraCommunautaire = null;
            strDosArg.vszDosClefIBANDossier = null;
            strDosArg.vszDosCodeBIC = null;
            strDosArg.vszDosCodePaysIBANDossier = null;
            strDosArg.vszDosNumeroNationalEmetteur = null;
            strDosArg.vszDosGuid = null;
            strDosArg.vDosTimeStamp = null;
        }
        /// <summary>
        /// Resets a TableGroupes record: the identity members, the vlGrpNoEnregDos and
        /// vszGrpRefGuidDos pair, the code and label, and three vi flags. Both forms of the Dos
        /// reference are cleared together, so the object afterwards names no Dos row by number or
        /// by GUID. A flag such as viGrpOuvert that held 1 is null afterwards. For a nullable int,
        /// a test like viGrpOuvert == 0 is false, and so is == 1.
        /// </summary>
        public void RazStruTableGroupes(TableGroupes strGrpArg)
        {
            strGrpArg.vlGrpNoEnreg = null;
            strGrpArg.vlGrpNoEnregDos = null;
            strGrpArg.vszGrpRefGuidDos = null;
            strGrpArg.vszGrpCodeGroupe = null;
            strGrpArg.vszGrpLibelle = null;
            strGrpArg.viGrpOuvert = null;
            strGrpArg.viGrpArchive = null;
            strGrpArg.viGrpMissionsFacturesChargees = null;
            strGrpArg.vszGrpGuid = null;
            strGrpArg.vGrpTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableGroupeAutre record: the Grp reference pair, the account and analytic code
        /// strings, the members starting with Impr and LigneFacture, the template and path strings,
        /// and the Img reference pair. vlGraImprNoFactureDebut and vlGraImprNoFactureFin are
        /// cleared together. A range of 100 to 250 from an earlier use becomes null to null, and a
        /// loop bounded by them would have no bounds until both are set again.
        /// </summary>
        public void RazStruTableGroupeAutre(TableGroupeAutre strGraArg)
        {
            strGraArg.vlGraNoEnreg = null;
            strGraArg.vlGraNoEnregGrp = null;
            strGraArg.vszGraRefGuidGrp = null;
            strGraArg.vszGraCompteVteTVA = null;
            strGraArg.vszGraCodeSectionAnalytiqueTVA = null;
            strGraArg.vszGraCompteDefautAcompteDeduit = null;
            strGraArg.vszGraCompteDefautTVAAcompteDeduit = null;
            strGraArg.vszGraCodeSectAnaDefautAcompteDeduit = null;
            strGraArg.vszGraCodeSectAnaDefautTVAAcompteDeduit = null;
            strGraArg.viGraImprFactureAvecCadre = null;
            strGraArg.viGraImprFactureAvecCorrespondanceFrancs = null;
            strGraArg.viGraImprFactureAvecPiedDePagePapillon = null;
            strGraArg.viGraImprFactureAvecQuantiteEgale1 = null;
            strGraArg.vlGraImprDecalageAdresseVertical = null;
            strGraArg.viGraImprFactureEnDetail = null;
            strGraArg.vlGraImprNoFactureDebut = null;
            strGraArg.vlGraImprNoFactureFin = null;
            strGraArg.vszGraImprFormatFacture = null;
            strGraArg.viGraLigneComptableAvecNomClient = null;
            strGraArg.viGraLigneComptableSansMois = null;
            strGraArg.viGraLigneComptableSansMillesime = null;
            strGraArg.viGraLigneFactureSansMois = null;
            strGraArg.viGraLigneFactureSansMillesime = null;
            strGraArg.vlfGraSeuilMinimumFacturation = null;
            strGraArg.vszGraImprFactNiveauRegroupement = null;
            strGraArg.viGraFactureNonEncoreImprimee = null;
            strGraArg.viGraImprSurPapierEntete = null;
            strGraArg.viGraLigneFactureSansNomColFM = null;
            strGraArg.viGraLigneFactureSansNomColTP = null;
            strGraArg.viGraFactureSansTVA = null;
            strGraArg.vszGraTriListeFacGroupe = null;
            strGraArg.viGraImprFactureSupprEnVotreAimable = null;
            strGraArg.viGraLigneFactureUneSeuleLigneTP = null;
            strGraArg.viGraLigneFactureUneSeuleLigneFM = null;
            strGraArg.vszGraIdentificationZoneRegroupement = null;
            strGraArg.vszGraCodeJournalComptabilisation = null;
            strGraArg.viGraImprSansNbreEtTauxLigneFactureTP = null;
            strGraArg.viGraImprFactureAvecNomPaysClient = null;
            strGraArg.viGraImprFactureSansDetailLignesFOAC = null;
            strGraArg.vszGraImprFactureLibelleSocCapitalEurosChoix = null;
            strGraArg.vszGraImprFactureLibelleSocCapitalEurosLibelleLibre = null;
            strGraArg.viGraImprFactureSansMentionProjet = null;
            strGraArg.viGraImprFactureGenererFichierPDFNumerotation = null;
            strGraArg.viGraImprFactureAlimenterTablesCalculeesNumerotation = null;
            strGraArg.viGraImprEcheancierFactureSurPageDifferenciee = null;
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesCO = null;
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRC = null;
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRF = null;
            strGraArg.vszGraImprFactureLibelleLignesFacturesCO = null;
            strGraArg.vszGraImprFactureLibelleLignesFacturesRC = null;
            strGraArg.vszGraImprFactureLibelleLignesFacturesRF = null;
            strGraArg.viGraImprFactureSansTauxLignesFacturesCO = null;
            strGraArg.viGraImprFactureSansTauxLignesFacturesRC = null;
            strGraArg.viGraImprFactureSansTauxLignesFacturesRF = null;
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneBU = null;
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneLI = null;
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC = null;
            strGraArg.viGraAllMissEntiteForAddFactureManuelle = null;
            strGraArg.vszGraImprFactModeleNameFactureXml = null;
            strGraArg.vszGraImprFactModeleNameAnnexeXml = null;
            strGraArg.vszGraImprFactModeleNameEcheancierXml = null;
            strGraArg.vszGraImprFactModeleNameFileImage = null;
            strGraArg.vszGraPathFileNameRptFactureForImprFact = null;
            strGraArg.vszGraPathFileNameRptEcheancierForImprFact = null;
            strGraArg.vszGraPathFileNameRptAnnexeForImprFact = null;
            strGraArg.vszGraPositionLogoFactureX = null;
            strGraArg.vlGraNoEnregImg = null;
            strGraArg.vszGraRefGuidImg = null;
            strGraArg.vszGraGuid = null;
            strGraArg.vGraTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableAdresses record: the vlAdrNoEnregPay number, the vszPayRefGuidPay GUID,
        /// the street parts, postal code, city and post office box, and the identity pair
        /// vszAdrGuid and vAdrTimeStamp. The address lines become null rather than empty. If they
        /// are strings, string.Concat over them yields an empty string, while calling Trim on any
        /// of them throws.
        /// </summary>
        public void RazStruTableAdresses(TableAdresses strAdrArg)
        {
            strAdrArg.vlAdrNoEnreg = null;
            strAdrArg.vlAdrNoEnregPay = null;
            strAdrArg.vszPayRefGuidPay = null;
            strAdrArg.vszAdrNumeroVoie = null;
            strAdrArg.vszAdrBisTerExtension = null;
            strAdrArg.vszAdrTypeVoie = null;
            strAdrArg.vszAdrNomVoie = null;
            strAdrArg.vszAdrAdresse2 = null;
            strAdrArg.vszAdrAdresse3 = null;
            strAdrArg.vszAdrCodePostal = null;
            strAdrArg.vszAdrVille = null;
            strAdrArg.vszAdrPostOfficeBox = null;
            strAdrArg.vszAdrGuid = null;
            strAdrArg.vAdrTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableMissionCode record, clearing the code and label, the two vi flags and the
        /// identity members vlMicNoEnreg, vszMicGuid and vMicTimeStamp. Because vlMicNoEnreg is
        /// cleared too, the object no longer carries any stored row number and can be refilled for
        /// another row without the old number carrying over.
        /// </summary>
        public void RazStruTableMissionCode(TableMissionCode strMicArg)
        {
            strMicArg.vlMicNoEnreg = null;
            strMicArg.vszMicCodeMission = null;
            strMicArg.vszMicLibelleMission = null;
            strMicArg.viMicLettreDeMission = null;
            strMicArg.viMicToutesPrestationsEligibles = null;
            strMicArg.vszMicGuid = null;
            strMicArg.vMicTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableMissionMillesime record: vlMimNoEnreg, the millesime code, the single vi
        /// flag, the GUID and the timestamp all become null. A member added to this table type
        /// needs its own line here too; otherwise that member alone keeps its previous value after
        /// the reset.
        /// </summary>
        public void RazStruTableMissionMillesime(TableMissionMillesime strMimArg)
        {
            strMimArg.vlMimNoEnreg = null;
            strMimArg.vszMimCodeMillesime = null;
            strMimArg.viMimLettreDeMission = null;
            strMimArg.vszMimGuid = null;
            strMimArg.vMimTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableMissions record. The number-and-GUID pairs for Grp, Mic, Dos and Mim are
        /// each cleared on both sides, so the object keeps no link by either key. vMisDateDebut and
        /// vMisDateFin both become null, which leaves no date range at all rather than an empty
        /// one. The vi state flags such as viMisVerrouillee and viMisCloture likewise read null,
        /// meaning neither set nor unset.
        /// </summary>
        public void RazStruTableMissions(TableMissions strMisArg)
        {
            strMisArg.vlMisNoEnreg = null;
            strMisArg.vlMisNoEnregGrp = null;
            strMisArg.vszMisRefGuidGrp = null;
            strMisArg.vlMisNoEnregMic = null;
            strMisArg.vszMisRefGuidMic = null;
            strMisArg.vlMisNoEnregDos = null;
            strMisArg.vszMisRefGuidDos = null;
            strMisArg.vlMisNoEnregMim = null;
            strMisArg.vszMisRefGuidMim = null;
            strMisArg.vMisDateDebut = null;
            strMisArg.vMisDateFin = null;
            strMisArg.viMisVerrouillee = null;
            strMisArg.viMisCloture = null;
            strMisArg.viMisTransferee = null;
            strMisArg.viMisVisibleIndefini = null;
            strMisArg.viMisProductionFacturation = null;
            strMisArg.viMisAvecBU = null;
            strMisArg.viMisAvecLI = null;
            strMisArg.vszMisNomSite = null;
            strMisArg.vszMisResponsableMission = null;
            strMisArg.vszMisExpertMission = null;
            strMisArg.vszMisCollaborateurMission = null;
            strMisArg.vszMisCollaborateur2Mission = null;
            strMisArg.vszMisTypeGestionBudgetMission = null;
            strMisArg.vszMisGuid = null;
            strMisArg.vMisTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFamille record: its number and code, the Caf reference pair, the colour
        /// value, the vi flag and vszFamGuid. A colour number of 255 before the call reads null
        /// afterwards, so code that passes vlFamCouleurProduit to a drawing call must supply a
        /// fallback for null.
        /// </summary>
        public void RazStruTableFamille(TableFamille strFamArg)
        {
            strFamArg.vlFamNoEnreg = null;
            strFamArg.vszFamCodeFamille = null;
            strFamArg.vlFamNoEnregCaf = null;
            strFamArg.vszFamRefGuidCaf = null;
            strFamArg.vlFamCouleurProduit = null;
            strFamArg.viFamFDAvecCompteAuxiliaire = null;
            strFamArg.vszFamGuid = null;
        }

        /// <summary>
        /// Resets a TableCategorieFamille record, clearing vlCafNoEnreg, the category code, both
        /// label strings, the GUID and the timestamp. No assignment depends on any other, so the
        /// order of these lines carries no meaning and can be rearranged without changing the
        /// result.
        /// </summary>
        public void RazStruTableCategorieFamille(TableCategorieFamille strCafArg)
        {
            strCafArg.vlCafNoEnreg = null;
            strCafArg.vszCafCodeCategorie = null;
            strCafArg.vszCafLibelleCategorie = null;
            strCafArg.vszCafLibelleLettreMission = null;
            strCafArg.vszCafGuid = null;
            strCafArg.vCafTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableImageGI record: number, full path string, bare file name string, GUID and
        /// timestamp. vszImgPathFileNameImage and vszImgFileNameImage are both cleared, so neither
        /// the path nor the name of an earlier image stays on the object, and a file call given
        /// either one afterwards receives null.
        /// </summary>
        public void RazStruTableImageGI(TableImageGI strImgArg)
        {
            strImgArg.vlImgNoEnreg = null;
            strImgArg.vszImgPathFileNameImage = null;
            strImgArg.vszImgFileNameImage = null;
            strImgArg.vszImgGuid = null;
            strImgArg.vImgTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierZonesLibres record. After the Dos reference pair, it writes null
        /// into each zone string from vszDozZone01 to vszDozZone40, then the GUID and timestamp.
        /// The zones are separate members, not an array, so a new zone added to the type needs its
        /// own line here. A zone left out keeps its old text after the reset.
        /// </summary>
        public void RazStruTableDossierZonesLibres(TableDossierZonesLibres strDozArg)
        {
            strDozArg.vlDozNoEnreg = null;
            strDozArg.vlDozNoEnregDos = null;
            strDozArg.vszDozRefGuidDos = null;
            strDozArg.vszDozZone01 = null;
            strDozArg.vszDozZone02 = null;
            strDozArg.vszDozZone03 = null;
            strDozArg.vszDozZone04 = null;
            strDozArg.vszDozZone05 = null;
            strDozArg.vszDozZone06 = null;
            strDozArg.vszDozZone07 = null;
            strDozArg.vszDozZone08 = null;
            strDozArg.vszDozZone09 = null;
            strDozArg.vszDozZone10 = null;
            strDozArg.vszDozZone11 = null;
            strDozArg.vszDozZone12 = null;
            strDozArg.vszDozZone13 = null;
            strDozArg.vszDozZone14 = null;
            strDozArg.vszDozZone15 = null;
            strDozArg.vszDozZone16 = null;
            strDozArg.vszDozZone17 = null;
            strDozArg.vszDozZone18 = null;
            strDozArg.vszDozZone19 = null;
            strDozArg.vszDozZone20 = null;
            strDozArg.vszDozZone21 = null;
            strDozArg.vszDozZone22 = null;
            strDozArg.vszDozZone23 = null;
            strDozArg.vszDozZone24 = null;
            strDozArg.vszDozZone25 = null;
            strDozArg.vszDozZone26 = null;
            strDozArg.vszDozZone27 = null;
            strDozArg.vszDozZone28 = null;
            strDozArg.vszDozZone29 = null;
            strDozArg.vszDozZone30 = null;
            strDozArg.vszDozZone31 = null;
            strDozArg.vszDozZone32 = null;
            strDozArg.vszDozZone33 = null;
            strDozArg.vszDozZone34 = null;
            strDozArg.vszDozZone35 = null;
            strDozArg.vszDozZone36 = null;
            strDozArg.vszDozZone37 = null;
            strDozArg.vszDozZone38 = null;
            strDozArg.vszDozZone39 = null;
            strDozArg.vszDozZone40 = null;
            strDozArg.vszDozGuid = null;
            strDozArg.vDozTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableMissionAutre record. The references to Mis, Adr, Mbu, Caf, Dmm and
        /// PrdModeValorisation are each cleared on both the number side and the GUID side. The
        /// payment members vszMiaModeReglement, vlMiaDelaiReglement and vlMiaDateReglement are
        /// cleared along with vlMiaNombreEcheance and vszMiaTypeEcheance. A delay of 30 and a count
        /// of 3 both read null afterwards, so a schedule built from them has neither value to work
        /// with.
        /// </summary>
        public void RazStruTableMissionAutre(TableMissionAutre strMiaArg)
        {
            strMiaArg.vlMiaNoEnreg = null;
            strMiaArg.vlMiaNoEnregMis = null;
            strMiaArg.vszMiaRefGuidMis = null;
            strMiaArg.vMiaDateCreationMission = null;
            strMiaArg.vMiaDateVerrouillageMission = null;
            strMiaArg.vMiaDateClotureMission = null;
            strMiaArg.vMiaDateTransfertMission = null;
            strMiaArg.vlMiaJourFacturation = null;
            strMiaArg.vszMiaModeReglement = null;
            strMiaArg.vlMiaDelaiReglement = null;
            strMiaArg.vlMiaDateReglement = null;
            strMiaArg.viMiaDeCeMois = null;
            strMiaArg.viMiaEchJourDateFacture = null;
            strMiaArg.vlMiaNombreEcheance = null;
            strMiaArg.vszMiaTypeEcheance = null;
            strMiaArg.vlMiaNbreJoursMoisSemEcheance = null;
            strMiaArg.vlMiaNoEnregAdr = null;
            strMiaArg.vszMiaRefGuidAdr = null;
            strMiaArg.vlMiaNoEnregMbu = null;
            strMiaArg.vszMiaRefGuidMbu = null;
            strMiaArg.vlMiaNoEnregCaf = null;
            strMiaArg.vszMiaRefGuidCaf = null;
            strMiaArg.vlMiaNoEnregDmm = null;
            strMiaArg.vszMiaRefGuidDmm = null;
            strMiaArg.viMiaLimiterFraisComplAuxFO_AC = null;
            strMiaArg.vlfMiaTauxTVA = null;
            strMiaArg.viMiaInclureActiviteDansAdresse = null;
            strMiaArg.viMiaImprAnnexeRARAFOFacture = null;
            strMiaArg.viMiaMissionJuridique = null;
            strMiaArg.vszMiaCompteVenteDefaut = null;
            strMiaArg.vszMiaCodeSectionAnalytique = null;
            strMiaArg.vMiaDateDebutBudget = null;
            strMiaArg.vMiaDateFinBudget = null;
            strMiaArg.viMiaBudgetVerrouille = null;
            strMiaArg.viMiaBudgetCloture = null;
            strMiaArg.viMiaAvecTVAIntra = null;
            strMiaArg.viMiaAnnexeActivitesTravaux = null;
            strMiaArg.viMiaAnnexeObligationsLegales = null;
            strMiaArg.viMiaLettreDeMission = null;
            strMiaArg.viMiaVerrouLettreDeMission = null;
            strMiaArg.viMiaLettreMissionSigneeParClient = null;
            strMiaArg.vMiaDateSignatureLettreMissionParClient = null;
            strMiaArg.vMiaDatePropositionLettreMission = null;
            strMiaArg.vlfMiaMontantHonorairesLettreMission = null;
            strMiaArg.vlMiaNbrePeriodicitePlanFactLettreMission = null;
            strMiaArg.viMiaImprSansNbreEtTauxLigneFactureTP = null;
            strMiaArg.viMiaGenererAvoirAvecRegleRA = null;
            strMiaArg.viMiaGenererAvoirAvecRegleRABU = null;
            strMiaArg.viMiaGenererAvoirAvecRegleRALI = null;
            strMiaArg.vlMiaNombreMinutesTotalesBudgetees = null;
            strMiaArg.vszMiaInformationsBancaires = null;
            strMiaArg.viMiaBudgetPriseEnCompteCongesPayesAllMonth = null;
            strMiaArg.viMiaBudgetRecondDecalerOneYear = null;
            strMiaArg.vlMiaNombreMinutesTotalesBudgetRepartition = null;
            strMiaArg.viMiaRenseignerPrixRevientBU = null;
            strMiaArg.viMiaRenseignerPrixRevientLI = null;
            strMiaArg.viMiaImprFactureSansDetailLignesFOAC = null;
            strMiaArg.viMiaRefFacActPrevMission = null;
            strMiaArg.viMiaRefFacActPrevLettreMission = null;
            strMiaArg.viMiaRefFacActPrevBudget = null;
            strMiaArg.viMiaRefFacActPrevDevisLM = null;
            strMiaArg.vMiaRefFacActDateActivation = null;
            strMiaArg.vlMiaNoEnregPrdModeValorisation = null;
            strMiaArg.vszMiaRefGuidPrdModeValorisation = null;
            strMiaArg.vszMiaGuid = null;
            strMiaArg.vMiaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableRegles record. It clears the Mis and Caf reference pairs, the ordering
        /// numbers vlRegRegroupement, vlRegNumeroOrdre and vlRegRang, the month vRegMois, and both
        /// vlfRegPourcentage and vlfRegMontant. A record reused for a new row keeps neither a 10
        /// percent rate nor a 500 amount from the last one, so each must be set again as needed.
        /// </summary>
        public void RazStruTableRegles(TableRegles strRegArg)
        {
            strRegArg.vlRegNoEnreg = null;
            strRegArg.vlRegNoEnregMis = null;
            strRegArg.vszRegRefGuidMis = null;
            strRegArg.vlRegRegroupement = null;
            strRegArg.vlRegNumeroOrdre = null;
            strRegArg.vlRegRang = null;
            strRegArg.vRegMois = null;
            strRegArg.vlRegNoEnregCaf = null;
            strRegArg.vszRegRefGuidCaf = null;
            strRegArg.vszRegCodeStatistique = null;
            strRegArg.vszRegLibelle = null;
            strRegArg.vlfRegPourcentage = null;
            strRegArg.vlfRegMontant = null;
            strRegArg.vszRegCompte = null;
            strRegArg.vszRegCodeSectionAnalytique = null;
            strRegArg.viRegRegleNonReconductible = null;
            strRegArg.vszRegCodeCommentaire = null;
            strRegArg.vRegTimeStamp = null;
            strRegArg.vszRegGuid = null;
        }

        /// <summary>
        /// Resets a TableHistoQualification record: the Dos and Prd reference pairs, the
        /// vHqaDateDebut and vHqaDateFin range, the two hourly prices, the timestamp and the GUID.
        /// An hourly sale price of 80 and a cost of 50 both become null. With lifted arithmetic,
        /// their difference is then null as well, not 30.
        /// </summary>
        public void RazStruTableHistoQualification(TableHistoQualification strHqaArg)
        {
            strHqaArg.vlHqaNoEnreg = null;
            strHqaArg.vlHqaNoEnregDos = null;
            strHqaArg.vszHqaRefGuidDos = null;
            strHqaArg.vlHqaNoEnregPrd = null;
            strHqaArg.vszHqaRefGuidPrd = null;
            strHqaArg.vHqaDateDebut = null;
            strHqaArg.vHqaDateFin = null;
            strHqaArg.vlfHqaPrixVenteHoraire = null;
            strHqaArg.vlfHqaPrixRevientHoraire = null;
            strHqaArg.vHqaTimeStamp = null;
            strHqaArg.vszHqaGuid = null;
        }

        /// <summary>
        /// Resets a TableValeursProduits record: the Prd reference pair, the date range, the unit
        /// prices, the three vlfVapMontantForfait members, and both the remise amount and the
        /// remise percentage. A price of 120 with a 10 percent remise, computed from these members
        /// after the reset, yields null under lifted arithmetic rather than 108 until the members
        /// are filled again.
        /// </summary>
        public void RazStruTableValeursProduits(TableValeursProduits strVapArg)
        {
            strVapArg.vlVapNoEnreg = null;
            strVapArg.vlVapNoEnregPrd = null;
            strVapArg.vszVapRefGuidPrd = null;
            strVapArg.vVapDateDebut = null;
            strVapArg.vVapDateFin = null;
            strVapArg.vlfVapPrixUnitaireRevient = null;
            strVapArg.vlfVapPrixUnitaireVente = null;
            strVapArg.vlfVapMontantForfaitFD = null;
            strVapArg.vlfVapMontantForfaitPxVenteTP = null;
            strVapArg.vlfVapMontantForfaitPxRevientTP = null;
            strVapArg.vlfVapMontantRemise = null;
            strVapArg.vlfVapPourcentageRemise = null;
            strVapArg.vVapTimeStamp = null;
            strVapArg.vszVapGuid = null;
        }

        /// <summary>
        /// Resets a TableValorisations record. The Mis, Prd and Col numbers appear apart from their
        /// GUID members in the list, but all of them are cleared, as are the PrdModeValorisation
        /// pair, the month vVaoMois and vlfVaoPrixUnitaireVente. No line reads any member, so their
        /// order has no effect.
        /// </summary>
        public void RazStruTableValorisations(TableValorisations strVaoArg)
        {
            strVaoArg.vlVaoNoEnreg = null;
            strVaoArg.vlVaoNoEnregMis = null;
            strVaoArg.vlVaoNoEnregPrd = null;
            strVaoArg.vlVaoNoEnregCol = null;
            strVaoArg.vlVaoNoEnregPrdModeValorisation = null;
            strVaoArg.vszVaoRefGuidPrdModeValorisation = null;
            strVaoArg.vVaoMois = null;
            strVaoArg.vlfVaoPrixUnitaireVente = null;
            strVaoArg.vszVaoRefGuidMis = null;
            strVaoArg.vszVaoRefGuidPrd = null;
            strVaoArg.vszVaoRefGuidCol = null;
            strVaoArg.vVaoTimeStamp = null;
            strVaoArg.vszVaoGuid = null;
        }

        /// <summary>
        /// Resets a TableSiteGeoDossier record: the Prd and Dos reference pairs,
        /// vlfSgcNombreKilometres, the timestamp and the GUID. A distance of 12.5 reads null after
        /// the reset. If it is a nullable double, multiplying it by a per-kilometre rate gives
        /// null, not 0.
        /// </summary>
        public void RazStruTableSiteGeoDossier(TableSiteGeoDossier strSgcArg)
        {
            strSgcArg.vlSgcNoEnreg = null;
            strSgcArg.vlSgcNoEnregPrd = null;
            strSgcArg.vszSgcRefGuidPrd = null;
            strSgcArg.vlSgcNoEnregDos = null;
            strSgcArg.vszSgcRefGuidDos = null;
            strSgcArg.vlfSgcNombreKilometres = null;
            strSgcArg.vSgcTimeStamp = null;
            strSgcArg.vszSgcGuid = null;
        }

        /// <summary>
        /// Resets a TableProdJustificatifFM record, clearing the Pro and Img reference pairs along
        /// with its own number, timestamp and GUID. With both pairs null, the object refers to no
        /// Pro row and no Img row, so it no longer pairs the two values it last held.
        /// </summary>
        public void RazStruTableProdJustificatifFM(TableProdJustificatifFM strPrjArg)
        {
            strPrjArg.vlPrjNoEnreg = null;
            strPrjArg.vlPrjNoEnregPro = null;
            strPrjArg.vszPrjRefGuidPro = null;
            strPrjArg.vlPrjNoEnregImg = null;
            strPrjArg.vszPrjRefGuidImg = null;
            strPrjArg.vPrjTimeStamp = null;
            strPrjArg.vszPrjGuid = null;
        }

        /// <summary>
        /// Resets a TablePeriodicite record. Each vi flag from viMbuPeriodicitePonctuelle to
        /// viMbuPeriodiciteTrimestreCivilFin becomes null, together with viMbuPlanFacturation,
        /// viMbuBudgetsTemps, viMbuVerrouille and vlMbuDureePeriodiciteMois. No flag marks a choice
        /// after the call. A duration of 3 also reads null, so a date step built from
        /// vlMbuDureePeriodiciteMois has no length to use.
        /// </summary>
        public void RazStruTablePeriodicite(TablePeriodicite strMbuArg)
        {
            strMbuArg.vlMbuNoEnreg = null;
            strMbuArg.vszMbuCodePeriodicite = null;
            strMbuArg.vszMbuLibellePeriodicite = null;
            strMbuArg.viMbuPeriodicitePonctuelle = null;
            strMbuArg.viMbuPeriodiciteHebdomadaire = null;
            strMbuArg.viMbuPeriodiciteMensuelle = null;
            strMbuArg.viMbuPeriodiciteTrimestrielle = null;
            strMbuArg.viMbuPeriodiciteSemestrielle = null;
            strMbuArg.viMbuPeriodiciteAnnuelle = null;
            strMbuArg.viMbuPeriodiciteDefinieAutomatiquement = null;
            strMbuArg.viMbuPeriodiciteTrimestreCivilDebut = null;
            strMbuArg.viMbuPeriodiciteTrimestreCivilFin = null;
            strMbuArg.viMbuPlanFacturation = null;
            strMbuArg.viMbuBudgetsTemps = null;
            strMbuArg.viMbuVerrouille = null;
            strMbuArg.vlMbuDureePeriodiciteMois = null;
            strMbuArg.vszMbuGuid = null;
        }

        /// <summary>
        /// Resets a TableMissionsActivitesPrevues record. The reference pairs for Mis, Caf, Prd,
        /// Col, PrdModeValorisation, PrdQualification, PrdQualitatifNam and Mbu are cleared on both
        /// sides, as are vlMpiNoEnregMpiTP and vszMpiGuidRefTP. The minutes, quantities and totals
        /// also become null. For example, 90 minutes with a sale total of 150 both read null
        /// afterwards, so a recomputed total does not start from stale figures.
        /// </summary>
        public void RazStruTableMissionsActivitesPrevues(TableMissionsActivitesPrevues strMpiArg)
        {
            strMpiArg.vlMpiNoEnreg = null;
            strMpiArg.vlMpiNoEnregMis = null;
            strMpiArg.vszMpiRefGuidMis = null;
            strMpiArg.vlMpiNoEnregCaf = null;
            strMpiArg.vszMpiRefGuidCaf = null;
            strMpiArg.vlMpiNoEnregPrd = null;
            strMpiArg.vszMpiRefGuidPrd = null;
            strMpiArg.vlMpiNoEnregCol = null;
            strMpiArg.vszMpiRefGuidCol = null;
            strMpiArg.vlMpiNoEnregPrdModeValorisation = null;
            strMpiArg.vszMpiRefGuidPrdModeValorisation = null;
            strMpiArg.vlMpiNoEnregPrdQualification = null;
            strMpiArg.vszMpiRefGuidPrdQualification = null;
            strMpiArg.vlMpiNoEnregPrdQualitatifNam = null;
            strMpiArg.vszMpiRefGuidPrdQualitatifNam = null;
            strMpiArg.vlMpiNoEnregMbu = null;
            strMpiArg.vszMpiRefGuidMbu = null;
            strMpiArg.vlMpiNombreMinutes = null;
            strMpiArg.vlMpiQuantieme = null;
            strMpiArg.vlfMpiNombre = null;
            strMpiArg.vlfMpiPrixRevientTotal = null;
            strMpiArg.vlfMpiPrixVenteTotal = null;
            strMpiArg.viMpiFaitParCabinetEtablissement = null;
            strMpiArg.viMpiFaitParCabinetControle = null;
            strMpiArg.viMpiFaitParClient = null;
            strMpiArg.viMpiPrestationDevisNonValorisable = null;
            strMpiArg.viMpiPrestationDevisNonFacturable = null;
            strMpiArg.vszMpiTypeGestionBudgetMission = null;
            strMpiArg.vlMpiNoEnregMpiTP = null;
            strMpiArg.vszMpiGuidRefTP = null;
            strMpiArg.viMpiForfaitActivite = null;
            strMpiArg.vlfMpiQuantiteForfaitActivite = null;
            strMpiArg.viMpiForfaitFD = null;
            strMpiArg.vlfMpiNombreFacturesNam = null;
            strMpiArg.vlfMpiNombreEcrituresNam = null;
            strMpiArg.vszMpiGuid = null;
            strMpiArg.vMpiTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableModPlanFact record. It clears the payment and echeance members, the
        /// invoice text strings vszMofTitreFacture, vszMofLibelleFacture, vszMofCommentaireFacture
        /// and vszMofPiedFacture, the budget settings, the four viMofRefFacActPrev flags and the
        /// PrdModeValorisation pair. A budget duration vlMofDureeBudgetMois of 12 reads null
        /// afterwards, so any period count taken from it has no value.
        /// </summary>
        public void RazStruTableModPlanFact(TableModPlanFact strMofArg)
        {
            strMofArg.vlMofNoEnreg = null;
            strMofArg.vszMofCodeModele = null;
            strMofArg.vszMofModeReglement = null;
            strMofArg.vlMofDelaiReglement = null;
            strMofArg.vlMofDateReglement = null;
            strMofArg.viMofDeCeMois = null;
            strMofArg.viMofEchJourDateFacture = null;
            strMofArg.vlMofJourFacturation = null;
            strMofArg.vlMofNombreEcheance = null;
            strMofArg.vszMofTypeEcheance = null;
            strMofArg.vlMofNbreJoursMoisSemEcheance = null;
            strMofArg.vszMofTitreFacture = null;
            strMofArg.vszMofLibelleFacture = null;
            strMofArg.vszMofCommentaireFacture = null;
            strMofArg.vszMofPiedFacture = null;
            strMofArg.vszMofTypeGestionBudgetMission = null;
            strMofArg.vlMofDureeBudgetMois = null;
            strMofArg.viMofBudgetPriseEnCompteCongesPayesAllMonth = null;
            strMofArg.viMofBudgetRecondDecalerOneYear = null;
            strMofArg.vlMofNombreMinutesTotalesBudgetRepartition = null;
            strMofArg.viMofRefFacActPrevMission = null;
            strMofArg.viMofRefFacActPrevLettreMission = null;
            strMofArg.viMofRefFacActPrevBudget = null;
            strMofArg.viMofRefFacActPrevDevisLM = null;
            strMofArg.vlMofNoEnregPrdModeValorisation = null;
            strMofArg.vszMofRefGuidPrdModeValorisation = null;
            strMofArg.vMofTimeStamp = null;
            strMofArg.vszMofGuid = null;
        }

        /// <summary>
        /// Resets a TableModelesRegles record: the Mof and Caf reference pairs, vlModNumeroMois,
        /// the label, percentage and amount, the three ordering numbers, the statistic, account,
        /// analytic and comment codes, the timestamp and the GUID. Its members have the same
        /// endings as those cleared by RazStruTableRegles, with vlModNumeroMois where that method
        /// clears vRegMois.
        /// </summary>
        public void RazStruTableModelesRegles(TableModelesRegles strModArg)
        {
            strModArg.vlModNoEnreg = null;
            strModArg.vlModNoEnregMof = null;
            strModArg.vszModRefGuidMof = null;
            strModArg.vlModNumeroMois = null;
            strModArg.vlModNoEnregCaf = null;
            strModArg.vszModRefGuidCaf = null;
            strModArg.vszModLibelle = null;
            strModArg.vlfModPourcentage = null;
            strModArg.vlfModMontant = null;
            strModArg.vlModRegroupement = null;
            strModArg.vlModRang = null;
            strModArg.vlModNumeroOrdre = null;
            strModArg.vszModCodeStatistique = null;
            strModArg.vszModCompte = null;
            strModArg.vszModCodeSectionAnalytique = null;
            strModArg.vszModCodeCommentaire = null;
            strModArg.vModTimeStamp = null;
            strModArg.vszModGuid = null;
        }

        /// <summary>
        /// Resets a TableTempLigFacLibelle record. vszTfiNoPoste and vszTfiCodeApplication are
        /// cleared like every other member, so a caller that reuses the object for another row of
        /// the same station and application must assign them again. Both the vszTfiFli text members
        /// and the plain vszTfi text members are cleared, together with the Fac, Fli and Fab GUID
        /// references.
        /// </summary>
        public void RazStruTableTempLigFacLibelle(TableTempLigFacLibelle strTfiArg)
        {
            strTfiArg.vszTfiNoPoste = null;
            strTfiArg.vszTfiCodeApplication = null;
            strTfiArg.vlTfiNoEnreg = null;
            strTfiArg.vlTfiIdentifiantFacture = null;
            strTfiArg.vszTfiTitre = null;
            strTfiArg.vszTfiLibelle = null;
            strTfiArg.vszTfiCommentaire = null;
            strTfiArg.vszTfiPiedFacture = null;
            strTfiArg.vszTfiLibelleComptabilisation = null;
            strTfiArg.vszTfiErreur = null;
            strTfiArg.vszTfiCommentairePrlvt = null;
            strTfiArg.vszTfiFliTitre = null;
            strTfiArg.vszTfiFliLibelle = null;
            strTfiArg.vszTfiFliCommentaire = null;
            strTfiArg.vszTfiFliPiedFacture = null;
            strTfiArg.vszTfiFliInformationsGeneralesFacture = null;
            strTfiArg.vszTfiLibelleFirstLigneFacture = null;
            strTfiArg.vszTfiLibelleEtatFacture = null;
            strTfiArg.viTfiEstPrelevementHorsFacture = null;
            strTfiArg.vszTfiRefGuidFac = null;
            strTfiArg.vszTfiRefGuidFli = null;
            strTfiArg.vszTfiRefGuidFab = null;
        }

        /// <summary>
        /// Resets a TableTempFactureEcheancier record: the station and application strings, the
        /// numbers, the Fac and Fae references by number and GUID, the due date, vlfTfeMontantTTC,
        /// the payment date and the prelevement members. A line amount of 250.00 becomes null. With
        /// lifted addition, adding it to a running total of 1000 then gives null, not 1250.
        /// </summary>
        public void RazStruTableTempFactureEcheancier(TableTempFactureEcheancier strTfeArg)
        {
            strTfeArg.vszTfeNoPoste = null;
            strTfeArg.vszTfeCodeApplication = null;
            strTfeArg.vlTfeNoEnreg = null;
            strTfeArg.vlTfeIdentifiantFacture = null;
            strTfeArg.vlTfeNoEnregFac = null;
            strTfeArg.vlTfeNoEnregFae = null;
            strTfeArg.vTfeDateEcheance = null;
            strTfeArg.vlfTfeMontantTTC = null;
            strTfeArg.vTfeDateReglement = null;
            strTfeArg.viTfeEcheanceNonPrelevee = null;
            strTfeArg.vszTfeCommentairePrlvt = null;
            strTfeArg.vlfTfeImputationAvoirPrlvt = null;
            strTfeArg.vszTfeRefGuidFac = null;
            strTfeArg.vszTfeRefGuidFae = null;
        }

        /// <summary>
        /// Resets a TableTempFactureMail record. It clears the code and label strings for the
        /// entite, groupe, dossier, mission, millesime and collaborator, the Fac, Fma and Col
        /// references, the piece number, the TTC amount, the mail date and address, vszTfzDosEmail
        /// and viTfzFactureEnvoyeeParMail. That flag becomes null rather than 0. If it is a
        /// nullable number, a test against 0 to find rows not yet sent does not match a freshly
        /// reset object.
        /// </summary>
        public void RazStruTableTempFactureMail(TableTempFactureMail strTfzArg)
        {
            strTfzArg.vszTfzNoPoste = null;
            strTfzArg.vszTfzCodeApplication = null;
            strTfzArg.vlTfzNoEnreg = null;
            strTfzArg.vlTfzIdentifiantFacture = null;
            strTfzArg.vlTfzNoEnregFac = null;
            strTfzArg.vlTfzNoEnregFma = null;
            strTfzArg.vszTfzCodeEntite = null;
            strTfzArg.vszTfzLibelleEntite = null;
            strTfzArg.vszTfzCodeGroupe = null;
            strTfzArg.vszTfzCodeDossier = null;
            strTfzArg.vszTfzLibelleDossier = null;
            strTfzArg.vszTfzCodeMission = null;
            strTfzArg.vszTfzLibelleMission = null;
            strTfzArg.vszTfzCodeMillesime = null;
            strTfzArg.vszTfzCodeCollabo = null;
            strTfzArg.vszTfzLibelleCollabo = null;
            strTfzArg.vlTfzFmaNoEnregCol = null;
            strTfzArg.vszTfzNoPieceFacture = null;
            strTfzArg.vlfTfzMontantTTCFacture = null;
            strTfzArg.vTfzFmaDateEnvoiMail = null;
            strTfzArg.vszTfzFmaAdresseEmailEnvoi = null;
            strTfzArg.vszTfzDosEmail = null;
            strTfzArg.viTfzFactureEnvoyeeParMail = null;
            strTfzArg.vszTfzRefGuidFac = null;
            strTfzArg.vszTfzRefGuidFma = null;
            strTfzArg.vszTfzRefGuidCol = null;
        }

        /// <summary>
        /// Resets a TableTempFactureTVA record: the station and application strings, the numbers,
        /// the Fac and Fav references, and the rate, HT and TVA amounts. A row with rate 20, HT 100
        /// and TVA 20 reads null in all three afterwards, so none of the earlier figures can pass
        /// into the next row built on the same object.
        /// </summary>
        public void RazStruTableTempFactureTVA(TableTempFactureTVA strTfvArg)
        {
            strTfvArg.vszTfvNoPoste = null;
            strTfvArg.vszTfvCodeApplication = null;
            strTfvArg.vlTfvNoEnreg = null;
            strTfvArg.vlTfvIdentifiantFacture = null;
            strTfvArg.vlTfvNoEnregFac = null;
            strTfvArg.vlTfvNoEnregFav = null;
            strTfvArg.vlfTfvTauxTVA = null;
            strTfvArg.vlfTfvMontantHT = null;
            strTfvArg.vlfTfvMontantTVA = null;
            strTfvArg.vszTfvRefGuidFac = null;
            strTfvArg.vszTfvRefGuidFav = null;
        }

        /// <summary>
        /// Resets a TableTempLigneFactureImpr record. It clears the station, application and entite
        /// codes, the Fac, Lfi and Cof references, vlTfrRang, the quantity, totals, unit price and
        /// rate, the two label strings, viTfrSousTotal, and the comment code and label. A rank of 4
        /// reads null afterwards, so sorting reused rows by rank puts the reset object wherever the
        /// sort places null.
        /// </summary>
        public void RazStruTableTempLigneFactureImpr(TableTempLigneFactureImpr strTfrArg)
        {
            strTfrArg.vszTfrNoPoste = null;
            strTfrArg.vszTfrCodeApplication = null;
            strTfrArg.vlTfrNoEnreg = null;
            strTfrArg.vszTfrCodeEntite = null;
            strTfrArg.vlTfrIdentifiantFacture = null;
            strTfrArg.vlTfrNoEnregFac = null;
            strTfrArg.vlTfrNoEnregLfi = null;
            strTfrArg.viTfrAnnexe = null;
            strTfrArg.vlTfrRang = null;
            strTfrArg.vlfTfrNombre = null;
            strTfrArg.vlfTfrMontantTotal = null;
            strTfrArg.vlfTfrPrixUnitaire = null;
            strTfrArg.vszTfrLibelleLigne = null;
            strTfrArg.vszTfrLibelleRupture = null;
            strTfrArg.vlfTfrTauxTVA = null;
            strTfrArg.viTfrSousTotal = null;
            strTfrArg.vszTfrCodeCommmentaire = null;
            strTfrArg.vszTfrLibelleCommmentaire = null;
            strTfrArg.vszTfrRefGuidFac = null;
            strTfrArg.vszTfrRefGuidLfi = null;
            strTfrArg.vszTfrRefGuidCof = null;
        }

        /// <summary>
        /// Resets a TableTempFactureAnnexe record: the station and application strings, the numbers
        /// for Fac, Lfa and Faa, the category code, the label, vlfTfnMontantHT, and the three
        /// matching GUID members. For each of Fac, Lfa and Faa, the number and the GUID are cleared
        /// together, so neither key form of an earlier link survives.
        /// </summary>
        public void RazStruTableTempFactureAnnexe(TableTempFactureAnnexe strTfnArg)
        {
            strTfnArg.vszTfnNoPoste = null;
            strTfnArg.vszTfnCodeApplication = null;
            strTfnArg.vlTfnNoEnreg = null;
            strTfnArg.vlTfnIdentifiantFacture = null;
            strTfnArg.vlTfnNoEnregFac = null;
            strTfnArg.vlTfnNoEnregLfa = null;
            strTfnArg.vlTfnNoEnregFaa = null;
            strTfnArg.vszTfnCodeCategorie = null;
            strTfnArg.vszTfnLibelle = null;
            strTfnArg.vlfTfnMontantHT = null;
            strTfnArg.vszTfnRefGuidFac = null;
            strTfnArg.vszTfnRefGuidLfa = null;
            strTfnArg.vszTfnRefGuidFaa = null;
        }

        /// <summary>
        /// Resets a TableTempFactureImpr record. It clears vlfTfpMontantTotalHT,
        /// vlfTfpMontantTotalTVA, vlfTfpMontantTotalTTC and vlfTfpMontantDu, the bank, address and
        /// client strings, the amount-in-words strings, the SEPA mandate reference and its
        /// signature date, and the Fac and Fai GUIDs. Totals of 100, 20 and 120 all read null
        /// afterwards, so HT plus TVA matches TTC again only once all three are set.
        /// </summary>
        public void RazStruTableTempFactureImpr(TableTempFactureImpr strTfpArg)
        {
            strTfpArg.vszTfpNoPoste = null;
            strTfpArg.vszTfpCodeApplication = null;
            strTfpArg.vlTfpNoEnreg = null;
            strTfpArg.vlTfpIdentifiantFacture = null;
            strTfpArg.vlTfpNoEnregFac = null;
            strTfpArg.vlfTfpMontantTotalHT = null;
            strTfpArg.vlfTfpMontantTotalTVA = null;
            strTfpArg.vlfTfpMontantTotalTTC = null;
            strTfpArg.vlfTfpMontantDu = null;
            strTfpArg.vszTfpConditionReglement = null;
            strTfpArg.vszTfpModeTVA = null;
            strTfpArg.vszTfpLibelleSocieteCapitalEuros = null;
            strTfpArg.vszTfpMillesime = null;
            strTfpArg.vszTfpNomBanqueDossier = null;
            strTfpArg.vszTfpAdresseBanqueDossier = null;
            strTfpArg.vszTfpIBANFormate = null;
            strTfpArg.vszTfpRIBFormate = null;
            strTfpArg.vszTfpAdresse1 = null;
            strTfpArg.vszTfpAdresse2 = null;
            strTfpArg.vszTfpAdresse3 = null;
            strTfpArg.vszTfpCodePostal = null;
            strTfpArg.vszTfpVille = null;
            strTfpArg.vszTfpLibellePays = null;
            strTfpArg.vszTfpRaisonSocialeDossier = null;
            strTfpArg.vszTfpActiviteClient = null;
            strTfpArg.vszTfpNoTVAIntraClient = null;
            strTfpArg.vszTfpEcheancier12Mois = null;
            strTfpArg.vszTfpTotalTTCLettre = null;
            strTfpArg.vszTfpMontantDuLettre = null;
            strTfpArg.vszTfpRUMMandatSepa = null;
            strTfpArg.vTfpDateSignatureMandatSepa = null;
            strTfpArg.vszTfpRefGuidFac = null;
            strTfpArg.vszTfpRefGuidFai = null;
        }

        /// <summary>
        /// Resets a TableTempFacture record. It covers the station and application, the codes,
        /// three dates, the invoice number and piece, the vi state flags, the payment and account
        /// strings, the acompte and foreign-currency members, the echeance and reglement settings,
        /// and vszTfaRefGuidFac. A rate of 1.1 in vlfTfaTauxConversionDeviseEtrangere becomes null.
        /// An amount converted with it under lifted arithmetic is then null; it does not fall back
        /// to the unconverted value.
        /// </summary>
        public void RazStruTableTempFacture(TableTempFacture strTfaArg)
        {
            strTfaArg.vszTfaNoPoste = null;
            strTfaArg.vszTfaCodeApplication = null;
            strTfaArg.vlTfaNoEnreg = null;
            strTfaArg.vlTfaIdentifiantFacture = null;
            strTfaArg.vlTfaNoEnregFac = null;
            strTfaArg.vszTfaCodeEntite = null;
            strTfaArg.vszTfaCodeGroupe = null;
            strTfaArg.vszTfaCodeDossier = null;
            strTfaArg.vTfaDateFacture = null;
            strTfaArg.vTfaDateEcheance = null;
            strTfaArg.vTfaDateReglt = null;
            strTfaArg.vlTfaNumeroFactureNum = null;
            strTfaArg.vszTfaNoFacturePiece = null;
            strTfaArg.viTfaVerrouillee = null;
            strTfaArg.viTfaManuelle = null;
            strTfaArg.viTfaLimiterFraisComplAuxFO_AC = null;
            strTfaArg.viTfaRepriseAN = null;
            strTfaArg.viTfaImprAnnexeRARAFO = null;
            strTfaArg.viTfaAvecNoTVAIntra = null;
            strTfaArg.viTfaAvoir = null;
            strTfaArg.viTfaLigneFactureTPSansNomCollabo = null;
            strTfaArg.viTfaMoyPai100 = null;
            strTfaArg.vszTfaEtat = null;
            strTfaArg.vszTfaModeRglt = null;
            strTfaArg.vszTfaCompteClient = null;
            strTfaArg.vszTfaSectionAnalytique = null;
            strTfaArg.vszTfaLibelleAcompte = null;
            strTfaArg.vlfTfaMontantAcompte = null;
            strTfaArg.vszTfaLibelleDeviseEtrangere = null;
            strTfaArg.vlfTfaTauxConversionDeviseEtrangere = null;
            strTfaArg.vlTfaNombreEcheance = null;
            strTfaArg.vszTfaTypeEcheance = null;
            strTfaArg.vlTfaNbreJoursMoisSemEcheance = null;
            strTfaArg.vszTfaInformationsBancaires = null;
            strTfaArg.viTfaRegltDeCeMois = null;
            strTfaArg.viTfaRegltEchJourDateFacture = null;
            strTfaArg.vlTfaRegltDelaiReglement = null;
            strTfaArg.vlTfaRegltDateReglement = null;
            strTfaArg.vlfTfaImputationAvoirPrlvt = null;
            strTfaArg.viTfaFactureNonPrelevee = null;
            strTfaArg.vlTfaRegroupement = null;
            strTfaArg.viTfaDatasCalculeesRenseignees = null;
            strTfaArg.vszTfaCodeJournalComptabilisation = null;
            strTfaArg.vszTfaRefGuidFac = null;
        }

        /// <summary>
        /// Resets a TableTempLigneFacture record. It clears the station and application, the Fac
        /// and Lfa links, the rank, statistic code and order number, the entite to millesime codes,
        /// the category and line label, the quantity, unit price, HT, rate and TVA, the account and
        /// section, the comment members, three GUIDs, three vi flags and
        /// vlfTflMontantEnDeviseEtrangere. A line of 2 at 50 with HT 100 reads null in all three,
        /// leaving nothing to cross-check.
        /// </summary>
        public void RazStruTableTempLigneFacture(TableTempLigneFacture strTflArg)
        {
            strTflArg.vszTflNoPoste = null;
            strTflArg.vszTflCodeApplication = null;
            strTflArg.vlTflNoEnreg = null;
            strTflArg.vlTflIdentifiantFacture = null;
            strTflArg.vlTflNoEnregFac = null;
            strTflArg.vlTflNoEnregLfa = null;
            strTflArg.vlTflRang = null;
            strTflArg.vszTflCodeStatistique = null;
            strTflArg.vlTflNumeroOrdre = null;
            strTflArg.vszTflCodeEntite = null;
            strTflArg.vszTflCodeGroupe = null;
            strTflArg.vszTflCodeDossier = null;
            strTflArg.vszTflCodeMission = null;
            strTflArg.vszTflLibelleMission = null;
            strTflArg.vszTflCodeMillesime = null;
            strTflArg.vszTflCodeCategorie = null;
            strTflArg.vszTflLibelleLigne = null;
            strTflArg.vlfTflNombre = null;
            strTflArg.vlfTflPrixUnitaire = null;
            strTflArg.vlfTflMontantHT = null;
            strTflArg.vlfTflTauxTVA = null;
            strTflArg.vlfTflMontantTVA = null;
            strTflArg.vszTflCompte = null;
            strTflArg.vszTflSectionAnalytique = null;
            strTflArg.vszTflCodeCommmentaire = null;
            strTflArg.vszTflLibelleCommmentaire = null;
            strTflArg.vszTflRefGuidFac = null;
            strTflArg.vszTflRefGuidLfa = null;
            strTflArg.vszTflRefGuidCof = null;
            strTflArg.viTflGenerFactu = null;
            strTflArg.viTflImprAnnexe = null;
            strTflArg.viTflOrigLigneTP_RAFO = null;
            strTflArg.vlfTflMontantEnDeviseEtrangere = null;
        }

        /// <summary>
        /// Resets a TableDicoVal record: the key and variable strings, vlDcvTypeVariableNumero, and
        /// one value slot each for string, int, small int, money, real and date. The type number is
        /// cleared along with every slot, so after the reset no slot is marked as the one in use,
        /// and a reader that picks the slot from the type number has no type to go by.
        /// </summary>
        public void RazStruTableDicoVal(TableDicoVal strDcvArg)
        {
            strDcvArg.vszDcvClef = null;
            strDcvArg.vszDcvVariable = null;
            strDcvArg.vlDcvTypeVariableNumero = null;
            strDcvArg.vszDcvValeurChaine = null;
            strDcvArg.vlDcvValeurInt = null;
            strDcvArg.viDcvValeurSmallInt = null;
            strDcvArg.vlfDcvValeurRealMonnaie = null;
            strDcvArg.vlfDcvValeurRealReel = null;
            strDcvArg.vDcvValeurDate = null;
        }

        /// <summary>
        /// Resets a TableTempDicoVal record: the station, number and application, the vszTcvDcvCle
        /// and vszTcvDcvVar strings, vlTcvDcvTt, and the slots ending in ValC, ValE, ValB, ValM and
        /// ValR plus the date slot. None of them is kept, so a reused object shows no value in any
        /// slot until one is assigned.
        /// </summary>
        public void RazStruTableTempDicoVal(TableTempDicoVal strTcvArg)
        {
            strTcvArg.vszTcvNoPoste = null;
            strTcvArg.vlTcvNoEnreg = null;
            strTcvArg.vszTcvCodeApplication = null;
            strTcvArg.vszTcvDcvCle = null;
            strTcvArg.vszTcvDcvVar = null;
            strTcvArg.vlTcvDcvTt = null;
            strTcvArg.vszTcvDcvValC = null;
            strTcvArg.vlTcvDcvValE = null;
            strTcvArg.viTcvDcvValB = null;
            strTcvArg.vlfTcvDcvValM = null;
            strTcvArg.vlfTcvDcvValR = null;
            strTcvArg.vTtcvDcvValeurDate = null;
        }

        /// <summary>
        /// Resets a TableRadical record: the table name, radical and GUID field name strings, the
        /// vi switches for synchronisation, table groups, truncation and temporary tables,
        /// vlRadOrderTruncateTable, the GUID and the timestamp. An order of 5 reads null
        /// afterwards. If it is an int?, ordering rows by it with the default comparer puts null
        /// before any number.
        /// </summary>
        public void RazStruTableRadical(TableRadical strRadArg)
        {
            strRadArg.vlRadNoEnreg = null;
            strRadArg.vszRadNomTable = null;
            strRadArg.vszRadRadical = null;
            strRadArg.vszRadFieldGuid = null;
            strRadArg.viRadSynchronisation = null;
            strRadArg.viRadSynchroWithSpi = null;
            strRadArg.viRadSynchroPortableVersServeur = null;
            strRadArg.viRadTableGestionCabinet = null;
            strRadArg.viRadTableSysteme = null;
            strRadArg.viRadTableEspaceExpert = null;
            strRadArg.viRadTableObligationsLegales = null;
            strRadArg.viRadTableDonneesCommunes = null;
            strRadArg.viRadTableBudgetsPlannings = null;
            strRadArg.viRadTableComptabilite = null;
            strRadArg.viRadTableLettreMission = null;
            strRadArg.viRadSynchroPartielleDeleteEnregWithSpi = null;
            strRadArg.viRadTruncateTable = null;
            strRadArg.vlRadOrderTruncateTable = null;
            strRadArg.viRadTableObligationsLegalesAccess = null;
            strRadArg.viRadTableTemporaire = null;
            strRadArg.viRadTableTemporaireWithCodeApplication = null;
            strRadArg.viRadTableTemporaireWithCodeAppliAndDoss = null;
            strRadArg.viRadTableTempoWithCodeAppliAndDossMiss = null;
            strRadArg.viRadTableWithTriggerEvent = null;
            strRadArg.vszRadGuid = null;
            strRadArg.vRadTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableReference record: the referencing and referenced table and field names,
        /// the GUID field name, viRefSynchronisation, viRefAffectationFieldReference, the three
        /// numbered viRefSynchroPartielleDeleteBeforeUpdate flags and viRefCreateFK, then the GUID
        /// and timestamp. Each numbered flag has its own line, so a further one added to the type
        /// needs one more line here.
        /// </summary>
        public void RazStruTableReference(TableReference strRefArg)
        {
            strRefArg.vlRefNoEnreg = null;
            strRefArg.vszRefTableReference = null;
            strRefArg.vszRefFieldTableReference = null;
            strRefArg.vszRefTableReferencee = null;
            strRefArg.vszRefFieldTableReferencee = null;
            strRefArg.vszRefFieldTableReferenceeGuid = null;
            strRefArg.viRefSynchronisation = null;
            strRefArg.viRefAffectationFieldReference = null;
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate01 = null;
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate02 = null;
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate03 = null;
            strRefArg.viRefCreateFK = null;
            strRefArg.vszRefGuid = null;
            strRefArg.vRefTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableTempRIB record. It clears the station, application and number, the bank,
        /// counter, account and key strings, the bank name and address, the IBAN key and country,
        /// the BIC, both IBAN forms, the dossier address strings, the SEPA mandate number, date,
        /// motif and ponctuel flag, the Lfa label, and the Psl and Pse numbers. The formatted and
        /// unformatted IBAN are cleared together, so neither form of an earlier IBAN stays on the
        /// object.
        /// </summary>
        public void RazStruTableTempRIB(TableTempRIB strTirArg)
        {
            strTirArg.vszTirNoPoste = null;
            strTirArg.vszTirCodeApplication = null;
            strTirArg.vlTirNoEnreg = null;
            strTirArg.vszTirCodeBanqueDossier = null;
            strTirArg.vszTirCodeGuichetDossier = null;
            strTirArg.vszTirNumeroCompteDossier = null;
            strTirArg.vszTirCleRIBDossier = null;
            strTirArg.vszTirNomBanqueDossier = null;
            strTirArg.vszTirAdresseBanqueDossier = null;
            strTirArg.vszTirClefIBANDossier = null;
            strTirArg.vszTirCodePaysIBANDossier = null;
            strTirArg.vszTirCodeBICDossier = null;
            strTirArg.vszTirNumeroNationalEmetteurDossier = null;
            strTirArg.vszTirIBANDossierFormate = null;
            strTirArg.vszTirIBANDossierNonFormate = null;
            strTirArg.vszTirCodePaysAdresseDossier = null;
            strTirArg.vszTirAdresseDossier = null;
            strTirArg.vszTirInformationsBancaires = null;
            strTirArg.vszTirNumeroMandatSEPA = null;
            strTirArg.vTirDateSignatureSEPA = null;
            strTirArg.vszTirMotifPrelevementSepa = null;
            strTirArg.viTirMandatSepaPonctuel = null;
            strTirArg.vszTirLfaLibelle = null;
            strTirArg.vlTirNoEnregPsl = null;
            strTirArg.vlTirNoEnregPse = null;
        }

        /// <summary>
        /// Resets a TableTempImportMP100 record. It clears the line label, the credit and debit
        /// amounts, the accounts, piece number and dates, the currency, journal codes and error
        /// text, then the flags, the Fac and Fae links, the dossier, facture, entite and groupe
        /// members, the previous exercise dates, the account-type flags, the lettrage and reference
        /// strings, the New echeance members and vlTimNombreEcheancesOfFacture. A credit of 0 and a
        /// debit of 150 both read null, so debit minus credit yields null, not 150.
        /// </summary>
        public void RazStruTableTempImportMP100(TableTempImportMP100 strTimArg)
        {
            strTimArg.vszTimNoPoste = null;
            strTimArg.vszTimCodeApplication = null;
            strTimArg.vlTimNoEnreg = null;
            strTimArg.vszTimLibelleLigne = null;
            strTimArg.vlfTimMontantCredit = null;
            strTimArg.vlfTimMontantDebit = null;
            strTimArg.vszTimCompteAuxiliaire = null;
            strTimArg.vszTimCompteGeneral = null;
            strTimArg.vszTimCompteAnalytique = null;
            strTimArg.vszTimNumeroPiece = null;
            strTimArg.vTimDatePiece = null;
            strTimArg.vTimDateEcheance = null;
            strTimArg.vszTimMonnaie = null;
            strTimArg.vszTimCodeJournal = null;
            strTimArg.vszTimCompteJournalTresorerie = null;
            strTimArg.vszTimErreur = null;
            strTimArg.viTimComptabilisation = null;
            strTimArg.viTimTransfertMP100 = null;
            strTimArg.vlTimNoEnregFac = null;
            strTimArg.vlTimNoEnregFae = null;
            strTimArg.vlTimGrpNoEnregDos = null;
            strTimArg.vszTimNumeroPieceNoEnregFac = null;
            strTimArg.vszTimFacGuid = null;
            strTimArg.vszTimFaeGuid = null;
            strTimArg.vszTimCodeDossier = null;
            strTimArg.vszTimLibelleDossier = null;
            strTimArg.vszTimModeReglement = null;
            strTimArg.vszTimEtatFacture = null;
            strTimArg.viTimFacVerrouillee = null;
            strTimArg.vszTimCodeEntiteFacturation = null;
            strTimArg.vszTimCodeGroupeFacturation = null;
            strTimArg.vTimFacDateFacture = null;
            strTimArg.viTimFactureANumeroter = null;
            strTimArg.vTimExeDateDebutEntitePcdt = null;
            strTimArg.vTimExeDateFinEntitePcdt = null;
            strTimArg.viTimEstCompteAuxiliaire = null;
            strTimArg.viTimEstCompteClient = null;
            strTimArg.viTimEstCompteTVA = null;
            strTimArg.vTimMoisFacture = null;
            strTimArg.vszTimCodeLettrage = null;
            strTimArg.vszTimReferencePiece = null;
            strTimArg.vszTimReferenceTire = null;
            strTimArg.viTimGraImprFactureAlimenterTablesCalculeesNumerotation = null;
            strTimArg.viTimGraImprFactureGenererFichierPDFNumerotation = null;
            strTimArg.vTimDateEcheanceNew = null;
            strTimArg.vszTimTypeSEPANew = null;
            strTimArg.vszTimLibelleEcheanceNew = null;
            strTimArg.vlfTimMontantEcheanceNew = null;
            strTimArg.vszTimReferenceEcheanceSepa = null;
            strTimArg.viTimExeSaisieMultiEcheance = null;
            strTimArg.viTimDatasFromEcheancierForCompta = null;
            strTimArg.vlTimNombreEcheancesOfFacture = null;
        }

        /// <summary>
        /// Resets a TableLigneFactureImpr record: the Fac and Cof reference pairs, the annexe and
        /// sub-total flags, the rank, quantity, total, foreign-currency total, unit price and rate,
        /// the two label strings, and the GUID. vlfLfiMontantTotal and
        /// vlfLfiMontantTotalEnDeviseEtrangere are cleared together, so a ratio such as 110 to 100
        /// between them can no longer be computed from the reset object.
        /// </summary>
        public void RazStruTableLigneFactureImpr(TableLigneFactureImpr strLfiArg)
        {
            strLfiArg.vlLfiNoEnreg = null;
            strLfiArg.vlLfiNoEnregFac = null;
            strLfiArg.vszLfiRefGuidFac = null;
            strLfiArg.viLfiAnnexe = null;
            strLfiArg.vlLfiRang = null;
            strLfiArg.viLfiSousTotal = null;
            strLfiArg.viLfiSousTotalRegrptFOAC = null;
            strLfiArg.vlfLfiNombre = null;
            strLfiArg.vlfLfiMontantTotal = null;
            strLfiArg.vlfLfiMontantTotalEnDeviseEtrangere = null;
            strLfiArg.vlfLfiPrixUnitaire = null;
            strLfiArg.vlfLfiTauxTVA = null;
            strLfiArg.vszLfiLibelleLigne = null;
            strLfiArg.vszLfiLibelleRupture = null;
            strLfiArg.vlLfiNoEnregCof = null;
            strLfiArg.vszLfiRefGuidCof = null;
            strLfiArg.vszLfiGuid = null;
        }

        /// <summary>
        /// Resets a TableClotureGroupe record: the Grp reference pair, the month vCloMois, the
        /// viCloCloture and viCloVerrouille flags, the GUID and the timestamp. A month that was
        /// closed and locked, with both flags at 1, reads null in both flags afterwards. Under
        /// equality tests on nullable ints, that matches neither a closed month nor an open one.
        /// </summary>
        public void RazStruTableClotureGroupe(TableClotureGroupe strCloArg)
        {
            strCloArg.vlCloNoEnregGrp = null;
            strCloArg.vszCloRefGuidGrp = null;
            strCloArg.vCloMois = null;
            strCloArg.viCloCloture = null;
            strCloArg.viCloVerrouille = null;
            strCloArg.vszCloGuid = null;
            strCloArg.vCloTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableSectionsAnalytiques record: its number, the Dos reference pair, the
        /// section code and label, vszSeaCodeSectionMere, the GUID and the timestamp. If
        /// vszSeaCodeSectionMere is a string, it is null rather than empty afterwards, so
        /// string.IsNullOrEmpty returns true and an ordinal comparison with another code reports no
        /// match.
        /// </summary>
        public void RazStruTableSectionsAnalytiques(TableSectionsAnalytiques strSeaArg)
        {
            strSeaArg.vlSeaNoEnreg = null;
            strSeaArg.vlSeaNoEnregDos = null;
            strSeaArg.vszSeaRefGuidDos = null;
            strSeaArg.vszSeaCodeSection = null;
            strSeaArg.vszSeaLibelleSection = null;
            strSeaArg.vszSeaCodeSectionMere = null;
            strSeaArg.vszSeaGuid = null;
            strSeaArg.vSeaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableComptes record. It clears the Dos pair, the account string, type and
        /// label, the collective flag and collective account, the relance flag and level, the
        /// analytic flag and section, the auxiliary, locked and supervised flags, the GUID and the
        /// timestamp. A relance level of 2 reads null afterwards, and incrementing it with lifted
        /// arithmetic stays null rather than giving 3.
        /// </summary>
        public void RazStruTableComptes(TableComptes strCptArg)
        {
            strCptArg.vlCptNoEnregDos = null;
            strCptArg.vszCptRefGuidDos = null;
            strCptArg.vszCptCompte = null;
            strCptArg.vszCptTypeClientFournisseur = null;
            strCptArg.vszCptLibelle = null;
            strCptArg.viCptEstCollectif = null;
            strCptArg.vszCptCompteCollectif = null;
            strCptArg.viCptRelancer = null;
            strCptArg.vlCptNiveauRelance = null;
            strCptArg.viCptComptabilisationAnalytique = null;
            strCptArg.vszCptCodeSectionAnalytique = null;
            strCptArg.viCptEstAuxiliaire = null;
            strCptArg.viCptEstVerrouille = null;
            strCptArg.viCptEstSupervise = null;
            strCptArg.vszCptGuid = null;
            strCptArg.vCptTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableHistoDossier record: the number, the Dos pair, the date range, the normal
        /// and reduced TVA rates and accounts, vszHdoModeTVA_AcquitteeSelon, and the two acompte
        /// accounts. Rates of 20 and 5.5 both read null after the call, so a choice between normal
        /// and reduced made by value finds neither one set.
        /// </summary>
        public void RazStruTableHistoDossier(TableHistoDossier strHdoArg)
        {
            strHdoArg.vlHdoNoEnreg = null;
            strHdoArg.vlHdoNoEnregDos = null;
            strHdoArg.vszHdoRefGuidDos = null;
            strHdoArg.vHdoDateDebut = null;
            strHdoArg.vHdoDateFin = null;
            strHdoArg.vlfHdoTauxTVANormal = null;
            strHdoArg.vlfHdoTauxTVAReduit = null;
            strHdoArg.vszHdoCompteTVANormal = null;
            strHdoArg.vszHdoCompteTVAReduit = null;
            strHdoArg.vszHdoModeTVA_AcquitteeSelon = null;
            strHdoArg.vszHdoCompteDefautAcompteDeduit = null;
            strHdoArg.vszHdoCompteDefautTVAAcompteDeduit = null;
        }

        /// <summary>
        /// Resets a TableDeviseMonnaie record: the number, entity and currency labels, the ISO and
        /// numeric codes, the display and obsolete flags, the sub-unit name, the flags
        /// viDmoSousUniteMillime, viDmoSousUniteCentime and viDmoSousUniteSans, the GUID and the
        /// timestamp. The three sub-unit flags are all null afterwards, so none of the three
        /// choices is marked.
        /// </summary>
        public void RazStruTableDeviseMonnaie(TableDeviseMonnaie strDmoArg)
        {
            strDmoArg.vlDmoNoEnreg = null;
            strDmoArg.vszDmoLibelleEntiteResponsable = null;
            strDmoArg.vszDmoLibelleDevise = null;
            strDmoArg.vszDmoCodeDeviseISO = null;
            strDmoArg.vszDmoCodeNumeriqueDevise = null;
            strDmoArg.viDmoAfficherDevise = null;
            strDmoArg.viDmoObsolete = null;
            strDmoArg.vszDmoNomSousUniteMonetaire = null;
            strDmoArg.viDmoSousUniteMillime = null;
            strDmoArg.viDmoSousUniteCentime = null;
            strDmoArg.viDmoSousUniteSans = null;
            strDmoArg.vszDmoGuid = null;
            strDmoArg.vDmoTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureAnnexe record: the number, the Fac and Lfa numbers, the label,
        /// vlfFaaMontantHT and its foreign-currency value, the GUID and timestamp, and last the Fac
        /// and Lfa GUID members. The GUID pair is cleared after the timestamp rather than beside
        /// the numbers, but no line reads another, so the order has no effect.
        /// </summary>
        public void RazStruTableFactureAnnexe(TableFactureAnnexe strFaaArg)
        {
            strFaaArg.vlFaaNoEnreg = null;
            strFaaArg.vlFaaNoEnregFac = null;
            strFaaArg.vlFaaNoEnregLfa = null;
            strFaaArg.vszFaaLibelle = null;
            strFaaArg.vlfFaaMontantHT = null;
            strFaaArg.vlfFaaMontantHTEnDeviseEtrangere = null;
            strFaaArg.vszFaaGuid = null;
            strFaaArg.vFaaTimeStamp = null;
            strFaaArg.vszFaaRefGuidFac = null;
            strFaaArg.vszFaaRefGuidLfa = null;
        }

        /// <summary>
        /// Resets a TableFactureEcheancier record: the number, Fac pair, due date, TTC amount and
        /// its foreign-currency value, payment date, vlfFaeImputationAvoirPrlvt,
        /// viFaeEcheanceNonPrelevee, the comment, the GUID and the timestamp. A due line of 300
        /// with an imputation of 50 reads null in both afterwards, so a remaining 250 cannot be
        /// derived from the reset object.
        /// </summary>
        public void RazStruTableFactureEcheancier(TableFactureEcheancier strFaeArg)
        {
            strFaeArg.vlFaeNoEnreg = null;
            strFaeArg.vlFaeNoEnregFac = null;
            strFaeArg.vszFaeRefGuidFac = null;
            strFaeArg.vFaeDateEcheance = null;
            strFaeArg.vlfFaeMontantTTC = null;
            strFaeArg.vlfFaeMontantTTCEnDeviseEtrangere = null;
            strFaeArg.vFaeDateReglement = null;
            strFaeArg.vlfFaeImputationAvoirPrlvt = null;
            strFaeArg.viFaeEcheanceNonPrelevee = null;
            strFaeArg.vszFaeCommentairePrlvt = null;
            strFaeArg.vszFaeGuid = null;
            strFaeArg.vFaeTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCommentaireFacture record: the number, comment code, comment label, GUID
        /// and timestamp. If only the code is refilled afterwards, the label stays null rather than
        /// showing the text of the earlier comment.
        /// </summary>
        public void RazStruTableCommentaireFacture(TableCommentaireFacture strCofArg)
        {
            strCofArg.vlCofNoEnreg = null;
            strCofArg.vszCofCodeCommentaire = null;
            strCofArg.vszCofLibelleCommentaire = null;
            strCofArg.vszCofGuid = null;
            strCofArg.vCofTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureMail record: the number, the Fac and Col reference pairs, the send
        /// date, the send address, the GUID and the timestamp. A record that showed a send date and
        /// an address before the call shows neither afterwards, so a test for a sent mail based on
        /// the send date finds null.
        /// </summary>
        public void RazStruTableFactureMail(TableFactureMail strFamArg)
        {
            strFamArg.vlFmaNoEnreg = null;
            strFamArg.vlFmaNoEnregFac = null;
            strFamArg.vszFmaRefGuidFac = null;
            strFamArg.vlFmaNoEnregCol = null;
            strFamArg.vszFmaRefGuidCol = null;
            strFamArg.vFmaDateEnvoiMail = null;
            strFamArg.vszFmaAdresseEmailEnvoi = null;
            strFamArg.vszFmaGuid = null;
            strFamArg.vFmaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactures record. It clears the Grp, Dos, FacVente and Dmo reference pairs,
        /// the date, number and piece, the lock flag, state and payment mode, the due and payment
        /// dates, the reglement settings, the account and section, the avoir and acompte flags and
        /// amounts, the foreign-currency label and rate, the prelevement members, the
        /// calculated-data flags, viFacPdfFactureElectronique and the journal code. A number of
        /// 1024 reads null, so no numbering from the earlier invoice remains.
        /// </summary>
        public void RazStruTableFactures(TableFactures strFacArg)
        {
            strFacArg.vlFacNoEnreg = null;
            strFacArg.vlFacRegroupement = null;
            strFacArg.vlFacNoEnregGrp = null;
            strFacArg.vszFacRefGuidGrp = null;
            strFacArg.vlFacNoEnregDos = null;
            strFacArg.vszFacRefGuidDos = null;
            strFacArg.vFacDate = null;
            strFacArg.vlFacNumeroFacture = null;
            strFacArg.vszFacNumeroPiece = null;
            strFacArg.viFacVerrouillee = null;
            strFacArg.vszFacEtat = null;
            strFacArg.vszFacModeReglement = null;
            strFacArg.vFacDateEcheance = null;
            strFacArg.vFacDateReglement = null;
            strFacArg.viFacLimiterFraisComplAuxFO_AC = null;
            strFacArg.viFacManuelle = null;
            strFacArg.viFacRegltDeCeMois = null;
            strFacArg.viFacRegltEchJourDateFacture = null;
            strFacArg.vlFacRegltDelaiReglement = null;
            strFacArg.vlFacRegltDateReglement = null;
            strFacArg.vszFacCompteClient = null;
            strFacArg.vszFacCodeSectionAnalytique = null;
            strFacArg.viFacRepriseAN = null;
            strFacArg.viFacMoyPai100 = null;
            strFacArg.viFacImprAnnexeRARAFO = null;
            strFacArg.vlFacNombreEcheance = null;
            strFacArg.vszFacTypeEcheance = null;
            strFacArg.vlFacNbreJoursMoisSemEcheance = null;
            strFacArg.viFacAvecNoTVAIntra = null;
            strFacArg.viFacAvoir = null;
            strFacArg.viFacAcompte = null;
            strFacArg.viFacLigneFactureTPSansNomCollabo = null;
            strFacArg.vszFacInformationsBancaires = null;
            strFacArg.viFacDatasCalculeesRenseignees = null;
            strFacArg.viFacDatasCalculeesFactureTVA = null;
            strFacArg.vlfFacMontantAcompteEnDeviseEtrangere = null;
            strFacArg.vlfFacMontantAcompte = null;
            strFacArg.vszFacLibelleAcompte = null;
            strFacArg.vlfFacTauxConversionDeviseEtrangere = null;
            strFacArg.vszFacLibelleDeviseEtrangere = null;
            strFacArg.vlfFacImputationAvoirPrlvt = null;
            strFacArg.viFacFactureNonPrelevee = null;
            strFacArg.viFacPdfFactureElectronique = null;
            strFacArg.vszFacCodeJournalComptabilisation = null;
            strFacArg.vlFacNoEnregFacVente = null;
            strFacArg.vszFacRefGuidFacVente = null;
            strFacArg.vlFacNoEnregDmo = null;
            strFacArg.vszFacRefGuidDmo = null;
            strFacArg.vszFacGuid = null;
            strFacArg.vFacTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureImpr record: the Fac pair, the HT, TVA, TTC and due totals, the
        /// three acompte amounts, the reglement condition and millesime, the bank, address and
        /// client strings, the TVA mode and capital label, the echeancier and amount-in-words
        /// strings, the SEPA mandate reference and date, the GUID and the timestamp. Most text
        /// members share their endings with RazStruTableTempFactureImpr; the three Acompte amounts
        /// have no counterpart there.
        /// </summary>
        public void RazStruTableFactureImpr(TableFactureImpr strFaiArg)
        {
            strFaiArg.vlFaiNoEnreg = null;
            strFaiArg.vlFaiNoEnregFac = null;
            strFaiArg.vszFaiRefGuidFac = null;
            strFaiArg.vlfFaiMontantTotalHT = null;
            strFaiArg.vlfFaiMontantTotalTVA = null;
            strFaiArg.vlfFaiMontantTotalTTC = null;
            strFaiArg.vlfFaiMontantDu = null;
            strFaiArg.vlfFaiMontantTVAAcompte = null;
            strFaiArg.vlfFaiMontantTTCAcompte = null;
            strFaiArg.vlfFaiMontantHTAcompte = null;
            strFaiArg.vszFaiConditionReglement = null;
            strFaiArg.vszFaiMillesime = null;
            strFaiArg.vszFaiNomBanqueDossier = null;
            strFaiArg.vszFaiAdresseBanqueDossier = null;
            strFaiArg.vszFaiIBANFormate = null;
            strFaiArg.vszFaiRIBFormate = null;
            strFaiArg.vszFaiAdresse1 = null;
            strFaiArg.vszFaiAdresse2 = null;
            strFaiArg.vszFaiAdresse3 = null;
            strFaiArg.vszFaiCodePostal = null;
            strFaiArg.vszFaiVille = null;
            strFaiArg.vszFaiLibellePays = null;
            strFaiArg.vszFaiRaisonSocialeDossier = null;
            strFaiArg.vszFaiActiviteClient = null;
            strFaiArg.vszFaiNoTVAIntraClient = null;
            strFaiArg.vszFaiModeTVA = null;
            strFaiArg.vszFaiLibelleSocieteCapitalEuros = null;
            strFaiArg.vszFaiEcheancier12Mois = null;
            strFaiArg.vszFaiTotalTTCLettre = null;
            strFaiArg.vszFaiMontantDuLettre = null;
            strFaiArg.vszFaiRUMMandatSepa = null;
            strFaiArg.vFaiDateSignatureMandatSepa = null; 
            strFaiArg.vszFaiGuid = null;
            strFaiArg.vFaiTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureImprDevise record: the number, the Fac pair, the HT, TVA, TTC and
        /// due totals, the three acompte amounts, the two amount-in-words strings, the GUID and the
        /// timestamp. Its amount members share their endings with those in RazStruTableFactureImpr,
        /// but each record is cleared by its own method, so resetting one leaves the other
        /// untouched.
        /// </summary>
        public void RazStruTableFactureImprDevise(TableFactureImprDevise strFidArg)
        {
            strFidArg.vlFidNoEnreg = null;
            strFidArg.vlFidNoEnregFac = null;
            strFidArg.vszFidRefGuidFac = null;
            strFidArg.vlfFidMontantTotalHT = null;
            strFidArg.vlfFidMontantTotalTVA = null;
            strFidArg.vlfFidMontantTotalTTC = null;
            strFidArg.vlfFidMontantDu = null;
            strFidArg.vlfFidMontantTVAAcompte = null;
            strFidArg.vlfFidMontantTTCAcompte = null;
            strFidArg.vlfFidMontantHTAcompte = null;
            strFidArg.vszFidTotalTTCLettre = null;
            strFidArg.vszFidMontantDuLettre = null;
            strFidArg.vszFidGuid = null;
            strFidArg.vFidTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureLibelleImpr record: the number, Fac pair, title, label, comment,
        /// footer, vszFliInformationsGeneralesFacture, GUID and timestamp. A title held before the
        /// call reads null afterwards. If these are strings, string.Concat of title and label
        /// treats the null title as empty.
        /// </summary>
        public void RazStruTableFactureLibelleImpr(TableFactureLibelleImpr strFliArg)
        {
            strFliArg.vlFliNoEnreg = null;
            strFliArg.vlFliNoEnregFac = null;
            strFliArg.vszFliRefGuidFac = null;
            strFliArg.vszFliTitre = null;
            strFliArg.vszFliLibelle = null;
            strFliArg.vszFliCommentaire = null;
            strFliArg.vszFliPiedFacture = null;
            strFliArg.vszFliInformationsGeneralesFacture = null;
            strFliArg.vszFliGuid = null;
            strFliArg.vFliTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableLignesFactures record. It clears the Fac, Mis and Cof reference pairs, the
        /// grouping, rank, statistic code and order number, the label, quantity, amount, unit price
        /// and rate, the account and section, three vi flags, the foreign-currency amount, the GUID
        /// and the timestamp. A line of 3 at 40 for 120 reads null in all three afterwards, and
        /// lifted multiplication carries that through as null rather than 0.
        /// </summary>
        public void RazStruTableLignesFactures(TableLignesFactures strLfaArg)
        {
            strLfaArg.vlLfaNoEnreg = null;
            strLfaArg.vlLfaNoEnregFac = null;
            strLfaArg.vszLfaRefGuidFac = null;
            strLfaArg.vlLfaNoEnregMis = null;
            strLfaArg.vszLfaRefGuidMis = null;
            strLfaArg.vlLfaRegroupement = null;
            strLfaArg.vlLfaRang = null;
            strLfaArg.vszLfaCodeStatistique = null;
            strLfaArg.vlLfaNumeroOrdre = null;
            strLfaArg.vszLfaLibelle = null;
            strLfaArg.vlfLfaNombre = null;
            strLfaArg.vlfLfaMontant = null;
            strLfaArg.vlfLfaPrixUnitaire = null;
            strLfaArg.vlfLfaTauxTVA = null;
            strLfaArg.vszLfaCompte = null;
            strLfaArg.vszLfaCodeSectionAnalytique = null;
            strLfaArg.vlLfaNoEnregCof = null;
            strLfaArg.vszLfaRefGuidCof = null;
            strLfaArg.viLfaGenerFactu = null;
            strLfaArg.viLfaImprAnnexe = null;
            strLfaArg.viLfaOrigLigneTP_RAFO = null;
            strLfaArg.vlfLfaMontantEnDeviseEtrangere = null;
            strLfaArg.vszLfaGuid = null;
            strLfaArg.vLfaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableLigFactAcompte record: the number, the Fac and Lfa reference pairs, the
        /// allocated amount and its foreign-currency value, the GUID and the timestamp. An
        /// allocated amount of 75 reads null afterwards. Adding it with lifted addition to an
        /// amount already used gives null.
        /// </summary>
        public void RazStruTableLigFactAcompte(TableLigFactAcompte strLfcArg)
        {
            strLfcArg.vlLfcNoEnreg = null;
            strLfcArg.vlLfcNoEnregFac = null;
            strLfcArg.vszLfcRefGuidFac = null;
            strLfcArg.vlLfcNoEnregLfa = null;
            strLfcArg.vszLfcRefGuidLfa = null;
            strLfcArg.vlfLfcMontantAffecte = null;
            strLfcArg.vlfLfcMontantAffecteEnDeviseEtrangere = null;
            strLfcArg.vszLfcGuid = null;
            strLfcArg.vLfcTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableExercices record: the number, the Dos number, both vszRefGuidDos and
        /// vszExeRefGuidDos, the date range, the lock and closed flags, the default currency, the
        /// analytic flags, the account and journal code sizes, the multi-echeance flag, the two
        /// export date-times, the GUID and the timestamp. Both Dos GUID members are written, so
        /// neither can keep an earlier value after the reset.
        /// </summary>
        public void RazStruTableExercices(TableExercices strExeArg)
        {
            strExeArg.vlExeNoEnreg = null;
            strExeArg.vlExeNoEnregDos = null;
            strExeArg.vszRefGuidDos = null;
            strExeArg.vExeDateDebut = null;
            strExeArg.vExeDateFin = null;
            strExeArg.viExeEstVerrouille = null;
            strExeArg.viExeEstClos = null;
            strExeArg.vszExeMonnaieDefaut = null;
            strExeArg.viExeComptabilisationAnalytique = null;
            strExeArg.viExeComptaAnaSansControle = null;
            strExeArg.vlExeTailleCodeCompte = null;
            strExeArg.vlExeTailleCodeJournal = null;
            strExeArg.viExeSaisieMultiEcheance = null;
            strExeArg.vExeDateHeureExportEcritures = null;
            strExeArg.vExeDateHeureExportComptes = null;
            strExeArg.vszExeRefGuidDos = null;
            strExeArg.vszExeGuid = null;
            strExeArg.vExeTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableGroupeLibelle record: the Grp pair, the avoir and facture titles, the
        /// facture label, the general information text, the footer, the GUID and the timestamp.
        /// vszGrlTitreAvoir and vszGrlTitreFacture are both cleared, so a choice between them
        /// afterwards returns null either way.
        /// </summary>
        public void RazStruTableGroupeLibelle(TableGroupeLibelle strGrlArg)
        {
            strGrlArg.vlGrlNoEnregGrp = null;
            strGrlArg.vszGrlRefGuidGrp = null;
            strGrlArg.vszGrlTitreAvoir = null;
            strGrlArg.vszGrlTitreFacture = null;
            strGrlArg.vszGrlLibelleFacture = null;
            strGrlArg.vszGrlInformationsGeneralesFacture = null;
            strGrlArg.vszGrlPiedFacture = null;
            strGrlArg.vszGrlGuid = null;
            strGrlArg.vGrlTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableFactureLibelle record: the number, Fac pair, title, label, comment,
        /// footer, accounting label, error text, prelevement comment, GUID and timestamp.
        /// vszFabErreur is cleared too, so an error message from an earlier use does not show on a
        /// reused object, and a test for a non-null error finds none.
        /// </summary>
        public void RazStruTableFactureLibelle(TableFactureLibelle strFabArg)
        {
            strFabArg.vlFabNoEnreg = null;
            strFabArg.vlFabNoEnregFac = null;
            strFabArg.vszFabRefGuidFac = null;
            strFabArg.vszFabTitre = null;
            strFabArg.vszFabLibelle = null;
            strFabArg.vszFabCommentaire = null;
            strFabArg.vszFabPiedFacture = null;
            strFabArg.vszFabLibelleComptabilisation = null;
            strFabArg.vszFabErreur = null;
            strFabArg.vszFabCommentairePrlvt = null;
            strFabArg.vszFabGuid = null;
            strFabArg.vFabTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierLibelle record: the number, Dos pair, facture and avoir titles, the
        /// header lines vszDolEntiteEnteteFacture1 to 4, the forfait and TP labels, the footer, the
        /// general information, the GUID and the timestamp. The four header lines are separate
        /// members, so a further header added to the type would not be cleared until it gets its
        /// own line here.
        /// </summary>
        public void RazStruTableDossierLibelle(TableDossierLibelle strDolArg)
        {
            strDolArg.vlDolNoEnreg = null;
            strDolArg.vlDolNoEnregDos = null;
            strDolArg.vszDolRefGuidDos = null;
            strDolArg.vszDolEntiteIntituleFacture = null;
            strDolArg.vszDolEntiteIntituleAvoir = null;
            strDolArg.vszDolEntiteEnteteFacture1 = null;
            strDolArg.vszDolEntiteEnteteFacture2 = null;
            strDolArg.vszDolEntiteEnteteFacture3 = null;
            strDolArg.vszDolEntiteEnteteFacture4 = null;
            strDolArg.vszDolEntiteLibelleForfait = null;
            strDolArg.vszDolEntiteLibelleTP = null;
            strDolArg.vszDolEntitePiedFacture = null;
            strDolArg.vszDolEntiteInformationsGeneralesFacture = null;
            strDolArg.vszDolGuid = null;
            strDolArg.vDolTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableMissionLibelle record. It clears vlMilNoEnregMis first and vlMilNoEnreg
        /// last, with the four invoice text strings, GUID, timestamp and vszMilRefGuidMis in
        /// between. No assignment depends on another, so the placement does not matter. The title,
        /// label, comment and footer all become null together.
        /// </summary>
        public void RazStruTableMissionLibelle(TableMissionLibelle strMilArg)
        {
            strMilArg.vlMilNoEnregMis = null;
            strMilArg.vszMilTitreFacture = null;
            strMilArg.vszMilLibelleFacture = null;
            strMilArg.vszMilCommentaireFacture = null;
            strMilArg.vszMilPiedFacture = null;
            strMilArg.vszMilGuid = null;
            strMilArg.vMilTimeStamp = null;
            strMilArg.vszMilRefGuidMis = null;
            strMilArg.vlMilNoEnreg = null;
        }

        /// <summary>
        /// Resets a TableDossierSuppl record. After the Dos pair and the signatory Col pair, it
        /// clears the reglement, AGA, CGA and periodicity strings and the relance and valuation
        /// members. Then come the runs of viDopObligSoc, viDopObligSte and viDopObligFisc flags,
        /// the six viDopCalculObligation flags, the GUID and timestamp, and finally the extraction
        /// members. Each flag has its own line, so a flag added to the type must also be added here
        /// or it keeps its value.
        /// </summary>
        public void RazStruTableDossierSuppl(TableDossierSuppl strDopArg)
        {
            strDopArg.vlDopNoEnregDos = null;
            strDopArg.vszDopRefGuidDos = null;
            strDopArg.vlDopNoEnregColExpertComptableSignataire = null;
            strDopArg.vszDopRefGuidColExpertComptableSignataire = null;
            strDopArg.vszDopModeReglement = null;
            strDopArg.vlfDopTempsAPrevoir = null;
            strDopArg.vszDopNomAGA = null;
            strDopArg.vszDopNomCGA = null;
            strDopArg.vszDopNomJuridiqueExterne = null;
            strDopArg.vszDopPeriodiciteTenueComplete = null;
            strDopArg.vszDopPeriodiciteChargesSociales = null;
            strDopArg.vszDopPeriodiciteTVA = null;
            strDopArg.vlfDopNombreSituation = null;
            strDopArg.vszDopStatutFiscalImpotsDirects = null;
            strDopArg.vszDopImprFactNiveauRegroupementTotal = null;
            strDopArg.vszDopImprFactNiveauRegroupementDetail = null;
            strDopArg.viDopAvecActiviteDansAdresseFacture = null;
            strDopArg.vszDopDelaiReglementFacture = null;
            strDopArg.vszDopDateReglementFacture = null;
            strDopArg.vlfDopPrixVenteHoraireTempsBudgets = null;
            strDopArg.vlfDopPrixDeVenteBudgeteSurLeDossier = null;
            strDopArg.vlfDopDelaiReglementRelance = null;
            strDopArg.vlfDopNiveauRelance = null;
            strDopArg.vDopDateRelance = null;
            strDopArg.vDopDateValidationValorisation = null;
            strDopArg.viDopAffMessComptaAnalytiqueNon = null;
            strDopArg.vlfDopObligSocNbSalaries = null;
            strDopArg.viDopObligSocDecalagePaie = null;
            strDopArg.vszDopObligSocJourVersementSalaire = null;
            strDopArg.viDopObligSocOptionVersementMensuel = null;
            strDopArg.viDopObligSocEntrepriseTravailTemporaire = null;
            strDopArg.viDopObligSocRattachementDecalagePaie = null;
            strDopArg.viDopObligSocVrpMonoCarte = null;
            strDopArg.viDopObligSocVrpMultiCarte = null;
            strDopArg.viDopObligSocPrevoyanceCadresObligatoire = null;
            strDopArg.viDopObligSocPrevoyanceCadresNonCadresFacultative = null;
            strDopArg.viDopObligSocMutuelle = null;
            strDopArg.viDopObligSocRetraiteCapitalisationArt82 = null;
            strDopArg.viDopObligSocRetraiteCapitalisationArt83 = null;
            strDopArg.viDopObligSocVersement1PourCentCDD = null;
            strDopArg.viDopObligSocSoumisCotisationsTNS = null;
            strDopArg.viDopObligSteSuperieurOuEgal300Salaries = null;
            strDopArg.viDopObligSteCASuperieurOuEgal18000KE = null;
            strDopArg.viDopObligSteConsolidee = null;
            strDopArg.viDopObligSteADirectoire = null;
            strDopArg.viDopObligSteCotee = null;
            strDopArg.viDopObligSteAvecCommissaireAuxComptes = null;
            strDopArg.viDopObligFiscCIF = null;
            strDopArg.viDopObligFiscCIR = null;
            strDopArg.viDopObligFiscOGA = null;
            strDopArg.vszDopObligFiscTaxeSalaires = null;
            strDopArg.viDopObligFiscDAS2 = null;
            strDopArg.viDopObligFiscTaxeProfessionnelle = null;
            strDopArg.viDopObligFiscTVTS = null;
            strDopArg.viDopObligFiscTaxeDifferentielleAutomobileVignette = null;
            strDopArg.viDopObligFiscTaxeCA_ORGANIC = null;
            strDopArg.viDopObligFiscBureauxIDF = null;
            strDopArg.viDopObligFiscContratPret = null;
            strDopArg.viDopObligFiscRevenusMobiliersOperationsMobilieres = null;
            strDopArg.viDopObligFiscPrelevementLiberatoireRetenueSource = null;
            strDopArg.viDopObligFiscRetenueSourceRevenusObligations = null;
            strDopArg.viDopObligFiscRetenueSourceEntrepriseEtrangere = null;
            strDopArg.viDopObligFiscISF = null;
            strDopArg.vszDopObligFiscOptionTVA = null;
            strDopArg.viDopObligFiscQuantiemeTVA = null;
            strDopArg.viDopObligFiscDEB = null;
            strDopArg.vszDopObligFiscPaiementIR = null;
            strDopArg.viDopCalculObligationComptable = null;
            strDopArg.viDopCalculObligationMemoPersonnel = null;
            strDopArg.viDopCalculObligationJuridique = null;
            strDopArg.viDopCalculObligationFiscale = null;
            strDopArg.viDopCalculObligationSocialeSalaries = null;
            strDopArg.viDopCalculObligationSocialeTNS = null;
            strDopArg.vszDopGuid = null;
            strDopArg.vDopTimeStamp = null;
            // The extraction date, reintegration date and extractor code come after the timestamp
            // but are cleared as well, so a reused object shows no earlier extraction.
            strDopArg.vDopDateExtraction = null;
            strDopArg.vDopDateReintegration = null;
            strDopArg.vszDopCodeCollaboExtracteur = null;
        }

        /// <summary>
        /// Resets a TableJournaux record: the number, Exe pair, journal code, date, default
        /// currency, read-only and closed flags, label, default account, Prd pair, GUID and
        /// timestamp. viJouLectureSeule and viJouClos both become null. If they are nullable
        /// numbers, a check for a writable journal that compares either one to 0 fails on a reset
        /// object.
        /// </summary>
        public void RazStruTableJournaux(TableJournaux strJouArg)
        {
            strJouArg.vlJouNoEnreg = null;
            strJouArg.vlJouNoEnregExe = null;
            strJouArg.vszJouRefGuidExe = null;
            strJouArg.vszJouCodeJournal = null;
            strJouArg.vJouDate = null;
            strJouArg.vszJouMonnaieDefaut = null;
            strJouArg.viJouLectureSeule = null;
            strJouArg.viJouClos = null;
            strJouArg.vszJouLibelle = null;
            strJouArg.vszJouCompteDefaut = null;
            strJouArg.vlJouNoEnregPrd = null;
            strJouArg.vszJouRefGuidPrd = null;
            strJouArg.vszJouGuid = null;
            strJouArg.vJouTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierRelance record: the number, the Dos pair, the releve header and
        /// footer, and the three numbered header-and-footer pairs for relance 1, 2 and 3. Every
        /// text member becomes null, so a lookup that picks pair 2 gets null for both the header
        /// and the footer.
        /// </summary>
        public void RazStruTableDossierRelance(TableDossierRelance strDorArg)
        {
            strDorArg.vlDorNoEnreg = null;
            strDorArg.vlDorNoEnregDos = null;
            strDorArg.vszDorRefGuidDos = null;
            strDorArg.vszDorEnteteReleve = null;
            strDorArg.vszDorPiedReleve = null;
            strDorArg.vszDorEnteteRelance1 = null;
            strDorArg.vszDorPiedRelance1 = null;
            strDorArg.vszDorEnteteRelance2 = null;
            strDorArg.vszDorPiedRelance2 = null;
            strDorArg.vszDorEnteteRelance3 = null;
            strDorArg.vszDorPiedRelance3 = null;
        }

        /// <summary>
        /// Resets a TableHistoPuissFiscaleVehic record: the number, Dos and Prd pairs, date range,
        /// vlfHpfPrixRevientKilometrique, GUID and timestamp. A cost of 0.5 per kilometre reads
        /// null afterwards, so 200 kilometres times that cost gives null under lifted arithmetic,
        /// not 100.
        /// </summary>
        public void RazStruTableHistoPuissFiscaleVehic(TableHistoPuissFiscaleVehic strHpfArg)
        {
            strHpfArg.vlHpfNoEnreg = null;
            strHpfArg.vlHpfNoEnregDos = null;
            strHpfArg.vszHpfRefGuidDos = null;
            strHpfArg.vlHpfNoEnregPrd = null;
            strHpfArg.vszHpfRefGuidPrd = null;
            strHpfArg.vHpfDateDebut = null;
            strHpfArg.vHpfDateFin = null;
            strHpfArg.vlfHpfPrixRevientKilometrique = null;
            strHpfArg.vszHpfGuid = null;
            strHpfArg.vHpfTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableHistoCollaborateur record: the number, date range, hourly cost and sale
        /// price, Prd pair, cost per kilometre, station number, valuation coefficient, vehicle
        /// type, registration string, GUID and timestamp. With the coefficient null, a sale price
        /// of 60 scaled by it under lifted arithmetic gives null rather than 60.
        /// </summary>
        public void RazStruTableHistoCollaborateur(TableHistoCollaborateur strHcoArg)
        {
            strHcoArg.vlHcoNoEnreg = null;
            strHcoArg.vHcoDateDebut = null;
            strHcoArg.vHcoDateFin = null;
            strHcoArg.vlfHcoPrixRevientHoraire = null;
            strHcoArg.vlfHcoPrixVenteHoraire = null;
            strHcoArg.vlHcoNoEnregPrd = null;
            strHcoArg.vszHcoRefGuidPrd = null;
            strHcoArg.vlfHcoPrixRevientKilometrique = null;
            strHcoArg.vszHcoNumeroPoste = null;
            strHcoArg.vlfHcoCoefficientValorisation = null;
            strHcoArg.vszHcoTypeVehicule = null;
            strHcoArg.vszHcoNumeroMineralogique = null;
            strHcoArg.vszHcoGuid = null;
            strHcoArg.vHcoTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableProduits record: the number, product code, Caf pair, label, non-billable
        /// flag, TVA rate, account and section, vlPrdNoEnregFam, colour, the vi flags including the
        /// absence ones, a paye code string, viPrdFDAvecCompteAuxiliaire, timestamp,
        /// vszPrdRefGuidFam and GUID. The Fam number and Fam GUID sit far apart in the list, but
        /// both are cleared, so the Fam link is dropped on both sides.
        /// </summary>
        public void RazStruTableProduits(TableProduits strPrdArg)
        {
            strPrdArg.vlPrdNoEnreg = null;
            strPrdArg.vszPrdCodeProduit = null;
            strPrdArg.vlPrdNoEnregCaf = null;
            strPrdArg.vszPrdRefGuidCaf = null;
            strPrdArg.vszPrdLibelleProduit = null;
            strPrdArg.viPrdNonFacturable = null;
            strPrdArg.vlfPrdTauxTva = null;
            strPrdArg.vszPrdCompte = null;
            strPrdArg.vszPrdCodeSectionAnalytique = null;
            strPrdArg.vlPrdNoEnregFam = null;
            strPrdArg.vlPrdCouleurProduit = null;
            strPrdArg.viPrdFacturationSansTVA = null;
            strPrdArg.viPrdVerrou = null;
            strPrdArg.viPrdTypeExterne = null;
            strPrdArg.viPrdLettreDeMission = null;
            strPrdArg.viPrdArchiveInvisible = null;
            strPrdArg.viPrdActiviteEspaceExpert = null;
            strPrdArg.viPrdEvenementEspaceExpert = null;
            strPrdArg.viPrdVerrouilleEspaceExpert = null;
            strPrdArg.viPrdMotifAbsenceJourFerie = null;
            strPrdArg.viPrdMotifAbsenceCongePaye = null;
            strPrdArg.viPrdMotifAbsenceRTT = null;
            strPrdArg.viPrdMotifAbsence = null;
            strPrdArg.viPrdMotifAbsenceDemiJournee = null;
            strPrdArg.viPrdMotifAbsenceJournee = null;
            strPrdArg.viPrdMotifAbsenceAfficherListe = null;
            strPrdArg.vszPrdCodePayeCoala = null;
            strPrdArg.viPrdFDAvecCompteAuxiliaire = null;
            strPrdArg.vPrdTimeStamp = null;
            strPrdArg.vszPrdRefGuidFam = null;
            strPrdArg.vszPrdGuid = null;
        }

        /// <summary>
        /// Resets a TableProduitTer record. Its members run from the Prd and PrdRegrpt pairs,
        /// through the reglement settings, the devis, valuation and Nam type flags, the signet
        /// members and more reference pairs, to the Mic, Mbu and Col pairs, vlPteQuantieme, GUID
        /// and timestamp. Each reference is cleared on both its number side and its GUID side. A
        /// value of 30 in vlPteNombreSecondesParOperationDevis reads null, so 40 operations times
        /// it gives null rather than 1200.
        /// </summary>
        public void RazStruTableProduitTer(TableProduitTer strPteArg)
        {
            strPteArg.vlPteNoEnreg = null;
            strPteArg.vlPteNoEnregPrd = null;
            strPteArg.vszPteRefGuidPrd = null;
            strPteArg.vlPteNoEnregPrdRegrpt = null;
            strPteArg.vszPteRefGuidPrdRegrpt = null;
            strPteArg.vszPteRegltModeReglement = null;
            strPteArg.vlPteRegltDelaiReglement = null;
            strPteArg.vlPteRegltDateReglement = null;
            strPteArg.viPteRegltDeCeMois = null;
            strPteArg.viPteRegltEchJourDateFacture = null;
            strPteArg.vlPteRegltJourFacturation = null;
            strPteArg.vlPteRegltNombreEcheance = null;
            strPteArg.vszPteRegltTypeEcheance = null;
            strPteArg.vlPteRegltNbreJoursMoisSemEcheance = null;
            strPteArg.vszPteRegltInformationsBancaires = null;
            strPteArg.vszPteCommentaire = null;
            strPteArg.vlfPteNombreStandardLettreMission = null;
            strPteArg.vlfPteQuantiteForfaitActiviteLettreMission = null;
            strPteArg.vlfPteValeurCoefficientCritereQualitat = null;
            strPteArg.viPteProduitCreeAutomatiquement = null;
            strPteArg.viPteFormeJuridiqueSocietaire = null;
            strPteArg.viPteTypeAssembleeGenerale = null;
            strPteArg.viPteTypeSaisieTVA = null;
            strPteArg.viPteTypeLiasseFiscale = null;
            strPteArg.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = null;
            strPteArg.viPteEtatDevisProjet = null;
            strPteArg.viPteEtatDevisPresentation = null;
            strPteArg.viPteEtatDevisLettreMission = null;
            strPteArg.viPteModeValorisationActivite = null;
            strPteArg.viPteModeValorisationCollaborateur = null;
            strPteArg.viPteModeValorisationNiveau = null;
            strPteArg.viPteValorProdRegrptSeulesDonneesProduitRegroupement = null;
            strPteArg.viPteValorProdRegrptPrixQteSommeProduitsARegrouper = null;
            strPteArg.viPteValorProdRegrptQtesProduitsARegrouper = null;
            strPteArg.viPteTypeFactureVentesEcritureNam = null;
            strPteArg.viPteTypeFactureAchatsEcritureNam = null;
            strPteArg.viPteTypeFactureFraisGenerauxEcritureNam = null;
            strPteArg.viPteTypeFactureBanqueEcritureNam = null;
            strPteArg.viPteTypeFactureCaisseEcritureNam = null;
            strPteArg.viPteTypeEcritureNamSalaires = null;
            strPteArg.viPteTypeEcritureNamRevision = null;
            strPteArg.viPteTypeEcritureNamAnouveaux = null;
            strPteArg.viPteTypeEcritureNamAutres = null;
            strPteArg.viPteTypeEcritureNamChevauchement = null;
            strPteArg.viPteTypeEcritureNamSituation = null;
            strPteArg.viPteTypeEcritureNamDotations = null;
            strPteArg.vlPteFieldForOrderBy = null;
            strPteArg.vszPteEmplacementSignetNam = null;
            strPteArg.vlPteNoEnregPrdQualitatifNam = null;
            strPteArg.vszPteRefGuidPrdQualitatifNam = null;
            strPteArg.viPtePrestationEffectueeParClientDevis = null;
            strPteArg.viPtePrestationLieeLogicielComptabilite = null;
            strPteArg.viPteLogicielComptabiliteDonneesRecuperables = null;
            strPteArg.vlPteNombreSecondesParOperationDevis = null;
            strPteArg.viPteForfaitActivite = null;
            strPteArg.vlPteNoEnregPrdQualification = null;
            strPteArg.vszPteRefGuidPrdQualification = null;
            strPteArg.vlPteNoEnregPrdModeValorisationLM = null;
            strPteArg.vszPteRefGuidPrdModeValorisationLM = null;
            strPteArg.vlPteNoEnregPrdValorProdRegrpt = null;
            strPteArg.vszPteRefGuidPrdValorProdRegrpt = null;
            strPteArg.vlPteNoEnregPrdTypeFactureNam = null;
            strPteArg.vszPteRefGuidPrdTypeFactureNam = null;
            strPteArg.vlPteNoEnregPrdTypeEcritureNam = null;
            strPteArg.vszPteRefGuidPrdTypeEcritureNam = null;
            strPteArg.viPtePrestationForEnteteDevisDimTravailNam = null;
            strPteArg.viPtePrestationForMissionDevisPrestationNam = null;
            strPteArg.viPteAffectationToAllMissionsDevis = null;
            strPteArg.viPteAffectationToAllModelesDevis = null;
            strPteArg.viPteAjoutAutomPrestationOnModeleDevis = null;
            strPteArg.viPtePrestationDevisNonFacturable = null;
            strPteArg.viPtePrestationAjoutableDansPrestationsMissionDevis = null;
            strPteArg.viPtePrestationProduitRegroupement = null;
            strPteArg.viPtePrestationVisibleInDimTravailDevis = null;
            strPteArg.viPteSignetNamLettreMissionNew = null;
            strPteArg.viPteSignetNamLettreMissionOld = null;
            strPteArg.viPteNatureFluxEdiReplaceFluxPcdtSamePeriod = null;
            strPteArg.viPteSignetPreImprimeSepa = null;
            strPteArg.vszPteSignetNameOldAttributLettreMissionOld = null;
            strPteArg.vlPteNoEnregMic = null;
            strPteArg.vszPteRefGuidMic = null;
            strPteArg.vlPteQuantieme = null;
            strPteArg.vlPteNoEnregMbu = null;
            strPteArg.vszPteRefGuidMbu = null;
            strPteArg.vlPteNoEnregCol = null;
            strPteArg.vszPteRefGuidCol = null;
            strPteArg.vszPteGuid = null;
            strPteArg.vPteTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableProduitAutre record: the number, Prd pair, code strings, person and
        /// contact flags, vlPraOrdreStatusFluxEDI, the six viPraEstStatutFluxEDI flags, the
        /// destinataire flags, the other vi switches, the GUID and timestamp, and last
        /// praConcatActiviteLibelle. The six status flags are all null afterwards, so none marks a
        /// status. An order value of 3 becomes null as well.
        /// </summary>
        public void RazStruTableProduitAutre(TableProduitAutre strPraArg)
        {
            strPraArg.vlPraNoEnreg = null;
            strPraArg.vlPraNoEnregPrd = null;
            strPraArg.vszPraRefGuidPrd = null;
            strPraArg.vszPraCodeFormeJuridiqueCoala = null;
            strPraArg.vszPraCodeReferenceAppliFluxEDI = null;
            strPraArg.vszPraCodeAppliFluxEDIForPortailSageEDI = null;
            strPraArg.vszPraCodeReferenceNatureFluxEDI = null;
            strPraArg.viPraEstPersonnePhysique = null;
            strPraArg.viPraEstPersonneMorale = null;
            strPraArg.viPraContactSupprimableWithMongoToSql = null;
            strPraArg.viPraRoleExemplaireUniqueInCpo = null;
            strPraArg.viPraPersonneExemplaireUniqueInCpo = null;
            strPraArg.vlPraOrdreStatusFluxEDI = null;
            strPraArg.viPraEstStatutFluxEDIPublication = null;
            strPraArg.viPraEstStatutFluxEDIGeneration = null;
            strPraArg.viPraEstStatutFluxEDIEnvoi = null;
            strPraArg.viPraEstStatutFluxEDIRemise = null;
            strPraArg.viPraEstStatutFluxEDIAccuse = null;
            strPraArg.viPraEstStatutFluxEDIControle = null;
            strPraArg.viPraAppliFluxForFormatageTiretLibelleNatureFlux = null;
            strPraArg.vszPraAppliFluxLibelleNatureFluxAffiche = null;
            strPraArg.viPraDestinataireFluxEdiOga = null;
            strPraArg.viPraDestinataireFluxEdiBanqueCiale = null;
            strPraArg.viPraDestinataireFluxEdiBanqueDeFrance = null;
            strPraArg.viPraDestinataireFluxEdiDGFiP = null;
            strPraArg.viPraNatureFluxEdiDestinataireDefini = null;
            strPraArg.viPraRoleContactEstGlobalForSQL = null;
            strPraArg.viPraOrigLigneComptableSaisieManuelle = null;
            strPraArg.viPraAppliFluxEdiGetInfoPaiementFiscal = null;
            strPraArg.vszPraGuid = null;
            strPraArg.vPraTimeStamp = null;
            strPraArg.praConcatActiviteLibelle = null;
        }

        /// <summary>
        /// Resets a TableParametreGI record: the number, the parameter code, and one value slot
        /// each for string, real, int, numeric, small int and date-time. Every value slot is null
        /// afterwards, so reading any of them gives no value until the slot in use is filled again.
        /// </summary>
        public void RazStruTableParametreGI(TableParametreGI strJalterioArg)
        {
            strJalterioArg.vlJalterioNoEnreg = null;
            strJalterioArg.vszJalterioCodeParametre = null;
            strJalterioArg.vszJalterioValeurChaine = null;
            strJalterioArg.vlfJalterioValeurReal = null;
            strJalterioArg.vlJalterioValeurInt = null;
            strJalterioArg.vlfJalterioValeurNumeric = null;
            strJalterioArg.viJalterioValeurSmallInt = null;
            strJalterioArg.vJalterioValeurDateTime = null;
        }

        /// <summary>
        /// Resets a TableDossierCompteClient record: the number, the account and section, their
        /// ForFD variants, the DosDossier and DosEntite numbers and GUIDs, and two sets of SEPA
        /// mandate number, signature date and ponctuel flag, one set ending in GesCab and one
        /// ending in Paye. Both mandate sets are cleared, so neither keeps a number or a date from
        /// an earlier use.
        /// </summary>
        public void RazStruTableDossierCompteClient(TableDossierCompteClient strDccArg)
        {
            strDccArg.vlDccNoEnreg = null;
            strDccArg.vszDccCompte = null;
            strDccArg.vszDccCodeSectionAnalytique = null;
            strDccArg.vszDccCompteForFD = null;
            strDccArg.vszDccCodeSectionAnalytiqueForFD = null;
            strDccArg.vlDccNoEnregDosDossier = null;
            strDccArg.vlDccNoEnregDosEntite = null;
            strDccArg.vszDccRefGuidDosDossier = null;
            strDccArg.vszDccRefGuidDosEntite = null;
            strDccArg.vszDccNumeroMandatSEPAGesCab = null;
            strDccArg.vDccDateSignatureSEPAGesCab = null;
            strDccArg.viDccMandatPonctuelSEPAGesCab = null;
            strDccArg.vszDccNumeroMandatSEPAPaye = null;
            strDccArg.vDccDateSignatureSEPAPaye = null;
            strDccArg.viDccMandatPonctuelSEPAPaye = null;
        }

        /// <summary>
        /// Resets a TableGroupeCompte record: the number, the Grp and Caf pairs, the account, the
        /// section, the GUID and the timestamp. With both pairs null, the account and section
        /// strings are no longer tied to any Grp or Caf value.
        /// </summary>
        public void RazStruTableGroupeCompte(TableGroupeCompte strGrcArg)
        {
            strGrcArg.vlGrcNoEnreg = null;
            strGrcArg.vlGrcNoEnregGrp = null;
            strGrcArg.vszGrcRefGuidGrp = null;
            strGrcArg.vlGrcNoEnregCaf = null;
            strGrcArg.vszGrcRefGuidCaf = null;
            strGrcArg.vszGrcCompte = null;
            strGrcArg.vszGrcCodeSectionAnalytique = null;
            strGrcArg.vszGrcGuid = null;
            strGrcArg.vGrcTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierOrdreRegle record: the number, the Dos and Caf pairs,
        /// vlDoeNumeroOrdre, the GUID and the timestamp. An order number of 2 reads null
        /// afterwards. If it is an int?, sorting reused rows by it with the default comparer puts
        /// null before 1.
        /// </summary>
        public void RazStruTableDossierOrdreRegle(TableDossierOrdreRegle strDoeArg)
        {
            strDoeArg.vlDoeNoEnreg = null;
            strDoeArg.vlDoeNoEnregDos = null;
            strDoeArg.vszDoeRefGuidDos = null;
            strDoeArg.vlDoeNoEnregCaf = null;
            strDoeArg.vszDoeRefGuidCaf = null;
            strDoeArg.vlDoeNumeroOrdre = null;
            strDoeArg.vszDoeGuid = null;
            strDoeArg.vDoeTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierCompte record: the number, the Dos and Caf pairs, the account, the
        /// section, the GUID and the timestamp. It clears the same kinds of members as
        /// RazStruTableGroupeCompte, with Dos in place of Grp.
        /// </summary>
        public void RazStruTableDossierCompte(TableDossierCompte strDceArg)
        {
            strDceArg.vlDceNoEnreg = null;
            strDceArg.vlDceNoEnregDos = null;
            strDceArg.vszDceRefGuidDos = null;
            strDceArg.vlDceNoEnregCaf = null;
            strDceArg.vszDceRefGuidCaf = null;
            strDceArg.vszDceCompte = null;
            strDceArg.vszDceCodeSectionAnalytique = null;
            strDceArg.vszDceGuid = null;
            strDceArg.vDceTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierVerrou record: the number, Dos pair, date range, viDvrCloture,
        /// civility string, capital, budgeted price, situation count, planned hours, two
        /// periodicity strings, GUID and timestamp. Planned hours of 35 and a budgeted price of
        /// 2100 read null afterwards, so a rate of 60 per hour can no longer be derived from the
        /// reset object.
        /// </summary>
        public void RazStruTableDossierVerrou(TableDossierVerrou strDvrArg)
        {
            strDvrArg.vlDvrNoEnreg = null;
            strDvrArg.vlDvrNoEnregDos = null;
            strDvrArg.vszDvrRefGuidDos = null;
            strDvrArg.vDvrDateDebut = null;
            strDvrArg.vDvrDateFin = null;
            strDvrArg.viDvrCloture = null;
            strDvrArg.vszDvrCiviliteInterlocuteurRelance = null;
            strDvrArg.vlfDvrCapitalSocialEuros = null;
            strDvrArg.vlfDvrPrixDeVenteBudgeteSurLeDossier = null;
            strDvrArg.vlfDvrNombreDeSituation = null;
            strDvrArg.vlfDvrNombreHeuresPrevues = null;
            strDvrArg.vszDvrPeriodiciteTenueComplete = null;
            strDvrArg.vszDvrPeriodiciteChargesSociales = null;
            strDvrArg.vszDvrGuid = null;
            strDvrArg.vDvrTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableLibelleZoneLibre record: the number, vlLzlNumeroZoneLibre, its label, the
        /// GUID and the timestamp. A zone number of 7 and its label both read null afterwards, so
        /// the object names no zone until vlLzlNumeroZoneLibre is set again.
        /// </summary>
        public void RazStruTableLibelleZoneLibre(TableLibelleZoneLibre strLzlArg)
        {
            strLzlArg.vlLzlNoEnreg = null;
            strLzlArg.vlLzlNumeroZoneLibre = null;
            strLzlArg.vszLzlLibelleZoneLibre = null;
            strLzlArg.vszLzlGuid = null;
            strLzlArg.vLzlTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDroitUtilisateur record: the number, the application and sub-application
        /// codes, the Col pair, viBvcValeurBoolean, viBvcAucunDroit, viBvcLecture and
        /// viBvcTousDroits, then the GUID and timestamp. All four vi members are null afterwards,
        /// so code that picks a level from the first flag found at 1 finds none.
        /// </summary>
        public void RazStruTableDroitUtilisateur(TableDroitUtilisateur strBvcArg)
        {
            strBvcArg.vlBvcNoEnreg = null;
            strBvcArg.vszBvcCodeApplication = null;
            strBvcArg.vszBvcCodeSousApplication = null;
            strBvcArg.vlBvcNoEnregCol = null;
            strBvcArg.vszBvcRefGuidCol = null;
            strBvcArg.viBvcValeurBoolean = null;
            strBvcArg.viBvcAucunDroit = null;
            strBvcArg.viBvcLecture = null;
            strBvcArg.viBvcTousDroits = null;
            strBvcArg.vszBvcGuid = null;
            strBvcArg.vBvcTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDossierMail record. It clears two parallel sets, one ending in MailFacture
        /// and one ending in MailRelRel: the priority, receipt and read flags, the preview flag,
        /// the signature path, the subject and body text, and the font name and size. The Facture
        /// set also has the address and the facture and avoir names. A font size of 10 in either
        /// set reads null, so a font built from it has no size until one is assigned.
        /// </summary>
        public void RazStruTableDossierMail(TableDossierMail strDmaArg)
        {
            strDmaArg.vlDmaNoEnreg = null;
            strDmaArg.vlDmaNoEnregDos = null;
            strDmaArg.vszDmaRefGuidDos = null;
            strDmaArg.viDmaPrioriteHauteMailFacture = null;
            strDmaArg.viDmaAccuseReceptionMailFacture = null;
            strDmaArg.viDmaAccuseLectureMailFacture = null;
            strDmaArg.viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe = null;
            strDmaArg.vszDmaPathFileNameSignatureMailFacture = null;
            strDmaArg.vszDmaTexteObjetMailFacture = null;
            strDmaArg.vszDmaTexteCorpsMailFacture = null;
            strDmaArg.vszDmaAdresseEmailFacture = null;
            strDmaArg.vszDmaNomFactureMailFacture = null;
            strDmaArg.vszDmaNomAvoirMailFacture = null;
            strDmaArg.vszDmaPoliceCaracteresCorpsMailFacture = null;
            strDmaArg.vlfDmaTailleCaracteresCorpsMailFacture = null;
            strDmaArg.viDmaPrioriteHauteMailRelRel = null;
            strDmaArg.viDmaAccuseReceptionMailRelRel = null;
            strDmaArg.viDmaAccuseLectureMailRelRel = null;
            strDmaArg.viDmaVisualiserMailRelRelAvantEnvoi = null;
            strDmaArg.vszDmaPathFileNameSignatureMailRelRel = null;
            strDmaArg.vszDmaTexteObjetMailRelRel = null;
            strDmaArg.vszDmaTexteCorpsMailRelRel = null;
            strDmaArg.vszDmaPoliceCaracteresCorpsMailRelRel = null;
            strDmaArg.vlfDmaTailleCaracteresCorpsMailRelRel = null;
        }

        /// <summary>
        /// Resets a TableTempBudgAct01 record. It clears the station, number and application, the
        /// codes and labels, the numbers and GUIDs for Mbu, Bua, Tag, Mis, Pam, Anp, Bag, Tac and
        /// Prd, the periodicity flags, the dates, minutes and hour totals, the prices and amounts,
        /// the Tag, Tac and Anp done and time-entry flags, the report flags, the colour and the
        /// budget type. A minutes total of 90 and an hour total of 1.5 both read null afterwards,
        /// so neither can be checked against the other.
        /// </summary>
        public void RazStruTableTempBudgAct01(TableTempBudgAct01 strTbaArg)
        {
            strTbaArg.vszTbaNoPoste = null;
            strTbaArg.vlTbaNoEnreg = null;
            strTbaArg.vszTbaCodeApplication = null;
            strTbaArg.vszTbaCodeEntite = null;
            strTbaArg.vszTbaCodeGroupe = null;
            strTbaArg.vszTbaCodeDossier = null;
            strTbaArg.vszTbaCodeMission = null;
            strTbaArg.vszTbaCodeMillesime = null;
            strTbaArg.vszTbaCodeProduit = null;
            strTbaArg.vszTbaTypeProduit = null;
            strTbaArg.vszTbaCodeCollabo = null;
            strTbaArg.vszTbaCodeRespDossier = null;
            strTbaArg.vszTbaCodeExpComptSign = null;
            strTbaArg.vszTbaCodePeriodicite = null;
            strTbaArg.vlTbaNoEnregMbu = null;
            strTbaArg.vlTbaNoEnregBua = null;
            strTbaArg.vlTbaNoEnregTag = null;
            strTbaArg.vlTbaNoEnregMis = null;
            strTbaArg.vlTbaNoEnregPam = null;
            strTbaArg.vlTbaNoEnregAnp = null;
            strTbaArg.vlTbaNoEnregBag = null;
            strTbaArg.vlTbaNoEnregTac = null;
            strTbaArg.vlTbaNoEnregPrd = null;
            strTbaArg.vszTbaRefGuidMbu = null;
            strTbaArg.vszTbaRefGuidBua = null;
            strTbaArg.vszTbaRefGuidTag = null;
            strTbaArg.vszTbaRefGuidMis = null;
            strTbaArg.vszTbaRefGuidPam = null;
            strTbaArg.vszTbaRefGuidAnp = null;
            strTbaArg.vszTbaRefGuidBag = null;
            strTbaArg.vszTbaRefGuidTac = null;
            strTbaArg.vszTbaRefGuidPrd = null;
            strTbaArg.viTbaMbuPeriodicitePonctuelle = null;
            strTbaArg.viTbaMbuPeriodiciteHebdomadaire = null;
            strTbaArg.viTbaMbuPeriodiciteMensuelle = null;
            strTbaArg.viTbaMbuPeriodiciteTrimestrielle = null;
            strTbaArg.viTbaMbuPeriodiciteSemestrielle = null;
            strTbaArg.viTbaMbuPeriodiciteAnnuelle = null;
            strTbaArg.viTbaMbuPeriodiciteDefinieAutomatiquement = null;
            strTbaArg.vszTbaLibellePeriodicite = null;
            strTbaArg.vszTbaLibelleMission = null;
            strTbaArg.vszTbaLibelleEntite = null;
            strTbaArg.vszTbaLibelleGroupe = null;
            strTbaArg.vszTbaLibelleDossier = null;
            strTbaArg.vszTbaLibelleProduit = null;
            strTbaArg.vszTbaLibelleCollabo = null;
            strTbaArg.vszTbaLibelleRespDossier = null;
            strTbaArg.vszTbaLibelleExpComptSign = null;
            strTbaArg.vszTbaLibelleMissionMillesime = null;
            strTbaArg.vszTbaAnpLibelle = null;
            strTbaArg.vTbaDateDebFrm = null;
            strTbaArg.vTbaDateFinFrm = null;
            strTbaArg.vTbaDateDebBua = null;
            strTbaArg.vTbaDateFinBua = null;
            strTbaArg.vlfTbaNbreMinutesBua = null;
            strTbaArg.vlfTbaDureeMinutesTotal = null;
            strTbaArg.vlfTbaHeureDecimaleTotal = null;
            strTbaArg.vlTbaQuantiemeBua = null;
            strTbaArg.vlTbaNoPeriode = null;
            strTbaArg.vszTbaOrigData = null;
            strTbaArg.viTbaDateDecaleeWithCongesPayes = null;
            strTbaArg.viTbaActiviteNonFacturable = null;
            strTbaArg.viTbaActiviteNonPrevue = null;
            strTbaArg.vTbaDateDebBuaCalc = null;
            strTbaArg.vTbaDateFinBuaCalc = null;
            strTbaArg.vTbaDateProdFact = null;
            strTbaArg.vTbaDatePourCumul = null;
            strTbaArg.vlfTbaPrixVenteTotalProBua = null;
            strTbaArg.vlfTbaMontantFacture = null;
            strTbaArg.vlfTbaPrixRevientTotalProBua = null;
            strTbaArg.vlfTbaPrixVenteUnitaireProBua = null;
            strTbaArg.vlfTbaPrixRevientUnitaireProBua = null;
            strTbaArg.vlTbaNbreMinutesTag = null;
            strTbaArg.viTbaTagFait = null;
            strTbaArg.viTbaTagSaisieTemps = null;
            strTbaArg.vlTbaNbreMinutesTac = null;
            strTbaArg.viTbaTacFait = null;
            strTbaArg.viTbaTacSaisieTemps = null;
            strTbaArg.vTbaPamDate = null;
            strTbaArg.vszTbaPamCodeCollabo = null;
            strTbaArg.vszTbaPamLibelleCollabo = null;
            strTbaArg.viTbaActiviteReporteeSurLeMoisDossier = null;
            strTbaArg.viTbaActiviteReporteeSurLeMoisMission = null;
            strTbaArg.vlTbaCouleurProduit = null;
            strTbaArg.vszTbaTypeGestionBudgetMission = null;
            strTbaArg.viTbaAnpFait = null;
            strTbaArg.viTbaAnpSaisieTemps = null;
            strTbaArg.viTbaAnpNonVisible = null;
        }

        /// <summary>
        /// Resets a TableTempBudgAct09 record. It clears the station, number and application,
        /// vlTbmNoEnregTba, the dossier and product codes, the product label and colour, the
        /// quantieme, the numbers and GUIDs for Mis, Bua, Bag, Pam, Mbu and Prd, the budget type,
        /// the periodicity label, and the Pam minutes, state, date, collaborator and report
        /// members. vlTbmNoEnregTba becomes null as well, so no earlier value of it stays on a
        /// reused object.
        /// </summary>
        public void RazStruTableTempBudgAct09(TableTempBudgAct09 strTbmArg)
        {
            strTbmArg.vszTbmNoPoste = null;
            strTbmArg.vlTbmNoEnreg = null;
            strTbmArg.vszTbmCodeApplication = null;
            strTbmArg.vlTbmNoEnregTba = null;
            strTbmArg.vszTbmCodeDossier = null;
            strTbmArg.vszTbmCodeProduit = null;
            strTbmArg.vszTbmLibelleProduit = null;
            strTbmArg.vlTbmCouleurProduit = null;
            strTbmArg.vlTbmQuantiemeBua = null;
            strTbmArg.vlTbmNoEnregMis = null;
            strTbmArg.vlTbmNoEnregBua = null;
            strTbmArg.vlTbmNoEnregBag = null;
            strTbmArg.vlTbmNoEnregPam = null;
            strTbmArg.vlTbmNoEnregMbu = null;
            strTbmArg.vlTbmNoEnregPrd = null;
            strTbmArg.vszTbmRefGuidMis = null;
            strTbmArg.vszTbmRefGuidBua = null;
            strTbmArg.vszTbmRefGuidBag = null;
            strTbmArg.vszTbmRefGuidPam = null;
            strTbmArg.vszTbmRefGuidMbu = null;
            strTbmArg.vszTbmRefGuidPrd = null;
            strTbmArg.vszTbmTypeGestionBudgetMission = null;
            strTbmArg.vszTbmLibellePeriodicite = null;
            strTbmArg.vlTbmPamNombreMinutes = null;
            strTbmArg.vszTbmPamEtat = null;
            strTbmArg.vTbmPamDate = null;
            strTbmArg.vszTbmPamCodeCollabo = null;
            strTbmArg.vszTbmPamLibelleCollabo = null;
            strTbmArg.vTbmPamDateReport = null;
            strTbmArg.vszTbmPamCodeCollaboReport = null;
            strTbmArg.vszTbmPamLibelleCollaboReport = null;
            strTbmArg.vlTbmPamNoEnregPam = null;
        }

        /// <summary>
        /// Resets a TableCollaborateurVerrou record: the number, Col pair, date range, two planning
        /// display flags, Prd pair, GUID and timestamp. A range from the 1st to the 31st of a month
        /// reads null at both ends afterwards, so under lifted comparisons any test of whether a
        /// day falls inside it is false.
        /// </summary>
        public void RazStruTableCollaborateurVerrou(TableCollaborateurVerrou strCvrArg)
        {
            strCvrArg.vlCvrNoEnreg = null;
            strCvrArg.vlCvrNoEnregCol = null;
            strCvrArg.vszCvrRefGuidCol = null;
            strCvrArg.vCvrDateDebut = null;
            strCvrArg.vCvrDateFin = null;
            strCvrArg.viCvrBloquerModifAffichagePlanning = null;
            strCvrArg.viCvrAffichePlanningMissionBudgetGlobal = null;
            strCvrArg.vlCvrNoEnregPrd = null;
            strCvrArg.vszCvrRefGuidPrd = null;
            strCvrArg.vszCvrGuid = null;
            strCvrArg.vCvrTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCommentaireTache record: the number, comment label, timestamp and GUID.
        /// With so few members, the whole listed record is empty after the call. Only members not
        /// listed here would survive it.
        /// </summary>
        public void RazStruTableCommentaireTache(TableCommentaireTache strCoaArg)
        {
            strCoaArg.vlCoaNoEnreg = null;
            strCoaArg.vszCoaLibelleCommentaire = null;
            strCoaArg.vCoaTimeStamp = null;
            strCoaArg.vszCoaGuid = null;
        }

        /// <summary>
        /// Resets a TableTachesCollaborateursGlobal record: the number, the Col, Mis, Bag, Bua, Pam
        /// and Coa numbers, the date, the budgeted and affected minutes, three flags, four price
        /// totals by level and by collaborator, the six matching GUID members, the timestamp and
        /// the GUID. Budgeted minutes of 120 and affected minutes of 45 both read null, so a
        /// remaining 75 cannot be derived from the reset object.
        /// </summary>
        public void RazStruTableTachesCollaborateursGlobal(TableTachesCollaborateursGlobal strTagArg)
        {
            strTagArg.vlTagNoEnreg = null;
            strTagArg.vlTagNoEnregCol = null;
            strTagArg.vlTagNoEnregMis = null;
            strTagArg.vlTagNoEnregBag = null;
            strTagArg.vlTagNoEnregBua = null;
            strTagArg.vlTagNoEnregPam = null;
            strTagArg.vlTagNoEnregCoa = null;
            strTagArg.vTagDate = null;
            strTagArg.vlTagNombreMinutesBudgetees = null;
            strTagArg.vlTagNombreMinutesAffectees = null;
            strTagArg.viTagFait = null;
            strTagArg.viTagSaisieTemps = null;
            strTagArg.viTagAffectationAutomatique = null;
            strTagArg.vlfTagPrixVenteTotalParNiveau = null;
            strTagArg.vlfTagPrixVenteTotalParCollabo = null;
            strTagArg.vlfTagPrixRevientTotalParNiveau = null;
            strTagArg.vlfTagPrixRevientTotalParCollabo = null;
            strTagArg.vszTagRefGuidCol = null;
            strTagArg.vszTagRefGuidMis = null;
            strTagArg.vszTagRefGuidBag = null;
            strTagArg.vszTagRefGuidBua = null;
            strTagArg.vszTagRefGuidPam = null;
            strTagArg.vszTagRefGuidCoa = null;
            strTagArg.vTagTimeStamp = null;
            strTagArg.vszTagGuid = null;
        }

        /// <summary>
        /// Resets a TableTachesCollaborateurs record: the Mis, Bua, Bag, Coa, Prd, Col and Pam
        /// numbers, an external id string, three flags, the start and end date-times, six price
        /// totals by level, collaborator and activity, the seven matching GUID members, the
        /// timestamp and the GUID. An entry from 9:00 to 10:30 loses both ends, so its 90-minute
        /// duration cannot be taken from it afterwards.
        /// </summary>
        public void RazStruTableTachesCollaborateurs(TableTachesCollaborateurs strTacArg)
        {
            strTacArg.vlTacNoEnreg = null;
            strTacArg.vlTacNoEnregMis = null;
            strTacArg.vlTacNoEnregBua = null;
            strTacArg.vlTacNoEnregBag = null;
            strTacArg.vlTacNoEnregCoa = null;
            strTacArg.vlTacNoEnregPrd = null;
            strTacArg.vlTacNoEnregCol = null;
            strTacArg.vlTacNoEnregPam = null;
            strTacArg.vszTacOutlookId = null;
            strTacArg.viTacSaisieTemps = null;
            strTacArg.viTacFait = null;
            strTacArg.viTacAffectationAutomatique = null;
            strTacArg.vTacDateHeureDebut = null;
            strTacArg.vTacDateHeureFin = null;
            strTacArg.vlfTacPrixVenteTotalParNiveau = null;
            strTacArg.vlfTacPrixVenteTotalParCollabo = null;
            strTacArg.vlfTacPrixVenteTotalParActivite = null;
            strTacArg.vlfTacPrixRevientTotalParNiveau = null;
            strTacArg.vlfTacPrixRevientTotalParCollabo = null;
            strTacArg.vlfTacPrixRevientTotalParActivite = null;
            strTacArg.vszTacRefGuidMis = null;
            strTacArg.vszTacRefGuidBua = null;
            strTacArg.vszTacRefGuidBag = null;
            strTacArg.vszTacRefGuidCoa = null;
            strTacArg.vszTacRefGuidPrd = null;
            strTacArg.vszTacRefGuidCol = null;
            strTacArg.vszTacRefGuidPam = null;
            strTacArg.vTacTimeStamp = null;
            strTacArg.vszTacGuid = null;
        }

        /// <summary>
        /// Resets a TablePlanningActiviteModif record: the number, the ColOrigine and ColReport
        /// pairs, the date, minutes, state and report date, the budget type, the numbers and GUIDs
        /// for Bua, Bag and Pam, the timestamp and the GUID. Both collaborator pairs are cleared,
        /// so neither the origin side nor the report side of an earlier entry is left on the
        /// object.
        /// </summary>
        public void RazStruTablePlanningActiviteModif(TablePlanningActiviteModif strPamArg)
        {
            strPamArg.vlPamNoEnreg = null;
            strPamArg.vlPamNoEnregColOrigine = null;
            strPamArg.vszPamRefGuidColOrigine = null;
            strPamArg.vlPamNoEnregColReport = null;
            strPamArg.vszPamRefGuidColReport = null;
            strPamArg.vPamDate = null;
            strPamArg.vlPamNombreMinutes = null;
            strPamArg.vszPamEtat = null;
            strPamArg.vPamDateReport = null;
            strPamArg.vszPamTypeGestionBudgetMission = null;
            strPamArg.vlPamNoEnregBua = null;
            strPamArg.vlPamNoEnregBag = null;
            strPamArg.vlPamNoEnregPam = null;
            strPamArg.vszPamRefGuidBua = null;
            strPamArg.vszPamRefGuidBag = null;
            strPamArg.vszPamRefGuidPam = null;
            strPamArg.vPamTimeStamp = null;
            strPamArg.vszPamGuid = null;
        }

        /// <summary>
        /// Resets a TableBudgetsActivites record: the number, minutes, date range, quantieme,
        /// budget type, the numbers and GUIDs for Mbu, Mpi, Mis, Prd and Col, the timestamp and the
        /// GUID. A budget of 480 minutes reads null in its minutes and in both dates, so a per-day
        /// split cannot be recomputed from the reset object.
        /// </summary>
        public void RazStruTableBudgetsActivites(TableBudgetsActivites strBuaArg)
        {
            strBuaArg.vlBuaNoEnreg = null;
            strBuaArg.vlBuaNombreMinutes = null;
            strBuaArg.vBuaDateDebut = null;
            strBuaArg.vBuaDateFin = null;
            strBuaArg.vlBuaQuantieme = null;
            strBuaArg.vszBuaTypeGestionBudgetMission = null;
            strBuaArg.vlBuaNoEnregMbu = null;
            strBuaArg.vlBuaNoEnregMpi = null;
            strBuaArg.vlBuaNoEnregMis = null;
            strBuaArg.vlBuaNoEnregPrd = null;
            strBuaArg.vlBuaNoEnregCol = null;
            strBuaArg.vszBuaRefGuidMbu = null;
            strBuaArg.vszBuaRefGuidMpi = null;
            strBuaArg.vszBuaRefGuidMis = null;
            strBuaArg.vszBuaRefGuidPrd = null;
            strBuaArg.vszBuaRefGuidCol = null;
            strBuaArg.vBuaTimeStamp = null;
            strBuaArg.vszBuaGuid = null;
        }

        /// <summary>
        /// Resets a TableProduction record. It clears the number, date, label, place, state and
        /// site, the collaborator date-time string, the quantity and forfait quantity, the cost and
        /// sale totals, the TVA amount, the vi flags, vlProRefLigCollabo, the number and GUID
        /// references for TP, Lfa, Col, Caf, Mis, Prd, Tac, Tag, Anp and Coa, the later billing
        /// date, the timestamp and the GUID. A sale total of 150 and a cost of 90 both read null,
        /// so a margin of 60 is gone.
        /// </summary>
        public void RazStruTableProduction(TableProduction strProArg)
        {
            strProArg.vlProNoEnreg = null;
            strProArg.vProDate = null;
            strProArg.vszProLibelle = null;
            strProArg.vszProLieu = null;
            strProArg.vszProEtatEnCours = null;
            strProArg.vszProNomSite = null;
            strProArg.vszProCollaboDateHeureXML = null;
            strProArg.vlfProNombre = null;
            strProArg.vlfProQuantiteForfaitActivite = null;
            strProArg.vlfProPrixRevientTotal = null;
            strProArg.vlfProPrixVenteTotal = null;
            strProArg.vlfProMontantTVA_FM = null;
            strProArg.viProForfaitActivite = null;
            strProArg.viProLigneNonFacturable = null;
            strProArg.viProLigneFacturee = null;
            strProArg.viProLigneAFacturerAnp = null;
            strProArg.viProJustificatifFM = null;
            strProArg.viProRepriseAN = null;
            strProArg.viProForfaitFD = null;
            strProArg.viProNonRevalorisable = null;
            strProArg.vlProRefLigCollabo = null;
            strProArg.vlProNoEnregProTP = null;
            strProArg.vlProNoEnregLfa = null;
            strProArg.vlProNoEnregCol = null;
            strProArg.vlProNoEnregCaf = null;
            strProArg.vlProNoEnregMis = null;
            strProArg.vlProNoEnregPrd = null;
            strProArg.vlProNoEnregTac = null;
            strProArg.vlProNoEnregTag = null;
            strProArg.vlProNoEnregAnp = null;
            strProArg.vlProNoEnregCoa = null;
            strProArg.vszProGuidRefTP = null;
            strProArg.vszProRefGuidLfa = null;
            strProArg.vszProRefGuidCol = null;
            strProArg.vszProRefGuidCaf = null;
            strProArg.vszProRefGuidMis = null;
            strProArg.vszProRefGuidPrd = null;
            strProArg.vszProRefGuidTac = null;
            strProArg.vszProRefGuidTag = null;
            strProArg.vszProRefGuidAnp = null;
            strProArg.vszProRefGuidCoa = null;
            strProArg.vProDateFacturationUlterieure = null;
            strProArg.vProTimeStamp = null;
            strProArg.vszProGuid = null;
        }

        /// <summary>
        /// Resets a TableParametresAlertes record: the number, Col pair, application name, days
        /// before, days after, timestamp and GUID. A window of 3 days before and 2 after reads null
        /// at both ends, so a range built by adding them to a day has no offsets.
        /// </summary>
        public void RazStruTableParametresAlertes(TableParametresAlertes strParArg)
        {
            strParArg.vlParNoEnreg = null;
            strParArg.vlParNoEnregCol = null;
            strParArg.vszParRefGuidCol = null;
            strParArg.vszParNomApplication = null;
            strParArg.vlParNombreJoursAvant = null;
            strParArg.vlParNombreJoursApres = null;
            strParArg.vParTimeStamp = null;
            strParArg.vszParGuid = null;
        }

        /// <summary>
        /// Resets a TableAlertesNonPlanifiees record: the number, date, label and minutes, the
        /// done, hidden and time-entry flags, the numbers and GUIDs for Col, Mis, Pam, Bua, Bag,
        /// Prd and Coa, the timestamp and the GUID. viAnpFait, viAnpNonVisible and viAnpSaisieTemps
        /// become null together. Under nullable equality, a filter that tests each of them against
        /// 0 excludes the reset object.
        /// </summary>
        public void RazStruTableAlertesNonPlanifiees(TableAlertesNonPlanifiees strAnpArg)
        {
            strAnpArg.vlAnpNoEnreg = null;
            strAnpArg.vAnpDate = null;
            strAnpArg.vszAnpLibelle = null;
            strAnpArg.vlAnpNombreMinutes = null;
            strAnpArg.viAnpFait = null;
            strAnpArg.viAnpNonVisible = null;
            strAnpArg.viAnpSaisieTemps = null;
            strAnpArg.vlAnpNoEnregCol = null;
            strAnpArg.vlAnpNoEnregMis = null;
            strAnpArg.vlAnpNoEnregPam = null;
            strAnpArg.vlAnpNoEnregBua = null;
            strAnpArg.vlAnpNoEnregBag = null;
            strAnpArg.vlAnpNoEnregPrd = null;
            strAnpArg.vlAnpNoEnregCoa = null;
            strAnpArg.vszAnpRefGuidCol = null;
            strAnpArg.vszAnpRefGuidMis = null;
            strAnpArg.vszAnpRefGuidPam = null;
            strAnpArg.vszAnpRefGuidBua = null;
            strAnpArg.vszAnpRefGuidBag = null;
            strAnpArg.vszAnpRefGuidPrd = null;
            strAnpArg.vszAnpRefGuidCoa = null;
            strAnpArg.vAnpTimeStamp = null;
            strAnpArg.vszAnpGuid = null;
        }

        /// <summary>
        /// Resets a TablePlageTpsCalendColl record: the number, calendar date, worked minutes, Ptt
        /// and Cao numbers, four price totals by level and collaborator, Ptt and Cao GUIDs,
        /// timestamp and GUID. Worked minutes of 420 read null afterwards, so a weekly total that
        /// adds this day with lifted addition becomes null.
        /// </summary>
        public void RazStruTablePlageTpsCalendColl(TablePlageTpsCalendColl strPtcArg)
        {
            strPtcArg.vlPtcNoEnreg = null;
            strPtcArg.vPtcDateCalendrier = null;
            strPtcArg.vlPtcNombreMinutesTravaillees = null;
            strPtcArg.vlPtcNoEnregPtt = null;
            strPtcArg.vlPtcNoEnregCao = null;
            strPtcArg.vlfPtcPrixVenteTotalParNiveau = null;
            strPtcArg.vlfPtcPrixVenteTotalParCollabo = null;
            strPtcArg.vlfPtcPrixRevientTotalParNiveau = null;
            strPtcArg.vlfPtcPrixRevientTotalParCollabo = null;
            strPtcArg.vszPtcRefGuidPtt = null;
            strPtcArg.vszPtcRefGuidCao = null;
            strPtcArg.vPtcTimeStamp = null;
            strPtcArg.vszPtcGuid = null;
        }

        /// <summary>
        /// Resets a TableCalendrier record: the number, code and label, the start, end and
        /// modification dates, the modifying collaborator string, viCalEnregAjouteParProgramme, the
        /// timestamp and the GUID. The modification date and the modifying collaborator are cleared
        /// together, so a reused object carries no trace of who last changed the earlier calendar.
        /// </summary>
        public void RazStruTableCalendrier(TableCalendrier strCalArg)
        {
            strCalArg.vlCalNoEnreg = null;
            strCalArg.vszCalCode = null;
            strCalArg.vszCalLibelle = null;
            strCalArg.vCalDateDebut = null;
            strCalArg.vCalDateFin = null;
            strCalArg.vCalDateModif = null;
            strCalArg.vszCalCollModif = null;
            strCalArg.viCalEnregAjouteParProgramme = null;
            strCalArg.vCalTimeStamp = null;
            strCalArg.vszCalGuid = null;
        }

        /// <summary>
        /// Resets a TablePlageTempsSemType record: the number, code and label, the start-day and
        /// presentation strings, viPttCongesPayes and viPttDefinieAutomatiquement, the
        /// administrative minutes, the timestamp and the GUID. Administrative minutes of 60 read
        /// null afterwards, so subtracting them from a 480-minute day under lifted arithmetic gives
        /// null rather than 420.
        /// </summary>
        public void RazStruTablePlageTempsSemType(TablePlageTempsSemType strPttArg)
        {
            strPttArg.vlPttNoEnreg = null;
            strPttArg.vszPttCode = null;
            strPttArg.vszPttLibelle = null;
            strPttArg.vszPttJourDebutSemType = null;
            strPttArg.vszPttPresentationSemType = null;
            strPttArg.viPttCongesPayes = null;
            strPttArg.viPttDefinieAutomatiquement = null;
            strPttArg.vlPttNombreMinutesTempsAdministratif = null;
            strPttArg.vPttTimeStamp = null;
            strPttArg.vszPttGuid = null;
        }

        /// <summary>
        /// Resets a TablePlageTpsCalendrier record: the number, calendar date, worked minutes, the
        /// Cal and Ptt pairs, the timestamp and the GUID. It clears the same date and minutes
        /// members as RazStruTablePlageTpsCalendColl, but it has no price totals and uses Cal where
        /// that method uses Cao.
        /// </summary>
        public void RazStruTablePlageTpsCalendrier(TablePlageTpsCalendrier strPtaArg)
        {
            strPtaArg.vlPtaNoEnreg = null;
            strPtaArg.vPtaDateCalendrier = null;
            strPtaArg.vlPtaNombreMinutesTravaillees = null;
            strPtaArg.vlPtaNoEnregCal = null;
            strPtaArg.vszPtaRefGuidCal = null;
            strPtaArg.vlPtaNoEnregPtt = null;
            strPtaArg.vszPtaRefGuidPtt = null;
            strPtaArg.vPtaTimeStamp = null;
            strPtaArg.vszPtaGuid = null;
        }

        /// <summary>
        /// Resets a TablePlageTpsSemLig record: the number, worked minutes, Ptt pair,
        /// vlPscNumJourSemType, timestamp and GUID. A day number of 1 and 450 minutes both read
        /// null, so the object no longer gives a day or a length.
        /// </summary>
        public void RazStruTablePlageTpsSemLig(TablePlageTpsSemLig strPscArg)
        {
            strPscArg.vlPscNoEnreg = null;
            strPscArg.vlPscNombreMinutesTravaillees = null;
            strPscArg.vlPscNoEnregPtt = null;
            strPscArg.vszPscRefGuidPtt = null;
            strPscArg.vlPscNumJourSemType = null;
            strPscArg.vPscTimeStamp = null;
            strPscArg.vszPscGuid = null;
        }

        /// <summary>
        /// Resets a TableMissionActPrev record: the number, the Mis pair, the Prd pair, the GUID
        /// and the timestamp. Apart from its identity, the record holds only a Mis value and a Prd
        /// value, and both are cleared on their number and GUID sides.
        /// </summary>
        public void RazStruTableMissionActPrev(TableMissionActPrev strMctArg)
        {
            strMctArg.vlMctNoEnreg = null;
            strMctArg.vlMctNoEnregMis = null;
            strMctArg.vszMctRefGuidMis = null;
            strMctArg.vlMctNoEnregPrd = null;
            strMctArg.vszMctRefGuidPrd = null;
            strMctArg.vszMctGuid = null;
            strMctArg.vMctTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableModeleActPrev record: the number, the Mof pair, the Prd pair, the GUID and
        /// the timestamp. It has the same shape as RazStruTableMissionActPrev, with Mof in place of
        /// Mis.
        /// </summary>
        public void RazStruTableModeleActPrev(TableModeleActPrev strMoaArg)
        {
            strMoaArg.vlMoaNoEnreg = null;
            strMoaArg.vlMoaNoEnregMof = null;
            strMoaArg.vszMoaRefGuidMof = null;
            strMoaArg.vlMoaNoEnregPrd = null;
            strMoaArg.vszMoaRefGuidPrd = null;
            strMoaArg.vszMoaGuid = null;
            strMoaArg.vMoaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableVerrouillage record: the number, the month vVerMoisTemps, the lock and
        /// closed flags, the GUID and the timestamp. With the month null as well as both flags, the
        /// object says nothing about any period after the call.
        /// </summary>
        public void RazStruTableVerrouillage(TableVerrouillage strVerArg)
        {
            strVerArg.vlVerNoEnreg = null;
            strVerArg.vVerMoisTemps = null;
            strVerArg.viVerVerrouille = null;
            strVerArg.viVerCloture = null;
            strVerArg.vszVerGuid = null;
            strVerArg.vVerTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCategorieComptable record through a parameter named strDdlArg, writing
        /// only members with the Cac prefix. It clears the number, label and comment, the
        /// PrdLogicielNam, PrdModeRegltNam, PrdActGenNam, Mbu and Caf pairs, the employee count and
        /// turnover, the forfait flag, the periodicity count, the GUID and the timestamp. A count
        /// of 4 in vlCacNbrePeriodicitePlanFacturation reads null afterwards.
        /// </summary>
        public void RazStruTableCategorieComptable(TableCategorieComptable strDdlArg)
        {
            strDdlArg.vlCacNoEnreg = null;
            strDdlArg.vszCacLibelleCategorieComptable = null;
            strDdlArg.vszCacCommentaire = null;
            strDdlArg.vlCacNoEnregPrdLogicielNam = null;
            strDdlArg.vszCacRefGuidPrdLogicielNam = null;
            strDdlArg.vlfCacNombreSalaries = null;
            strDdlArg.vlfCacChiffreAffaires = null;
            strDdlArg.vlCacNoEnregPrdModeRegltNam = null;
            strDdlArg.vszCacRefGuidPrdModeRegltNam = null;
            strDdlArg.vlCacNoEnregPrdActGenNam = null;
            strDdlArg.vszCacRefGuidPrdActGenNam = null;
            strDdlArg.viCacFacturationAuForfait = null;
            strDdlArg.vlCacNoEnregMbu = null;
            strDdlArg.vszCacRefGuidMbu = null;
            strDdlArg.vlCacNbrePeriodicitePlanFacturation = null;
            strDdlArg.vlCacNoEnregCaf = null;
            strDdlArg.vszCacRefGuidCaf = null;
            strDdlArg.vszCacGuid = null;
            strDdlArg.vCacTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDevisDateLM record. It clears the label, piece and number, the comments,
        /// the creation, validation, signature, invalidation and expiration dates, a Col pair for
        /// each of the first four, the DosEntite, DosDossier, Cac, Mim, Mbu and Caf pairs, the
        /// devis and exercise ranges, the forfait flag, the Prd Nam pairs, the employee count and
        /// turnover, and the price, remise and cost totals. A total of 1000 before remise and 900
        /// after both read null, so the remise of 100 is lost.
        /// </summary>
        public void RazStruTableDevisDateLM(TableDevisDateLM strDdlArg)
        {
            strDdlArg.vlDdlNoEnreg = null;
            strDdlArg.vszDdlLibelleDevisDateLM = null;
            strDdlArg.vszDdlNumeroDevisPiece = null;
            strDdlArg.vlDdlNumeroDevisNombre = null;
            strDdlArg.vszDdlCommentaire = null;
            strDdlArg.vszDdlCommentaireInvalidation = null;
            strDdlArg.vDdlDateCreation = null;
            strDdlArg.vDdlDateValidation = null;
            strDdlArg.vDdlDateSignature = null;
            strDdlArg.vDdlDateInvalidation = null;
            strDdlArg.vDdlDateExpiration = null;
            strDdlArg.vlDdlNoEnregColCreation = null;
            strDdlArg.vszDdlRefGuidColCreation = null;
            strDdlArg.vlDdlNoEnregColValidation = null;
            strDdlArg.vszDdlRefGuidColValidation = null;
            strDdlArg.vlDdlNoEnregColSignature = null;
            strDdlArg.vszDdlRefGuidColSignature = null;
            strDdlArg.vlDdlNoEnregColInvalidation = null;
            strDdlArg.vszDdlRefGuidColInvalidation = null;
            strDdlArg.vlDdlNoEnregDosEntite = null;
            strDdlArg.vszDdlRefGuidDosEntite = null;
            strDdlArg.vlDdlNoEnregDosDossier = null;
            strDdlArg.vszDdlRefGuidDosDossier = null;
            strDdlArg.vlDdlNoEnregCac = null;
            strDdlArg.vszDdlRefGuidCac = null;
            strDdlArg.vDdlDateDebutDevis = null;
            strDdlArg.vDdlDateFinDevis = null;
            strDdlArg.vDdlDateDebutExercice = null;
            strDdlArg.vDdlDateFinExercice = null;
            strDdlArg.viDdlFacturationAuForfait = null;
            strDdlArg.vlDdlNoEnregMim = null;
            strDdlArg.vszDdlRefGuidMim = null;
            strDdlArg.vlDdlNoEnregMbu = null;
            strDdlArg.vszDdlRefGuidMbu = null;
            strDdlArg.vlDdlNbrePeriodicitePlanFacturation = null;
            strDdlArg.vlDdlNoEnregCaf = null;
            strDdlArg.vszDdlRefGuidCaf = null;
            strDdlArg.vlDdlNoEnregPrdMetierNam = null;
            strDdlArg.vszDdlRefGuidPrdMetierNam = null;
            strDdlArg.vlDdlNoEnregPrdFiliereNam = null;
            strDdlArg.vszDdlRefGuidPrdFiliereNam = null;
            strDdlArg.vlDdlNoEnregPrdModeRegltNam = null;
            strDdlArg.vszDdlRefGuidPrdModeRegltNam = null;
            strDdlArg.vlDdlNoEnregPrdLogicielNam = null;
            strDdlArg.vszDdlRefGuidPrdLogicielNam = null;
            strDdlArg.viDdlLogicielComptabiliteDonneesRecuperables = null;
            strDdlArg.vlDdlNoEnregPrdActGenNam = null;
            strDdlArg.vszDdlRefGuidPrdActGenNam = null;
            strDdlArg.vlfDdlNombreSalaries = null;
            strDdlArg.vlfDdlChiffreAffaires = null;
            strDdlArg.vlfDdlPrixVenteTotalHTAvecRemise = null;
            strDdlArg.vlfDdlPrixVenteTotalHTSansRemise = null;
            strDdlArg.vlfDdlRemiseTotalHTCategorieRC = null;
            strDdlArg.vlfDdlRemiseTotalHTCategorieRF = null;
            strDdlArg.vlfDdlRemiseGlobaleHTCategorieRC = null;
            strDdlArg.vlfDdlRemiseGlobaleHTCategorieRF = null;
            strDdlArg.vlfDdlRemiseMissionHTCategorieRC = null;
            strDdlArg.vlfDdlRemiseMissionHTCategorieRF = null;
            strDdlArg.vlfDdlPrixRevientTotalHTCategorieTP = null;
            strDdlArg.vszDdlGuid = null;
            strDdlArg.vDdlTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDevisLMMission record: the number, the Ddl, Mic, ColResponsable and
        /// ColCollaborateur pairs, two mission creation dates, the sale totals with and without
        /// remise, the RC and RF remise totals, the TP cost total, the GUID and the timestamp.
        /// These totals share their endings with those cleared in RazStruTableDevisDateLM, and
        /// resetting one record does not touch the other.
        /// </summary>
        public void RazStruTableDevisLMMission(TableDevisLMMission strDmmArg)
        {
            strDmmArg.vlDmmNoEnreg = null;
            strDmmArg.vlDmmNoEnregDdl = null;
            strDmmArg.vszDmmRefGuidDdl = null;
            strDmmArg.vlDmmNoEnregMic = null;
            strDmmArg.vszDmmRefGuidMic = null;
            strDmmArg.vlDmmNoEnregColResponsable = null;
            strDmmArg.vszDmmRefGuidColResponsable = null;
            strDmmArg.vlDmmNoEnregColCollaborateur = null;
            strDmmArg.vszDmmRefGuidColCollaborateur = null;
            strDmmArg.vDmmDateCreationMissionInFacturation = null;
            strDmmArg.vDmmDateCreationMissionInPRIBEREL = null;
            strDmmArg.vlfDmmPrixVenteTotalHTAvecRemise = null;
            strDmmArg.vlfDmmPrixVenteTotalHTSansRemise = null;
            strDmmArg.vlfDmmRemiseTotalHTCategorieRC = null;
            strDmmArg.vlfDmmRemiseTotalHTCategorieRF = null;
            strDmmArg.vlfDmmPrixRevientTotalHTCategorieTP = null;
            strDmmArg.vszDmmGuid = null;
            strDmmArg.vDmmTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableTempRegles record: the station, number and application, then the
        /// TrgReg-prefixed members whose endings match those of RazStruTableRegles, plus
        /// vszTrgRegCodeCategorie and viTrgRegEstPourcentage. The percentage flag, the percentage
        /// and the amount are all cleared, so after the reset nothing on the object says which of
        /// the two values a rule uses.
        /// </summary>
        public void RazStruTableTempRegles(TableTempRegles strTrgArg)
        {
            strTrgArg.vszTrgNoPoste = null;
            strTrgArg.vlTrgNoEnreg = null;
            strTrgArg.vszTrgCodeApplication = null;
            strTrgArg.vlTrgRegNoEnreg = null;
            strTrgArg.vszTrgRegGuid = null;
            strTrgArg.vlTrgRegNoEnregMis = null;
            strTrgArg.vszTrgRegRefGuidMis = null;
            strTrgArg.vlTrgRegNumeroOrdre = null;
            strTrgArg.vlTrgRegRegroupement = null;
            strTrgArg.vlTrgRegRang = null;
            strTrgArg.vTrgRegMois = null;
            strTrgArg.vlTrgRegNoEnregCaf = null;
            strTrgArg.vszTrgRegRefGuidCaf = null;
            strTrgArg.vszTrgRegCodeCategorie = null;
            strTrgArg.vszTrgRegCodeStatistique = null;
            strTrgArg.vszTrgRegLibelle = null;
            strTrgArg.viTrgRegEstPourcentage = null;
            strTrgArg.vlfTrgRegPourcentage = null;
            strTrgArg.vlfTrgRegMontant = null;
            strTrgArg.vszTrgRegCompte = null;
            strTrgArg.vszTrgRegCodeSectionAnalytique = null;
            strTrgArg.vszTrgRegCodeCommentaire = null;
            strTrgArg.viTrgRegRegleNonReconductible = null;
        }

        /// <summary>
        /// Resets a TableCommentaire record: the number, Dos pair, code, type, label, viComVerrou,
        /// GUID and timestamp. A locked comment, with the flag at 1, reads null afterwards. Under
        /// nullable equality, a test that skips rows where viComVerrou == 1 lets the reset object
        /// through, while a test requiring == 0 does not.
        /// </summary>
        public void RazStruTableCommentaire(TableCommentaire strComArg)
        {
            strComArg.vlComNoEnreg = null;
            strComArg.vlComNoEnregDos = null;
            strComArg.vszComRefGuidDos = null;
            strComArg.vszComCodeCommentaire = null;
            strComArg.vszComTypeCommentaire = null;
            strComArg.vszComLibelleCommentaire = null;
            strComArg.viComVerrou = null;
            strComArg.vszComGuid = null;
            strComArg.vComTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDevisFiliereEtatDevis record: the number, the PrdFiliereNam and
        /// PrdEtatDevisNam pairs, the extension and prefix strings, the two PDF file-name flags,
        /// the comment, the GUID and the timestamp. With the prefix and extension null, a file name
        /// built by string.Concat from them and a base name keeps only the base name.
        /// </summary>
        public void RazStruTableDevisFiliereEtatDevis(TableDevisFiliereEtatDevis strDfeArg)
        {
            strDfeArg.vlDfeNoEnreg = null;
            strDfeArg.vlDfeNoEnregPrdFiliereNam = null;
            strDfeArg.vszDfeRefGuidPrdFiliereNam = null;
            strDfeArg.vlDfeNoEnregPrdEtatDevisNam = null;
            strDfeArg.vszDfeRefGuidPrdEtatDevisNam = null;
            strDfeArg.vszDfeDocPdfConcatExtensionInFileName = null;
            strDfeArg.vszDfeDocPdfConcatPrefixeInFileName = null;
            strDfeArg.viDfeDocPdfConcatNoEnregDllInFileName = null;
            strDfeArg.viDfeDocPdfConcatCreationFile = null;
            strDfeArg.vszDfeCommentaire = null;
            strDfeArg.vszDfeGuid = null;
            strDfeArg.vDfeTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableDevisDocumentFiliere record: the number, Dfe pair, model document name
        /// with its extension and prefix strings, the NoEnregDll and edition flags, the document
        /// order number, comment, GUID and timestamp. An order of 3 reads null afterwards. If it is
        /// an int?, ordering rows by vlDefNumeroOrdreDocument with the default comparer places it
        /// first.
        /// </summary>
        public void RazStruTableDevisDocumentFiliere(TableDevisDocumentFiliere strDefArg)
        {
            strDefArg.vlDefNoEnreg = null;
            strDefArg.vlDefNoEnregDfe = null;
            strDefArg.vszDefRefGuidDfe = null;
            strDefArg.vszDefNameDocumentWordModele = null;
            strDefArg.vszDefExtensionInNameDocumentWord = null;
            strDefArg.vszDefPrefixeInNameDocumentWord = null;
            strDefArg.viDefNoEnregDllInFileName = null;
            strDefArg.viDefEditionDocument = null;
            strDefArg.vlDefNumeroOrdreDocument = null;
            strDefArg.vszDefCommentaire = null;
            strDefArg.vszDefGuid = null;
            strDefArg.vDefTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableEquipe record: the number, team name, GUID and timestamp. After the call,
        /// every listed member is null and the object names no team.
        /// </summary>
        public void RazStruTableEquipe(TableEquipe strEquArg)
        {
            strEquArg.vlEquNoEnreg = null;
            strEquArg.vszEquNomEquipe = null;
            strEquArg.vszEquGuid = null;
            strEquArg.vEquTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableEquipeCollabo record: the number, the Col pair, the role string, the Equ
        /// pair, the GUID and the timestamp. The Col link, the Equ link and the role are all
        /// cleared, so no membership from an earlier use is left.
        /// </summary>
        public void RazStruTableEquipeCollabo(TableEquipeCollabo strEqcArg)
        {
            strEqcArg.vlEqcNoEnreg = null;
            strEqcArg.vlEqcNoEnregCol = null;
            strEqcArg.vszEqcRefGuidCol = null;
            strEqcArg.vszEqcRole = null;
            strEqcArg.vlEqcNoEnregEqu = null;
            strEqcArg.vszEqcRefGuidEqu = null;
            strEqcArg.vszEqcGuid = null;
            strEqcArg.vEqcTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableLibelleNAF record: the number, code, label, viLnaRevisionNAF2003 and
        /// viLnaRevisionNAF2008 flags, GUID and timestamp. Both revision flags read null
        /// afterwards, so neither revision is marked.
        /// </summary>
        public void RazStruTableLibelleNAF(TableLibelleNAF strLnaArg)
        {
            strLnaArg.vlLnaNoEnreg = null;
            strLnaArg.vszLnaCodeNAF = null;
            strLnaArg.vszLnaLibelleNAF = null;
            strLnaArg.viLnaRevisionNAF2003 = null;
            strLnaArg.viLnaRevisionNAF2008 = null;
            strLnaArg.vszLnaGuid = null;
            strLnaArg.vLnaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableC_PE_Contact record. It clears the ColOwner, PrdType, PrdFormeJuridique,
        /// PrdTypePersonne, Adr and Lna pairs, the full name, company name, surname, first name and
        /// maiden name, the phones and fax, the birth date, civility and service type, vszCpcSiret
        /// and vszCpcSiren, the activity, two external id strings, the GUID and the timestamp. If
        /// the name members are strings, a display name concatenated from the first name and
        /// surname after the reset is empty.
        /// </summary>
        public void RazStruTableC_PE_Contact(TableC_PE_Contact strCpcArg)
        {
            strCpcArg.vlCpcNoEnreg = null;
            strCpcArg.vlCpcNoEnregColOwner = null;
            strCpcArg.vszCpcRefGuidColOwner = null;
            strCpcArg.vlCpcNoEnregPrdType = null;
            strCpcArg.vszCpcRefGuidPrdType = null;
            strCpcArg.vlCpcNoEnregPrdFormeJuridique = null;
            strCpcArg.vszCpcRefGuidPrdFormeJuridique = null;
            strCpcArg.vlCpcNoEnregPrdTypePersonne = null;
            strCpcArg.vszCpcRefGuidPrdTypePersonne = null;
            strCpcArg.vlCpcNoEnregAdr = null;
            strCpcArg.vszCpcRefGuidAdr = null;
            strCpcArg.vlCpcNoEnregLna = null;
            strCpcArg.vszCpcRefGuidLna = null;
            strCpcArg.vszCpcNomComplet = null;
            strCpcArg.vszCpcRaisonSociale = null;
            strCpcArg.vszCpcNom = null;
            strCpcArg.vszCpcPrenom = null;
            strCpcArg.vszCpcNomJeuneFille = null;
            strCpcArg.vszCpcTelephoneFixe = null;
            strCpcArg.vszCpcTelephoneMobile = null;
            strCpcArg.vszCpcFax = null;
            strCpcArg.vCpcDateDeNaissance = null;
            strCpcArg.vszCpcCivilite = null;
            strCpcArg.vszCpcServiceType = null;
            strCpcArg.vszCpcSiret = null;
            strCpcArg.vszCpcSiren = null;
            strCpcArg.vszCpcActiviteContact = null;
            strCpcArg.vszCpcOutLookId = null;
            strCpcArg.vszCpcMongoGuid = null;
            strCpcArg.vszCpcGuid = null;
            strCpcArg.vCpcTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableObligationLegale record: the number, ColConcerne pair, Prd number, label,
        /// simplified label, declaration name, two further numbers, the obligation, added, closed
        /// and two obsolete flags, a reference code, the Obc and Prd GUIDs, the GUID and the
        /// timestamp. The Prd and Obc numbers lie apart from their GUIDs in the list, but all four
        /// are cleared.
        /// </summary>
        public void RazStruTableObligationLegale(TableObligationLegale strOlgArg)
        {
            strOlgArg.vlOlgNoEnreg = null;
            strOlgArg.vlOlgNoEnregColConcerne = null;
            strOlgArg.vszOlgRefGuidColConcerne = null;
            strOlgArg.vlOlgNoEnregPrd = null;
            strOlgArg.vszOlgLibelle = null;
            strOlgArg.vszOlgLibelleSimplifie = null;
            strOlgArg.vszOlgNomDeclaration = null;
            strOlgArg.vlOlgNoEnregAccess = null;
            strOlgArg.vlOlgNoEnregObc = null;
            strOlgArg.viOlgObligationLegale = null;
            strOlgArg.viOlgObligationAjouteeParClient = null;
            strOlgArg.viOlgObligationCloturee = null;
            strOlgArg.vszOlgCodeReferenceCoala = null;
            strOlgArg.viOlgObligationObsoleteParCoala = null;
            strOlgArg.viOlgObligationObsoleteParClient = null;
            strOlgArg.vszOlgRefGuidObc = null;
            strOlgArg.vszOlgRefGuidPrd = null;
            strOlgArg.vszOlgGuid = null;
            strOlgArg.vOlgTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCompteExercice record. It clears every member ending that
        /// RazStruTableComptes clears, tied here to Exe rather than Dos. It also clears its own
        /// number, the centralisable and lettrable flags, and the two relance dates. A relance
        /// level of 1 and both dates read null, so no relance history from the earlier account
        /// stays on the object.
        /// </summary>
        public void RazStruTableCompteExercice(TableCompteExercice strCpxArg)
        {
            strCpxArg.vlCpxNoEnreg = null;
            strCpxArg.vszCpxCompte = null;
            strCpxArg.vlCpxNoEnregExe = null;
            strCpxArg.vszCpxRefGuidExe = null;
            strCpxArg.vszCpxTypeClientFournisseur = null;
            strCpxArg.vszCpxLibelle = null;
            strCpxArg.viCpxEstCollectif = null;
            strCpxArg.viCpxComptabilisationAnalytique = null;
            strCpxArg.viCpxEstAuxiliaire = null;
            strCpxArg.viCpxEstVerrouille = null;
            strCpxArg.viCpxEstSupervise = null;
            strCpxArg.viCpxEstCentralisable = null;
            strCpxArg.viCpxEstLettrable = null;
            strCpxArg.viCpxRelancer = null;
            strCpxArg.vszCpxCompteCollectif = null;
            strCpxArg.vlCpxNiveauRelance = null;
            strCpxArg.vCpxDateRelanceComptaCoala = null;
            strCpxArg.vCpxDateRelanceSQL = null;
            strCpxArg.vszCpxCodeSectionAnalytique = null;
            strCpxArg.vszCpxGuid = null;
            strCpxArg.vCpxTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableModelesBudgetActivite record: the number, the Mof, Prd, Col and Mbu pairs,
        /// the minutes, quantieme and budget type, the GUID and the timestamp. Its members share
        /// their endings with those of RazStruTableModelesActivitesPrevues, with the Cmb prefix in
        /// place of Map.
        /// </summary>
        public void RazStruTableModelesBudgetActivite(TableModelesBudgetActivite strCmbArg)
        {
            strCmbArg.vlCmbNoEnreg = null;
            strCmbArg.vlCmbNoEnregMof = null;
            strCmbArg.vszCmbRefGuidMof = null;
            strCmbArg.vlCmbNoEnregPrd = null;
            strCmbArg.vszCmbRefGuidPrd = null;
            strCmbArg.vlCmbNoEnregCol = null;
            strCmbArg.vszCmbRefGuidCol = null;
            strCmbArg.vlCmbNoEnregMbu = null;
            strCmbArg.vszCmbRefGuidMbu = null;
            strCmbArg.vlCmbNombreMinutes = null;
            strCmbArg.vlCmbQuantieme = null;
            strCmbArg.vszCmbTypeGestionBudgetMission = null;
            strCmbArg.vszCmbGuid = null;
            strCmbArg.vCmbTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableModelesActivitesPrevues record, whose member endings match those of
        /// RazStruTableModelesBudgetActivite. Minutes of 240 at quantieme 15 both read null
        /// afterwards, so a model row reused for another product starts with neither value.
        /// </summary>
        public void RazStruTableModelesActivitesPrevues(TableModelesActivitesPrevues strMapArg)
        {
            strMapArg.vlMapNoEnreg = null;
            strMapArg.vlMapNoEnregMof = null;
            strMapArg.vszMapRefGuidMof = null;
            strMapArg.vlMapNoEnregPrd = null;
            strMapArg.vszMapRefGuidPrd = null;
            strMapArg.vlMapNoEnregCol = null;
            strMapArg.vszMapRefGuidCol = null;
            strMapArg.vlMapNoEnregMbu = null;
            strMapArg.vszMapRefGuidMbu = null;
            strMapArg.vlMapNombreMinutes = null;
            strMapArg.vlMapQuantieme = null;
            strMapArg.vszMapTypeGestionBudgetMission = null;
            strMapArg.vszMapGuid = null;
            strMapArg.vMapTimeStamp = null;
        }

        /// <summary>
        /// Resets a TablePrlvtSepaSupraEntete record. It clears the number, Dos pair, transfer
        /// number, version string, generation date-time, vlPsaNbOfTxs and vlfPsaCtrlSum, the entity
        /// name, country and address lines, the country of residence, the siret string, the
        /// unformatted IBAN, BIC and creditor id, the bank information, the GUID and the timestamp.
        /// A count of 12 and a sum of 1800.00 both read null, so neither can be checked against the
        /// lines until both are set again.
        /// </summary>
        public void RazStruTablePrlvtSepaSupraEntete(TablePrlvtSepaSupraEntete strPsaArg)
        {
            strPsaArg.vlPsaNoEnreg = null;
            strPsaArg.vlPsaNoEnregDos = null;
            strPsaArg.vszPsaRefGuidDos = null;
            strPsaArg.vlPsaNoVirement = null;
            strPsaArg.vszPsaPainVersion = null;
            strPsaArg.vPsaDateHeureGeneration = null;
            strPsaArg.vlPsaNbOfTxs = null;
            strPsaArg.vlfPsaCtrlSum = null;
            strPsaArg.vszPsaNameEntite = null;
            strPsaArg.vszPsaCtry = null;
            strPsaArg.vszPsaAdrLine1 = null;
            strPsaArg.vszPsaAdrLine2 = null;
            strPsaArg.vszPsaCtryOfRes = null;
            strPsaArg.vszPsaSiret = null;
            strPsaArg.vszPsaIbanNonFormateEntite = null;
            strPsaArg.vszPsaCodeBicEntite = null;
            strPsaArg.vszPsaIdentifiantCreancierSepaEntite = null;
            strPsaArg.vszPsaInformationsBancaires = null;
            strPsaArg.vszPsaGuid = null;
            strPsaArg.vPsaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TablePrlvtSepaEntete record: the number, Psa pair, the XML file name with and
        /// without extension, message id, sequence type, vlPseNbOfTxs, vlfPseCtrlSum, file order
        /// number, GUID and timestamp. The two file-name members are cleared together, so the name
        /// without extension cannot outlast the full one.
        /// </summary>
        public void RazStruTablePrlvtSepaEntete(TablePrlvtSepaEntete strPseArg)
        {
            strPseArg.vlPseNoEnreg = null;
            strPseArg.vlPseNoEnregPsa = null;
            strPseArg.vszPseRefGuidPsa = null;
            strPseArg.vszPseFileNameXml = null;
            strPseArg.vszPseFileNameXmlWithoutExtension = null;
            strPseArg.vszPseMsgId = null;
            strPseArg.vszPseTypeSequenceSepa = null;
            strPseArg.vlPseNbOfTxs = null;
            strPseArg.vlfPseCtrlSum = null;
            strPseArg.vlPseNoOrdreFile = null;
            strPseArg.vszPseGuid = null;
            strPseArg.vPseTimeStamp = null;
        }

        /// <summary>
        /// Resets a TablePrlvtSepaLigne record. It clears the Pse, Fac, Fae and Dos pairs, the
        /// payment info id, count and sum, the collection date and sequence type, the entity
        /// members, the instruction and end-to-end ids, the amount, the mandate id and signature
        /// date, the dossier bank, name and address members, the amendment members, the
        /// first-sending flags, the invoice date and piece, the line number, the GUID and the
        /// timestamp. An amount of 150 reads null, as do all members ending in Old.
        /// </summary>
        public void RazStruTablePrlvtSepaLigne(TablePrlvtSepaLigne strPslArg)
        {
            strPslArg.vlPslNoEnreg = null;
            strPslArg.vlPslNoEnregPse = null;
            strPslArg.vszPslRefGuidPse = null;
            strPslArg.vlPslNoEnregFac = null;
            strPslArg.vszPslRefGuidFac = null;
            strPslArg.vlPslNoEnregFae = null;
            strPslArg.vszPslRefGuidFae = null;
            strPslArg.vlPslNoEnregDos = null;
            strPslArg.vszPslRefGuidDos = null;
            strPslArg.vszPslPmtInfId = null;
            strPslArg.vlPslNbOfTxs = null;
            strPslArg.vlfPslCtrlSum = null;
            strPslArg.vPslReqdColltnDt = null;
            strPslArg.vszPslTypeSequenceSepa = null;
            strPslArg.vszPslNameEntite = null;
            strPslArg.vszPslCtryEntite = null;
            strPslArg.vszPslCodePostalEntite = null;
            strPslArg.vszPslVilleEntite = null;
            strPslArg.vszPslAdrLine1Entite = null;
            strPslArg.vszPslAdrLine2Entite = null;
            strPslArg.vszPslIbanNonFormateEntite = null;
            strPslArg.vszPslCodeBicEntite = null;
            strPslArg.vszPslIdentifiantCreancierSepaEntite = null;
            strPslArg.vszPslInstrId = null;
            strPslArg.vszPslEndToEndId = null;
            strPslArg.vlfPslMontantEcheance = null;
            strPslArg.vszPslMndtId = null;
            strPslArg.vPslDtOfSgntr = null;
            strPslArg.vszPslIbanNonFormateDossier = null;
            strPslArg.vszPslCodeBicDossier = null;
            strPslArg.vszPslNomBanqueDossier = null;
            strPslArg.vszPslNameDossier = null;
            strPslArg.vszPslCodeDossier = null;
            strPslArg.vszPslCtryDossier = null;
            strPslArg.vszPslCodePostalDossier = null;
            strPslArg.vszPslVilleDossier = null;
            strPslArg.vszPslAdrLine1Dossier = null;
            strPslArg.vszPslAdrLine2Dossier = null;
            strPslArg.vszPslOrgnlDbtrAgt = null;
            strPslArg.vszPslUstrd = null;
            strPslArg.viPslAmdmntInd = null;
            strPslArg.viPslAmdmntIndPrvtId = null;
            strPslArg.viPslFirstSendingForEntite = null;
            strPslArg.viPslFirstSendingForCustomer = null;
            strPslArg.viPslFirstSendingForMandat = null;
            strPslArg.vszPslOrgnlMndtId = null;
            strPslArg.vszPslNameEntiteOld = null;
            strPslArg.vszPslIdentifiantCreancierSepaEntiteOld = null;
            strPslArg.vszPslICSEntiteOldSchmeNmPrtry = null;
            strPslArg.vszPslIbanNonFormateDossierOld = null;
            strPslArg.vszPslChgtCodeBICDossier = null;
            strPslArg.vPslDateFacture = null;
            strPslArg.vszPslNumeroPiece = null;
            strPslArg.viPslPrelevementHorsFacture = null;
            strPslArg.vlPslNumeroLigneEcheance = null;
            strPslArg.viPslAmendementAnnule = null;
            strPslArg.vszPslGuid = null;
            strPslArg.vPslTimeStamp = null;
        }
        /// <summary>
        /// Resets a TableDptRegion record: the number, Pay pair, department code and label, region
        /// label, GUID and timestamp. The Pay pair is cleared with the rest, so the object names no
        /// Pay row by number or GUID after the call.
        /// </summary>
        public void RazStruTableDptRegion(TableDptRegion strDprArg)
        {
            strDprArg.vlDprNoEnreg = null;
            strDprArg.vlDprNoEnregPay = null;
            strDprArg.vszDprRefGuidPay = null;
            strDprArg.vszDprCodeDepartement = null;
            strDprArg.vszDprLibelleDepartement = null;
            strDprArg.vszDprLibelleRegion = null;
            strDprArg.vszDprGuid = null;
            strDprArg.vDprTimeStamp = null;
        }

        /// <summary>
        /// Resets a TablePays record: the number, usual label, ISO 3166-1 alpha-2 and alpha-3 code
        /// strings, the member ending Alpha_4, the ISO name and numeric code strings, the long-form
        /// name, the independent and retired-name flags, the GUID and the timestamp. The code
        /// strings become null rather than empty, so a lookup keyed on any of them in a
        /// Dictionary&lt;string, T&gt; throws ArgumentNullException.
        /// </summary>
        public void RazStruTablePays(TablePays strPayArg)
        {
            strPayArg.vlPayNoEnreg = null;
            strPayArg.vszPayLibellePaysUsuel = null;
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_2 = null;
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_3 = null;
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_4 = null;
            strPayArg.vszPayLibelleISO_3166_1_NomPays = null;
            strPayArg.vszPayNumeroPaysISO_3166_1_Numerique = null;
            strPayArg.vszPayNomPaysFormeLongue = null;
            strPayArg.viPayEstIndependant = null;
            strPayArg.viPayEstNomPaysRetire = null;
            strPayArg.vszPayGuid = null;
            strPayArg.vPayTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCompteur_Annee record: the number, year, counter, Dos pair, GUID and
        /// timestamp. A counter of 57 reads null afterwards, and with lifted addition the next
        /// value computed as counter plus 1 is null, not 58, until the counter is set again.
        /// </summary>
        public void RazStruTableCompteur_Annee(TableCompteur_Annee strCmaArg)
        {
            strCmaArg.vlCmaNoEnreg = null;
            strCmaArg.vlCmaAnnee = null;
            strCmaArg.vlCmaNumero = null;
            strCmaArg.vlCmaNoEnregDos = null;
            strCmaArg.vszCmaRefGuidDos = null;
            strCmaArg.vszCmaGuid = null;
            strCmaArg.vCmaTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableCompteur_Mois record: the number, month, year, counter, Dos pair, GUID and
        /// timestamp. It clears the members of RazStruTableCompteur_Annee plus vlCmmMois, so a
        /// month of 3 and a counter of 12 both read null after the call.
        /// </summary>
        public void RazStruTableCompteur_Mois(TableCompteur_Mois strCmmArg)
        {
            strCmmArg.vlCmmNoEnreg = null;
            strCmmArg.vlCmmMois = null;
            strCmmArg.vlCmmAnnee = null;
            strCmmArg.vlCmmNumero = null;
            strCmmArg.vlCmmNoEnregDos = null;
            strCmmArg.vszCmmRefGuidDos = null;
            strCmmArg.vszCmmGuid = null;
            strCmmArg.vCmmTimeStamp = null;
        }

        /// <summary>
        /// Resets a TableParams_Numerotation record: the number, prefix, year format, character
        /// count, vlPanMoisChev, the year and month counter flags, the position strings vszPanPos1A
        /// to 6A and vszPanPos1M to 7M, the Dos pair, the two numbering flags, the GUID and the
        /// timestamp. The year set has six position members and the month set has seven. Each one
        /// has its own line, so a position added to either set needs a line here or it keeps its
        /// value.
        /// </summary>
        public void RazStruTableParams_Numerotation(TableParams_Numerotation strPanArg)
        {
            strPanArg.vlPanNoEnreg = null;
            strPanArg.vszPanPrefixe = null;
            strPanArg.vszPanFormatAnnee = null;
            strPanArg.vlPanNbCaract = null;
            strPanArg.vlPanMoisChev = null;
            strPanArg.viPanCompteurAnnee = null;
            strPanArg.viPanCompteurMois = null;
            strPanArg.vszPanPos1A = null;
            strPanArg.vszPanPos2A = null;
            strPanArg.vszPanPos3A = null;
            strPanArg.vszPanPos4A = null;
            strPanArg.vszPanPos5A = null;
            strPanArg.vszPanPos6A = null;
            strPanArg.vszPanPos1M = null;
            strPanArg.vszPanPos2M = null;
            strPanArg.vszPanPos3M = null;
            strPanArg.vszPanPos4M = null;
            strPanArg.vszPanPos5M = null;
            strPanArg.vszPanPos6M = null;
            strPanArg.vszPanPos7M = null;
            strPanArg.vlPanNoEnregDos = null;
            strPanArg.vszPanRefGuidDos = null;
            strPanArg.viPanObligationLegaleRespectee = null;
            strPanArg.viPanNumerotationActivee = null;
            strPanArg.vszPanGuid = null;
            strPanArg.vPanTimeStamp = null;
        }
    };
}
