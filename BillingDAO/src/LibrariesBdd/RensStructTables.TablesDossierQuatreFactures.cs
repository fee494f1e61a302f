/*
 * Copies the current row of an ADODB Recordset into one of five table objects, one method per
 * table type: TableDossierQuatre, TableRadical, TableReference, TableFactureMail and
 * TableFactures. Each method takes the recordset and an object from the caller, reads every column
 * by its literal name through a LibraryBdd helper picked by the field's type prefix, and writes
 * the result into the matching member; nothing is returned and no object is created. None of the
 * methods moves the recordset's cursor, so the caller must position it on the wanted row first and
 * advance it between calls when filling several objects. These methods use no instance state and
 * none calls another, so they can be called in any order.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        #region ADODB

        /// <summary>
        /// Fills strDoqArg in place from the row the recordset currently points at. No move method
        /// is called, so two calls without advancing the cursor copy the same row twice. Any member
        /// of the object not assigned below keeps whatever value the caller left in it. A null
        /// strDoqArg throws a NullReferenceException at the first assignment, because it is
        /// dereferenced without a check.
        /// </summary>
        public void RensStruTableDossierQuatreADODB(
            Recordset    rcdArg,
            TableDossierQuatre strDoqArg)
        {
            // Columns are read by literal name, so each string is the only link to the query that
            // opened the recordset; a renamed or misspelled column is not caught at compile time.
            // The helper follows the field prefix: vl fields go through vlNullValueDbADODB and vsz
            // fields through vszNullValueDbADODB.
            strDoqArg.vlDoqNoEnreg                                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnreg");
            // doqNoEnregDos is read as a number and doqRefGuidDos on the next line as text, both
            // under the Dos suffix. The same NoEnreg and RefGuid pairing recurs below for
            // PrdModeValorisationLM, PrdMetierNam, PrdFiliereNam, PrdModeRegltNam and Cac, so
            // adding or removing one of these columns means handling both halves of its pair.
            strDoqArg.vlDoqNoEnregDos                                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregDos");
            strDoqArg.vszDoqRefGuidDos                                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidDos");
            // These four columns are plain text reads like every other vsz field; no value is
            // changed on its way into the object.
            strDoqArg.vszDoqUserPasswordFileCompta100Mae              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqUserPasswordFileCompta100Mae");
            strDoqArg.vszDoqUserNameFileCompta100Mae                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqUserNameFileCompta100Mae");
            strDoqArg.vszDoqUserPasswordFileMoyPai100Mdp              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqUserPasswordFileMoyPai100Mdp");
            strDoqArg.vszDoqUserNameFileMoyPai100Mdp                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqUserNameFileMoyPai100Mdp");
            strDoqArg.vszDoqDirigeantChefEntrepriseNom                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqDirigeantChefEntrepriseNom");
            strDoqArg.vszDoqDirigeantChefEntreprisePrenom             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqDirigeantChefEntreprisePrenom");
            strDoqArg.vszDoqCiviliteRoleDossier                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqCiviliteRoleDossier");
            strDoqArg.vszDoqNumeroChambreMetier                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqNumeroChambreMetier");
            strDoqArg.vszDoqTelephonePortable                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqTelephonePortable");
            strDoqArg.vszDoqSiteWebAdresse                            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqSiteWebAdresse");
            // A NoEnreg and RefGuid pair again: the number goes through the long helper and the
            // guid through the string helper on the next line.
            strDoqArg.vlDoqNoEnregPrdModeValorisationLM               = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregPrdModeValorisationLM");
            strDoqArg.vszDoqRefGuidPrdModeValorisationLM              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidPrdModeValorisationLM");
            strDoqArg.vszDoqLettreMissionAutrePrestation              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionAutrePrestation");
            strDoqArg.vszDoqLettreMissionMissionDivers                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionMissionDivers");
            strDoqArg.vszDoqLettreMissionAdherentSyndicat             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionAdherentSyndicat");
            strDoqArg.vszDoqConventionCollective                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqConventionCollective");
            strDoqArg.vszDoqLettreMissionTenueComptabilite            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionTenueComptabilite");
            strDoqArg.vszDoqLettreMissionOrganisationComptable        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionOrganisationComptable");
            strDoqArg.vszDoqLettreMissionRespEnregOperationsComptables = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionRespEnregOperationsComptables");
            strDoqArg.vszDoqLettreMissionAdressePrincipaleEtablisst   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqLettreMissionAdressePrincipaleEtablisst");
            strDoqArg.vszDoqSirenDossier                              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqSirenDossier");
            strDoqArg.vszDoqVilleGreffe                                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqVilleGreffe");
            // This run of text columns shares the doqRof prefix. doqRofEDITDFC has _MERE, _FILLE
            // and _CVAE variants, and each is its own column and field, so another variant needs
            // one more line with its own exact column name.
            strDoqArg.vszDoqRofEDITDFC                                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDITDFC");
            strDoqArg.vszDoqRofEDITDFC_MERE                           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDITDFC_MERE");
            strDoqArg.vszDoqRofEDITDFC_FILLE                          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDITDFC_FILLE");
            strDoqArg.vszDoqRofEDITDFC_CVAE                           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDITDFC_CVAE");
            strDoqArg.vszDoqRofEDITVA                                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDITVA");
            strDoqArg.vszDoqRofEDIPAIEMENT_CVAE                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDIPAIEMENT_CVAE");
            strDoqArg.vszDoqRofEDIPAIEMENT_IS                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDIPAIEMENT_IS");
            strDoqArg.vszDoqRofEDIPAIEMENT_TS                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDIPAIEMENT_TS");
            strDoqArg.vszDoqRofEDIPAIEMENT_RCM                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofEDIPAIEMENT_RCM");
            strDoqArg.vszDoqRofCFE                                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRofCFE");
            // vi fields are read with vlNullValueDbADODB, the same helper the vl fields use,
            // because no separate integer reader is called here. For example,
            // doqEstPersonnePhysiqueDossier reaches viDoqEstPersonnePhysiqueDossier through the
            // long reader, and the line compiles only because that field's type accepts the
            // helper's return type.
            strDoqArg.viDoqEstPersonnePhysiqueDossier                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqEstPersonnePhysiqueDossier");
            strDoqArg.viDoqLettreMissionOrgaComptableDansCabinet      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionOrgaComptableDansCabinet");
            strDoqArg.viDoqLettreMissionOrgaComptableDansEntreprise   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionOrgaComptableDansEntreprise");
            // The column name mentions a date, but it is read with the long helper rather than
            // vDateNullValueDbADODB, so the field holds what that helper returns, not a date
            // value.
            strDoqArg.vlDoqLettreMissionDateArretePaye                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionDateArretePaye");
            strDoqArg.vlDoqLettreMissionNombreEtablissements          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionNombreEtablissements");
            // Counts are not read the same way: doqNombreSalariesPermanents goes through
            // vlfNullValueDbADODB, while doqLettreMissionNombreEtablissements on the line above
            // uses the long helper. A change of column type therefore means switching the helper
            // and the field type together.
            strDoqArg.vlfDoqNombreSalariesPermanents                  = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg,"doqNombreSalariesPermanents");
            // Amounts and distances use vlfNullValueDbADODB, like the kilometre column a few lines
            // below.
            strDoqArg.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg,"doqLettreMissionChiffreAffairesHTPrevuOuRealise");
            strDoqArg.vlDoqLettreMissionNombreFacturesClientsParAn    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionNombreFacturesClientsParAn");
            // The column string must match the database column exactly, including the triple s in
            // Fournissseurs, so it cannot be corrected here alone.
            strDoqArg.vlDoqLettreMissionNombreFacturesFournissseursParAn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionNombreFacturesFournissseursParAn");
            strDoqArg.vlDoqLettreMissionNombreBulletinsSalairesParAn  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqLettreMissionNombreBulletinsSalairesParAn");
            strDoqArg.vlfDoqNombreKilometresFromEntite                = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg,"doqNombreKilometresFromEntite");
            // Three NoEnreg and RefGuid pairs follow, for PrdMetierNam, PrdFiliereNam and
            // PrdModeRegltNam, each read as a number and then as text.
            strDoqArg.vlDoqNoEnregPrdMetierNam                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregPrdMetierNam");
            strDoqArg.vszDoqRefGuidPrdMetierNam                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidPrdMetierNam");
            strDoqArg.vlDoqNoEnregPrdFiliereNam                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregPrdFiliereNam");
            strDoqArg.vszDoqRefGuidPrdFiliereNam                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidPrdFiliereNam");
            strDoqArg.vlDoqNoEnregPrdModeRegltNam                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregPrdModeRegltNam");
            strDoqArg.vszDoqRefGuidPrdModeRegltNam                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidPrdModeRegltNam");
            strDoqArg.vlDoqNoEnregCac                                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNoEnregCac");
            strDoqArg.vszDoqRefGuidCac                                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRefGuidCac");
            // These four DP columns use vDateNullValueDbADODB, the one date reader in this file,
            // which also fills every TimeStamp field.
            strDoqArg.vDoqDateDebutActiviteDP                         = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"doqDateDebutActiviteDP");
            strDoqArg.vDoqDateCessationActiviteDP                     = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"doqDateCessationActiviteDP");
            strDoqArg.vDoqDateRedressementJudiciaireDP                = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"doqDateRedressementJudiciaireDP");
            strDoqArg.vDoqDateImmatriculationDP                       = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"doqDateImmatriculationDP");
            // Two vi flags for Devis and LM, read through the long helper like the other vi
            // fields.
            strDoqArg.viDoqEntiteParDefautForDevisLM                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqEntiteParDefautForDevisLM");
            strDoqArg.viDoqEntiteActiveForDevisLM                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqEntiteActiveForDevisLM");
            // Text and number columns alternate here: the creditor identifier and the RUM radical
            // are text, while the last RUM number given out and the digit count on the following
            // lines go through the long helper.
            strDoqArg.vszDoqIdentifiantCreancierSEPA                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqIdentifiantCreancierSEPA");
            strDoqArg.vszDoqRadicalRUMSepaEntite                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqRadicalRUMSepaEntite");
            strDoqArg.vlDoqDernierNumeroRUMAttribueSepaEntite         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqDernierNumeroRUMAttribueSepaEntite");
            strDoqArg.vlDoqNbreChiffresInNumeroRUMSepaEntite          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqNbreChiffresInNumeroRUMSepaEntite");
            // Separate flags for the GesCab and Paye variants are kept as two columns; each is
            // read on its own line.
            strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqGenererUnFichierXmlParTypeSequenceSepaGesCab");
            strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqGenererUnFichierXmlParTypeSequenceSepaPaye");
            strDoqArg.viDoqComptabiliteAvecAutreLogiciel              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqComptabiliteAvecAutreLogiciel");
            strDoqArg.viDoqVoirCompteClientWithBaseSql                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"doqVoirCompteClientWithBaseSql");
            // Every method in this file ends with its table's Guid column read as text and its
            // TimeStamp column read as a date, the one pattern all five tables share.
            strDoqArg.vszDoqGuid                                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"doqGuid");
            strDoqArg.vDoqTimeStamp                                   = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"doqTimeStamp");
        }

        /// <summary>
        /// Fills strRadArg in place from the current row without moving the cursor. Unlike
        /// RensStruTableDossierQuatreADODB its name has no ADODB suffix, yet it takes the same
        /// ADODB Recordset and reads through the same helpers.
        /// </summary>
        public void RensStruTableRadical(
            Recordset    rcdArg,
            TableRadical strRadArg)
        {
            // Only four columns here are not flags: radNoEnreg is read as a number and the table
            // name, radical and field-guid columns as text. Every later column up to radGuid goes
            // through the long helper.
            strRadArg.vlRadNoEnreg                                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radNoEnreg");
            strRadArg.vszRadNomTable                              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"radNomTable");
            strRadArg.vszRadRadical                               = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"radRadical");
            strRadArg.vszRadFieldGuid                             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"radFieldGuid");
            // The synchronisation columns and the table-category columns below are all vi fields
            // filled through vlNullValueDbADODB.
            strRadArg.viRadSynchronisation                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radSynchronisation");
            strRadArg.viRadSynchroWithSpi                         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radSynchroWithSpi");
            strRadArg.viRadSynchroPortableVersServeur             = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radSynchroPortableVersServeur");
            strRadArg.viRadTableGestionCabinet                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableGestionCabinet");
            strRadArg.viRadTableSysteme                           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableSysteme");
            strRadArg.viRadTableEspaceExpert                      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableEspaceExpert");
            strRadArg.viRadTableObligationsLegales                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableObligationsLegales");
            strRadArg.viRadTableDonneesCommunes                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableDonneesCommunes");
            strRadArg.viRadTableBudgetsPlannings                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableBudgetsPlannings");
            strRadArg.viRadTableComptabilite                      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableComptabilite");
            strRadArg.viRadTableLettreMission                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableLettreMission");
            strRadArg.viRadSynchroPartielleDeleteEnregWithSpi     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radSynchroPartielleDeleteEnregWithSpi");
            // radTruncateTable and radOrderTruncateTable are separate columns. The first goes into
            // a vi field and the second into a vl field, though both use the same long helper.
            strRadArg.viRadTruncateTable                          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTruncateTable");
            strRadArg.vlRadOrderTruncateTable                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radOrderTruncateTable");
            strRadArg.viRadTableObligationsLegalesAccess          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableObligationsLegalesAccess");
            // These four temporary-table columns abbreviate their names differently, for example
            // radTableTempoWithCodeAppliAndDossMiss, so each string must be kept exactly as the
            // database spells it.
            strRadArg.viRadTableTemporaire                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableTemporaire");
            strRadArg.viRadTableTemporaireWithCodeApplication     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableTemporaireWithCodeApplication");
            strRadArg.viRadTableTemporaireWithCodeAppliAndDoss    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableTemporaireWithCodeAppliAndDoss");
            strRadArg.viRadTableTempoWithCodeAppliAndDossMiss     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableTempoWithCodeAppliAndDossMiss");
            // radTableWithTriggerEvent is the last flag before the closing Guid and TimeStamp
            // pair.
            strRadArg.viRadTableWithTriggerEvent                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"radTableWithTriggerEvent");
            strRadArg.vszRadGuid                                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"radGuid");
            strRadArg.vRadTimeStamp                               = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"radTimeStamp");
        }

        /// <summary>
        /// Fills strRefArg in place from the current row without moving the cursor, using the same
        /// helpers and the same prefix-to-helper rule as the methods above.
        /// </summary>
        public void RensStruTableReference(
            Recordset    rcdArg,
            TableReference strRefArg)
        {
            // After refNoEnreg come the table and field names on both sides, all read as text.
            strRefArg.vlRefNoEnreg                                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refNoEnreg");
            strRefArg.vszRefTableReference                          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refTableReference");
            strRefArg.vszRefFieldTableReference                     = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refFieldTableReference");
            // refTableReferencee differs from refTableReference only by its trailing e; they are
            // distinct columns and fields, easy to swap when editing.
            strRefArg.vszRefTableReferencee                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refTableReferencee");
            strRefArg.vszRefFieldTableReferencee                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refFieldTableReferencee");
            // The third name column for the second table, holding its guid field name, is also
            // read as text.
            strRefArg.vszRefFieldTableReferenceeGuid                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refFieldTableReferenceeGuid");
            // Flags from here to refCreateFK are vi fields filled through the long helper.
            strRefArg.viRefSynchronisation                          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refSynchronisation");
            strRefArg.viRefAffectationFieldReference                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refAffectationFieldReference");
            // Three numbered columns, 01 to 03, each read into its own field. Adding a fourth
            // needs its own line, because nothing here loops over them.
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate01     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refSynchroPartielleDeleteBeforeUpdate01");
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate02     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refSynchroPartielleDeleteBeforeUpdate02");
            strRefArg.viRefSynchroPartielleDeleteBeforeUpdate03     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refSynchroPartielleDeleteBeforeUpdate03");
            strRefArg.viRefCreateFK                                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg,"refCreateFK");
            strRefArg.vszRefGuid                                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg,"refGuid");
            strRefArg.vRefTimeStamp                                 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg,"refTimeStamp");
        }


        /// <summary>
        /// Fills strFamArg in place from the current row without moving the cursor. Column and
        /// field names use the fma prefix, not the fam of the parameter name, so new lines must
        /// follow the column names.
        /// </summary>
        public void RensStruTableFactureMail(
            Recordset rcdArg,
            TableFactureMail strFamArg)
        {
            // Table TableFactureMail
            strFamArg.vlFmaNoEnreg                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fmaNoEnreg");
            // Two NoEnreg and RefGuid pairs follow, one for Fac and one for Col, each read as a
            // number and then as text.
            strFamArg.vlFmaNoEnregFac                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fmaNoEnregFac");
            strFamArg.vszFmaRefGuidFac                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fmaRefGuidFac");
            strFamArg.vlFmaNoEnregCol                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fmaNoEnregCol");
            strFamArg.vszFmaRefGuidCol                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fmaRefGuidCol");
            // The send date goes through the date helper and the address after it through the
            // string helper.
            strFamArg.vFmaDateEnvoiMail                   = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "fmaDateEnvoiMail");
            strFamArg.vszFmaAdresseEmailEnvoi            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fmaAdresseEmailEnvoi");
            // Same closing Guid and TimeStamp pair as the other tables.
            strFamArg.vszFmaGuid                          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fmaGuid");
            strFamArg.vFmaTimeStamp                       = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "fmaTimeStamp");

        }


        /// <summary>
        /// Fills strFacArg in place from the current row without moving the cursor. This method and
        /// the dossier one carry the most columns, so most column-name mismatches are likely to
        /// occur here.
        /// </summary>
        public void RensStruTableFactures(
            Recordset rcdArg,
            TableFactures strFacArg)
        {
            // Table TableFactures
            strFacArg.vlFacNoEnreg                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNoEnreg");
            // facRegroupement is read as a number, separately from the facNoEnregGrp and
            // facRefGuidGrp pair that follows it.
            strFacArg.vlFacRegroupement                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRegroupement");
            strFacArg.vlFacNoEnregGrp                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNoEnregGrp");
            strFacArg.vszFacRefGuidGrp                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facRefGuidGrp");
            // The Dos pair here uses the fac prefix, unlike the doq columns of the same suffix
            // above.
            strFacArg.vlFacNoEnregDos                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNoEnregDos");
            strFacArg.vszFacRefGuidDos                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facRefGuidDos");
            // The reglement columns mix helpers: two vi flags, then a delay and a date-named value
            // both read through the long helper.
            strFacArg.viFacRegltDeCeMois                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRegltDeCeMois");
            strFacArg.viFacRegltEchJourDateFacture       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRegltEchJourDateFacture");
            strFacArg.vlFacRegltDelaiReglement           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRegltDelaiReglement");
            // facRegltDateReglement is read as a number. It is a different column from
            // facDateReglement further down, which uses the date helper, and the two must not be
            // merged.
            strFacArg.vlFacRegltDateReglement            = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRegltDateReglement");
            strFacArg.vszFacCompteClient                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facCompteClient");
            strFacArg.vszFacCodeSectionAnalytique        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facCodeSectionAnalytique");
            strFacArg.vFacDate                           = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "facDate");
            // The invoice number is read as a number, while facNumeroPiece on the next line is
            // read as text.
            strFacArg.vlFacNumeroFacture                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNumeroFacture");
            strFacArg.vszFacNumeroPiece                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facNumeroPiece");
            strFacArg.viFacVerrouillee                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facVerrouillee");
            strFacArg.vszFacEtat                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facEtat");
            strFacArg.vszFacModeReglement                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facModeReglement");
            // facDateEcheance and facDateReglement are true date reads through
            // vDateNullValueDbADODB.
            strFacArg.vFacDateEcheance                   = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "facDateEcheance");
            strFacArg.vFacDateReglement                  = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "facDateReglement");
            strFacArg.viFacLimiterFraisComplAuxFO_AC     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facLimiterFraisComplAuxFO_AC");
            strFacArg.viFacManuelle                      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facManuelle");
            strFacArg.viFacRepriseAN                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facRepriseAN");
            strFacArg.viFacMoyPai100                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facMoyPai100");
            strFacArg.viFacImprAnnexeRARAFO              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facImprAnnexeRARAFO");
            // The echeance columns mix a count and a day-month-week count, both read as numbers,
            // with a type read as text.
            strFacArg.vlFacNombreEcheance                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNombreEcheance");
            strFacArg.vszFacTypeEcheance                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facTypeEcheance");
            strFacArg.vlFacNbreJoursMoisSemEcheance      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNbreJoursMoisSemEcheance");
            strFacArg.viFacAvecNoTVAIntra                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facAvecNoTVAIntra");
            // facAvoir and facAcompte are two separate vi flags, read one per line.
            strFacArg.viFacAvoir                         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facAvoir");
            strFacArg.viFacAcompte                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facAcompte");
            strFacArg.viFacLigneFactureTPSansNomCollabo  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facLigneFactureTPSansNomCollabo");
            strFacArg.vszFacInformationsBancaires        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facInformationsBancaires");
            strFacArg.viFacDatasCalculeesRenseignees     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facDatasCalculeesRenseignees");
            strFacArg.viFacDatasCalculeesFactureTVA      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facDatasCalculeesFactureTVA");
            // Monetary and rate columns from here to facImputationAvoirPrlvt use
            // vlfNullValueDbADODB, except the two libelle columns between them, which are text.
            strFacArg.vlfFacMontantAcompteEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "facMontantAcompteEnDeviseEtrangere");
            strFacArg.vlfFacMontantAcompte               = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "facMontantAcompte");
            strFacArg.vszFacLibelleAcompte               = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facLibelleAcompte");
            strFacArg.vlfFacTauxConversionDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "facTauxConversionDeviseEtrangere");
            strFacArg.vszFacLibelleDeviseEtrangere       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facLibelleDeviseEtrangere");
            strFacArg.vlfFacImputationAvoirPrlvt         = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "facImputationAvoirPrlvt");
            strFacArg.viFacFactureNonPrelevee            = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facFactureNonPrelevee");
            strFacArg.viFacPdfFactureElectronique        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facPdfFactureElectronique");
            strFacArg.vszFacCodeJournalComptabilisation  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facCodeJournalComptabilisation");
            // Two more NoEnreg and RefGuid pairs follow, one for FacVente and one for Dmo.
            strFacArg.vlFacNoEnregFacVente               = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNoEnregFacVente");
            strFacArg.vszFacRefGuidFacVente              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facRefGuidFacVente");
            strFacArg.vlFacNoEnregDmo                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "facNoEnregDmo");
            strFacArg.vszFacRefGuidDmo                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facRefGuidDmo");
            // Same closing Guid and TimeStamp pair as the other tables.
            strFacArg.vszFacGuid                          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "facGuid");
            strFacArg.vFacTimeStamp                       = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "facTimeStamp");

        }

        #endregion
    }
}
