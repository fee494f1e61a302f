/*
 * Fills the "_CABINET" bookmarks of a quote presentation Word document from the records carried in
 * a StruDatasDevisWord, by passing a bookmark name and a text to
 * DevisWord02.RensOneBookMarkToDocWordPresentationDevis. One method loads the dossier's free-zone
 * record and copies its forty zones. The other copies identity, address, contact, legal and staff
 * fields, with extra lookups for the country, the department and two collaborators. Both methods
 * work on one structure passed by ref and test strErrConvertPdf.bOk before every step, so once
 * that flag is false the remaining bookmarks are skipped. Exceptions are caught, formatted with
 * the method name and written to the error log rather than rethrown.
 */
using Microsoft.VisualBasic;
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        /// <summary>
        /// Copies the forty free zones of the current dossier into the bookmarks
        /// ZONE_LIBRE01_CABINET to ZONE_LIBRE40_CABINET, in ascending order. The structure is taken
        /// by ref so that the bookmark writer and the error logger can update its state,
        /// strErrConvertPdf included, and the caller sees those changes. The method returns
        /// nothing, so the caller learns the outcome only through that structure.
        /// </summary>
        public void AddDatasZonesLibresCabinetToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Holds the formatted error text, which is filled only inside the catch block.
            string szMessErreur = "";
            try
            {
                // A new record object is used as the lookup target, so the zone values always come
                // from this dossier's lookup and not from an earlier call.
                TableDossierZonesLibres tabDossierZonesLibres = new TableDossierZonesLibres();
                // The free-zone record is keyed on the dossier record number held in strDosEntite,
                // so strTablesMission must already hold the loaded dossier before this method is
                // called.
                tabDossierZonesLibres.vlDozNoEnregDos = strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                // Loads the free-zone row into tabDossierZonesLibres. Its boolean result is not
                // tested, so the bookmarks below receive whatever the zone fields hold after the
                // call.
                ClassesDAO.RechEnregTables.bRechEnregTableDossierZonesLibresWithNoEnregDos(strDatasDevisWordArg.strArg, tabDossierZonesLibres);

                // Each bookmark step runs only while bOk is still true. The writer gets the
                // structure by ref and can clear the flag, and after that every later zone is left
                // unfilled instead of raising further errors.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Bookmark names follow the pattern ZONE_LIBRE plus a two-digit index plus
                    // _CABINET, and each one pairs with the vszDozZone field of the same index.
                    // For example, index 07 maps ZONE_LIBRE07_CABINET to vszDozZone07.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE01_CABINET", tabDossierZonesLibres.vszDozZone01);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE02_CABINET", tabDossierZonesLibres.vszDozZone02);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE03_CABINET", tabDossierZonesLibres.vszDozZone03);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE04_CABINET", tabDossierZonesLibres.vszDozZone04);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE05_CABINET", tabDossierZonesLibres.vszDozZone05);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE06_CABINET", tabDossierZonesLibres.vszDozZone06);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE07_CABINET", tabDossierZonesLibres.vszDozZone07);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE08_CABINET", tabDossierZonesLibres.vszDozZone08);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE09_CABINET", tabDossierZonesLibres.vszDozZone09);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // From index 10 on, the bookmark number and the field suffix keep their two
                    // digits, so the pairing stays one-to-one all the way to 40.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE10_CABINET", tabDossierZonesLibres.vszDozZone10);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE11_CABINET", tabDossierZonesLibres.vszDozZone11);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE12_CABINET", tabDossierZonesLibres.vszDozZone12);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE13_CABINET", tabDossierZonesLibres.vszDozZone13);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE14_CABINET", tabDossierZonesLibres.vszDozZone14);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE15_CABINET", tabDossierZonesLibres.vszDozZone15);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE16_CABINET", tabDossierZonesLibres.vszDozZone16);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE17_CABINET", tabDossierZonesLibres.vszDozZone17);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE18_CABINET", tabDossierZonesLibres.vszDozZone18);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE19_CABINET", tabDossierZonesLibres.vszDozZone19);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE20_CABINET", tabDossierZonesLibres.vszDozZone20);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE21_CABINET", tabDossierZonesLibres.vszDozZone21);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE22_CABINET", tabDossierZonesLibres.vszDozZone22);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE23_CABINET", tabDossierZonesLibres.vszDozZone23);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE24_CABINET", tabDossierZonesLibres.vszDozZone24);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE25_CABINET", tabDossierZonesLibres.vszDozZone25);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE26_CABINET", tabDossierZonesLibres.vszDozZone26);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE27_CABINET", tabDossierZonesLibres.vszDozZone27);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE28_CABINET", tabDossierZonesLibres.vszDozZone28);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE29_CABINET", tabDossierZonesLibres.vszDozZone29);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE30_CABINET", tabDossierZonesLibres.vszDozZone30);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE31_CABINET", tabDossierZonesLibres.vszDozZone31);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE32_CABINET", tabDossierZonesLibres.vszDozZone32);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE33_CABINET", tabDossierZonesLibres.vszDozZone33);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE34_CABINET", tabDossierZonesLibres.vszDozZone34);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE35_CABINET", tabDossierZonesLibres.vszDozZone35);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE36_CABINET", tabDossierZonesLibres.vszDozZone36);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE37_CABINET", tabDossierZonesLibres.vszDozZone37);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE38_CABINET", tabDossierZonesLibres.vszDozZone38);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE39_CABINET", tabDossierZonesLibres.vszDozZone39);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // This is the last of the forty zones. Adding a zone needs both a new record
                    // field and a new guarded block here.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE40_CABINET", tabDossierZonesLibres.vszDozZone40);
                }
            }
            catch (Exception ErrorMess)
            {
                // Builds the log text from the exception and this method's name, so a log line can
                // be traced back to the free-zone step.
                szMessErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ErrorMess, "AddDatasZonesLibresCabinetToDocWordPresentationDevis");
                // The error is logged with the "Erreur" label, and strArg and strErrConvertPdf are
                // passed by ref to the logger. The exception is not rethrown, so the caller
                // continues and must read the structure to see that something failed.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ErrorMess, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErreur, true);
            }
        }

        /// <summary>
        /// Fills the cabinet identity bookmarks: codes and names, address, country and department,
        /// phones and email, legal form, registration numbers, legal representative, dates,
        /// capital, and the signing expert and dossier manager. Values come from several entities
        /// inside strTablesMission (strDosEntite, strDodEntite, strDoqEntite, strDotEntite,
        /// strDopEntite) and from strLnaEntite, strPrdFormeJuridiqueEntite and
        /// strPteFormeJuridiqueEntite held directly in the structure. Each step is guarded by bOk
        /// in the same way as the free-zone method.
        /// </summary>
        public void AddDatasNomAdresseTelCabinetToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMessErreur = "";
            try
            {
                // Lookup target for the signing expert. It is reused by both expert blocks, which
                // key it on the same record number.
                TableCollaborateurs strTableColExpertComptableSignataire = new TableCollaborateurs();
                // Lookup target for the dossier manager. It is keyed by collaborator code, not by
                // record number.
                TableCollaborateurs strTableColRspDossier = new TableCollaborateurs();
                // Declared before the steps because the department lookup later reads vlPayNoEnreg
                // from it, after the country step has filled it.
                TablePays strTablePays = new TablePays();
                TableDptRegion strTableDptRegion = new TableDptRegion();
                // Gets a value only in the legal-form branch. Its surrounding spaces are part of
                // the inserted text.
                string szConstituteSriete = null;

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_DP_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodeDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_COMMERCIAL_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosNomDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RAISON_SOCIALE_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosRaisonSociale);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The manager's title comes from strDodEntite, while the name in the next step
                    // comes from strDosEntite, so the two bookmarks can be fed from different
                    // records.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TITRE_GERANT_CABINET", strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCiviliteResponsableEntreprise);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_GERANT_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosResponsableEntrepriseDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSPL_DOSSIER_CABINET_COLLAB_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosInterlocuteurClientDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE1_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosAdresse1);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE2_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosAdresse2);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE3_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosAdresse3);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_POSTAL_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodePostal);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "VILLE_SIEGE_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosVille);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The stored country code goes through szTesteRenvCodePays before it is used
                    // as the ISO 3166-1 alpha-2 key, and the same helper feeds CODE_PAYS_CABINET
                    // below. The country label and the country code bookmark therefore always rest
                    // on the same code.
                    strTablePays.vszPayCodePaysISO_3166_1_Alpha_2 = ClassesDAO.Library.szTesteRenvCodePays(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCodePays);
                    // Fills strTablePays, including vlPayNoEnreg, which the department step
                    // reuses. The lookup result is not tested.
                    ClassesDAO.RechEnregTables.bRechEnregTablePaysWithCode(strDatasDevisWordArg.strArg, strTablePays);

                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_PAYS_CABINET", strTablePays.vszPayLibellePaysUsuel);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The helper is called again here rather than read from strTablePays, which
                    // gives the same text as the key used for the label lookup.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_PAYS_CABINET", ClassesDAO.Library.szTesteRenvCodePays(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCodePays));
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_DEPARTEMENT_CABINET", strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCodeDepartement);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The department lookup is keyed on the country record number found above plus
                    // the department code. If the country step was skipped because bOk was false,
                    // this step is skipped too, so the order of these two blocks must be kept.
                    strTableDptRegion.vlDprNoEnregPay = strTablePays.vlPayNoEnreg;
                    strTableDptRegion.vszDprCodeDepartement = strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCodeDepartement;
                    ClassesDAO.RechEnregTables.bRechEnregTableDptRegion(strDatasDevisWordArg.strArg, strTableDptRegion);

                    // Only the department label is read from the lookup. The raw department code
                    // was already written by the previous step.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_DEPARTEMENT_CABINET", strTableDptRegion.vszDprLibelleDepartement);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TELEPHONE_FIXE_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosTelephone);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FAX_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosFax);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The mobile phone and the website come from strDoqEntite, unlike the fixed
                    // phone, fax and email, which come from strDosEntite.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PORTABLE_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqTelephonePortable);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EMAIL_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosEmail);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SITE_WEB_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqSiteWebAdresse);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // FORME_STE_CABINET is filled only when the legal-form record number, run
                    // through lNullZero, is non-zero. Otherwise this bookmark is left untouched,
                    // while the later steps still run.
                    if (ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strPrdFormeJuridiqueEntite.vlPrdNoEnreg) != 0)
                    {
                        // The integer flag viPteFormeJuridiqueSocietaire is turned into a boolean
                        // by bRenvBooleanWithInteger. True selects the company wording, and any
                        // other result selects the individual-form wording.
                        if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strPteFormeJuridiqueEntite.viPteFormeJuridiqueSocietaire) == true)
                        {
                            szConstituteSriete = " constituée sous forme de société ";
                        } else
                        {
                            szConstituteSriete = " à forme individuelle ";
                        }

                        // Writes the chosen phrase, including its leading and trailing spaces,
                        // into the bookmark.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FORME_STE_CABINET", szConstituteSriete);
                    }
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "FORME_JURIDIQUE_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosFormeJuridique);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TVA_INTRACOM_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosNumeroTVAIntraCommunautaire);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RCS_NUM_LIEU_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosRcs);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RCM_NUM_LIEU_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqNumeroChambreMetier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ACTIVITE_SEGMENT_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosActivite);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The NAF label comes from strLnaEntite, held outside strTablesMission, while
                    // the matching code in the next step comes from strDosEntite.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "LIBELLE_APE_2008_CABINET", strDatasDevisWordArg.strLnaEntite.vszLnaLibelleNAF);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODE_APE_2008_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosApe);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SIRET_CABINET", strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosSiret);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The signing expert is found by record number, taken from strDopEntite. Only
                    // the collaborator code is written here.
                    strTableColExpertComptableSignataire.vlColNoEnreg = strDatasDevisWordArg.strTablesMission.strDopEntite.vlDopNoEnregColExpertComptableSignataire;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, strTableColExpertComptableSignataire);

                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EXPERT_COMPTABLE_CABINET_CODE", strTableColExpertComptableSignataire.vszColCodeCollabo);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Sets the same key and repeats the same lookup before reading the name, so
                    // this block does not depend on the previous block having run.
                    strTableColExpertComptableSignataire.vlColNoEnreg = strDatasDevisWordArg.strTablesMission.strDopEntite.vlDopNoEnregColExpertComptableSignataire;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasDevisWordArg.strArg, strTableColExpertComptableSignataire);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "EXPERT_COMPTABLE_CABINET", strTableColExpertComptableSignataire.vszColNomCollabo);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The dossier manager is looked up by code. The bookmark then receives
                    // vszColCodeCollabo as it stands after the lookup, which starts out as this
                    // same code.
                    strTableColRspDossier.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosResponsableDossier;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, strTableColRspDossier);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSP_DOSSIER_CABINET_COLLAB_CABINET_CODE", strTableColRspDossier.vszColCodeCollabo);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Repeats the lookup by the same code, so that the name bookmark reads from a
                    // freshly filled record.
                    strTableColRspDossier.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosResponsableDossier;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, strTableColRspDossier);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RSP_DOSSIER_CABINET_COLLAB_CABINET", strTableColRspDossier.vszColNomCollabo);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_NOM_CABINET", strDatasDevisWordArg.strTablesMission.strDotEntite.vszDotNomRepresentantLegalDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_CIVILITE_CABINET", strDatasDevisWordArg.strTablesMission.strDotEntite.vszDotCiviliteRepresentantLegalDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Joins the title and the name with one space from Strings.Space(1). For
                    // example, title "M." and name "NAME" give "M. NAME". An empty title leaves a
                    // leading space.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_CIVILITE_NOM_CABINET", strDatasDevisWordArg.strTablesMission.strDotEntite.vszDotCiviliteRepresentantLegalDossier + Strings.Space(1) + strDatasDevisWordArg.strTablesMission.strDotEntite.vszDotNomRepresentantLegalDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "REPR_LEGAL_QUALITE_CABINET", strDatasDevisWordArg.strTablesMission.strDotEntite.vszDotQualiteRepresentantLegalDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // Both date bookmarks convert their date value with
                    // szRenvoieDatePourExportXML, so the creation date and the registration date
                    // use the same text format.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_CREATION_ENTREPRISE_CABINET", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strDotEntite.vDotDateDeCreationEntreprise));
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_IMMATRICULATION_CABINET", ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strDoqEntite.vDoqDateImmatriculationDP));
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // The capital goes through lfNullZero before the test below, so a capital of
                    // zero leaves CAPITAL_EUROS_CABINET unfilled rather than printing a zero
                    // amount.
                    double lfCapitalEUR = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strTablesMission.strDosEntite.vlfDosCapitalEUR);
                    if (lfCapitalEUR != 0)
                    {
                        // Formats the amount with the Visual Basic named format "Currency", which
                        // follows the current culture. For example, 1500 under a French culture
                        // gives something like "1 500,00 €".
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CAPITAL_EUROS_CABINET", Strings.Format(lfCapitalEUR, "Currency"));
                    }
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "SIREN_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqSirenDossier);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // This is the last identity step. Any bookmark added after it needs the same
                    // bOk guard to keep the stop-on-failure behaviour.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "VILLE_GREFFE_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqVilleGreffe);
                }
            }

            catch (Exception ErrorMess)
            {
                // Tags the log text with this method's name, so it can be told apart from failures
                // in the free-zone method.
                szMessErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ErrorMess, "AddDatasNomAdresseTelCabinetToDocWordPresentationDevis");
                // Logged in the same way as the free-zone method, and not rethrown. A failure
                // partway through leaves the earlier bookmarks filled and the later ones empty.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ErrorMess, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErreur, true);
            }
        }
    }
}
