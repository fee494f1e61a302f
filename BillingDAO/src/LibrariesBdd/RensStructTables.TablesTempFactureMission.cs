/*
 * Copies the columns of the current row of an ADODB Recordset into the properties of an object the
 * caller passes in, with one method per table shape. Each method reads its columns by literal name
 * through one of four ClassesDAO.LibraryBdd helpers (vszNullValueDbADODB, vlNullValueDbADODB,
 * vlfNullValueDbADODB, vDateNullValueDbADODB) and assigns each result straight to a property. None
 * of the methods moves the cursor, opens or closes the recordset, or touches any state of
 * RensStructTables, so the caller positions the recordset on a row, calls the method, then
 * advances. Two methods append a caller-given suffix to every column name, so one row can fill
 * several objects from differently named columns.
 */
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a TableTempImportMP100 from the tim-prefixed columns of the current row, in place
        /// and with no return value. The recordset's query must expose every column name listed
        /// here. Only the properties assigned below are overwritten, so when one object is reused
        /// across rows, any property not in this list keeps the value it held before the call. If a
        /// helper call throws partway, the properties assigned before it already hold values from
        /// the new row.
        /// </summary>
        public void RensStruTableTempImportMP100(Recordset rcdArg, TableTempImportMP100 strTimArg)
        {
            strTimArg.vszTimNoPoste = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timNoPoste");
            strTimArg.vszTimCodeApplication = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeApplication");
            strTimArg.vlTimNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timNoEnreg");
            strTimArg.vszTimLibelleLigne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timLibelleLigne");
            // Credit and debit come from two separate columns, each read through
            // vlfNullValueDbADODB. Nothing here combines them or checks them against each other,
            // so any balance rule is up to the callers.
            strTimArg.vlfTimMontantCredit = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "timMontantCredit");
            strTimArg.vlfTimMontantDebit = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "timMontantDebit");
            strTimArg.vszTimCompteAuxiliaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCompteAuxiliaire");
            strTimArg.vszTimCompteGeneral = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCompteGeneral");
            strTimArg.vszTimCompteAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCompteAnalytique");
            strTimArg.vszTimNumeroPiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timNumeroPiece");
            // Dates go through vDateNullValueDbADODB, and whatever it returns for this column is
            // stored unchanged in the property.
            strTimArg.vTimDatePiece = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timDatePiece");
            strTimArg.vTimDateEcheance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timDateEcheance");
            strTimArg.vszTimMonnaie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timMonnaie");
            strTimArg.vszTimCodeJournal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeJournal");
            strTimArg.vszTimCompteJournalTresorerie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCompteJournalTresorerie");
            strTimArg.vszTimCodeLettrage = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeLettrage");
            strTimArg.vszTimReferencePiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timReferencePiece");
            strTimArg.vszTimReferenceTire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timReferenceTire");
            strTimArg.vszTimErreur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timErreur");
            // Properties with a vi prefix are filled through vlNullValueDbADODB, just like the vl
            // ones. If either a property type or that helper's return type changes, the assignment
            // must stay valid.
            strTimArg.viTimComptabilisation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timComptabilisation");
            strTimArg.viTimTransfertMP100 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timTransfertMP100");
            // The Fac and Fae record numbers here, and the FacGuid and FaeGuid strings below, are
            // copied independently. No check is made between a number and its guid.
            strTimArg.vlTimNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timNoEnregFac");
            strTimArg.vlTimNoEnregFae = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timNoEnregFae");
            strTimArg.vlTimGrpNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timGrpNoEnregDos");
            strTimArg.vszTimNumeroPieceNoEnregFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timNumeroPieceNoEnregFac");
            // Guid columns are read with the string helper and kept as strings. They are not
            // parsed into a Guid type.
            strTimArg.vszTimFacGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timFacGuid");
            strTimArg.vszTimFaeGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timFaeGuid");
            strTimArg.vszTimCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeDossier");
            strTimArg.vszTimLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timLibelleDossier");
            strTimArg.vszTimModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timModeReglement");
            strTimArg.vszTimEtatFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timEtatFacture");
            // timFacVerrouillee goes into a vi property through the vl helper, the same as the
            // other vi flags in this method.
            strTimArg.viTimFacVerrouillee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timFacVerrouillee");
            strTimArg.vszTimCodeEntiteFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeEntiteFacturation");
            strTimArg.vszTimCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timCodeGroupeFacturation");
            // timFacDateFacture and timMoisFacture are distinct columns that land in distinct date
            // properties. Neither is derived from the other here.
            strTimArg.vTimFacDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timFacDateFacture");
            strTimArg.viTimFactureANumeroter = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timFactureANumeroter");
            // The start and end dates of the previous-entity period are copied as they are.
            // Nothing here checks that the start date comes before the end date.
            strTimArg.vTimExeDateDebutEntitePcdt = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timExeDateDebutEntitePcdt");
            strTimArg.vTimExeDateFinEntitePcdt = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timExeDateFinEntitePcdt");
            strTimArg.viTimEstCompteAuxiliaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timEstCompteAuxiliaire");
            strTimArg.viTimEstCompteClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timEstCompteClient");
            strTimArg.viTimEstCompteTVA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timEstCompteTVA");
            strTimArg.vTimMoisFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timMoisFacture");
            strTimArg.viTimGraImprFactureAlimenterTablesCalculeesNumerotation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timGraImprFactureAlimenterTablesCalculeesNumerotation");
            strTimArg.viTimGraImprFactureGenererFichierPDFNumerotation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timGraImprFactureGenererFichierPDFNumerotation");
            // timDateEcheanceNew and timDateEcheance are separate columns copied into separate
            // properties, so neither overwrites the other.
            strTimArg.vTimDateEcheanceNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "timDateEcheanceNew");
            strTimArg.vszTimTypeSEPANew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timTypeSEPANew");
            strTimArg.vszTimLibelleEcheanceNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timLibelleEcheanceNew");
            // The due-date amount is read through vlfNullValueDbADODB, the same helper used for
            // the credit and debit amounts above.
            strTimArg.vlfTimMontantEcheanceNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "timMontantEcheanceNew");
            strTimArg.vszTimReferenceEcheanceSepa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "timReferenceEcheanceSepa");
            strTimArg.viTimExeSaisieMultiEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timExeSaisieMultiEcheance");
            strTimArg.viTimDatasFromEcheancierForCompta = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timDatasFromEcheancierForCompta");
            // The instalment count is stored as read. It is not compared with any number of rows
            // elsewhere.
            strTimArg.vlTimNombreEcheancesOfFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "timNombreEcheancesOfFacture");
        }

        /// <summary>
        /// Fills a TableTempRIB from the tir-prefixed columns of the current row. All of them
        /// except one date, one vi flag and two record numbers are read through the string helper.
        /// As with the other methods, the recordset must expose every listed name, and properties
        /// not assigned here keep their earlier values.
        /// </summary>
        public void RensStruTableTempRIB(Recordset rcdArg, TableTempRIB strTirArg)
        {
            // Bank code, branch code, account number and RIB key are four separate string columns.
            // This method neither joins them nor validates the key.
            strTirArg.vszTirCodeBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCodeBanqueDossier");
            strTirArg.vszTirCodeGuichetDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCodeGuichetDossier");
            strTirArg.vszTirNumeroCompteDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirNumeroCompteDossier");
            strTirArg.vszTirCleRIBDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCleRIBDossier");
            strTirArg.vszTirNomBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirNomBanqueDossier");
            strTirArg.vszTirAdresseBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirAdresseBanqueDossier");
            // The IBAN key and the IBAN country code are read as separate strings, alongside the
            // full IBAN columns further down.
            strTirArg.vszTirClefIBANDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirClefIBANDossier");
            strTirArg.vszTirCodePaysIBANDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCodePaysIBANDossier");
            strTirArg.vszTirCodeBICDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCodeBICDossier");
            strTirArg.vszTirNumeroNationalEmetteurDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirNumeroNationalEmetteurDossier");
            // The formatted and unformatted IBAN are two separate columns. This method does not
            // derive one from the other, so the query must supply both.
            strTirArg.vszTirIBANDossierFormate = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirIBANDossierFormate");
            strTirArg.vszTirIBANDossierNonFormate = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirIBANDossierNonFormate");
            strTirArg.vszTirCodePaysAdresseDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirCodePaysAdresseDossier");
            strTirArg.vszTirAdresseDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirAdresseDossier");
            strTirArg.vszTirInformationsBancaires = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirInformationsBancaires");
            strTirArg.vszTirNumeroMandatSEPA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirNumeroMandatSEPA");
            // The SEPA signature date goes through vDateNullValueDbADODB, while the mandate number
            // beside it stays a string.
            strTirArg.vTirDateSignatureSEPA = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "tirDateSignatureSEPA");
            strTirArg.vszTirMotifPrelevementSepa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirMotifPrelevementSepa");
            // tirMandatSepaPonctuel is a vi flag read through vlNullValueDbADODB.
            strTirArg.viTirMandatSepaPonctuel = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tirMandatSepaPonctuel");
            strTirArg.vszTirLfaLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "tirLfaLibelle");
            // The two record numbers that end the list are read through vlNullValueDbADODB, like
            // the other vl fields.
            strTirArg.vlTirNoEnregPsl = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tirNoEnregPsl");
            strTirArg.vlTirNoEnregPse = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "tirNoEnregPse");
        }

        /// <summary>
        /// Fills a TableHistoDossier from the hdo-prefixed columns. The record number, the folder
        /// record number and the folder guid reference are all copied. The start and end dates
        /// bound the period for the TVA settings that follow.
        /// </summary>
        public void RensStruTableHistoDossier(Recordset rcdArg, TableHistoDossier strHdoArg)
        {
            strHdoArg.vlHdoNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hdoNoEnreg");
            strHdoArg.vlHdoNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "hdoNoEnregDos");
            strHdoArg.vszHdoRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoRefGuidDos");
            // The start and end dates are stored as returned, with no check on their order and no
            // check for overlap with other history rows.
            strHdoArg.vHdoDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hdoDateDebut");
            strHdoArg.vHdoDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "hdoDateFin");
            // The normal and reduced TVA rates go through vlfNullValueDbADODB and are stored
            // unchanged. Nothing here scales or rounds them.
            strHdoArg.vlfHdoTauxTVANormal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hdoTauxTVANormal");
            strHdoArg.vlfHdoTauxTVAReduit = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "hdoTauxTVAReduit");
            // Each rate has its own account column, read as a string.
            strHdoArg.vszHdoCompteTVANormal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoCompteTVANormal");
            strHdoArg.vszHdoCompteTVAReduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoCompteTVAReduit");
            strHdoArg.vszHdoModeTVA_AcquitteeSelon = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoModeTVA_AcquitteeSelon");
            // The default account and the default TVA account for the deducted down payment are
            // two independent string columns.
            strHdoArg.vszHdoCompteDefautAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoCompteDefautAcompteDeduit");
            strHdoArg.vszHdoCompteDefautTVAAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "hdoCompteDefautTVAAcompteDeduit");
        }

        /// <summary>
        /// Fills a TableDeviseMonnaie from the dmo-prefixed columns, which cover labels, the ISO
        /// code and the numeric code, display and obsolete flags, the sub-unit settings, and the
        /// guid and timestamp.
        /// </summary>
        public void RensStruTableDeviseMonnaie(Recordset rcdArg, TableDeviseMonnaie strDmoArg)
        {
            strDmoArg.vlDmoNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoNoEnreg");
            strDmoArg.vszDmoLibelleEntiteResponsable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoLibelleEntiteResponsable");
            strDmoArg.vszDmoLibelleDevise = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoLibelleDevise");
            // The ISO code and the numeric currency code are both read as strings, so a numeric
            // code keeps any leading zeros the column holds.
            strDmoArg.vszDmoCodeDeviseISO = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoCodeDeviseISO");
            strDmoArg.vszDmoCodeNumeriqueDevise = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoCodeNumeriqueDevise");
            // The display and obsolete flags are vi properties filled through vlNullValueDbADODB.
            strDmoArg.viDmoAfficherDevise = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoAfficherDevise");
            strDmoArg.viDmoObsolete = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoObsolete");
            strDmoArg.vszDmoNomSousUniteMonetaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoNomSousUniteMonetaire");
            // The three sub-unit flags are read independently. Nothing here makes sure that only
            // one of them is set.
            strDmoArg.viDmoSousUniteMillime = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoSousUniteMillime");
            strDmoArg.viDmoSousUniteCentime = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoSousUniteCentime");
            strDmoArg.viDmoSousUniteSans = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmoSousUniteSans");
            strDmoArg.vszDmoGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmoGuid");
            // The timestamp is read through the date helper, as it is in every method of this
            // class that copies one.
            strDmoArg.vDmoTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dmoTimeStamp");
        }

        /// <summary>
        /// Fills a TableFactureAnnexe from the faa-prefixed columns. The record links to an invoice
        /// and to an invoice line both by number and by guid reference.
        /// </summary>
        public void RensStruTableFactureAnnexe(Recordset rcdArg, TableFactureAnnexe strFaaArg)
        {
            strFaaArg.vlFaaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faaNoEnreg");
            strFaaArg.vlFaaNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faaNoEnregFac");
            strFaaArg.vlFaaNoEnregLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faaNoEnregLfa");
            strFaaArg.vszFaaLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faaLibelle");
            // The amount before tax and its foreign-currency counterpart are separate columns. No
            // conversion is done between them here.
            strFaaArg.vlfFaaMontantHT = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faaMontantHT");
            strFaaArg.vlfFaaMontantHTEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faaMontantHTEnDeviseEtrangere");
            strFaaArg.vszFaaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faaGuid");
            strFaaArg.vFaaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faaTimeStamp");
            // The invoice and line guid references are copied as strings, apart from the numeric
            // links read above.
            strFaaArg.vszFaaRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faaRefGuidFac");
            strFaaArg.vszFaaRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faaRefGuidLfa");
        }

        /// <summary>
        /// Fills a TableFactureEcheancier from the fae-prefixed columns. Each row is one due date
        /// of an invoice, linked by number and by guid reference.
        /// </summary>
        public void RensStruTableFactureEcheancier(Recordset rcdArg, TableFactureEcheancier strFaeArg)
        {
            strFaeArg.vlFaeNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faeNoEnreg");
            strFaeArg.vlFaeNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faeNoEnregFac");
            strFaeArg.vszFaeRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faeRefGuidFac");
            strFaeArg.vFaeDateEcheance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faeDateEcheance");
            // The amount including tax in the local currency and in the foreign currency are
            // copied independently, with no conversion.
            strFaeArg.vlfFaeMontantTTC = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faeMontantTTC");
            strFaeArg.vlfFaeMontantTTCEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faeMontantTTCEnDeviseEtrangere");
            // The settlement date is read through the date helper, the same way as the due date
            // above it.
            strFaeArg.vFaeDateReglement = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faeDateReglement");
            strFaeArg.vlfFaeImputationAvoirPrlvt = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faeImputationAvoirPrlvt");
            // faeEcheanceNonPrelevee is a vi flag read through vlNullValueDbADODB.
            strFaeArg.viFaeEcheanceNonPrelevee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faeEcheanceNonPrelevee");
            strFaeArg.vszFaeCommentairePrlvt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faeCommentairePrlvt");
            strFaeArg.vszFaeGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faeGuid");
            strFaeArg.vFaeTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faeTimeStamp");
        }

        /// <summary>
        /// Fills a TableCommentaireFacture from five cof-prefixed columns: the record number, code,
        /// label, guid and timestamp.
        /// </summary>
        public void RensStruTableCommentaireFacture(Recordset rcdArg, TableCommentaireFacture strCofArg)
        {
            strCofArg.vlCofNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cofNoEnreg");
            strCofArg.vszCofCodeCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cofCodeCommentaire");
            strCofArg.vszCofLibelleCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cofLibelleCommentaire");
            strCofArg.vszCofGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cofGuid");
            strCofArg.vCofTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cofTimeStamp");
        }

        /// <summary>
        /// Fills a TableAdresses from the adr-prefixed columns. Street number, extension, street
        /// type and street name are kept apart, and so are the two extra address lines.
        /// </summary>
        public void RensStruTableAdresses(Recordset rcdArg, TableAdresses strAdrArg)
        {
            strAdrArg.vlAdrNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "adrNoEnreg");
            strAdrArg.vlAdrNoEnregPay = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "adrNoEnregPay");
            // The property name begins with vszPay but the column read is adrRefGuidPay, so anyone
            // searching for where this property is set should look for the column name.
            strAdrArg.vszPayRefGuidPay = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrRefGuidPay");
            strAdrArg.vszAdrNumeroVoie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrNumeroVoie");
            strAdrArg.vszAdrBisTerExtension = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrBisTerExtension");
            strAdrArg.vszAdrTypeVoie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrTypeVoie");
            strAdrArg.vszAdrNomVoie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrNomVoie");
            strAdrArg.vszAdrAdresse2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrAdresse2");
            strAdrArg.vszAdrAdresse3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrAdresse3");
            // The postal code is read as a string, so any leading zeros or letters are kept as the
            // column returns them.
            strAdrArg.vszAdrCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrCodePostal");
            strAdrArg.vszAdrVille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrVille");
            strAdrArg.vszAdrPostOfficeBox = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrPostOfficeBox");
            strAdrArg.vszAdrGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "adrGuid");
            strAdrArg.vAdrTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "adrTimeStamp");
        }

        /// <summary>
        /// Same column list as RensStruTableMissionMillesime, but szAliasSupplArg is appended to
        /// every name. With the suffix "_2", for example, the first read is "mimNoEnreg_2", and the
        /// recordset must expose exactly those suffixed aliases. Adding or removing a column
        /// requires updating both methods together.
        /// </summary>
        public void RensStruTableMissionMillesimeWithAlias(Recordset rcdArg, TableMissionMillesime strMimArg, string szAliasSupplArg)
        {
            strMimArg.vlMimNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mimNoEnreg" + szAliasSupplArg);
            strMimArg.vszMimCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mimCodeMillesime" + szAliasSupplArg);
            // mimLettreDeMission is a vi flag read through vlNullValueDbADODB, with the suffix
            // appended the same way.
            strMimArg.viMimLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mimLettreDeMission" + szAliasSupplArg);
            strMimArg.vszMimGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mimGuid" + szAliasSupplArg);
            strMimArg.vMimTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mimTimeStamp" + szAliasSupplArg);
        }

        /// <summary>
        /// Same column list as RensStruTableMissionCode, with szAliasSupplArg appended to each
        /// name. This lets one row fill several TableMissionCode objects from columns aliased with
        /// different suffixes. For example, the suffix "B" reads "micCodeMission" as
        /// "micCodeMissionB". The two methods must be kept in step.
        /// </summary>
        public void RensStruTableMissionCodeWithAlias(Recordset rcdArg, TableMissionCode strMicArg, string szAliasSupplArg)
        {
            strMicArg.vlMicNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micNoEnreg" + szAliasSupplArg);
            strMicArg.vszMicCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micCodeMission" + szAliasSupplArg);
            strMicArg.vszMicLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micLibelleMission" + szAliasSupplArg);
            strMicArg.viMicLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micLettreDeMission" + szAliasSupplArg);
            // micToutesPrestationsEligibles is a vi flag read through vlNullValueDbADODB.
            strMicArg.viMicToutesPrestationsEligibles = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micToutesPrestationsEligibles" + szAliasSupplArg);
            strMicArg.vszMicGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micGuid" + szAliasSupplArg);
            strMicArg.vMicTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "micTimeStamp" + szAliasSupplArg);
        }

        /// <summary>
        /// Fills a TableMissionCode from the unsuffixed mic-prefixed columns. Its list of columns
        /// and helpers matches RensStruTableMissionCodeWithAlias, so any change here belongs there
        /// too.
        /// </summary>
        public void RensStruTableMissionCode(Recordset rcdArg, TableMissionCode strMicArg)
        {
            strMicArg.vlMicNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micNoEnreg");
            strMicArg.vszMicCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micCodeMission");
            strMicArg.vszMicLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micLibelleMission");
            // The two mission flags are vi properties filled through vlNullValueDbADODB.
            strMicArg.viMicLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micLettreDeMission");
            strMicArg.viMicToutesPrestationsEligibles = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "micToutesPrestationsEligibles");
            strMicArg.vszMicGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "micGuid");
            strMicArg.vMicTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "micTimeStamp");
        }

        /// <summary>
        /// Fills a TableMissionMillesime from the unsuffixed mim-prefixed columns. Its list matches
        /// RensStruTableMissionMillesimeWithAlias, so both must change together when a column is
        /// added or renamed.
        /// </summary>
        public void RensStruTableMissionMillesime(Recordset rcdArg, TableMissionMillesime strMimArg)
        {
            strMimArg.vlMimNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mimNoEnreg");
            strMimArg.vszMimCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mimCodeMillesime");
            // mimLettreDeMission is a vi flag read through vlNullValueDbADODB.
            strMimArg.viMimLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mimLettreDeMission");
            strMimArg.vszMimGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mimGuid");
            strMimArg.vMimTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mimTimeStamp");
        }
    }
}
