/*
 * Copies the current row of an ADODB Recordset into a typed table object, with one method for each
 * of seven tables. Each method takes the recordset and the object to fill. It sets every member by
 * passing the recordset and the exact column name to one of four ClassesDAO.LibraryBdd helpers,
 * picked by the member's prefix: vl for vl and vi members, vsz for strings, vlf for real numbers
 * and vDate for dates. The methods share no state and never call one another, so they can run in
 * any order. The caller positions the recordset on the wanted row and supplies the object, which
 * is written in place; nothing is returned.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// Copies every pte column of the current row into strPteArg, one assignment per column. To
        /// add a column, add both the member on TableProduitTer and a line here, using the column
        /// name exactly as the query returns it. Members prefixed vi are read through the same vl
        /// helper as the vl members, so both kinds get the same null handling.
        /// </summary>
        public void RensStruTableProduitTer(Recordset rcdArg, TableProduitTer strPteArg)
        {
            // Every assignment reads its own column, so the order of these lines does not affect
            // the result.
            strPteArg.vlPteNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnreg");
            // The link to the product row is kept twice: a record number read through vl, and a
            // GUID string read next through vsz. The two are read independently, and nothing here
            // checks that they refer to the same row.
            strPteArg.vlPteNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrd");
            strPteArg.vszPteRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrd");
            // The regrouping product uses the same number-plus-GUID pair as the product link
            // above.
            strPteArg.vlPteNoEnregPrdRegrpt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdRegrpt");
            strPteArg.vszPteRefGuidPrdRegrpt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdRegrpt");
            // The pteReglt block mixes types. The payment mode, schedule type and bank details are
            // strings read through vsz. The delay, date, day, month-flag and count columns are
            // read through vl.
            strPteArg.vszPteRegltModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRegltModeReglement");
            strPteArg.vlPteRegltDelaiReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltDelaiReglement");
            // pteRegltDateReglement is read through vl, not vDate, so it arrives as a number like
            // the other Reglt integer columns.
            strPteArg.vlPteRegltDateReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltDateReglement");
            strPteArg.viPteRegltDeCeMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltDeCeMois");
            strPteArg.viPteRegltEchJourDateFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltEchJourDateFacture");
            strPteArg.vlPteRegltJourFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltJourFacturation");
            strPteArg.vlPteRegltNombreEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltNombreEcheance");
            // The schedule type is the only text value among the schedule settings. The instalment
            // count above and the day/month/week count below are both integers.
            strPteArg.vszPteRegltTypeEcheance = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRegltTypeEcheance");
            strPteArg.vlPteRegltNbreJoursMoisSemEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteRegltNbreJoursMoisSemEcheance");
            strPteArg.vszPteRegltInformationsBancaires = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRegltInformationsBancaires");
            strPteArg.vszPteCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteCommentaire");
            // These three columns are the only reads in this method that go through vlf. Each
            // lands in a vlf member.
            strPteArg.vlfPteNombreStandardLettreMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pteNombreStandardLettreMission");
            strPteArg.vlfPteQuantiteForfaitActiviteLettreMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pteQuantiteForfaitActiviteLettreMission");
            strPteArg.vlfPteValeurCoefficientCritereQualitat = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pteValeurCoefficientCritereQualitat");
            // From here to pteTypeLiasseFiscale, every column is an integer setting read through
            // vl into a vi member.
            strPteArg.viPteProduitCreeAutomatiquement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteProduitCreeAutomatiquement");
            strPteArg.viPteFormeJuridiqueSocietaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteFormeJuridiqueSocietaire");
            strPteArg.viPteTypeAssembleeGenerale = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeAssembleeGenerale");
            strPteArg.viPteTypeSaisieTVA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeSaisieTVA");
            strPteArg.viPteTypeLiasseFiscale = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeLiasseFiscale");
            strPteArg.viPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePRIBERELIssuPrestationsARegrouperFromDimTravailDevis");
            // The three EtatDevis columns are read as separate integers. Nothing here combines
            // them or checks one against another.
            strPteArg.viPteEtatDevisProjet = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteEtatDevisProjet");
            strPteArg.viPteEtatDevisPresentation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteEtatDevisPresentation");
            strPteArg.viPteEtatDevisLettreMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteEtatDevisLettreMission");
            // The three ModeValorisation columns are read independently through vl.
            strPteArg.viPteModeValorisationActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteModeValorisationActivite");
            strPteArg.viPteModeValorisationCollaborateur = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteModeValorisationCollaborateur");
            strPteArg.viPteModeValorisationNiveau = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteModeValorisationNiveau");
            // The three ValorProdRegrpt columns are read as separate integers. Nothing in this
            // method enforces that only one of them is set.
            strPteArg.viPteValorProdRegrptSeulesDonneesProduitRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteValorProdRegrptSeulesDonneesProduitRegroupement");
            strPteArg.viPteValorProdRegrptPrixQteSommeProduitsARegrouper = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteValorProdRegrptPrixQteSommeProduitsARegrouper");
            strPteArg.viPteValorProdRegrptQtesProduitsARegrouper = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteValorProdRegrptQtesProduitsARegrouper");
            // There are five TypeFacture...EcritureNam columns, for sales, purchases, overheads,
            // bank and cash. All are read through vl into vi members.
            strPteArg.viPteTypeFactureVentesEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeFactureVentesEcritureNam");
            strPteArg.viPteTypeFactureAchatsEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeFactureAchatsEcritureNam");
            strPteArg.viPteTypeFactureFraisGenerauxEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeFactureFraisGenerauxEcritureNam");
            strPteArg.viPteTypeFactureBanqueEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeFactureBanqueEcritureNam");
            strPteArg.viPteTypeFactureCaisseEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteTypeFactureCaisseEcritureNam");
            // pteFieldForOrderBy is stored as a plain integer. This method sorts nothing itself.
            strPteArg.vlPteFieldForOrderBy = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteFieldForOrderBy");
            // This bookmark location is text and goes through vsz, unlike the integer Signet
            // columns further down.
            strPteArg.vszPteEmplacementSignetNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteEmplacementSignetNam");
            // The next group follows the same pattern: each number column is followed by its GUID
            // string, for the qualitative product, Mic, Mbu and Col.
            strPteArg.vlPteNoEnregPrdQualitatifNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdQualitatifNam");
            strPteArg.vszPteRefGuidPrdQualitatifNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdQualitatifNam");
            strPteArg.vlPteNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregMic");
            strPteArg.vszPteRefGuidMic = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidMic");
            // pteQuantieme is a single integer read through vl and sits between two link pairs.
            strPteArg.vlPteQuantieme = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteQuantieme");
            strPteArg.vlPteNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregMbu");
            strPteArg.vszPteRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidMbu");
            strPteArg.vlPteNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregCol");
            strPteArg.vszPteRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidCol");
            // From here to pteForfaitActivite the columns are integers read through vl. The
            // exception is pteNombreSecondesParOperationDevis, which goes into a vl member and not
            // a vi one.
            strPteArg.viPtePrestationEffectueeParClientDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationEffectueeParClientDevis");
            strPteArg.viPtePrestationLieeLogicielComptabilite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationLieeLogicielComptabilite");
            strPteArg.viPteLogicielComptabiliteDonneesRecuperables = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteLogicielComptabiliteDonneesRecuperables");
            strPteArg.vlPteNombreSecondesParOperationDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNombreSecondesParOperationDevis");
            strPteArg.viPteForfaitActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteForfaitActivite");
            // Four more links follow, each as a number and GUID pair: qualification, LM valuation
            // mode, regrouping valuation, and invoice and entry types.
            strPteArg.vlPteNoEnregPrdQualification = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdQualification");
            strPteArg.vszPteRefGuidPrdQualification = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdQualification");
            strPteArg.vlPteNoEnregPrdModeValorisationLM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdModeValorisationLM");
            strPteArg.vszPteRefGuidPrdModeValorisationLM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdModeValorisationLM");
            strPteArg.vlPteNoEnregPrdValorProdRegrpt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdValorProdRegrpt");
            strPteArg.vszPteRefGuidPrdValorProdRegrpt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdValorProdRegrpt");
            strPteArg.vlPteNoEnregPrdTypeFactureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdTypeFactureNam");
            strPteArg.vszPteRefGuidPrdTypeFactureNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdTypeFactureNam");
            strPteArg.vlPteNoEnregPrdTypeEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNoEnregPrdTypeEcritureNam");
            strPteArg.vszPteRefGuidPrdTypeEcritureNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteRefGuidPrdTypeEcritureNam");
            // These estimate-related columns are all integer settings read through vl into vi
            // members, up to the SEPA bookmark.
            strPteArg.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationForEnteteDevisDimTravailNam");
            strPteArg.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationForMissionDevisPrestationNam");
            strPteArg.viPteAffectationToAllMissionsDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteAffectationToAllMissionsDevis");
            strPteArg.viPteAffectationToAllModelesDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteAffectationToAllModelesDevis");
            strPteArg.viPteAjoutAutomPrestationOnModeleDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteAjoutAutomPrestationOnModeleDevis");
            strPteArg.viPtePrestationDevisNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationDevisNonFacturable");
            strPteArg.viPtePrestationAjoutableDansPrestationsMissionDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationAjoutableDansPrestationsMissionDevis");
            strPteArg.viPtePrestationProduitRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationProduitRegroupement");
            strPteArg.viPtePrestationVisibleInDimTravailDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ptePrestationVisibleInDimTravailDevis");
            // The New and Old bookmark columns are read as two separate integers. Neither one
            // overrides the other here.
            strPteArg.viPteSignetNamLettreMissionNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteSignetNamLettreMissionNew");
            strPteArg.viPteSignetNamLettreMissionOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteSignetNamLettreMissionOld");
            strPteArg.viPteNatureFluxEdiReplaceFluxPcdtSamePeriod = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteNatureFluxEdiReplaceFluxPcdtSamePeriod");
            strPteArg.viPteSignetPreImprimeSepa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pteSignetPreImprimeSepa");
            // Unlike the surrounding vi bookmark members, this old attribute name is text and is
            // read through vsz.
            strPteArg.vszPteSignetNameOldAttributLettreMissionOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteSignetNameOldAttributLettreMissionOld");
            // Five of the seven methods here end with a Guid string and a TimeStamp date.
            // RensStruTableParametreGI and RensStruTableDossierCompteClient read neither.
            strPteArg.vszPteGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pteGuid");
            // The timestamp is the only column in this method read through vDate.
            strPteArg.vPteTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pteTimeStamp");
        }

        /// <summary>
        /// Copies the prd columns into strPrdArg. The code, label, account, analytic section,
        /// payroll code and Guid are strings. prdTauxTva is the only real-valued read, and the
        /// other columns go through vl.
        /// </summary>
        public void RensStruTableProduits(Recordset rcdArg, TableProduits strPrdArg)
        {
            strPrdArg.vlPrdNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdNoEnreg");
            strPrdArg.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodeProduit");
            strPrdArg.vszPrdLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdLibelleProduit");
            // The Caf and Fam links are each read as a number and GUID pair, in the same order as
            // the pte links.
            strPrdArg.vlPrdNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdNoEnregCaf");
            strPrdArg.vszPrdRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdRefGuidCaf");
            strPrdArg.vlPrdNoEnregFam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdNoEnregFam");
            strPrdArg.vszPrdRefGuidFam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdRefGuidFam");
            strPrdArg.viPrdNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdNonFacturable");
            // The VAT rate is read through vlf, so a fractional rate keeps its decimals in
            // vlfPrdTauxTva.
            strPrdArg.vlfPrdTauxTva = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "prdTauxTva");
            strPrdArg.vszPrdCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCompte");
            strPrdArg.vszPrdCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodeSectionAnalytique");
            // The colour is stored as an integer and read through vl, like the record numbers.
            strPrdArg.vlPrdCouleurProduit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdCouleurProduit");
            strPrdArg.viPrdFacturationSansTVA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdFacturationSansTVA");
            // prdVerrou and prdVerrouilleEspaceExpert are two separate columns. Each is read on
            // its own into its own vi member.
            strPrdArg.viPrdVerrou = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdVerrou");
            strPrdArg.viPrdTypeExterne = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdTypeExterne");
            strPrdArg.viPrdVerrouilleEspaceExpert = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdVerrouilleEspaceExpert");
            strPrdArg.viPrdLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdLettreDeMission");
            strPrdArg.viPrdArchiveInvisible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdArchiveInvisible");
            strPrdArg.viPrdActiviteEspaceExpert = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdActiviteEspaceExpert");
            strPrdArg.viPrdEvenementEspaceExpert = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdEvenementEspaceExpert");
            // Seven MotifAbsence columns follow. Each is a separate integer read through vl. This
            // method does not check whether several of them are set on the same row.
            strPrdArg.viPrdMotifAbsenceJourFerie = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceJourFerie");
            strPrdArg.viPrdMotifAbsenceCongePaye = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceCongePaye");
            strPrdArg.viPrdMotifAbsenceRTT = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceRTT");
            strPrdArg.viPrdMotifAbsence = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsence");
            strPrdArg.viPrdMotifAbsenceDemiJournee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceDemiJournee");
            strPrdArg.viPrdMotifAbsenceJournee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceJournee");
            strPrdArg.viPrdMotifAbsenceAfficherListe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdMotifAbsenceAfficherListe");
            // The payroll code is text, so it goes through vsz even though it sits among integer
            // flags.
            strPrdArg.vszPrdCodePayeCoala = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodePayeCoala");
            strPrdArg.viPrdFDAvecCompteAuxiliaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prdFDAvecCompteAuxiliaire");
            strPrdArg.vszPrdGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdGuid");
            // The timestamp is read through vDate like the other tables' timestamps.
            strPrdArg.vPrdTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "prdTimeStamp");

        }

        /// <summary>
        /// Copies one hpf row into strHpfArg. The row holds a dossier link and a product link, each
        /// as a number and GUID pair, a start and end date, a kilometre cost price read through
        /// vlf, and the Guid and timestamp.
        /// </summary>
        public void RensStruTableHistoPuissFiscaleVehic(Recordset rcdArg, TableHistoPuissFiscaleVehic strHpfArg)
        {
            // The two links read first and in the same order as in the other methods: record
            // number, then GUID.
            strHpfArg.vlHpfNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hpfNoEnreg");
            strHpfArg.vlHpfNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hpfNoEnregDos");
            strHpfArg.vszHpfRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hpfRefGuidDos");
            strHpfArg.vlHpfNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hpfNoEnregPrd");
            strHpfArg.vszHpfRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hpfRefGuidPrd");
            // hpfDateDebut and hpfDateFin are read separately through vDate. This method does not
            // compare them, so the row is copied exactly as stored.
            strHpfArg.vHpfDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hpfDateDebut");
            strHpfArg.vHpfDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hpfDateFin");
            // The kilometre cost price is the only real-valued column of this table and is read
            // through vlf.
            strHpfArg.vlfHpfPrixRevientKilometrique = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hpfPrixRevientKilometrique");
            strHpfArg.vszHpfGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hpfGuid");
            strHpfArg.vHpfTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hpfTimeStamp");
        }
        /// <summary>
        /// Copies one hco row into strHcoArg. The row holds a date span, a product link as a number
        /// and GUID pair, four real-valued prices or coefficients read through vlf, and string
        /// details for the post and vehicle.
        /// </summary>
        public void RensStruTableHistoCollaborateur(Recordset rcdArg, TableHistoCollaborateur strHcoArg)
        {
            strHcoArg.vlHcoNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hcoNoEnreg");
            // As with hpf, the start and end dates are read independently, with no ordering check.
            strHcoArg.vHcoDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hcoDateDebut");
            strHcoArg.vHcoDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hcoDateFin");
            strHcoArg.vlHcoNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hcoNoEnregPrd");
            strHcoArg.vszHcoRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hcoRefGuidPrd");
            // The hourly cost, hourly sale and kilometre cost prices all go through vlf. So does
            // the valuation coefficient read further down.
            strHcoArg.vlfHcoPrixRevientHoraire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hcoPrixRevientHoraire");
            strHcoArg.vlfHcoPrixVenteHoraire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hcoPrixVenteHoraire");
            strHcoArg.vlfHcoPrixRevientKilometrique = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hcoPrixRevientKilometrique");
            // The post number is read as text through vsz, not as an integer.
            strHcoArg.vszHcoNumeroPoste = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hcoNumeroPoste");
            strHcoArg.vlfHcoCoefficientValorisation = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hcoCoefficientValorisation");
            // The vehicle type and registration number are both strings read through vsz.
            strHcoArg.vszHcoTypeVehicule = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hcoTypeVehicule");
            strHcoArg.vszHcoNumeroMineralogique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hcoNumeroMineralogique");
            // This table ends with the Guid and timestamp pair, like the product tables.
            strHcoArg.vszHcoGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hcoGuid");
            strHcoArg.vHcoTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hcoTimeStamp");

        }
        /// <summary>
        /// Fills strJalterioArg from one parameter row. Every typed value column is read, whichever one
        /// the parameter actually uses, so the unused ones hold the helpers' null defaults.
        /// </summary>
        public void RensStruTableParametreGI(Recordset rcdArg, TableParametreGI strJalterioArg)
        {
            strJalterioArg.vlJalterioNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jalterioNoEnreg");
            // The parameter code is the only string identifier in this method. The value columns
            // below are read without consulting it.
            strJalterioArg.vszJalterioCodeParametre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jalterioCodeParametre");
            strJalterioArg.vszJalterioValeurChaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jalterioValeurChaine");
            // ValeurReal and ValeurNumeric both go through vlf, and ValeurInt and ValeurSmallInt
            // both go through vl. Each value therefore lands in a member of the matching kind.
            strJalterioArg.vlfJalterioValeurReal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "jalterioValeurReal");
            strJalterioArg.vlJalterioValeurInt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jalterioValeurInt");
            strJalterioArg.vlfJalterioValeurNumeric = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "jalterioValeurNumeric");
            strJalterioArg.viJalterioValeurSmallInt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jalterioValeurSmallInt");
            // The date value is the last read. This method reads no Guid or timestamp columns.
            strJalterioArg.vJalterioValeurDateTime = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "jalterioValeurDateTime");
        }

        /// <summary>
        /// Copies one dcc row into strDccArg. The row holds an account and analytic section pair, a
        /// ForFD variant of that pair, dossier and entity links as number and GUID pairs, and two
        /// SEPA mandate groups, GesCab and Paye. Each mandate group has a number string, a
        /// signature date and an integer flag.
        /// </summary>
        public void RensStruTableDossierCompteClient(Recordset rcdArg, TableDossierCompteClient strDccArg)
        {
            strDccArg.vlDccNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dccNoEnreg");
            // The plain account and section are read first. The ForFD pair that follows comes from
            // separate columns, and neither pair is derived from the other.
            strDccArg.vszDccCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccCompte");
            strDccArg.vszDccCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccCodeSectionAnalytique");
            strDccArg.vszDccCompteForFD = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccCompteForFD");
            strDccArg.vszDccCodeSectionAnalytiqueForFD = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccCodeSectionAnalytiqueForFD");
            // Both record numbers are read before both GUIDs. Each GUID still comes from its own
            // column, so the order has no effect.
            strDccArg.vlDccNoEnregDosDossier = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dccNoEnregDosDossier");
            strDccArg.vlDccNoEnregDosEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dccNoEnregDosEntite");
            strDccArg.vszDccRefGuidDosDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccRefGuidDosDossier");
            strDccArg.vszDccRefGuidDosEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccRefGuidDosEntite");
            // In the GesCab mandate group, the mandate number is read through vsz, the signature
            // date through vDate and the one-off flag through vl.
            strDccArg.vszDccNumeroMandatSEPAGesCab = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccNumeroMandatSEPAGesCab");
            strDccArg.vDccDateSignatureSEPAGesCab = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dccDateSignatureSEPAGesCab");  
            strDccArg.viDccMandatPonctuelSEPAGesCab = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dccMandatPonctuelSEPAGesCab");
            // The Paye mandate group repeats the GesCab pattern with its own three columns.
            strDccArg.vszDccNumeroMandatSEPAPaye = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dccNumeroMandatSEPAPaye");
            strDccArg.vDccDateSignatureSEPAPaye = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dccDateSignatureSEPAPaye");
            strDccArg.viDccMandatPonctuelSEPAPaye = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dccMandatPonctuelSEPAPaye");
        }
        /// <summary>
        /// Copies one grc row into strGrcArg. The row holds the group and Caf links as number and
        /// GUID pairs, an account and analytic section read as strings, and the Guid and timestamp.
        /// </summary>
        public void RensStruTableGroupeCompte(Recordset rcdArg, TableGroupeCompte strGrcArg)
        {
            strGrcArg.vlGrcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grcNoEnreg");
            // The group link is read before the Caf link, each as a record number followed by its
            // GUID.
            strGrcArg.vlGrcNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grcNoEnregGrp");
            strGrcArg.vszGrcRefGuidGrp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grcRefGuidGrp");
            strGrcArg.vlGrcNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grcNoEnregCaf");
            strGrcArg.vszGrcRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grcRefGuidCaf");
            // The account and analytic section are read through vsz, as in the product and dossier
            // tables.
            strGrcArg.vszGrcCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grcCompte");
            strGrcArg.vszGrcCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grcCodeSectionAnalytique");
            // The Guid and timestamp close the row, as in the other four methods that read them.
            strGrcArg.vszGrcGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grcGuid");
            strGrcArg.vGrcTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "grcTimeStamp");

        }
    }
}
