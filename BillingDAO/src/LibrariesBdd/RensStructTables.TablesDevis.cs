/*
 * Fills in-memory table objects from the current row of an ADODB Recordset, with one public method
 * per table class. Each method copies named columns into the matching fields of the object the
 * caller passes in, and returns nothing. Every column goes through one of four
 * ClassesDAO.LibraryBdd helpers, chosen by the field's prefix: vl, vlf, vsz or vDate. The
 * conversion rules, including what a null column becomes, therefore live in those helpers and not
 * here. The methods keep no state, never call one another and never move the recordset cursor, so
 * the caller positions rcdArg on a row before each call and advances it afterwards.
 */
namespace BillingDAO.LibrariesBdd
{
    #region "Imports"

    using BillingDAO.Libraries;
    using BillingDAO.Tables;
    using ADODB;

    #endregion

    /// <summary>
    ///
    /// Library for Function Database
    ///
    /// </summary>
    public partial class RensStructTables
    {
        #region "Renseigner chaque champs de la table devis_filière_tva à partir de la requête"


        /// <summary>
        /// RensStruTable FactureTVA
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strFavArg"></param>
        public void RensStruTableFactureTVA(Recordset rcdArg, TableFactureTVA strFavArg)
        {

            // The method only reads the row rcdArg currently points at and writes into strFavArg,
            // which the caller owns; each column string must match a column name or alias in the
            // query that produced rcdArg. If a helper call throws, fields assigned before it keep
            // their new values and later fields keep whatever they held before.
            strFavArg.vlFavNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "favNoEnreg");
            // Link to the parent row by record number; the last assignment carries the same link
            // by guid, and the two are copied independently with no check that they point at the
            // same row.
            strFavArg.vlFavNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "favNoEnregFac");
            // The rate and both amounts go through the vlf helper rather than the vl helper used
            // for record numbers. Nothing here recomputes favMontantTVA from favMontantHT and
            // favTauxTVA, so the stored figure is taken as it stands even if it differs from rate
            // times base.
            strFavArg.vlfFavTauxTVA = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "favTauxTVA");
            strFavArg.vlfFavMontantHT = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "favMontantHT");
            strFavArg.vlfFavMontantTVA = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "favMontantTVA");
            // The guid is read as a string through the vsz helper; this method does no Guid
            // parsing or format check of its own.
            strFavArg.vszFavGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "favGuid");
            // Timestamp column read through the date helper, the same pattern used for every
            // TimeStamp column in this file.
            strFavArg.vFavTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "favTimeStamp");
            strFavArg.vszFavRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "favRefGuidFac");

        }


        #endregion

        #region "Renseigner chaque champs de la table devis_categorie_comptable à partir de la requête"


        /// <summary>
        /// RensStruTable Task Completion Categorie Comptable
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDdlArg"></param>
        public void RensStruTableCategorieComptable(Recordset rcdArg, TableCategorieComptable strDdlArg)
        {

            // The parameter keeps the name strDdlArg, as in RensStruTableDevisDateLM, although
            // every column read here carries the cac prefix. Assignments are independent of each
            // other, so their order can change without affecting the result.
            strDdlArg.vlCacNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnreg");
            strDdlArg.vszCacLibelleCategorieComptable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacLibelleCategorieComptable");
            strDdlArg.vszCacCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacCommentaire");
            // Each link to another table is read as a pair, a record number through vl and a guid
            // through vsz; the pair is copied as is, with no cross-check between its two halves.
            strDdlArg.vlCacNoEnregPrdLogicielNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnregPrdLogicielNam");
            strDdlArg.vszCacRefGuidPrdLogicielNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacRefGuidPrdLogicielNam");
            // Headcount and turnover are read through vlf. RensStruTableDevisDateLM reads
            // ddlNombreSalaries and ddlChiffreAffaires the same way, so a type change to these
            // columns affects both mappings.
            strDdlArg.vlfCacNombreSalaries = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "cacNombreSalaries");
            strDdlArg.vlfCacChiffreAffaires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "cacChiffreAffaires");
            strDdlArg.vlCacNoEnregPrdModeRegltNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnregPrdModeRegltNam");
            strDdlArg.vszCacRefGuidPrdModeRegltNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacRefGuidPrdModeRegltNam");
            strDdlArg.vlCacNoEnregPrdActGenNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnregPrdActGenNam");
            strDdlArg.vszCacRefGuidPrdActGenNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacRefGuidPrdActGenNam");
            // This vi-prefixed field is filled by the vl helper, like the record numbers; the
            // assignment compiles only because the field's type accepts that helper's return type,
            // so changing either type must keep that conversion valid.
            strDdlArg.viCacFacturationAuForfait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacFacturationAuForfait");
            strDdlArg.vlCacNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnregMbu");
            strDdlArg.vszCacRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacRefGuidMbu");
            // Number of periods for the billing plan, read as an integer; no range check is made
            // here, so zero or negative values pass through unchanged.
            strDdlArg.vlCacNbrePeriodicitePlanFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNbrePeriodicitePlanFacturation");
            strDdlArg.vlCacNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cacNoEnregCaf");
            strDdlArg.vszCacRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacRefGuidCaf");
            // Guid and timestamp of the row itself are read last, after all foreign links.
            strDdlArg.vszCacGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cacGuid");
            strDdlArg.vCacTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cacTimeStamp");
        }


        #endregion

        #region "Renseigner chaque champs de la table devis_date_lm à partir de la requête"


        /// <summary>
        /// RensStruTable Task Completion Date LM
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDdlArg"></param>
        public void RensStruTableDevisDateLM(Recordset rcdArg, TableDevisDateLM strDdlArg)
        {

            // The widest mapping in this file: one ddl row carries its identity, lifecycle dates,
            // the actor for each step, links to several reference tables and the price and
            // discount totals. Every value is copied straight from a column; nothing is derived or
            // validated.
            strDdlArg.vlDdlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnreg");
            strDdlArg.vszDdlLibelleDevisDateLM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlLibelleDevisDateLM");
            // The piece number is held twice, as text and as a number, from two separate columns;
            // neither is derived from the other here.
            strDdlArg.vszDdlNumeroDevisPiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlNumeroDevisPiece");
            strDdlArg.vlDdlNumeroDevisNombre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNumeroDevisNombre");
            strDdlArg.vszDdlCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlCommentaire");
            strDdlArg.vszDdlCommentaireInvalidation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlCommentaireInvalidation");
            // Five lifecycle dates (creation, validation, signature, invalidation, expiration) are
            // each read through the date helper on their own; no ordering between them is checked.
            strDdlArg.vDdlDateCreation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateCreation");
            strDdlArg.vDdlDateValidation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateValidation");
            strDdlArg.vDdlDateSignature = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateSignature");
            strDdlArg.vDdlDateInvalidation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateInvalidation");
            strDdlArg.vDdlDateExpiration = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateExpiration");
            // Each lifecycle step has its own actor, stored as a number-and-guid pair, in the same
            // order as the dates above: creation, validation, signature, invalidation.
            strDdlArg.vlDdlNoEnregColCreation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregColCreation");
            strDdlArg.vszDdlRefGuidColCreation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidColCreation");
            strDdlArg.vlDdlNoEnregColValidation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregColValidation");
            strDdlArg.vszDdlRefGuidColValidation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidColValidation");
            strDdlArg.vlDdlNoEnregColSignature = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregColSignature");
            strDdlArg.vszDdlRefGuidColSignature = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidColSignature");
            strDdlArg.vlDdlNoEnregColInvalidation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregColInvalidation");
            strDdlArg.vszDdlRefGuidColInvalidation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidColInvalidation");
            // Links to the entity and dossier rows, again as number-and-guid pairs copied without
            // cross-checking.
            strDdlArg.vlDdlNoEnregDosEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregDosEntite");
            strDdlArg.vszDdlRefGuidDosEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidDosEntite");
            strDdlArg.vlDdlNoEnregDosDossier = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregDosDossier");
            strDdlArg.vszDdlRefGuidDosDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidDosDossier");
            // Link to the categorie comptable row read by RensStruTableCategorieComptable; several
            // fields below repeat that table's column names with the ddl prefix and are read from
            // this row's own columns, not looked up through the link.
            strDdlArg.vlDdlNoEnregCac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregCac");
            strDdlArg.vszDdlRefGuidCac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidCac");
            // Two date ranges, one for the devis and one for the exercice; the method does not
            // check that a start falls before its end.
            strDdlArg.vDdlDateDebutDevis = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateDebutDevis");
            strDdlArg.vDdlDateFinDevis = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateFinDevis");
            strDdlArg.vDdlDateDebutExercice = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateDebutExercice");
            strDdlArg.vDdlDateFinExercice = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlDateFinExercice");
            // Flag stored in a vi field but read through the vl helper, the same pattern as on the
            // categorie comptable mapping.
            strDdlArg.viDdlFacturationAuForfait = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlFacturationAuForfait");
            strDdlArg.vlDdlNoEnregMim = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregMim");
            strDdlArg.vszDdlRefGuidMim = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidMim");
            strDdlArg.vlDdlNoEnregMbu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregMbu");
            strDdlArg.vszDdlRefGuidMbu = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidMbu");
            // Periodicity count and the links that follow mirror same-named cac columns; they are
            // read from this row's own columns.
            strDdlArg.vlDdlNbrePeriodicitePlanFacturation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNbrePeriodicitePlanFacturation");
            strDdlArg.vlDdlNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregCaf");
            strDdlArg.vszDdlRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidCaf");
            strDdlArg.vlDdlNoEnregPrdMetierNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregPrdMetierNam");
            strDdlArg.vszDdlRefGuidPrdMetierNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidPrdMetierNam");
            strDdlArg.vlDdlNoEnregPrdFiliereNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregPrdFiliereNam");
            strDdlArg.vszDdlRefGuidPrdFiliereNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidPrdFiliereNam");
            strDdlArg.vlDdlNoEnregPrdModeRegltNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregPrdModeRegltNam");
            strDdlArg.vszDdlRefGuidPrdModeRegltNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidPrdModeRegltNam");
            strDdlArg.vlDdlNoEnregPrdLogicielNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregPrdLogicielNam");
            strDdlArg.vszDdlRefGuidPrdLogicielNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidPrdLogicielNam");
            // Another vi flag read through the vl helper; its value passes through unchanged.
            strDdlArg.viDdlLogicielComptabiliteDonneesRecuperables = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlLogicielComptabiliteDonneesRecuperables");
            strDdlArg.vlDdlNoEnregPrdActGenNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "ddlNoEnregPrdActGenNam");
            strDdlArg.vszDdlRefGuidPrdActGenNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlRefGuidPrdActGenNam");
            strDdlArg.vlfDdlNombreSalaries = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlNombreSalaries");
            strDdlArg.vlfDdlChiffreAffaires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlChiffreAffaires");
            // Totals with and without discount come from separate columns. Nothing here checks
            // that the difference between them equals the discount totals below.
            strDdlArg.vlfDdlPrixVenteTotalHTAvecRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlPrixVenteTotalHTAvecRemise");
            strDdlArg.vlfDdlPrixVenteTotalHTSansRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlPrixVenteTotalHTSansRemise");
            // The discount totals are split by category suffix RC and RF and by scope (total,
            // globale, mission), giving six separate columns. Each is copied raw, with no summing
            // between scopes.
            strDdlArg.vlfDdlRemiseTotalHTCategorieRC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseTotalHTCategorieRC");
            strDdlArg.vlfDdlRemiseTotalHTCategorieRF = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseTotalHTCategorieRF");
            strDdlArg.vlfDdlRemiseGlobaleHTCategorieRC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseGlobaleHTCategorieRC");
            strDdlArg.vlfDdlRemiseGlobaleHTCategorieRF = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseGlobaleHTCategorieRF");
            strDdlArg.vlfDdlRemiseMissionHTCategorieRC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseMissionHTCategorieRC");
            strDdlArg.vlfDdlRemiseMissionHTCategorieRF = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlRemiseMissionHTCategorieRF");
            // Cost total for category TP, read like the sale totals; the margin is not computed
            // here.
            strDdlArg.vlfDdlPrixRevientTotalHTCategorieTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "ddlPrixRevientTotalHTCategorieTP");
            strDdlArg.vszDdlGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "ddlGuid");
            strDdlArg.vDdlTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "ddlTimeStamp");

        }


        #endregion

        #region "Renseigner chaque champs de la table devis_lm_mission à partir de la requête"


        /// <summary>
        /// RensStruTable TaskCompletionDateLMMission
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDmmArg"></param>
        public void RensStruTableDevisLMMission(Recordset rcdArg, TableDevisLMMission strDmmArg)
        {

            // Each mission row points back to its ddl row by number and guid, which ties these
            // rows to objects filled by RensStruTableDevisDateLM; the two links are not checked
            // against each other.
            strDmmArg.vlDmmNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmmNoEnreg");
            strDmmArg.vlDmmNoEnregDdl = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmmNoEnregDdl");
            strDmmArg.vszDmmRefGuidDdl = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmmRefGuidDdl");
            strDmmArg.vlDmmNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmmNoEnregMic");
            strDmmArg.vszDmmRefGuidMic = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmmRefGuidMic");
            // Responsible and collaborator are two separate actor links, each a number-and-guid
            // pair.
            strDmmArg.vlDmmNoEnregColResponsable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmmNoEnregColResponsable");
            strDmmArg.vszDmmRefGuidColResponsable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmmRefGuidColResponsable");
            strDmmArg.vlDmmNoEnregColCollaborateur = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmmNoEnregColCollaborateur");
            strDmmArg.vszDmmRefGuidColCollaborateur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmmRefGuidColCollaborateur");
            // Two independent creation dates read from two columns; neither is derived from the
            // other.
            strDmmArg.vDmmDateCreationMissionInFacturation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dmmDateCreationMissionInFacturation");
            strDmmArg.vDmmDateCreationMissionInPRIBEREL = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dmmDateCreationMissionInPRIBEREL");
            // Mission-level totals use the same names as the ddl-level totals; no aggregation
            // happens here, so any consistency between mission and devis totals is up to the code
            // that writes the rows.
            strDmmArg.vlfDmmPrixVenteTotalHTAvecRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmmPrixVenteTotalHTAvecRemise");
            strDmmArg.vlfDmmPrixVenteTotalHTSansRemise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmmPrixVenteTotalHTSansRemise");
            strDmmArg.vlfDmmRemiseTotalHTCategorieRC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmmRemiseTotalHTCategorieRC");
            strDmmArg.vlfDmmRemiseTotalHTCategorieRF = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmmRemiseTotalHTCategorieRF");
            strDmmArg.vlfDmmPrixRevientTotalHTCategorieTP = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmmPrixRevientTotalHTCategorieTP");
            strDmmArg.vszDmmGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmmGuid");
            strDmmArg.vDmmTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dmmTimeStamp");

        }


        #endregion

        #region "Renseigner chaque champs de la table Temp_regles à partir de la requête"


        /// <summary>
        /// RensStruTable Temp Regles
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strTrgArg"></param>
        public void RensStruTableTempRegles(Recordset rcdArg, TableTempRegles strTrgArg)
        {

            // The station identifier is read as a string and comes first; the rest of the row
            // copies rule columns under a trgReg prefix, beside the temporary row's own
            // trgNoEnreg.
            strTrgArg.vszTrgNoPoste = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgNoPoste");
            strTrgArg.vlTrgNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgNoEnreg");
            strTrgArg.vszTrgCodeApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgCodeApplication");
            // The rule's own record number and guid are kept apart from trgNoEnreg, so a temporary
            // row carries two identities.
            strTrgArg.vlTrgRegNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegNoEnreg");
            strTrgArg.vszTrgRegGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegGuid");
            strTrgArg.vlTrgRegNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegNoEnregMis");
            strTrgArg.vszTrgRegRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegRefGuidMis");
            // Three ordering values (numero ordre, regroupement, rang) are read as integers; no
            // sorting or grouping is applied here.
            strTrgArg.vlTrgRegNumeroOrdre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegNumeroOrdre");
            strTrgArg.vlTrgRegRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegRegroupement");
            strTrgArg.vlTrgRegRang = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegRang");
            // The month column is read through the date helper, so it arrives as a full date
            // value, not as a month number.
            strTrgArg.vTrgRegMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "trgRegMois");
            strTrgArg.vlTrgRegNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegNoEnregCaf");
            strTrgArg.vszTrgRegRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegRefGuidCaf");
            strTrgArg.vszTrgRegCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegCodeCategorie");
            strTrgArg.vszTrgRegCodeStatistique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegCodeStatistique");
            strTrgArg.vszTrgRegLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegLibelle");
            // The percentage flag, the percentage and the amount are all read regardless of the
            // flag's value. This method does not choose between percentage and amount; whoever
            // uses the object must.
            strTrgArg.viTrgRegEstPourcentage = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegEstPourcentage");
            strTrgArg.vlfTrgRegPourcentage = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "trgRegPourcentage");
            strTrgArg.vlfTrgRegMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "trgRegMontant");
            // Account, analytic section code and comment code are plain strings copied as read,
            // with no format check.
            strTrgArg.vszTrgRegCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegCompte");
            strTrgArg.vszTrgRegCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegCodeSectionAnalytique");
            strTrgArg.vszTrgRegCodeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "trgRegCodeCommentaire");
            // Non-renewable flag, a vi field filled through the vl helper like the other flags in
            // this file.
            strTrgArg.viTrgRegRegleNonReconductible = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "trgRegRegleNonReconductible");

        }
        #endregion

        #region "Renseigner chaque champs de la table commentaire à partir de la requête"


        /// <summary>
        /// RensStruTable Commentaire
        /// </summary>
        /// <param name="rcdArg"></param>
        public void RensStruTableCommentaire(Recordset rcdArg, TableCommentaire strComArg)
        {

            // A comment row links to its dossier by number and guid; the summary lists only
            // rcdArg, but strComArg is filled in the same way as the other target objects.
            strComArg.vlComNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "comNoEnreg");
            strComArg.vlComNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "comNoEnregDos");
            strComArg.vszComRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "comRefGuidDos");
            // Code, type and text of the comment are three separate string columns, each read
            // through the vsz helper.
            strComArg.vszComCodeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "comCodeCommentaire");
            strComArg.vszComTypeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "comTypeCommentaire");
            strComArg.vszComLibelleCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "comLibelleCommentaire");
            // Lock flag, read through the vl helper into a vi field; nothing here acts on its
            // value.
            strComArg.viComVerrou = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "comVerrou");
            strComArg.vszComGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "comGuid");
            strComArg.vComTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "comTimeStamp");

        }
        #endregion

        #region "Renseigner chaque champs de la table devis_filiere_etat_devis à partir de la requête"


        /// <summary>
        /// RensStruTable devis_filiere_Etat_Devis
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDfeArg"></param>
        public void RensStruTableDevisFiliereEtatDevis(Recordset rcdArg, TableDevisFiliereEtatDevis strDfeArg)
        {

            // An etat devis row pairs a filiere link with an etat devis link, each read as a
            // number and a guid.
            strDfeArg.vlDfeNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dfeNoEnreg");
            strDfeArg.vlDfeNoEnregPrdFiliereNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dfeNoEnregPrdFiliereNam");
            strDfeArg.vszDfeRefGuidPrdFiliereNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeRefGuidPrdFiliereNam");
            strDfeArg.vlDfeNoEnregPrdEtatDevisNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dfeNoEnregPrdEtatDevisNam");
            strDfeArg.vszDfeRefGuidPrdEtatDevisNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeRefGuidPrdEtatDevisNam");
            // The extension, prefix and two flags describe how a concatenated PDF file name is to
            // be built. Only their values are copied; no file name or file is produced in this
            // method.
            strDfeArg.vszDfeDocPdfConcatExtensionInFileName = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeDocPdfConcatExtensionInFileName");
            strDfeArg.vszDfeDocPdfConcatPrefixeInFileName = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeDocPdfConcatPrefixeInFileName");
            strDfeArg.viDfeDocPdfConcatNoEnregDllInFileName = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dfeDocPdfConcatNoEnregDllInFileName");
            strDfeArg.viDfeDocPdfConcatCreationFile = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dfeDocPdfConcatCreationFile");
            // Free-text comment, then the row's own guid and timestamp, in the same closing order
            // as the other mappings.
            strDfeArg.vszDfeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeCommentaire");
            strDfeArg.vszDfeGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dfeGuid");
            strDfeArg.vDfeTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dfeTimeStamp");

        }


        #endregion

        #region "Renseigner chaque champs de la table devis_document_filiere à partir de la requête"


        /// <summary>
        /// RensStruTable DevisDocumentFiliere
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDefArg"></param>
        public void RensStruTableDevisDocumentFiliere(Recordset rcdArg, TableDevisDocumentFiliere strDefArg)
        {

            // Each document row points to an etat devis row through defNoEnregDfe and
            // defRefGuidDfe, the same keys that RensStruTableDevisFiliereEtatDevis reads as
            // dfeNoEnreg and dfeGuid.
            strDefArg.vlDefNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "defNoEnreg");
            strDefArg.vlDefNoEnregDfe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "defNoEnregDfe");
            strDefArg.vszDefRefGuidDfe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defRefGuidDfe");
            // Template name, extension and prefix are copied as strings; no path or document name
            // is assembled here.
            strDefArg.vszDefNameDocumentWordModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defNameDocumentWordModele");
            strDefArg.vszDefExtensionInNameDocumentWord = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defExtensionInNameDocumentWord");
            strDefArg.vszDefPrefixeInNameDocumentWord = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defPrefixeInNameDocumentWord");
            // Two flags, one for including a record number in the file name and one for editing
            // the document, both read through the vl helper.
            strDefArg.viDefNoEnregDllInFileName = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "defNoEnregDllInFileName");
            strDefArg.viDefEditionDocument = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "defEditionDocument");
            // Document order number, read as an integer; rows are not sorted here, so ordering is
            // left to the query or the caller.
            strDefArg.vlDefNumeroOrdreDocument = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "defNumeroOrdreDocument");
            strDefArg.vszDefCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defCommentaire");
            strDefArg.vszDefGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "defGuid");
            strDefArg.vDefTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "defTimeStamp");

        }


        #endregion

        #region "Renseigner chaque champs de la table libelle_naf à partir de la requête"


        /// <summary>
        /// RensStruTable LibelleNAF
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strLnaArg"></param>
        public void RensStruTableLibelleNAF(Recordset rcdArg, TableLibelleNAF strLnaArg)
        {

            // A libelle row holds a code and its label as strings, plus its record number, guid
            // and timestamp.
            strLnaArg.vlLnaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lnaNoEnreg");
            strLnaArg.vszLnaCodeNAF = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lnaCodeNAF");
            strLnaArg.vszLnaLibelleNAF = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lnaLibelleNAF");
            // Two revision flags, each a vi field read through the vl helper; both are copied even
            // if both or neither are set.
            strLnaArg.viLnaRevisionNAF2003 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lnaRevisionNAF2003");
            strLnaArg.viLnaRevisionNAF2008 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lnaRevisionNAF2008");
            strLnaArg.vszLnaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lnaGuid");
            strLnaArg.vLnaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "lnaTimeStamp");

        }


        #endregion

    }
}
