/*
 * Copies columns of an ADODB recordset into the fields of typed table objects, with one method per
 * table, each in its own partial part of RensStructTables. Each method takes the recordset and a
 * target object that already exists, and fills every field through the LibraryBdd helper that
 * matches the field's prefix (vl, vsz, vDate or vlf). The exceptions are the vi fields and one
 * unprefixed field, which also go through the vl helper. The methods share no state and return
 * nothing, so the results exist only in the object passed in. None of them moves the recordset, so
 * choosing the row is up to the caller. Links to other rows are read in pairs, a record number
 * next to a GUID reference, such as the Mis, Mbu and PrdModeValorisation pairs.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;

#region "Scripts generés par GenerateurBilling ver.751 le 31/10/11 14:52:42 à partir de RensStruct.XlsM 1.54"
namespace BillingDAO.LibrariesBdd
{
    #region "Scripts de l'onglet : 13. Missions_Autres"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableMissionAutre one field at a time, looking up each column by name; the
        /// column is mostly the field name without its type prefix and starting with lower-case
        /// mia, e.g. vlMiaNoEnreg reads miaNoEnreg. Adding a column therefore means adding both a
        /// field and a line here. No assignment reads a field set by another, so their order has no
        /// effect on the result. A null strMiaArg throws NullReferenceException at the first
        /// assignment, before any field is set.
        /// </summary>
        public void RensStruTableMissionAutre(ADODB.Recordset rcdArg, TableMissionAutre strMiaArg)
        {
            // Record number of this row; the NoEnregMis and RefGuidMis lines just after read the
            // Mis link twice, once as a number and once as a GUID reference.
            strMiaArg.vlMiaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnreg");
            strMiaArg.vlMiaNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregMis");
            strMiaArg.vszMiaRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidMis");
            // Four dates (creation, locking, closing, transfer) go through the date helper, so
            // whatever it returns for an empty column is what these fields hold.
            strMiaArg.vMiaDateCreationMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateCreationMission");
            strMiaArg.vMiaDateVerrouillageMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateVerrouillageMission");
            strMiaArg.vMiaDateClotureMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateClotureMission");
            strMiaArg.vMiaDateTransfertMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateTransfertMission");
            // Billing and payment terms; note that vlMiaDateReglement is read with the number
            // helper, not the date helper, so it gets what that helper returns for the column.
            strMiaArg.vlMiaJourFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaJourFacturation");
            strMiaArg.vszMiaModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaModeReglement");
            strMiaArg.vlMiaDelaiReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaDelaiReglement");
            strMiaArg.vlMiaDateReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaDateReglement");
            // vi-prefixed flags such as viMiaDeCeMois use the same vl helper as the record
            // numbers, so a change in how vl values are converted also changes every vi field in
            // this document.
            strMiaArg.viMiaDeCeMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaDeCeMois");
            strMiaArg.viMiaEchJourDateFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaEchJourDateFacture");
            strMiaArg.vlMiaNombreEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNombreEcheance");
            strMiaArg.vszMiaTypeEcheance = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaTypeEcheance");
            strMiaArg.vlMiaNbreJoursMoisSemEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNbreJoursMoisSemEcheance");
            // Four links follow as number-then-GUID pairs for Adr, Mbu, Caf and Dmm; the Mbu pair
            // carries the same prefix as the columns read by RensStruTablePeriodicite.
            strMiaArg.vlMiaNoEnregAdr = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregAdr");
            strMiaArg.vszMiaRefGuidAdr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidAdr");
            strMiaArg.vlMiaNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregMbu");
            strMiaArg.vszMiaRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidMbu");
            strMiaArg.vlMiaNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregCaf");
            strMiaArg.vszMiaRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidCaf");
            strMiaArg.vlMiaNoEnregDmm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregDmm");
            strMiaArg.vszMiaRefGuidDmm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidDmm");
            strMiaArg.viMiaLimiterFraisComplAuxFO_AC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaLimiterFraisComplAuxFO_AC");
            // Tax rate read with the vlf helper, the same one used further down for the fee amount
            // of the LettreMission.
            strMiaArg.vlfMiaTauxTVA = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "miaTauxTVA");
            strMiaArg.viMiaInclureActiviteDansAdresse = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaInclureActiviteDansAdresse");
            strMiaArg.viMiaImprAnnexeRARAFOFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaImprAnnexeRARAFOFacture");
            strMiaArg.viMiaMissionJuridique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaMissionJuridique");
            strMiaArg.vszMiaCompteVenteDefaut = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaCompteVenteDefaut");
            strMiaArg.vszMiaCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaCodeSectionAnalytique");
            // Budget period bounds as dates, then its locked and closed flags as vi values.
            strMiaArg.vMiaDateDebutBudget = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateDebutBudget");
            strMiaArg.vMiaDateFinBudget = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateFinBudget");
            strMiaArg.viMiaBudgetVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaBudgetVerrouille");
            strMiaArg.viMiaBudgetCloture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaBudgetCloture");
            strMiaArg.viMiaAvecTVAIntra = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaAvecTVAIntra");
            strMiaArg.viMiaAnnexeActivitesTravaux = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaAnnexeActivitesTravaux");
            strMiaArg.viMiaAnnexeObligationsLegales = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaAnnexeObligationsLegales");
            strMiaArg.viMiaLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaLettreDeMission");
            strMiaArg.viMiaVerrouLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaVerrouLettreDeMission");
            strMiaArg.viMiaLettreMissionSigneeParClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaLettreMissionSigneeParClient");
            // Signature and proposal dates of the LettreMission use the date helper, while the fee
            // amount right after uses vlf and the periodicity count uses vl.
            strMiaArg.vMiaDateSignatureLettreMissionParClient = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDateSignatureLettreMissionParClient");
            strMiaArg.vMiaDatePropositionLettreMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaDatePropositionLettreMission");
            strMiaArg.vlfMiaMontantHonorairesLettreMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "miaMontantHonorairesLettreMission");
            strMiaArg.vlMiaNbrePeriodicitePlanFactLettreMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNbrePeriodicitePlanFactLettreMission");
            strMiaArg.viMiaImprSansNbreEtTauxLigneFactureTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaImprSansNbreEtTauxLigneFactureTP");
            strMiaArg.viMiaGenererAvoirAvecRegleRA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaGenererAvoirAvecRegleRA");
            strMiaArg.viMiaGenererAvoirAvecRegleRABU = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaGenererAvoirAvecRegleRABU");
            strMiaArg.viMiaGenererAvoirAvecRegleRALI = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaGenererAvoirAvecRegleRALI");
            // Budgeted minutes are read as vl values, as is the repartition total read a few lines
            // below.
            strMiaArg.vlMiaNombreMinutesTotalesBudgetees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNombreMinutesTotalesBudgetees");
            strMiaArg.vszMiaInformationsBancaires = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaInformationsBancaires");
            strMiaArg.viMiaBudgetPriseEnCompteCongesPayesAllMonth = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaBudgetPriseEnCompteCongesPayesAllMonth");
            strMiaArg.viMiaBudgetRecondDecalerOneYear = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaBudgetRecondDecalerOneYear");
            strMiaArg.vlMiaNombreMinutesTotalesBudgetRepartition = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNombreMinutesTotalesBudgetRepartition");
            strMiaArg.viMiaRenseignerPrixRevientBU = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRenseignerPrixRevientBU");
            strMiaArg.viMiaRenseignerPrixRevientLI = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRenseignerPrixRevientLI");
            strMiaArg.viMiaImprFactureSansDetailLignesFOAC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaImprFactureSansDetailLignesFOAC");
            // Four RefFacActPrev flags, each read separately, followed by their activation date.
            strMiaArg.viMiaRefFacActPrevMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRefFacActPrevMission");
            strMiaArg.viMiaRefFacActPrevLettreMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRefFacActPrevLettreMission");
            strMiaArg.viMiaRefFacActPrevBudget = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRefFacActPrevBudget");
            strMiaArg.viMiaRefFacActPrevDevisLM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaRefFacActPrevDevisLM");
            strMiaArg.vMiaRefFacActDateActivation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaRefFacActDateActivation");
            // Valuation-mode link as number and GUID; RensStruTableValorisations reads the same
            // pair of columns under its vao prefix.
            strMiaArg.vlMiaNoEnregPrdModeValorisation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaNoEnregPrdModeValorisation");
            strMiaArg.vszMiaRefGuidPrdModeValorisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaRefGuidPrdModeValorisation");
            // The row's own GUID and time stamp; every method here reads a Guid column, and all
            // but RensStruTablePeriodicite also read a TimeStamp column.
            strMiaArg.vszMiaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "miaGuid");
            strMiaArg.vMiaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "miaTimeStamp");
            // Only field here assigned without a type prefix in its name; it is still filled
            // through the vl helper from the column of the same name.
            strMiaArg.miaImprSansConcatActiviteLibelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "miaImprSansConcatActiviteLibelle");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 19. ValeursProduits"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableValeursProduits with prices, fixed amounts and discounts for a Prd row over
        /// a date range, the Prd link read as number and GUID. The start and end dates are copied
        /// as they are; nothing here checks that DateDebut comes before DateFin or that ranges for
        /// the same Prd don't overlap.
        /// </summary>
        public void RensStruTableValeursProduits(ADODB.Recordset rcdArg, TableValeursProduits strVapArg)
        {
            strVapArg.vlVapNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vapNoEnreg");
            strVapArg.vlVapNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vapNoEnregPrd");
            strVapArg.vszVapRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vapRefGuidPrd");
            strVapArg.vVapDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "vapDateDebut");
            strVapArg.vVapDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "vapDateFin");
            // Unit prices, fixed amounts and discounts all use the vlf helper; both a discount
            // amount and a discount percentage are copied, and this method doesn't decide which of
            // them applies.
            strVapArg.vlfVapPrixUnitaireRevient = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapPrixUnitaireRevient");
            strVapArg.vlfVapPrixUnitaireVente = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapPrixUnitaireVente");
            strVapArg.vlfVapMontantForfaitFD = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapMontantForfaitFD");
            strVapArg.vlfVapMontantForfaitPxVenteTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapMontantForfaitPxVenteTP");
            strVapArg.vlfVapMontantForfaitPxRevientTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapMontantForfaitPxRevientTP");
            strVapArg.vlfVapMontantRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapMontantRemise");
            strVapArg.vlfVapPourcentageRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vapPourcentageRemise");
            strVapArg.vVapTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "vapTimeStamp");
            strVapArg.vszVapGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vapGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 21. HistoQualification"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableHistoQualification with an hourly sale price and cost price for a Dos and
        /// Prd pair over a date range. It only copies the row; no date range is checked here.
        /// </summary>
        public void RensStruTableHistoQualification(ADODB.Recordset rcdArg, TableHistoQualification strHqaArg)
        {
            strHqaArg.vlHqaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hqaNoEnreg");
            strHqaArg.vlHqaNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hqaNoEnregDos");
            strHqaArg.vszHqaRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hqaRefGuidDos");
            strHqaArg.vlHqaNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hqaNoEnregPrd");
            strHqaArg.vszHqaRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hqaRefGuidPrd");
            strHqaArg.vHqaDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hqaDateDebut");
            strHqaArg.vHqaDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hqaDateFin");
            // Hourly prices go through vlf, like the unit prices in RensStruTableValeursProduits.
            strHqaArg.vlfHqaPrixVenteHoraire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hqaPrixVenteHoraire");
            strHqaArg.vlfHqaPrixRevientHoraire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hqaPrixRevientHoraire");
            strHqaArg.vHqaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hqaTimeStamp");
            strHqaArg.vszHqaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hqaGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 24. Valorisations"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableValorisations with a monthly unit sale price for a Mis, Prd and Col
        /// combination and a valuation mode. Unlike most methods here, the link record numbers are
        /// read first and their GUID references are grouped near the end.
        /// </summary>
        public void RensStruTableValorisations(ADODB.Recordset rcdArg, TableValorisations strVaoArg)
        {
            strVaoArg.vlVaoNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vaoNoEnreg");
            strVaoArg.vlVaoNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vaoNoEnregMis");
            strVaoArg.vlVaoNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vaoNoEnregPrd");
            strVaoArg.vlVaoNoEnregCol = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vaoNoEnregCol");
            strVaoArg.vlVaoNoEnregPrdModeValorisation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "vaoNoEnregPrdModeValorisation");
            strVaoArg.vszVaoRefGuidPrdModeValorisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vaoRefGuidPrdModeValorisation");
            // vaoMois is read with the date helper like every other date column; this method
            // doesn't move it to the start of a month.
            strVaoArg.vVaoMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "vaoMois");
            strVaoArg.vlfVaoPrixUnitaireVente = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "vaoPrixUnitaireVente");
            strVaoArg.vszVaoRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vaoRefGuidMis");
            strVaoArg.vszVaoRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vaoRefGuidPrd");
            strVaoArg.vszVaoRefGuidCol = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vaoRefGuidCol");
            strVaoArg.vVaoTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "vaoTimeStamp");
            strVaoArg.vszVaoGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "vaoGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 28. ProdJustificatifFM"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableProdJustificatifFM, a link row holding only the Pro and Img references,
        /// each as record number plus GUID, and its own time stamp and GUID.
        /// </summary>
        public void RensStruTableProdJustificatifFM(ADODB.Recordset rcdArg, TableProdJustificatifFM strPrjArg)
        {
            strPrjArg.vlPrjNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prjNoEnreg");
            strPrjArg.vlPrjNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prjNoEnregPro");
            strPrjArg.vszPrjRefGuidPro = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prjRefGuidPro");
            strPrjArg.vlPrjNoEnregImg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "prjNoEnregImg");
            strPrjArg.vszPrjRefGuidImg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prjRefGuidImg");
            strPrjArg.vPrjTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "prjTimeStamp");
            strPrjArg.vszPrjGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prjGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 31. SiteGeoDossier"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableSiteGeoDossier with a kilometre count for a Prd and Dos pair, each link
        /// read as record number plus GUID.
        /// </summary>
        public void RensStruTableSiteGeoDossier(ADODB.Recordset rcdArg, TableSiteGeoDossier strSgcArg)
        {
            strSgcArg.vlSgcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "sgcNoEnreg");
            strSgcArg.vlSgcNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "sgcNoEnregPrd");
            strSgcArg.vszSgcRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "sgcRefGuidPrd");
            strSgcArg.vlSgcNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "sgcNoEnregDos");
            strSgcArg.vszSgcRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "sgcRefGuidDos");
            // Distance is read with the vlf helper, the same one used for amounts and rates
            // elsewhere.
            strSgcArg.vlfSgcNombreKilometres = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "sgcNombreKilometres");
            strSgcArg.vSgcTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "sgcTimeStamp");
            strSgcArg.vszSgcGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "sgcGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 32. Regles"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableRegles for a Mis: grouping, order number, rank, month, Caf link, codes,
        /// label, percentage, amount, account, analytic section and a non-renewable flag. Both a
        /// percentage and an amount are copied; nothing here relates one to the other.
        /// </summary>
        public void RensStruTableRegles(ADODB.Recordset rcdArg, TableRegles strRegArg)
        {
            strRegArg.vlRegNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regNoEnreg");
            strRegArg.vlRegNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regNoEnregMis");
            strRegArg.vszRegRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regRefGuidMis");
            // Regroupement, NumeroOrdre and Rang are copied as vl values; this method doesn't
            // sort, number or check them for duplicates.
            strRegArg.vlRegRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regRegroupement");
            strRegArg.vlRegNumeroOrdre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regNumeroOrdre");
            strRegArg.vlRegRang = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regRang");
            strRegArg.vRegMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "regMois");
            strRegArg.vlRegNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regNoEnregCaf");
            strRegArg.vszRegRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regRefGuidCaf");
            strRegArg.vszRegCodeStatistique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regCodeStatistique");
            strRegArg.vszRegLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regLibelle");
            strRegArg.vlfRegPourcentage = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "regPourcentage");
            strRegArg.vlfRegMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "regMontant");
            strRegArg.vszRegCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regCompte");
            strRegArg.vszRegCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regCodeSectionAnalytique");
            // Non-renewable flag read with the vl helper, as are all vi fields in this document.
            strRegArg.viRegRegleNonReconductible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "regRegleNonReconductible");
            strRegArg.vszRegCodeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regCodeCommentaire");
            strRegArg.vRegTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "regTimeStamp");
            strRegArg.vszRegGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "regGuid");
        }
    }
    #endregion

    #region "Scripts de l'onglet : 39. Periodicites"
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TablePeriodicite from mbu-prefixed columns, the same prefix as the Mbu link in
        /// TableMissionAutre. It reads one flag per period kind plus plan, budget and lock flags, a
        /// duration in months and a GUID, but no time stamp. Each flag is copied separately, so
        /// nothing here makes sure that just one period kind is set.
        /// </summary>
        public void RensStruTablePeriodicite(ADODB.Recordset rcdArg, TablePeriodicite strMbuArg)
        {
            strMbuArg.vlMbuNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuNoEnreg");
            strMbuArg.vszMbuCodePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuCodePeriodicite");
            strMbuArg.vszMbuLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuLibellePeriodicite");
            strMbuArg.viMbuPeriodicitePonctuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodicitePonctuelle");
            strMbuArg.viMbuPeriodiciteHebdomadaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteHebdomadaire");
            strMbuArg.viMbuPeriodiciteMensuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteMensuelle");
            strMbuArg.viMbuPeriodiciteTrimestrielle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteTrimestrielle");
            strMbuArg.viMbuPeriodiciteSemestrielle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteSemestrielle");
            strMbuArg.viMbuPeriodiciteAnnuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteAnnuelle");
            strMbuArg.viMbuPeriodiciteDefinieAutomatiquement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteDefinieAutomatiquement");
            strMbuArg.viMbuPeriodiciteTrimestreCivilDebut = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteTrimestreCivilDebut");
            strMbuArg.viMbuPeriodiciteTrimestreCivilFin = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPeriodiciteTrimestreCivilFin");
            strMbuArg.viMbuPlanFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuPlanFacturation");
            strMbuArg.viMbuBudgetsTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuBudgetsTemps");
            strMbuArg.viMbuVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuVerrouille");
            // Duration in months is read with the vl helper; this method only copies it and does
            // no date arithmetic with it.
            strMbuArg.vlMbuDureePeriodiciteMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mbuDureePeriodiciteMois");
            strMbuArg.vszMbuGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuGuid");
        }
    }
    #endregion
}
#endregion
