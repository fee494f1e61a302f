/*
 * Copies in-memory table structures into the fields of an ADODB recordset, with one method for
 * each table: dossier mail settings, missions, extra mission data, mission labels and rules. Each
 * method makes one ClassesDAO.LibraryBdd setter call per column, pairing a literal column name
 * with the matching structure member. The setter is chosen by the member's kind: integer, string,
 * double or date-time. The methods share no state and do not call one another, so they can run in
 * any order. None of them opens or moves the recordset itself, so positioning it on the record to
 * fill is left to the caller.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Système de facturation
    /// </summary>
    public partial class RensEnregTables01
    {
        #region Méthodes publiques

        /// <summary>
        /// Table des dossiers - Affectation des champs avec les valeurs de la structure
        /// </summary>
        /// <param name="rcdArg">Recordset concerné</param>
        /// <param name="strDmaArg">Structure utilisée</param>
        public void RensEnregTableDossierMail(ref Recordset rcdArg, ref TableDossierMail strDmaArg)
        {
            // Writes 23 columns: the dossier link pair, then the invoice-mail settings ending in
            // MailFacture, then the settings ending in RelRel. Both parameters are passed by ref
            // but neither is reassigned here, so the ref only forces callers to pass variables
            // rather than expressions.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaNoEnregDos", strDmaArg.vlDmaNoEnregDos);
            // The dossier is identified by two columns, the integer NoEnreg and the string
            // RefGuid, each filled from its own member. Nothing here checks that both point to the
            // same dossier, so a caller changing the link must set both members.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaRefGuidDos", strDmaArg.vszDmaRefGuidDos);
            // Every vi- and vl-prefixed member in this file goes through the integer setter, every
            // vsz member through the string setter, every vlf member through the double setter,
            // and every v member through the date-time setter. Keep that pairing when adding a
            // column.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaPrioriteHauteMailFacture", strDmaArg.viDmaPrioriteHauteMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaAccuseReceptionMailFacture", strDmaArg.viDmaAccuseReceptionMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaAccuseLectureMailFacture", strDmaArg.viDmaAccuseLectureMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaVisualiserMailFactureAvantEnvoiDepuisGroupe", strDmaArg.viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe);
            // The signature is stored only as a path string; nothing in this method reads or
            // checks the file it names.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaPathFileNameSignatureMailFacture", strDmaArg.vszDmaPathFileNameSignatureMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaTexteObjetMailFacture", strDmaArg.vszDmaTexteObjetMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaTexteCorpsMailFacture", strDmaArg.vszDmaTexteCorpsMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaAdresseEmailFacture", strDmaArg.vszDmaAdresseEmailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaNomFactureMailFacture", strDmaArg.vszDmaNomFactureMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaNomAvoirMailFacture", strDmaArg.vszDmaNomAvoirMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaPoliceCaracteresCorpsMailFacture", strDmaArg.vszDmaPoliceCaracteresCorpsMailFacture);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dmaTailleCaracteresCorpsMailFacture", strDmaArg.vlfDmaTailleCaracteresCorpsMailFacture);
            // The RelRel group repeats the invoice group's four flags, signature path, subject,
            // body, font and size in the same order. It has no AdresseEmail, NomFacture or
            // NomAvoir columns, so a setting added to one group is not mirrored in the other.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaPrioriteHauteMailRelRel", strDmaArg.viDmaPrioriteHauteMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaAccuseReceptionMailRelRel", strDmaArg.viDmaAccuseReceptionMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaAccuseLectureMailRelRel", strDmaArg.viDmaAccuseLectureMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dmaVisualiserMailRelRelAvantEnvoi", strDmaArg.viDmaVisualiserMailRelRelAvantEnvoi);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaPathFileNameSignatureMailRelRel", strDmaArg.vszDmaPathFileNameSignatureMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaTexteObjetMailRelRel", strDmaArg.vszDmaTexteObjetMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaTexteCorpsMailRelRel", strDmaArg.vszDmaTexteCorpsMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dmaPoliceCaracteresCorpsMailRelRel", strDmaArg.vszDmaPoliceCaracteresCorpsMailRelRel);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dmaTailleCaracteresCorpsMailRelRel", strDmaArg.vlfDmaTailleCaracteresCorpsMailRelRel);
        }

        /// <summary>
        /// Table des missions - Affectation des champs avec les valeurs de la structure
        /// </summary>
        /// <param name="rcdArg">Recordset concerné</param>
        /// <param name="strMisArg">Structure utilisée</param>
        public void RensEnregTableMissions(ref Recordset rcdArg, ref TableMissions strMisArg)
        {
            // Writes 23 columns. The four linked records (Grp, Mic, Dos, Mim) each appear as a
            // NoEnreg integer followed by its RefGuid string, always in that pair order.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misNoEnregGrp", strMisArg.vlMisNoEnregGrp);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misRefGuidGrp", strMisArg.vszMisRefGuidGrp);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misNoEnregMic", strMisArg.vlMisNoEnregMic);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misRefGuidMic", strMisArg.vszMisRefGuidMic);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misNoEnregDos", strMisArg.vlMisNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misRefGuidDos", strMisArg.vszMisRefGuidDos);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misNoEnregMim", strMisArg.vlMisNoEnregMim);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misRefGuidMim", strMisArg.vszMisRefGuidMim);
            // Start and end dates go through the date-time setter. Nothing here checks that the
            // start precedes the end, so any ordering rule must be enforced before this call.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "misDateDebut", strMisArg.vMisDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "misDateFin", strMisArg.vMisDateFin);
            // The status columns Verrouillee, Cloture, VisibleIndefini, Transferee and
            // ProductionFacturation are plain integer writes. The lock, close and transfer dates
            // are written separately by RensEnregTableMissionAutre, so keeping flags and dates in
            // step is up to the caller.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misVerrouillee", strMisArg.viMisVerrouillee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misCloture", strMisArg.viMisCloture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misVisibleIndefini", strMisArg.viMisVisibleIndefini);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misTransferee", strMisArg.viMisTransferee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misProductionFacturation", strMisArg.viMisProductionFacturation);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misNomSite", strMisArg.vszMisNomSite);
            // misAvecBU and misAvecLI are written as integers. The related BU and LI columns of
            // RensEnregTableMissionAutre, such as RenseignerPrixRevient and
            // GenererAvoirAvecRegleRA, are set independently of them.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misAvecBU", strMisArg.viMisAvecBU);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "misAvecLI", strMisArg.viMisAvecLI);
            // The staff columns (responsable, expert and two collaborateurs) and the budget
            // management type are stored as strings, not as NoEnreg/RefGuid link pairs.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misResponsableMission", strMisArg.vszMisResponsableMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misExpertMission", strMisArg.vszMisExpertMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misCollaborateurMission", strMisArg.vszMisCollaborateurMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misCollaborateur2Mission", strMisArg.vszMisCollaborateur2Mission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "misTypeGestionBudgetMission", strMisArg.vszMisTypeGestionBudgetMission);
        }

        /// <summary>
        /// Table des missions - Affectation des champs avec les valeurs de la structure
        /// </summary>
        /// <param name="rcdArg">Recordset concerné</param>
        /// <param name="strMiaArg">Structure utilisée</param>
        public void RensEnregTableMissionAutre(ref Recordset rcdArg, ref TableMissionAutre strMiaArg)
        {
            // Writes 62 columns, the largest mapping here. Unlike RensEnregTableMissionLibelle and
            // RensEnregTableRegles, it writes no link column to a mission record, so tying this
            // row to its mission is not done here.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateCreationMission", strMiaArg.vMiaDateCreationMission);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateVerrouillageMission", strMiaArg.vMiaDateVerrouillageMission);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateClotureMission", strMiaArg.vMiaDateClotureMission);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateTransfertMission", strMiaArg.vMiaDateTransfertMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaJourFacturation", strMiaArg.vlMiaJourFacturation);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaModeReglement", strMiaArg.vszMiaModeReglement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaDelaiReglement", strMiaArg.vlMiaDelaiReglement);
            // miaDateReglement goes through the integer setter, not the date-time one, because its
            // member is vl-prefixed. Billing day, payment delay and the due-date count beside it
            // are integers too.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaDateReglement", strMiaArg.vlMiaDateReglement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaDeCeMois", strMiaArg.viMiaDeCeMois);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaEchJourDateFacture", strMiaArg.viMiaEchJourDateFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNombreEcheance", strMiaArg.vlMiaNombreEcheance);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaTypeEcheance", strMiaArg.vszMiaTypeEcheance);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNbreJoursMoisSemEcheance", strMiaArg.vlMiaNbreJoursMoisSemEcheance);
            // Four linked records (Adr, Mbu, Caf, Dmm) follow as NoEnreg/RefGuid pairs. A fifth
            // pair, for PrdModeValorisation, comes near the end of the method.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNoEnregAdr", strMiaArg.vlMiaNoEnregAdr);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaRefGuidAdr", strMiaArg.vszMiaRefGuidAdr);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNoEnregMbu", strMiaArg.vlMiaNoEnregMbu);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaRefGuidMbu", strMiaArg.vszMiaRefGuidMbu);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNoEnregCaf", strMiaArg.vlMiaNoEnregCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaRefGuidCaf", strMiaArg.vszMiaRefGuidCaf);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNoEnregDmm", strMiaArg.vlMiaNoEnregDmm);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaRefGuidDmm", strMiaArg.vszMiaRefGuidDmm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaLimiterFraisComplAuxFO_AC", strMiaArg.viMiaLimiterFraisComplAuxFO_AC);
            // The VAT rate is one of only two double columns in this method; the other is the
            // engagement-letter fee amount. The member is handed to the setter as it stands, so
            // any rounding or percent-versus-fraction convention is fixed by whoever fills the
            // structure.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "miaTauxTVA", strMiaArg.vlfMiaTauxTVA);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaInclureActiviteDansAdresse", strMiaArg.viMiaInclureActiviteDansAdresse);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaImprAnnexeRARAFOFacture", strMiaArg.viMiaImprAnnexeRARAFOFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaMissionJuridique", strMiaArg.viMiaMissionJuridique);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaCompteVenteDefaut", strMiaArg.vszMiaCompteVenteDefaut);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaCodeSectionAnalytique", strMiaArg.vszMiaCodeSectionAnalytique);
            // The budget period dates, followed by the budget lock and close flags, form one
            // block. As with the mission dates, no order between start and end is enforced here.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateDebutBudget", strMiaArg.vMiaDateDebutBudget);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateFinBudget", strMiaArg.vMiaDateFinBudget);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaBudgetVerrouille", strMiaArg.viMiaBudgetVerrouille);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaBudgetCloture", strMiaArg.viMiaBudgetCloture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaAvecTVAIntra", strMiaArg.viMiaAvecTVAIntra);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaAnnexeActivitesTravaux", strMiaArg.viMiaAnnexeActivitesTravaux);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaAnnexeObligationsLegales", strMiaArg.viMiaAnnexeObligationsLegales);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaLettreDeMission", strMiaArg.viMiaLettreDeMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaVerrouLettreDeMission", strMiaArg.viMiaVerrouLettreDeMission);
            // The signed-by-client flag and its signature date are separate columns, each filled
            // from its own member. This method does not derive one from the other.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaLettreMissionSigneeParClient", strMiaArg.viMiaLettreMissionSigneeParClient);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDateSignatureLettreMissionParClient", strMiaArg.vMiaDateSignatureLettreMissionParClient);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaDatePropositionLettreMission", strMiaArg.vMiaDatePropositionLettreMission);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "miaMontantHonorairesLettreMission", strMiaArg.vlfMiaMontantHonorairesLettreMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNbrePeriodicitePlanFactLettreMission", strMiaArg.vlMiaNbrePeriodicitePlanFactLettreMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaImprSansNbreEtTauxLigneFactureTP", strMiaArg.viMiaImprSansNbreEtTauxLigneFactureTP);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaGenererAvoirAvecRegleRA", strMiaArg.viMiaGenererAvoirAvecRegleRA);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaGenererAvoirAvecRegleRABU", strMiaArg.viMiaGenererAvoirAvecRegleRABU);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaGenererAvoirAvecRegleRALI", strMiaArg.viMiaGenererAvoirAvecRegleRALI);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNombreMinutesTotalesBudgetees", strMiaArg.vlMiaNombreMinutesTotalesBudgetees);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaInformationsBancaires", strMiaArg.vszMiaInformationsBancaires);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaBudgetPriseEnCompteCongesPayesAllMonth", strMiaArg.viMiaBudgetPriseEnCompteCongesPayesAllMonth);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaBudgetRecondDecalerOneYear", strMiaArg.viMiaBudgetRecondDecalerOneYear);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNombreMinutesTotalesBudgetRepartition", strMiaArg.vlMiaNombreMinutesTotalesBudgetRepartition);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRenseignerPrixRevientBU", strMiaArg.viMiaRenseignerPrixRevientBU);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRenseignerPrixRevientLI", strMiaArg.viMiaRenseignerPrixRevientLI);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaImprFactureSansDetailLignesFOAC", strMiaArg.viMiaImprFactureSansDetailLignesFOAC);
            // The four RefFacActPrev flags and their activation date are written as one group,
            // flags first and date last.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRefFacActPrevMission", strMiaArg.viMiaRefFacActPrevMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRefFacActPrevLettreMission", strMiaArg.viMiaRefFacActPrevLettreMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRefFacActPrevBudget", strMiaArg.viMiaRefFacActPrevBudget);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaRefFacActPrevDevisLM", strMiaArg.viMiaRefFacActPrevDevisLM);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "miaRefFacActDateActivation", strMiaArg.vMiaRefFacActDateActivation);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaNoEnregPrdModeValorisation", strMiaArg.vlMiaNoEnregPrdModeValorisation);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "miaRefGuidPrdModeValorisation", strMiaArg.vszMiaRefGuidPrdModeValorisation);
            // This member has no type prefix, unlike every other member in the file, and it is
            // written through the integer setter.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "miaImprSansConcatActiviteLibelle", strMiaArg.miaImprSansConcatActiviteLibelle);
        }

        /// <summary>
        /// Table des missions libelle - Affectation des champs avec les valeurs de la structure
        /// </summary>
        /// <param name="rcdArg">Recordset concerné</param>
        /// <param name="strMilArg">Structure utilisée</param>
        public void RensEnregTableMissionLibelle(ref Recordset rcdArg, ref TableMissionLibelle strMilArg)
        {
            // Writes six columns. First comes the parent mission link as a NoEnreg/RefGuid pair,
            // then four invoice text strings: title, label, comment and footer.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "milNoEnregMis", strMilArg.vlMilNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "milRefGuidMis", strMilArg.vszMilRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "milTitreFacture", strMilArg.vszMilTitreFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "milLibelleFacture", strMilArg.vszMilLibelleFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "milCommentaireFacture", strMilArg.vszMilCommentaireFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "milPiedFacture", strMilArg.vszMilPiedFacture);
        }

        /// <summary>
        /// Table des règles - Affectation des champs avec les valeurs de la structure
        /// </summary>
        /// <param name="rcdArg">Recordset concerné</param>
        /// <param name="strRegArg">Structure utilisée</param>
        public void RensEnregTableRegles(ref Recordset rcdArg, ref TableRegles strRegArg)
        {
            // Writes 16 columns. Each rule row points to its mission through the
            // regNoEnregMis/regRefGuidMis pair, then carries its grouping, order number and rank
            // as integers.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regNoEnregMis", strRegArg.vlRegNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regRefGuidMis", strRegArg.vszRegRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regRegroupement", strRegArg.vlRegRegroupement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regNumeroOrdre", strRegArg.vlRegNumeroOrdre);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regRang", strRegArg.vlRegRang);
            // regMois is a date-time column, so a month is stored as a full date value. Which day
            // within the month is used is left to the caller.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "regMois", strRegArg.vRegMois);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regNoEnregCaf", strRegArg.vlRegNoEnregCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regRefGuidCaf", strRegArg.vszRegRefGuidCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regCodeStatistique", strRegArg.vszRegCodeStatistique);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regLibelle", strRegArg.vszRegLibelle);
            // Percentage and amount are two independent double columns, each written as given.
            // This method computes neither from the other, so a rule row can carry either or both.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "regPourcentage", strRegArg.vlfRegPourcentage);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "regMontant", strRegArg.vlfRegMontant);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regCompte", strRegArg.vszRegCompte);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regCodeSectionAnalytique", strRegArg.vszRegCodeSectionAnalytique);
            // The non-renewable flag is an integer write like the other vi flags. Nothing here
            // acts on it.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "regRegleNonReconductible", strRegArg.viRegRegleNonReconductible);
            // The comment code is the last column written. It is a string code, separate from the
            // free-text milCommentaireFacture column of the mission labels.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "regCodeCommentaire", strRegArg.vszRegCodeCommentaire);
        }

        #endregion Méthodes publiques
    }
}
