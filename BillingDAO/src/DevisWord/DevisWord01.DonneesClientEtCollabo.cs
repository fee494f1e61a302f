/*
 * Fills named bookmarks of a Word quote-presentation document with client dossier details, the
 * signing and responsible collaborators, the quote header, and the collaborators who created,
 * validated, signed or invalidated the quote. Every step reads values from the StruDatasDevisWord
 * passed by reference. It then hands a bookmark name and a value to
 * DevisWord02.RensOneBookMarkToDocWordPresentationDevis, which also receives that struct by
 * reference. Some values come straight from the dossier sub-structures; others come from table
 * lookups (country, department, collaborators) run through strArg before the bookmark is written.
 * Every step is gated on strErrConvertPdf.bOk, so once that flag is false the remaining steps of
 * the method are skipped. An exception is formatted, logged through EcrireLigneInErreursDevisLMLog
 * with the same error struct, and not rethrown.
 */
using System;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Tables;
using BillingDAO.Libraries;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        /// <summary>
        /// Writes the client's identity, addresses, phones, legal and registration data, the
        /// signing accountant, the dossier's collaborator, the legal representative, dates, capital
        /// and mission-letter figures into their bookmarks, in that order. The struct is taken by
        /// reference because the bookmark writer and the error logger both receive it, or its
        /// members, by reference. Any change they make to strErrConvertPdf is seen by the next bOk
        /// test. The method returns nothing, so a caller learns whether the whole sequence ran only
        /// by reading strErrConvertPdf.bOk afterwards.
        /// </summary>
        public void AddDatasNomAdresseTelClientToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Two separate collaborator records are kept: this one is keyed by record number for
            // the signing accountant, the next by code for the dossier's responsible collaborator,
            // so the two lookups never share key fields.
            TableCollaborateurs UnEnreg_Collabo = new TableCollaborateurs();
            TableCollaborateurs UnEnreg_CollaboProprietaire = new TableCollaborateurs();
            // The country record filled further down is read again by the department step, which
            // takes its record number as part of its key.
            TablePays UnEnreg_Pays = new TablePays();
            TableDptRegion UnEnreg_DptRegion = new TableDptRegion();
            string res;
            string szSigleJuridiqueDevis;
            // Holds the location phrase for the accounting operations; it is reset to an empty
            // string inside its own block before the flags are tested.
            string szAmorceModifAccesHfou;

            try
            {
                // The same bOk test guards every step below and is re-read before each call rather
                // than once at the top. A step that turns the flag false therefore stops all later
                // bookmarks without leaving the try block.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_CLIENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_COMMERCIAL", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNomDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The company name is not a single field: DossiersCoala01 computes it from the
                    // mission tables and the dossier civility, both passed by reference, and its
                    // result is written directly.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RAISON_SOCIALE_CLIENT", ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithStruTablesMission(ref strDatasDevisWordArg.strTablesMission, ref strDatasDevisWordArg.strCiviliteDossier));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TITRE_CLIENT", strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCiviliteResponsableEntreprise);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_CLIENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosResponsableEntrepriseDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The client-side contact comes from the dossier's interlocutor field,
                    // distinct from the company head written under NOM_CLIENT just above.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSPL_DOSSIER_CLIENT_COLLAB_CLIENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosInterlocuteurClientDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE1_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosAdresse1);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE2_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosAdresse2);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE3_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosAdresse3);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_POSTAL_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodePostal);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "VILLE_SIEGE_CLIENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosVille);
                }

                // code et libelle du pays
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The dossier's country code is first passed through szTesteRenvCodePays, and
                    // that result becomes the key of the country lookup. The label written is then
                    // read from the country record after the lookup.
                    UnEnreg_Pays.vszPayCodePaysISO_3166_1_Alpha_2 = ClassesDAO.Library.szTesteRenvCodePays(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCodePays);
                    ClassesDAO.RechEnregTables.bRechEnregTablePaysWithCode(strDatasDevisWordArg.strArg, UnEnreg_Pays);

                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_PAYS_CLIENT", UnEnreg_Pays.vszPayLibellePaysUsuel);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The code bookmark gets the szTesteRenvCodePays result computed again from
                    // the same field, so it matches the key used for the country label above.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_PAYS_CLIENT", ClassesDAO.Library.szTesteRenvCodePays(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCodePays));
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_DEPARTEMENT_CLIENT", strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCodeDepartement);
                }

                //department 
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The department lookup is keyed by both the country record number taken from
                    // UnEnreg_Pays and the department code. It must stay after the country block;
                    // moving it earlier would key it on a country record that has not been looked
                    // up yet.
                    UnEnreg_DptRegion.vlDprNoEnregPay = UnEnreg_Pays.vlPayNoEnreg;
                    UnEnreg_DptRegion.vszDprCodeDepartement = strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCodeDepartement;
                    ClassesDAO.RechEnregTables.bRechEnregTableDptRegion(strDatasDevisWordArg.strArg, UnEnreg_DptRegion);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_DEPARTEMENT_CLIENT", UnEnreg_DptRegion.vszDprLibelleDepartement);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TELEPHONE_PRO_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosTelephone);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FAX_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosFax);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Mobile phone and website come from strDoqDossier, not from strDosDossier
                    // like the fixed phone, fax and email around them.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PORTABLE_SIEGE", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqTelephonePortable);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EMAIL_SIEGE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosEmail);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SITE_WEB", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqSiteWebAdresse);
                }

                // forme juridique
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true && ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strPrdFormeJuridiqueDossier.vlPrdNoEnreg) != 0)
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strPteFormeJuridiqueDossier.viPteFormeJuridiqueSocietaire) == true)
                    {
                        szSigleJuridiqueDevis = " constituée sous forme de société ";
                    }
                    else
                    {
                        szSigleJuridiqueDevis = " à forme individuelle ";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FORME_STE", szSigleJuridiqueDevis);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FORME_JURIDIQUE", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosFormeJuridique);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TVA_INTRACOM_CLIENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNumeroTVAIntraCommunautaire);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RCS_NUM_LIEU", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosRcs);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RCM_NUM_LIEU", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqNumeroChambreMetier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ACTIVITE_SEGMENT", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosActivite);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The NAF label comes from strLnaDossier, outside the mission tables, while
                    // the APE code in the next step comes from strDosDossier.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_APE_2008", strDatasDevisWordArg.strLnaDossier.vszLnaLibelleNAF);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_APE_2008", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosApe);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SIRET", strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosSiret);
                }

                // expert comptable signataire
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The signing accountant is found by record number from the dossier's mission
                    // data, and the code of the record found is written here. The next block sets
                    // the same key and repeats the lookup before writing the name.
                    UnEnreg_Collabo.vlColNoEnreg = strDatasDevisWordArg.strTablesMission.strDopDossier.vlDopNoEnregColExpertComptableSignataire;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnreg_Collabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EXPERT_COMPTABLE_CODE", UnEnreg_Collabo.vszColCodeCollabo);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    UnEnreg_Collabo.vlColNoEnreg = strDatasDevisWordArg.strTablesMission.strDopDossier.vlDopNoEnregColExpertComptableSignataire;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnreg_Collabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EXPERT_COMPTABLE", UnEnreg_Collabo.vszColNomCollabo);
                }

                // collaborateur du dossier client
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The dossier's responsible collaborator is looked up by code rather than by
                    // record number. The code bookmark is then filled from the record's code field
                    // as it stands after the lookup.
                    UnEnreg_CollaboProprietaire.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosResponsableDossier;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, UnEnreg_CollaboProprietaire);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSP_DOSSIER_CLIENT_COLLAB_CABINET_CODE", UnEnreg_CollaboProprietaire.vszColCodeCollabo);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // As with the accountant, this block sets the code key again and repeats the
                    // lookup before reading the name.
                    UnEnreg_CollaboProprietaire.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosResponsableDossier;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, UnEnreg_CollaboProprietaire);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSP_DOSSIER_CLIENT_COLLAB_CABINET", UnEnreg_CollaboProprietaire.vszColNomCollabo);
                }

                // représentant légal
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_NOM", strDatasDevisWordArg.strTablesMission.strDotDossier.vszDotNomRepresentantLegalDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_CIVILITE", strDatasDevisWordArg.strTablesMission.strDotDossier.vszDotCiviliteRepresentantLegalDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Civility and name are joined with the single space from Strings.Space(1), so
                    // civility "M." and name "NOM" give "M. NOM". An empty civility leaves a
                    // leading space, giving " NOM".
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_CIVILITE_NOM", (strDatasDevisWordArg.strTablesMission.strDotDossier.vszDotCiviliteRepresentantLegalDossier + Strings.Space(1)) + strDatasDevisWordArg.strTablesMission.strDotDossier.vszDotNomRepresentantLegalDossier);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_QUALITE", strDatasDevisWordArg.strTablesMission.strDotDossier.vszDotQualiteRepresentantLegalDossier);
                }

                // date_creation_entreprise
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Dates are turned into text by szRenvoieDatePourExportXML, the same helper
                    // used for the registration date below, so both bookmarks share one date
                    // format.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_CREATION_ENTREPRISE", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strDotDossier.vDotDateDeCreationEntreprise));
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_IMMATRICULATION_CLIENT", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strDoqDossier.vDoqDateImmatriculationDP));
                }

                // capital euros
                double dCapitalEuroLoc;
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // A capital that lNullZero maps to zero writes nothing, so CAPITAL_EUROS is
                    // left as this method found it. A non-zero value is formatted with VB's named
                    // "Currency" format, which follows the current culture: 15000 under a French
                    // culture gives 15 000,00 € with that culture's group separator.
                    dCapitalEuroLoc = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strTablesMission.strDosDossier.vlfDosCapitalEUR);
                    if (dCapitalEuroLoc != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CAPITAL_EUROS", Strings.Format(dCapitalEuroLoc, "Currency"));
                    }
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The mission-letter texts from here on are copied straight from
                    // strDoqDossier, one bookmark per field, with no formatting or lookup.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "MISSION_AUTRES_PRESTATIONS_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionAutrePrestation);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "MISSION_DIVERS_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionMissionDivers);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADH_SYNDICAT_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionAdherentSyndicat);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ORGA_COMPTABLE_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionOrganisationComptable);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSP_ENREG_OPER_COMPTA_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionRespEnregOperationsComptables);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_PRINCIPALE_ETABLISSEMENT", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionAdressePrincipaleEtablisst);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SIREN_CLIENT", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqSirenDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "VILLE_GREFFE_CLIENT", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqVilleGreffe);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TENUE_COMPTA_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqLettreMissionTenueComptabilite);
                }
                // The location phrase starts empty and is overwritten by each flag that
                // bRenvBooleanWithInteger reads as true. The enterprise flag is tested last, so if
                // both flags are set the bookmark gets " de votre entreprise". If neither is set,
                // an empty string is written.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    szAmorceModifAccesHfou = "";
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strTablesMission.strDoqDossier.viDoqLettreMissionOrgaComptableDansCabinet) == true)
                    {
                        szAmorceModifAccesHfou = " de notre cabinet";
                    }
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strTablesMission.strDoqDossier.viDoqLettreMissionOrgaComptableDansEntreprise) == true)
                    {
                        szAmorceModifAccesHfou = " de votre entreprise";
                    }
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EMPLACEMENT_OPER_COMPTA_LM_DP", szAmorceModifAccesHfou);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The date and counts here are passed in the form the dossier structure holds
                    // them, without the date helper or currency formatting used elsewhere. Their
                    // text therefore depends on how the bookmark writer converts them.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_ARRET_PAYE_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlDoqLettreMissionDateArretePaye);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NBRE_ETABLISSEMENTS_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlDoqLettreMissionNombreEtablissements);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The turnover reuses dCapitalEuroLoc and the same rule as the capital: a
                    // value of zero leaves CA_HT_PREVU_REALISE_LM_DP unwritten, and any other
                    // value gets the culture's currency format.
                    dCapitalEuroLoc = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strTablesMission.strDoqDossier.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise);
                    if (dCapitalEuroLoc != 0)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CA_HT_PREVU_REALISE_LM_DP", Strings.Format(dCapitalEuroLoc, "Currency"));
                    }
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NBRE_FACTURES_CLIENT_PAR_AN_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlDoqLettreMissionNombreFacturesClientsParAn);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NBRE_FACTURES_FOURN_PAR_AN_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlDoqLettreMissionNombreFacturesFournissseursParAn);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NBRE_BULLETINS_SALAIRE_PAR_AN_LM_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlDoqLettreMissionNombreBulletinsSalairesParAn);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CONVENTION_COLLECTIVE_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vszDoqConventionCollective);
                }
                // This is the last step. Anything appended after it needs the same bOk guard to be
                // skipped once an earlier step has cleared the flag.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NBRE_SALARIES_PERMANENTS_DP", strDatasDevisWordArg.strTablesMission.strDoqDossier.vlfDoqNombreSalariesPermanents);
                }                
            }
            catch (Exception ex)
            {
                // Any exception from a lookup, a helper or a bookmark write ends the method here.
                // The message is built with this method's name for context and logged with the
                // error struct passed by reference; the exception is not rethrown, so control
                // returns normally to the caller.
                res = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasNomAdresseTelClientToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", res, true);
            }
        }

        //------ = = = = = = = = = = = = = = = = = = = = =      
        // procedure d'ajout des données de l'entete de la LM, date LM
        //------ = = = = = = = = = = = = = = = = = = = = =      
        private void AddDatasEnteteDevisDateLMToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string res;
            try
            {
                // Each header value is passed as stored, with no lookup or formatting, so an empty
                // field reaches the bookmark writer as an empty string.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NUMERO_DEVIS", strDatasDevisWordArg.strDdl.vszDdlNumeroDevisPiece);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_DEVIS", strDatasDevisWordArg.strDdl.vszDdlLibelleDevisDateLM);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COMMENTAIRE_DEVIS", strDatasDevisWordArg.strDdl.vszDdlCommentaire);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COMMENTAIRE_INVALIDATION_DEVIS", strDatasDevisWordArg.strDdl.vszDdlCommentaireInvalidation);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EXERCICE", strDatasDevisWordArg.strTablesMission.strMim.vszMimCodeMillesime);
                }
            }
            catch (System.Exception ex)
            {
                // The method name given to the formatter identifies this header step in the error
                // log.
                res = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasEnteteDevisDateLMToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", res, true);
            }
        }

        //------ = = = = = = = = = = = = = = = = = = = = =      
        // procedure d'ajout des données des collaborateurs créateur et validateurd des devis
        //'------ = = = = = = = = = = = = = = = = = = = = =      
        private void AddDatasCollaboDevisToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szCollaboModif;
            // Shared by all four blocks; only vlColNoEnreg is set between lookups, so the other
            // fields hold whatever the latest lookup left in them.
            TableCollaborateurs UnEnregCollabo = new TableCollaborateurs();
            string res;
            try
            {
                // collaborateur de création du devis
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    UnEnregCollabo.vlColNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregColCreation;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnregCollabo);
                    // The bookmark text comes from szRenvChaineWith2Chaines applied to the name
                    // first and the code second; the same argument order is used in all four
                    // blocks.
                    szCollaboModif = ClassesDAO.Library.szRenvChaineWith2Chaines(UnEnregCollabo.vszColNomCollabo, UnEnregCollabo.vszColCodeCollabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COLLAB_CREATION_DEVIS", szCollaboModif);
                }

                // collaborateur de validation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Validation, signature and invalidation go through the same steps whatever
                    // record number strDdl holds for that role, including a quote still waiting
                    // for that step.
                    UnEnregCollabo.vlColNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregColValidation;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnregCollabo);
                    szCollaboModif = ClassesDAO.Library.szRenvChaineWith2Chaines(UnEnregCollabo.vszColNomCollabo, UnEnregCollabo.vszColCodeCollabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COLLAB_VALIDATION_DEVIS", szCollaboModif);
                }

                // collaborateur de signature
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The signing collaborator's key comes from vlDdlNoEnregColSignature on the
                    // quote itself, not from the dossier's signing accountant used in the client
                    // method.
                    UnEnregCollabo.vlColNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregColSignature;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnregCollabo);
                    szCollaboModif = ClassesDAO.Library.szRenvChaineWith2Chaines(UnEnregCollabo.vszColNomCollabo, UnEnregCollabo.vszColCodeCollabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COLLAB_SIGNATURE_DEVIS", szCollaboModif);
                }

                // collaborateur d'invalidation
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The invalidation collaborator is the last lookup and is paired with the
                    // invalidation comment written by the header method.
                    UnEnregCollabo.vlColNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregColInvalidation;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, UnEnregCollabo);
                    szCollaboModif = ClassesDAO.Library.szRenvChaineWith2Chaines(UnEnregCollabo.vszColNomCollabo, UnEnregCollabo.vszColCodeCollabo);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "COLLAB_INVALIDATION_DEVIS", szCollaboModif);
                }
            }
            catch (System.Exception ex)
            {
                // Same catch-and-log pattern as the other two methods; the name passed identifies
                // this collaborator step in the log.
                res = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasCollaboDevisToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", res, true);
            }
        }
    }

}
