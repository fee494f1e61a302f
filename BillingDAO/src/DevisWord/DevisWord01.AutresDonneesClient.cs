/*
 * Fills a quote document with the client's secondary details, one named key and value at a time,
 * through DevisWord02.RensOneBookMarkToDocWordPresentationDevis. A single StruDatasDevisWord is
 * passed by reference to every call, so all steps work on the caller's own state. Most values come
 * from the dossier sub-records already loaded under strTablesMission. Two extra table lookups add
 * the rest: the owner dossier, found by code at the start, and the client account record, read by
 * record numbers at the end. Every step is gated on strErrConvertPdf.bOk, so once that flag reads
 * false the remaining steps are skipped. Any exception is caught, formatted with the method name
 * and passed to the shared error logger instead of propagating.
 */
namespace BillingDAO.DevisWord
{
    #region Using Directives

    using System;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Tables;

    #endregion

    public partial class DevisWord01
    {
        /// <summary>
        /// Takes the whole quote context by reference, so each bookmark call below works on the
        /// caller's own copy of the state and can update it. That includes strErrConvertPdf, whose
        /// bOk flag decides whether later steps run. The method returns nothing and catches its own
        /// exceptions, so the caller learns the outcome only from what is left in strErrConvertPdf
        /// and strArg afterwards.
        /// </summary>
        public void AddDatasOthersForClientToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Holds the formatted error text and is used only inside the catch block.
            string szMessErrSys;
            #region TableDossierCompteClient
            // Declared before the try so it is in scope for the whole method. Its keys and fields
            // are only set and read in the last block, which supplies the billing account number.
            var recordTableDossierCompteClient = new TableDossierCompteClient();
            #endregion
            #region TableDossiers
            // Receives the owner dossier looked up at the start. Its name, company name and code
            // feed the three DOSSIER_PROPRIETAIRE keys further down, so the lookup must stay ahead
            // of them.
            var recordTableDossiers = new TableDossiers();
            #endregion

