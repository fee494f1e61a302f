/*
 * Fills named bookmarks of a Word presentation document with a mission's banking data and
 * free-zone data. Each of the three public methods takes the shared struct by reference, reads
 * values from its mission tables, and passes each value with a bookmark name to
 * DevisWord02.RensOneBookMarkToDocWordPresentationDevis. The two banking methods first run a local
 * scratch struct through the ImprFact03 reset-then-parse pair, then read the parsed IBAN, BIC,
 * bank name and bank address back from it. The free-zone method instead looks up one zone record
 * by the dossier's record number. All three test strErrConvertPdf.bOk before every write, and send
 * any exception to the same error log instead of throwing it.
 */
using System;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        /// <summary>
        /// Writes the client's bank details in four groups. The first group is parsed from the
        /// dossier's raw banking string. The second is the dossier's GESCAB columns, the third is
        /// the VIRTPAYE/PAYE columns, and the fourth is SEPA mandate data from strDcc and from the
        /// parsed struct. The struct comes in by ref, so the bookmark writes and the error log both
        /// act on the caller's own value, including strErrConvertPdf.
        /// </summary>
        public void AddDatasBanqueClientToDocWordPresentationDevis(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Scratch struct that serves only as input and output of the ImprFact03 banking
            // routines. It is declared before the try, but the catch never reads it.
            ConstantsTypes.StruUnEltLignePrelev2 strDatasLignePrelev = new ConstantsTypes.StruUnEltLignePrelev2();
            try
            {
                // Initialize is called before any assignment on the struct, so whatever it sets is
                // the baseline that the clones and the ImprFact03 calls build on.
                strDatasLignePrelev.Initialize();
                /* Pour l'instant l'aiguillage ne se fait que en fonction des infos bancaires via l'un des parametres de l'interface*/
                string szChaineInfosBancairesArg = strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodInformationsBancaires;
                // The five dossier tables and strDcc are placed on the scratch struct through
                // Clone(), because the ImprFact03 routines take only this struct and see the
                // mission's tables only through these fields.
                strDatasLignePrelev.strDos = strDatasDevisWordArg.strTablesMission.strDosDossier.Clone();
                strDatasLignePrelev.strDop = strDatasDevisWordArg.strTablesMission.strDopDossier.Clone();
                strDatasLignePrelev.strDod = strDatasDevisWordArg.strTablesMission.strDodDossier.Clone();
                strDatasLignePrelev.strDot = strDatasDevisWordArg.strTablesMission.strDotDossier.Clone();
                strDatasLignePrelev.strDoq = strDatasDevisWordArg.strTablesMission.strDoqDossier.Clone();
                // strDcc is read from the top-level struct, whereas the five tables above come
                // from strTablesMission.
                strDatasLignePrelev.strDcc = strDatasDevisWordArg.strDcc.Clone();
                /* Raz des variables liées aux infos bancaires*/
                ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strDatasLignePrelev);
                /* Récupération de l'IBAN et des données bancaires*/
                strDatasLignePrelev.strFac.vszFacInformationsBancaires = szChaineInfosBancairesArg;
                // Parses the raw string that was just stored in
                // strFac.vszFacInformationsBancaires. Its outputs (szIBANFormate, szCodeBIC,
                // szAdresseBanque, szNomBanque, szNumeroMandatSEPA, vDateSignatureSEPA and
                // bMandatSepaPonctuel) are read from the struct further down, so this call must
                // come before every bookmark write that uses them.
                ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strDatasLignePrelev);
                //
                // The InformationsBancaires (RIB) Informations du Client
                //
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Each write has its own bOk test because the whole struct, strErrConvertPdf
                    // included, goes to the writer by ref. Once bOk is false for any reason, every
                    // later write in this method is skipped, yet control still runs to the end
                    // with no early return. For example, if this IBAN_CLIENT write leaves bOk
                    // false, every bookmark from CODEBIC_CLIENT through TYPE_PAIEMENT_MANDAT_SEPA
                    // is skipped.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CLIENT", strDatasLignePrelev.szIBANFormate);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // This BIC is szCodeBIC exactly as the parse returned it, with no further
                    // step, unlike the GESCAB and VIRTPAYE BICs below, which go through decrypt
                    // and spacing.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CLIENT", strDatasLignePrelev.szCodeBIC);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CLIENT", strDatasLignePrelev.szAdresseBanque);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CLIENT", strDatasLignePrelev.szNomBanque);
                }
                    //
                    // On passe maintenant les infos bancaires du client au gescab
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The GESCAB values skip the parse and read the dossier's own columns. The
                        // chain runs inside out: szNullVide on the stored column, then
                        // szDecrypteChaineCoala on that result, then szFormateIBANWithSpace on the
                        // decrypted text. Because szNullVide is innermost, the decrypt step
                        // receives its output rather than the raw column value.
                        string szBICLibelle2 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodCodeBICGesCab)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CLIENT_GESCAB", szBICLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The IBAN uses the same three-step chain. It starts from
                        // vszDodIBANNonFormateDossierGesCab, so any spacing comes only from
                        // szFormateIBANWithSpace at the last step.
                        string szDIadLibelle2 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodIBANNonFormateDossierGesCab)));
                        // The client and cabinet methods use distinct names (…_CLIENT_GESCAB here,
                        // …_CABINET_GESCAB there), so both can fill the same document without
                        // writing the same bookmark.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CLIENT_GESCAB", szDIadLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The bank address and name go through szNullVide only, with no decrypt
                        // and no IBAN spacing.
                        string szAdbqLibelle2 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodAdresseBanqueDossierGesCab);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CLIENT_GESCAB", szAdbqLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szNobqLibelle2 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodNomBanqueDossierGesCab);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CLIENT_GESCAB", szNobqLibelle2);
                    }
                    //
                    // On passe maintenant les infos bancaires du client bis
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // This group mixes tables. The BIC, address and name come from
                        // strDosDossier, while the IBAN comes from
                        // strDodDossier.vszDodIBANNonFormateDossier. The BIC and IBAN again pass
                        // through szNullVide, decrypt and spacing.
                        string szBICLibelle3 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeBIC)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CLIENT_VIRTPAYE", szBICLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szDIadLibelle3 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodDossier.vszDodIBANNonFormateDossier)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CLIENT_VIRTPAYE", szDIadLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szAdbqLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosAdresseBanqueDossier);
                        // The address and name use the _PAYE suffix, while the BIC and IBAN use
                        // _VIRTPAYE. Names are passed verbatim, so a renamed bookmark in the
                        // document must match these exact strings.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CLIENT_PAYE", szAdbqLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szNobqLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosNomBanqueDossier);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CLIENT_PAYE", szNobqLibelle3);
                    }
                    //
                    // 16/03/2022. On ajoute aussi les Mandats SEPA du client pour GESCC et du virtuel payeur
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The PAYE mandate reference comes straight from strDcc through
                        // szNullVide, with no decrypt step, unlike the IBAN and BIC above.
                        // szUmrLibelle3 is declared again in the next block; each declaration
                        // lives in its own brace scope, so C# accepts both.
                        string szUmrLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDcc.vszDccNumeroMandatSEPAPaye);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RUM_SEPA_PAYE", szUmrLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // This is the GESCAB counterpart of the previous reference, also read from
                        // strDcc.
                        string szUmrLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDcc.vszDccNumeroMandatSEPAGesCab);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RUM_SEPA_GESCAB", szUmrLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The signature dates are passed as stored in strDcc, without szNullVide
                        // or any formatting, so the text shown for them is decided inside
                        // RensOneBookMarkToDocWordPresentationDevis.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_SIGN_MANDAT_SEPA_PAYE", strDatasDevisWordArg.strDcc.vDccDateSignatureSEPAPaye);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_SIGN_MANDAT_SEPA_GESCAB", strDatasDevisWordArg.strDcc.vDccDateSignatureSEPAGesCab);
                    }
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // viDccMandatPonctuelSEPAPaye first goes through bRenvBooleanWithInteger,
                        // and that result feeds szRenvLibelleTypePaiementSepa. The same label
                        // helper serves the GESCAB flag and the parsed bMandatSepaPonctuel below,
                        // so all three labels share one wording.
                        string szTyteLibelle3 = szRenvLibelleTypePaiementSepa(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strDcc.viDccMandatPonctuelSEPAPaye));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TYPE_PAIEMENT_MANDAT_SEPA_PAYE", szTyteLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // Same two-step conversion, applied to the GESCAB flag.
                        string szTyteLibelle3 = szRenvLibelleTypePaiementSepa(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasDevisWordArg.strDcc.viDccMandatPonctuelSEPAGesCab));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TYPE_PAIEMENT_MANDAT_SEPA_GESCAB", szTyteLibelle3);
                    }
                    //
                    // On passe maintenant les infos du mandat de paiement SEPA du client du Virt_Possesseur et virt_Acheteur
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // This last group reads szNumeroMandatSEPA, vDateSignatureSEPA and
                        // bMandatSepaPonctuel from the scratch struct after
                        // RenvInformationsBancairesFacture. It therefore shows whatever that
                        // routine produced, not the strDcc columns used just above.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "RUM_SEPA", strDatasLignePrelev.szNumeroMandatSEPA);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // vDateSignatureSEPA is passed without szNullVide, like the strDcc dates
                        // above.
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "DATE_SIGN_MANDAT_SEPA", strDatasLignePrelev.vDateSignatureSEPA);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // bMandatSepaPonctuel is already a bool on the scratch struct, so it goes
                        // to the label helper without the integer conversion used for the strDcc
                        // flags.
                        string szTyteLibelle3 = szRenvLibelleTypePaiementSepa(strDatasLignePrelev.bMandatSepaPonctuel);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "TYPE_PAIEMENT_MANDAT_SEPA", szTyteLibelle3);
                    }
                }
            catch (Exception tmpException)
            {
                // The catch covers every step above, including the Clone calls and the ImprFact03
                // parse. The method name is passed so the formatted message shows where the
                // failure came from.
                string szMessErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(tmpException, "AddDatasBanqueClientToDocWordPresentationDevis");
                // The exception is logged and not rethrown, so callers see a normal return. strArg
                // and strErrConvertPdf go to the log call by ref, so any state recorded there is
                // what the caller sees afterwards.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(tmpException, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErreur, true);
            }
        }

        /// <summary>
        /// Cabinet counterpart of the client method. The raw banking string is
        /// vszDodInformationsBancairesCabinet, and the tables come from the Entite side of
        /// strTablesMission rather than the dossier side. Only Doq, Dod and Dos are placed on the
        /// scratch struct; Dop, Dot and strDcc are not set here. There is no SEPA mandate section,
        /// but an ICS_CABINET bookmark is written.
        /// </summary>
        public void AddDatasBanqueCabinetToDocWordPresentationDevis(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // A fresh local for each call, so no parsed value from the client method carries over
            // into this one, even when both fill the same document.
            ConstantsTypes.StruUnEltLignePrelev2 strDatasLignePrelev = new ConstantsTypes.StruUnEltLignePrelev2();
            try
{
                strDatasLignePrelev.Initialize();
                /* Pour l'instant l'aiguillage ne se fait que en fonction des infos bancaires via l'un des parametres de l'interface*/
                string szChaineInfosBancairesArg = strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodInformationsBancairesCabinet;
                // The clone order differs from the client method (Doq first), but each assignment
                // sets a separate field of the scratch struct.
                strDatasLignePrelev.strDoq = strDatasDevisWordArg.strTablesMission.strDoqEntite.Clone();
                strDatasLignePrelev.strDod = strDatasDevisWordArg.strTablesMission.strDodEntite.Clone();
                strDatasLignePrelev.strDos = strDatasDevisWordArg.strTablesMission.strDosEntite.Clone();
                /* Raz des variables liées aux infos bancaires*/
                ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strDatasLignePrelev);
                /* Récupération de l'IBAN et des données bancaires*/
                strDatasLignePrelev.strFac.vszFacInformationsBancaires = szChaineInfosBancairesArg;
                // Same reset-then-parse sequence as in the client method. szIBANFormate,
                // szCodeBIC, szAdresseBanque and szNomBanque are read back afterwards for the four
                // _CABINET bookmarks.
                ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strDatasLignePrelev);
                // As in the client method, every write is guarded by bOk, so a failed earlier step
                // stops the remaining writes without leaving the method.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CABINET", strDatasLignePrelev.szIBANFormate);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CABINET", strDatasLignePrelev.szCodeBIC);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CABINET", strDatasLignePrelev.szAdresseBanque);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CABINET", strDatasLignePrelev.szNomBanque);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
{
                    // vszDoqIdentifiantCreancierSEPA is read from strDoqEntite on the caller's
                    // struct, not from the scratch struct, and goes to the bookmark as stored,
                    // without szNullVide.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ICS_CABINET", strDatasDevisWordArg.strTablesMission.strDoqEntite.vszDoqIdentifiantCreancierSEPA);
                }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // The entity's GESCAB columns use the same szNullVide, decrypt and spacing
                        // chain as the client's GESCAB block, read here from strDodEntite.
                        string szBICLibelle2 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodCodeBICGesCab)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CABINET_GESCAB", szBICLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szDIadLibelle2 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodIBANNonFormateDossierGesCab)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CABINET_GESCAB", szDIadLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // Address and name again skip decryption and spacing.
                        string szAdbqLibelle2 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodAdresseBanqueDossierGesCab);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CABINET_GESCAB", szAdbqLibelle2);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szNobqLibelle2 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodNomBanqueDossierGesCab);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CABINET_GESCAB", szNobqLibelle2);
                    }
                    //
                    // On passe maintenant les infos bancaires du cabinet
                    //
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        // This group splits tables as on the client side. The BIC, address and
                        // name come from strDosEntite, and the IBAN comes from
                        // strDodEntite.vszDodIBANNonFormateDossier.
                        string szBICLibelle3 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodeBIC)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "CODEBIC_CABINET_VIRTPAYE", szBICLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szDIadLibelle3 = ClassesDAO.RibIban.szFormateIBANWithSpace(ClassesDAO.CopyLibrary.szDecrypteChaineCoala(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDodEntite.vszDodIBANNonFormateDossier)));
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "IBAN_CABINET_VIRTPAYE", szDIadLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szAdbqLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosAdresseBanqueDossier);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ADRESSE_BANQUE_CABINET_PAYE", szAdbqLibelle3);
                    }
                    if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    {
                        string szNobqLibelle3 = ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosNomBanqueDossier);
                        ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "NOM_BANQUE_CABINET_PAYE", szNobqLibelle3);
                    }
                }
            catch (Exception tmpException)
            {
                // Same error handling as the client method, with this method's name in the
                // message, so no exception leaves the method.
                string szMessErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(tmpException, "AddDatasBanqueCabinetToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(tmpException, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErreur, true);
            }
        }

        /// <summary>
        /// Fills forty free-zone bookmarks from one TableDossierZonesLibres record of the mission's
        /// dossier. Zone NN goes to bookmark ZONE_LIBRENN_CLIENT with no conversion; for example,
        /// vszDozZone07 lands in ZONE_LIBRE07_CLIENT.
        /// </summary>
        public void AddDatasZonesLibresClientToDocWordPresentationDevis(ref ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Only the key vlDozNoEnregDos is set on this record before the lookup. All other
            // fields are read after it.
            Tables.TableDossierZonesLibres strEnrgTabDozParcours2 = new Tables.TableDossierZonesLibres();
            try
            {
                // The key is the dossier's vlDosNoEnreg, which ties the zone record to
                // strDosDossier of the mission.
                strEnrgTabDozParcours2.vlDozNoEnregDos = strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg;
                // The lookup gets strArg and the record with its key set. The forty zone values
                // below are then read from that same record object.
                ClassesDAO.RechEnregTables.bRechEnregTableDossierZonesLibresWithNoEnregDos(strDatasDevisWordArg.strArg, strEnrgTabDozParcours2);
                // Each zone write is guarded by bOk like the bank writes, so one failing write
                // stops the rest. For example, if zone 12 leaves bOk false, zones 13 to 40 are not
                // written.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Bookmark numbers are two digits, zero-padded up to 09, so the names run from
                    // ZONE_LIBRE01_CLIENT to ZONE_LIBRE40_CLIENT and are passed verbatim.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE01_CLIENT", strEnrgTabDozParcours2.vszDozZone01);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE02_CLIENT", strEnrgTabDozParcours2.vszDozZone02);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE03_CLIENT", strEnrgTabDozParcours2.vszDozZone03);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE04_CLIENT", strEnrgTabDozParcours2.vszDozZone04);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE05_CLIENT", strEnrgTabDozParcours2.vszDozZone05);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE06_CLIENT", strEnrgTabDozParcours2.vszDozZone06);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE07_CLIENT", strEnrgTabDozParcours2.vszDozZone07);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE08_CLIENT", strEnrgTabDozParcours2.vszDozZone08);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE09_CLIENT", strEnrgTabDozParcours2.vszDozZone09);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE10_CLIENT", strEnrgTabDozParcours2.vszDozZone10);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE11_CLIENT", strEnrgTabDozParcours2.vszDozZone11);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE12_CLIENT", strEnrgTabDozParcours2.vszDozZone12);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE13_CLIENT", strEnrgTabDozParcours2.vszDozZone13);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE14_CLIENT", strEnrgTabDozParcours2.vszDozZone14);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE15_CLIENT", strEnrgTabDozParcours2.vszDozZone15);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE16_CLIENT", strEnrgTabDozParcours2.vszDozZone16);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE17_CLIENT", strEnrgTabDozParcours2.vszDozZone17);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE18_CLIENT", strEnrgTabDozParcours2.vszDozZone18);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE19_CLIENT", strEnrgTabDozParcours2.vszDozZone19);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE20_CLIENT", strEnrgTabDozParcours2.vszDozZone20);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE21_CLIENT", strEnrgTabDozParcours2.vszDozZone21);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE22_CLIENT", strEnrgTabDozParcours2.vszDozZone22);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE23_CLIENT", strEnrgTabDozParcours2.vszDozZone23);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE24_CLIENT", strEnrgTabDozParcours2.vszDozZone24);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE25_CLIENT", strEnrgTabDozParcours2.vszDozZone25);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE26_CLIENT", strEnrgTabDozParcours2.vszDozZone26);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE27_CLIENT", strEnrgTabDozParcours2.vszDozZone27);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE28_CLIENT", strEnrgTabDozParcours2.vszDozZone28);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE29_CLIENT", strEnrgTabDozParcours2.vszDozZone29);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE30_CLIENT", strEnrgTabDozParcours2.vszDozZone30);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE31_CLIENT", strEnrgTabDozParcours2.vszDozZone31);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE32_CLIENT", strEnrgTabDozParcours2.vszDozZone32);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE33_CLIENT", strEnrgTabDozParcours2.vszDozZone33);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE34_CLIENT", strEnrgTabDozParcours2.vszDozZone34);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE35_CLIENT", strEnrgTabDozParcours2.vszDozZone35);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE36_CLIENT", strEnrgTabDozParcours2.vszDozZone36);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE37_CLIENT", strEnrgTabDozParcours2.vszDozZone37);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE38_CLIENT", strEnrgTabDozParcours2.vszDozZone38);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE39_CLIENT", strEnrgTabDozParcours2.vszDozZone39);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Zone 40 is the last field read. Nothing loops over the zones; each has its
                    // own guarded call, so adding a zone means adding another block like these.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "ZONE_LIBRE40_CLIENT", strEnrgTabDozParcours2.vszDozZone40);
                }
            }
            catch (Exception tmpException) 
            {
                // An exception from the lookup or from any write ends the zone writes at that
                // point. Writes already made are not undone here, and the error goes to the same
                // log the banking methods use.
                string szMessErreur = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(tmpException, "AddDatasZonesLibresClientToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(tmpException, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErreur, true);
            }
        }
    }
}