            // Every table access and bookmark call runs inside this try. A thrown exception skips
            // all remaining keys and goes to the logger instead of reaching the caller.
            try
            {
                // The flag may already be false on entry from an earlier stage. In that case this
                // lookup and every gated step after it are skipped, and the method does nothing.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The search key is the owner code stored on the current dossier, not the
                    // current dossier's own code. The record searched for is therefore the dossier
                    // that owns this one.
                    recordTableDossiers.vszDosCodeDossier = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosProprietaireDossier;
                    // The owner keys further down read recordTableDossiers as it stands after this
                    // call, so whatever this lookup puts there must be in place before them.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasDevisWordArg.strArg, recordTableDossiers);
                }
                // This account number is read from the current dossier's own record. It is
                // distinct from the billing account inserted in the last block, which comes from
                // the separate client account table.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "COMPTE_CLIENT_DP_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCompteClient);
                // Fiscal status, fiscal regime and TVA regime are all read from strDosDossier and
                // passed as plain strings, with no transformation in this method.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "STATUT_FISCAL_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDosDossier
                                                                                                        .vszDosStatutFiscal);
                // Same shape as every other step: a flag check, then one key and one value. A new
                // key added in this style is skipped automatically once an earlier step leaves the
                // flag false.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "REGIME_FISCAL_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDosDossier
                                                                                                        .vszDosRegimeFiscal);
                // The TVA regime comes from strDosDossier, while the TVA periodicity just below
                // comes from strDopDossier. These two related values are read from different
                // sub-records.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "REGIME_TVA_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDosDossier
                                                                                                        .vszDosRegimeTVA);
                // First value taken from strDopDossier. The rest of that sub-record feeds the AGA,
                // CGA, external legal and PORTEF_CLIENT keys later on.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PERIODICITE_TVA_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vszDopPeriodiciteTVA);
                // Start of the values drawn from strDodDossier: share type, the manager's marital
                // and spouse data, the manager's birth date and the tax office numbers.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "TYPE_TITRES_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDodDossier
                                                                                                        .vszDodTypeTitresSociete);
                // Text values like this one are passed exactly as stored on the dossier. An empty
                // field is handed over empty, with no default substituted here.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_REGIME_MATRIMONIAL_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodDirigeantRegimeMatrimonial);
                // Read from the same strDodDossier sub-record as the preceding key and passed with
                // no conversion.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_STATUT_CONJOINT_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodDirigeantStatutConjoint);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_STATUT_CONJOINT_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodDirigeantStatutConjoint);
                // Dates are never passed raw. Each goes through szRenvoieDatePourExportXML first,
                // so every date key in this method gets the same text form that helper produces.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_DATE_NAISSANCE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDodDossier
                                                                                            .vDodDirigeantDateNaissance));
                // The next five keys carry separate parts of the tax office reference (recette
                // number, dossier number, key, CDI and inspection). Each is stored in its own
                // strDodDossier field and inserted on its own.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NUM_RECETTE_IMPOTS_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodRecetteImpotNumeroRecette);
                // Passed as stored, without padding or checks in this method. Any required format
                // has to be present in the dossier field itself.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NO_DOSSIER_RECETTE_IMPOTS_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodRecetteImpotNumeroDossier);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NO_CLEF_RECETTE_IMPOTS_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodRecetteImpotNumeroCle);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NO_CDI_RECETTE_IMPOTS_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodRecetteImpotNumeroCDI);
                // Last of the tax office keys. After it, the source switches from strDodDossier to
                // strDoqDossier.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NO_INSPECTION_RECETTE_IMPOTS_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDodDossier
                                                                                         .vszDodRecetteImpotNumeroInspection);
                // Manager name and first name come from strDoqDossier as two separate keys. A
                // template that needs the full name has to use both.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_NOM_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDoqDossier
                                                                                                        .vszDoqDirigeantChefEntrepriseNom);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DIRIGEANT_PRENOM_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDoqDossier
                                                                                         .vszDoqDirigeantChefEntreprisePrenom);
                // The three activity dates (start, judicial recovery, cessation) are read from
                // strDoqDossier and formatted by the same date helper. A date that was never
                // filled is still passed to the helper, with no check here.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_DEBUT_ACTIVITE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDoqDossier
                                                                                            .vDoqDateDebutActiviteDP));
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_REDRESSEMENT_JUDICIAIRE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDoqDossier
                                                                                            .vDoqDateRedressementJudiciaireDP));
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_CESSATION_ACTIVITE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDoqDossier
                                                                                            .vDoqDateCessationActiviteDP));
                // Civility of the dossier's role contact, taken from strDoqDossier and passed as
                // stored.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "CIVILITE_CONTACT_DOSSIER",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDoqDossier
                                                                                                        .vszDoqCiviliteRoleDossier);
                // The only key whose value is computed in this method rather than read directly
                // from a field. The block is still behind the flag, so it is skipped like the
                // others after a failure.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Always ends up holding one of two literal phrases, so this key never
                    // receives an empty value.
                    string szPersPhysMoral;
                    // bRenvBooleanWithInteger turns the stored integer into a boolean. True
                    // selects "personne physique"; anything the helper maps to false selects
                    // "personne morale".
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strTablesMission
                                                                                            .strDoqDossier
                                                                                            .viDoqEstPersonnePhysiqueDossier) == true)
                        szPersPhysMoral = "personne physique";
                    else
                        szPersPhysMoral = "personne morale";

                    // Sent after the choice above, so the key receives the French phrase rather
                    // than the raw integer.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PERSONNE_PHYSIQUE_MORALE_CLIENT",
                                                                                     szPersPhysMoral);
                }
                // Client entry and exit dates come from strDosDossier. Both are formatted, so an
                // exit date that was never set still passes through the helper.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_ENTREE_CLIENT_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDosDossier
                                                                                            .vDosDateEntreeClient));
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_SORTIE_CLIENT_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDosDossier
                                                                                            .vDosDateSortieClient));
                // The owner dossier's name comes from recordTableDossiers, filled by the lookup at
                // the top, not from strTablesMission.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DOSSIER_PROPRIETAIRE_NOM_CLIENT",
                                                                                     recordTableDossiers.vszDosNomDossier);
                // Company name of the owner dossier, read from the same looked-up record.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DOSSIER_PROPRIETAIRE_RAISON_SOCIALE_CLIENT",
                                                                                     recordTableDossiers
                                                                                        .vszDosRaisonSociale);
                // vszDosCodeDossier was set to the owner code before the lookup. This key
                // therefore carries that code unless the lookup itself changed the field.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DOSSIER_PROPRIETAIRE_CODE_CLIENT",
                                                                                     recordTableDossiers
                                                                                        .vszDosCodeDossier);
                // Closing date of the financial year, from strDosDossier, formatted like every
                // other date here.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_CLOTURE_EXERCICE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDosDossier
                                                                                            .vDosDateCloture));
                // The AGA, CGA and external legal names all come from strDopDossier and are
                // inserted exactly as stored.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_AGA_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vszDopNomAGA);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_CGA_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vszDopNomCGA);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_JURIDIQUE_EXTERNE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vszDopNomJuridiqueExterne);
                // The two periodicity keys below carry the PORTEF_CLIENT prefix and read their
                // text from strDopDossier.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PORTEF_CLIENT_PERIODICITE_TENUE_COMPLETE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vszDopPeriodiciteTenueComplete);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PORTEF_CLIENT_PERIODICITE_CHARGES_SOCIALES_CLIENT",
                                                                                     strDatasDevisWordArg
                                                                                         .strTablesMission
                                                                                         .strDopDossier
                                                                                         .vszDopPeriodiciteChargesSociales);
                // Number of situations, planned hours and budgeted selling price are numeric
                // fields passed straight to the bookmark call. No rounding or formatting is
                // applied in this method.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PORTEF_CLIENT_NBRE_SITUATION_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vlfDopNombreSituation);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PORTEF_CLIENT_NBRE_HEURES_PREVUES_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vlfDopTempsAPrevoir);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "PRIX_VENTE_BUDGETE_SUR_DOSSIER_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDopDossier
                                                                                                        .vlfDopPrixDeVenteBudgeteSurLeDossier);
                // From here to the end of the strDotDossier block, each of the two CAC roles (en
                // titre and suppléant) gets four keys: name, mandate length, mandate start date
                // and mandate end date.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_CAC_EN_TITRE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomSeulCacTitre);
                // Mandate length is a numeric field and is passed unformatted, unlike the start
                // and end dates next to it.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DUREE_MANDAT_CAC_EN_TITRE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vlDotDureeMandatCacTitre);
                // Mandate start and end dates go through the date helper, so both CAC roles use
                // the same date text form.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_DEBUT_MANDAT_CAC_EN_TITRE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDotDossier
                                                                                            .vDotDebutMandatCacTitre));
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_FIN_MANDAT_CAC_EN_TITRE_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDotDossier
                                                                                            .vDotFinMandatCacTitre));
                // Same four values as for the CAC en titre, read from the suppléant fields of
                // strDotDossier.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_CAC_SUPPLEANT_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomSeulCacSuppleant);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DUREE_MANDAT_CAC_SUPPLEANT_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vlDotDureeMandatCacSuppleant);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_DEBUT_MANDAT_CAC_SUPPLEANT_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDotDossier
                                                                                            .vDotDebutMandatCacSuppleant));
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "DATE_FIN_MANDAT_CAC_SUPPLEANT_CLIENT",
                                                                                     ClassesDAO.Library
                                                                                       .szRenvoieDatePourExportXML(
                                                                                        strDatasDevisWordArg
                                                                                            .strTablesMission
                                                                                            .strDotDossier
                                                                                            .vDotFinMandatCacSuppleant));
                // The five names that follow (payroll, IT, head of department, personnel service,
                // other outside adviser) all come from strDotDossier and are inserted as stored.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_RESPONSABLE_PAYE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomResponsablePayeDossier);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_RESPONSABLE_INFORMATIQUE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomResponsableInformatiqueDossier);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_CHEF_DE_SERVICE_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomChefDeServiceDossier);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_SERVICE_DU_PERSONNEL_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomServicePersonnelDossier);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "NOM_COMPLET_AUTRE_CONSEIL_EXTERIEUR_CLIENT",
                                                                                     strDatasDevisWordArg.strTablesMission
                                                                                                        .strDotDossier
                                                                                                        .vszDotNomAutreConseilExterieurDossier);
                // The billing account is fetched last and only here, because it needs its own
                // lookup keyed on two record numbers rather than a value already loaded under
                // strTablesMission.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // First key: the record number of the current dossier.
                    recordTableDossierCompteClient.vlDccNoEnregDosDossier = strDatasDevisWordArg.strTablesMission
                                                                                                .strDosDossier
                                                                                                .vlDosNoEnreg;
                    // Second key: the record number held in strDosEntite. Both keys must be set
                    // before the lookup so the match depends on the dossier and the entity
                    // together.
                    recordTableDossierCompteClient.vlDccNoEnregDosEntite = strDatasDevisWordArg.strTablesMission
                                                                                               .strDosEntite
                                                                                               .vlDosNoEnreg;
                    // The next call reads vszDccCompte from this record straight after the lookup.
                    // Both run inside the same flag-gated block, so the lookup result is used
                    // immediately.
                    ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strDatasDevisWordArg.strArg,
                                                                                  recordTableDossierCompteClient);
                    // Unlike COMPTE_CLIENT_DP_CLIENT at the top, this account number comes from
                    // the client account table, not from the dossier record.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg,
                                                                                     "COMPTE_CLIENT_FACTU_CLIENT",
                                                                                     recordTableDossierCompteClient
                                                                                        .vszDccCompte);
                }
            }
            catch (Exception exception)
            {
                // The method name is passed in so the formatted message identifies where the
                // failure happened.
                szMessErrSys = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(exception,
                                                                                   "AddDatasOthersForClientToDocWordPresentationDevis");
                // strArg and strErrConvertPdf are passed by reference, so the logger can record
                // the failure in the caller's own state. The exception is not rethrown, so that
                // state is the only place the caller can see the error.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(exception,
                                                                      ref strDatasDevisWordArg.strArg,
                                                                      ref strDatasDevisWordArg.strErrConvertPdf,
                                                                      "Erreur",
                                                                      szMessErrSys,
                                                                      true);
            }
        }
    }
}
