/*
 * Copies the in-memory values of eight table structures into the fields of an ADODB Recordset, one
 * typed setter call per column: the dossier extension, the three SEPA direct-debit levels, two
 * forecast-activity link tables, the lock table and the valuation table. Every method has the same
 * shape. The caller passes the recordset and the filled structure by reference, and each statement
 * hands the recordset, a literal column name and one member to a ClassesDAO.LibraryBdd setter
 * chosen for the column's type (integer, string, date/time or double). No method here calls
 * AddNew, Update or any move on the recordset, so choosing the record to fill and saving it
 * afterwards stay with the caller. The methods share no state, but the SEPA levels point to each
 * other through parent number and GUID columns, so a child row's link values are only meaningful
 * once its parent's keys are known.
 */
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensEnregTables01
    {
        #region Table Dossier Autre

        /// <summary>
        /// Fills every listed column of the dossier extension row from strDodArg: bank details for
        /// the dossier and for the GesCab account, tax-office references, company and leader
        /// profile fields, remittance settings, and deletion markers. Each column name is a string
        /// literal, so renaming a database column means editing the matching literal here, and a
        /// column added to the table stays unset until a call is added.
        /// </summary>
        public void RensEnregTableDossierAutre(ref Recordset rcdArg, ref TableDossierAutre strDodArg)
        {/* 30/01/2018 Il manquait des champs pour le List Manager */

            // Both keys of the owning dossier are copied, the numeric record number and the GUID
            // string, and nothing here checks that they describe the same dossier.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodNoEnregDos", strDodArg.vlDodNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRefGuidDos", strDodArg.vszDodRefGuidDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodPathBaseNameComptaMP100Mae", strDodArg.vszDodPathBaseNameComptaMP100Mae);
            // Bank code, branch code, account number and RIB key are the four parts of a French
            // RIB. Each part is stored in its own string column and is copied as given, with no
            // length or key check.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodeBanqueDossierGesCab", strDodArg.vszDodCodeBanqueDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodeGuichetDossierGesCab", strDodArg.vszDodCodeGuichetDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodNumeroCompteDossierGesCab", strDodArg.vszDodNumeroCompteDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCleRIBDossierGesCab", strDodArg.vszDodCleRIBDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodNomBanqueDossierGesCab", strDodArg.vszDodNomBanqueDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodAdresseBanqueDossierGesCab", strDodArg.vszDodAdresseBanqueDossierGesCab);
            // The IBAN key and IBAN country code are separate string columns as well, so an IBAN
            // is not rebuilt or validated from the RIB parts above.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodClefIBANDossierGesCab", strDodArg.vszDodClefIBANDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodePaysIBANDossierGesCab", strDodArg.vszDodCodePaysIBANDossierGesCab);
            // dodInformationsBancaires is a free string beside the split bank fields. The method
            // copies both and derives neither from the other.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodInformationsBancaires", strDodArg.vszDodInformationsBancaires);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodeBICGesCab", strDodArg.vszDodCodeBICGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodePays", strDodArg.vszDodCodePays);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCodeDepartement", strDodArg.vszDodCodeDepartement);
            // Dates go through the DateTime setter, so how an unset date reaches the column is
            // decided inside that helper, not here.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dodDateCessationActivite", strDodArg.vDodDateCessationActivite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodTypeTitresSociete", strDodArg.vszDodTypeTitresSociete);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodDirigeantRegimeMatrimonial", strDodArg.vszDodDirigeantRegimeMatrimonial);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodDirigeantStatutConjoint", strDodArg.vszDodDirigeantStatutConjoint);
            // The number of dependent children is written with the Double setter, the same one
            // used for rates and amounts, rather than the Integer setter used for the other
            // counts.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dodDirigeantNbreEnfantsACharge", strDodArg.vlfDodDirigeantNbreEnfantsACharge);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dodDirigeantDateNaissance", strDodArg.vDodDirigeantDateNaissance);
            // The Integer setter receives both vi-prefixed and vl-prefixed members here and below,
            // so flag-like values and record numbers share one path.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodRecupEcrituresMP100AvantAutomatisation", strDodArg.viDodRecupEcrituresMP100AvantAutomatisation);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodAutomatisationTraitementsMP100", strDodArg.viDodAutomatisationTraitementsMP100);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodInformationsBancairesCabinet", strDodArg.vszDodInformationsBancairesCabinet);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodNumeroNationalEmetteurGesCab", strDodArg.vszDodNumeroNationalEmetteurGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRecetteImpotNumeroRecette", strDodArg.vszDodRecetteImpotNumeroRecette);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRecetteImpotNumeroDossier", strDodArg.vszDodRecetteImpotNumeroDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRecetteImpotNumeroCle", strDodArg.vszDodRecetteImpotNumeroCle);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRecetteImpotNumeroCDI", strDodArg.vszDodRecetteImpotNumeroCDI);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRecetteImpotNumeroInspection", strDodArg.vszDodRecetteImpotNumeroInspection);
            // dodCoolIdFacturation and the later dodCoolId are distinct columns, each filled from
            // its own member.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCoolIdFacturation", strDodArg.vszDodCoolIdFacturation);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodImprFactureLibelleSocCapitalEurosLibelleLibre", strDodArg.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCiviliteResponsableEntreprise", strDodArg.vszDodCiviliteResponsableEntreprise);
            // The dossier's unformatted IBAN and its foreign-IBAN indicator are followed by the
            // same pair for GesCab, then a currency code for each. Every column is copied
            // independently.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNonFormateDossier", strDodArg.vszDodIBANNonFormateDossier);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANEtrangerDossier", strDodArg.viDodIBANEtrangerDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNonFormateDossierGesCab", strDodArg.vszDodIBANNonFormateDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANEtrangerDossierGesCab", strDodArg.viDodIBANEtrangerDossierGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANCodeDeviseISO", strDodArg.vszDodIBANCodeDeviseISO);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANCodeDeviseISOGesCab", strDodArg.vszDodIBANCodeDeviseISOGesCab);
            // The rate goes through the Double setter, so its value reaches the column unchanged
            // in that type.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dodTauxAugmentationReglesPlanFacturation", strDodArg.vlfDodTauxAugmentationReglesPlanFacturation);
            // The EBICS transfer number is copied unchanged; this method neither increments nor
            // checks it.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodNumeroVirementEBICS", strDodArg.vlDodNumeroVirementEBICS);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodCollaboCabinetSansPrixRevient", strDodArg.viDodCollaboCabinetSansPrixRevient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodCacherCollaborateursAutresEntites", strDodArg.viDodCacherCollaborateursAutresEntites);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodTypeFonctionnementEntreprise", strDodArg.vszDodTypeFonctionnementEntreprise);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodTemperamentDirigeant", strDodArg.vszDodTemperamentDirigeant);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRisqueClient", strDodArg.vszDodRisqueClient);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodRisquePourcentage", strDodArg.vszDodRisquePourcentage);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodOrigineDossier", strDodArg.vszDodOrigineDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodPrescriptionCliente", strDodArg.vszDodPrescriptionCliente);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodPrescriptionCollaborative", strDodArg.vszDodPrescriptionCollaborative);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodPrescriptionContact", strDodArg.vszDodPrescriptionContact);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodPrescriptionReseau", strDodArg.vszDodPrescriptionReseau);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodActivationContacts", strDodArg.viDodActivationContacts);
            // Two parallel sets of remittance settings follow, suffixed GesCab and Paye. Each set
            // has a compensation day, a client remittance number, an identifier nature code and an
            // identifier number. The two sets are written independently, so changing one set's
            // columns does not touch the other.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANJourCompensationGesCab", strDodArg.vlDodIBANJourCompensationGesCab);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANNumeroRemiseClientGesCab", strDodArg.vlDodIBANNumeroRemiseClientGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNatureCodeIdentifiantGesCab", strDodArg.vszDodIBANNatureCodeIdentifiantGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNumeroIdentifiantGesCab", strDodArg.vszDodIBANNumeroIdentifiantGesCab);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANJourCompensationPaye", strDodArg.vlDodIBANJourCompensationPaye);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodIBANNumeroRemiseClientPaye", strDodArg.vlDodIBANNumeroRemiseClientPaye);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNatureCodeIdentifiantPaye", strDodArg.vszDodIBANNatureCodeIdentifiantPaye);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodIBANNumeroIdentifiantPaye", strDodArg.vszDodIBANNumeroIdentifiantPaye);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodCoolId", strDodArg.vszDodCoolId);
            // The deletion date and the deleted flag are separate columns, and nothing here makes
            // one depend on the other. A caller that sets the flag must also set the date if the
            // two are expected to agree.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dodDateSuppressionDossier", strDodArg.vDodDateSuppressionDossier);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dodDossierSupprime", strDodArg.viDodDossierSupprime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dodTelephone2", strDodArg.vszDodTelephone2);
        }
        #endregion
        #region Table Prélèvement SEPA

        #region Prélèvement SEPA Suprentête

        /// <summary>
        ///     Renseigne les champs de la table externe
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strPsaArg">Table concernée</param>
        public void RensEnregTablePrlvtSepaSupraEntete(ref Recordset rcdArg, ref TablePrlvtSepaSupraEntete strPsaArg)
        {
            // The supra-header row belongs to a dossier, which it references by both its record
            // number and its GUID. The row also carries the transfer number, the pain message
            // version string and the generation timestamp.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "psaNoEnregDos", strPsaArg.vlPsaNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaRefGuidDos", strPsaArg.vszPsaRefGuidDos);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "psaNoVirement", strPsaArg.vlPsaNoVirement);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaPainVersion", strPsaArg.vszPsaPainVersion);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "psaDateHeureGeneration", strPsaArg.vPsaDateHeureGeneration);
            // psaNbOfTxs and psaCtrlSum follow the ISO 20022 meaning of transaction count and sum
            // of amounts. They are copied, not computed, so the caller must total the lines
            // itself: three lines of 100.00, 250.50 and 49.50 give NbOfTxs 3 and CtrlSum 400.00.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "psaNbOfTxs", strPsaArg.vlPsaNbOfTxs);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "psaCtrlSum", strPsaArg.vlfPsaCtrlSum);
            // The remaining columns describe the creditor entity: name, country, two address
            // lines, country of residence, SIRET, unformatted IBAN, BIC, SEPA creditor identifier
            // and a free banking-information string.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaNameEntite", strPsaArg.vszPsaNameEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaCtry", strPsaArg.vszPsaCtry);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaAdrLine1", strPsaArg.vszPsaAdrLine1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaAdrLine2", strPsaArg.vszPsaAdrLine2);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaCtryOfRes", strPsaArg.vszPsaCtryOfRes);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaSiret", strPsaArg.vszPsaSiret);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaIbanNonFormateEntite", strPsaArg.vszPsaIbanNonFormateEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaCodeBicEntite", strPsaArg.vszPsaCodeBicEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaIdentifiantCreancierSepaEntite", strPsaArg.vszPsaIdentifiantCreancierSepaEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "psaInformationsBancaires", strPsaArg.vszPsaInformationsBancaires);
        }

        #endregion

        #region Prélèvement SEPA Entete

        /// <summary>
        ///     Renseigne les champs de la table externe
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strPseArg">Table concernée</param>
        public void RensEnregTablePrlvtSepaEntete(ref Recordset rcdArg, ref TablePrlvtSepaEntete strPseArg)
        {
            // A header row points to its supra-header through pseNoEnregPsa and pseRefGuidPsa, the
            // same number-plus-GUID pair the supra-header uses to point at its dossier.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pseNoEnregPsa", strPseArg.vlPseNoEnregPsa);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pseRefGuidPsa", strPseArg.vszPseRefGuidPsa);
            // The XML file name is stored both with and without its extension, from two separate
            // members. For a file named remise.xml, the second column would hold remise, and the
            // caller keeps the two in step.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pseFileNameXml", strPseArg.vszPseFileNameXml);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pseFileNameXmlWithoutExtension", strPseArg.vszPseFileNameXmlWithoutExtension);
            // The message identifier and the SEPA sequence type are plain strings, and neither is
            // validated here.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pseMsgId", strPseArg.vszPseMsgId);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pseTypeSequenceSepa", strPseArg.vszPseTypeSequenceSepa);
            // The header keeps its own transaction count and control sum, copied unchanged like
            // the supra-header's. pseNoOrdreFile is written last with the Integer setter.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pseNbOfTxs", strPseArg.vlPseNbOfTxs);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "pseCtrlSum", strPseArg.vlfPseCtrlSum);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pseNoOrdreFile", strPseArg.vlPseNoOrdreFile);
        }
        #endregion

        #region Prélèvement SEPA Ligne

        /// <summary>
        ///     Renseigne les champs de la table externe
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strPslArg">Table concernée</param>
        public void RensEnregTablePrlvtSepaLigne(ref Recordset rcdArg, ref TablePrlvtSepaLigne strPslArg)
        {/* Afin de corriger l'erreur du 15/05/2020 (LanvaFen.Dump.cs (RensEnregTablePrlvtSepaLigne)) */

            // Each line links upward to its header by number and GUID. It also links to the
            // records prefixed Fac, Fae and Dos, each again by number plus GUID, and nothing here
            // checks that these pairs match.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNoEnregPse", strPslArg.vlPslNoEnregPse);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslRefGuidPse", strPslArg.vszPslRefGuidPse);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNoEnregFac", strPslArg.vlPslNoEnregFac);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslRefGuidFac", strPslArg.vszPslRefGuidFac);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNoEnregFae", strPslArg.vlPslNoEnregFae);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslRefGuidFae", strPslArg.vszPslRefGuidFae);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNoEnregDos", strPslArg.vlPslNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslRefGuidDos", strPslArg.vszPslRefGuidDos);
            // These columns carry pain payment-information values: identifier, transaction count,
            // control sum, requested collection date and sequence type, all copied as they stand
            // in the structure.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslPmtInfId", strPslArg.vszPslPmtInfId);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNbOfTxs", strPslArg.vlPslNbOfTxs);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "pslCtrlSum", strPslArg.vlfPslCtrlSum);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "pslReqdColltnDt", strPslArg.vPslReqdColltnDt);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslTypeSequenceSepa", strPslArg.vszPslTypeSequenceSepa);
            // Creditor entity fields are repeated on each line, including the postcode and city
            // that the supra-header does not store, so every line keeps its own copy of them.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslNameEntite", strPslArg.vszPslNameEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCtryEntite", strPslArg.vszPslCtryEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCodePostalEntite", strPslArg.vszPslCodePostalEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslVilleEntite", strPslArg.vszPslVilleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslAdrLine1Entite", strPslArg.vszPslAdrLine1Entite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslAdrLine2Entite", strPslArg.vszPslAdrLine2Entite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslIbanNonFormateEntite", strPslArg.vszPslIbanNonFormateEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCodeBicEntite", strPslArg.vszPslCodeBicEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslIdentifiantCreancierSepaEntite", strPslArg.vszPslIdentifiantCreancierSepaEntite);
            // InstrId and EndToEndId are the instruction and end-to-end identifiers of one
            // transaction. The instalment amount that follows goes through the Double setter.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslInstrId", strPslArg.vszPslInstrId);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslEndToEndId", strPslArg.vszPslEndToEndId);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "pslMontantEcheance", strPslArg.vlfPslMontantEcheance);
            // The mandate identifier and its signature date follow; the signature date uses the
            // DateTime setter.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslMndtId", strPslArg.vszPslMndtId);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "pslDtOfSgntr", strPslArg.vPslDtOfSgntr);
            // The debtor dossier's bank and address columns mirror the entity block above, with
            // the bank name, dossier name and dossier code added.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslIbanNonFormateDossier", strPslArg.vszPslIbanNonFormateDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCodeBicDossier", strPslArg.vszPslCodeBicDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslNomBanqueDossier", strPslArg.vszPslNomBanqueDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslNameDossier", strPslArg.vszPslNameDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCodeDossier", strPslArg.vszPslCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCtryDossier", strPslArg.vszPslCtryDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslCodePostalDossier", strPslArg.vszPslCodePostalDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslVilleDossier", strPslArg.vszPslVilleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslAdrLine1Dossier", strPslArg.vszPslAdrLine1Dossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslAdrLine2Dossier", strPslArg.vszPslAdrLine2Dossier);
            // The original debtor agent and the unstructured remittance text are plain strings
            // copied without length checks.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslOrgnlDbtrAgt", strPslArg.vszPslOrgnlDbtrAgt);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslUstrd", strPslArg.vszPslUstrd);
            // The amendment indicators and first-sending flags are written with the Integer
            // setter. The method does not check that a set amendment flag is matched by the Old
            // values written just after, so the caller keeps them consistent.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslAmdmntInd", strPslArg.viPslAmdmntInd);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslAmdmntIndPrvtId", strPslArg.viPslAmdmntIndPrvtId);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslFirstSendingForEntite", strPslArg.viPslFirstSendingForEntite);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslFirstSendingForCustomer", strPslArg.viPslFirstSendingForCustomer);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslFirstSendingForMandat", strPslArg.viPslFirstSendingForMandat);
            // The Old columns hold the previous mandate id, entity name, creditor identifier with
            // its scheme name, and previous dossier IBAN, next to the BIC change string. They are
            // only copied here.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslOrgnlMndtId", strPslArg.vszPslOrgnlMndtId);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslNameEntiteOld", strPslArg.vszPslNameEntiteOld);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslIdentifiantCreancierSepaEntiteOld", strPslArg.vszPslIdentifiantCreancierSepaEntiteOld);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslICSEntiteOldSchmeNmPrtry", strPslArg.vszPslICSEntiteOldSchmeNmPrtry);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslIbanNonFormateDossierOld", strPslArg.vszPslIbanNonFormateDossierOld);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslChgtCodeBICDossier", strPslArg.vszPslChgtCodeBICDossier);
            // Invoice date, piece number, the out-of-invoice flag, the instalment line number and
            // the cancelled-amendment flag close the line. Each uses the setter matching its
            // member type.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "pslDateFacture", strPslArg.vPslDateFacture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "pslNumeroPiece", strPslArg.vszPslNumeroPiece);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslPrelevementHorsFacture", strPslArg.viPslPrelevementHorsFacture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslNumeroLigneEcheance", strPslArg.vlPslNumeroLigneEcheance);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "pslAmendementAnnule", strPslArg.viPslAmendementAnnule);
        }
        #endregion

        #endregion
        #region Table Mission / Activité Prévisonnelle

        /// <summary>
        ///     Renseigne les champs de la table externe MissionActPrev
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strMctArg">Table concernée</param>
        public void RensEnregTableMissionActPrev(ref Recordset rcdArg, ref TableMissionActPrev strMctArg)
        {
            // A mission forecast-activity link row holds only two references, to the records
            // prefixed Mis and Prd, each stored as a number and a GUID.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mctNoEnregMis", strMctArg.vlMctNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mctRefGuidMis", strMctArg.vszMctRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mctNoEnregPrd", strMctArg.vlMctNoEnregPrd);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mctRefGuidPrd", strMctArg.vszMctRefGuidPrd);
        }

        #endregion
        #region Table Modèle / Activité Prévisonnelle

        /// <summary>
        ///     Renseigne les champs de la table externe ModeleActPrev
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strMoaArg">Table concernée</param>
        public void RensEnregTableModeleActPrev(ref Recordset rcdArg, ref TableModeleActPrev strMoaArg)
        {
            // Same shape as the mission link, with the Mof record in place of Mis and the Prd
            // record kept by number and GUID.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "moaNoEnregMof", strMoaArg.vlMoaNoEnregMof);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "moaRefGuidMof", strMoaArg.vszMoaRefGuidMof);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "moaNoEnregPrd", strMoaArg.vlMoaNoEnregPrd);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "moaRefGuidPrd", strMoaArg.vszMoaRefGuidPrd);
        }
        #endregion
        #region Table Verrouillage

        /// <summary>
        ///     Renseigne les champs de la table Verrouillage
        /// </summary>
        /// <param name="rcdArg">Recordset externe où est enregistré la définition de la table</param>
        /// <param name="strVerArg">Table concernée</param>
        public void RensEnregTableVerrouillage(ref Recordset rcdArg, ref TableVerrouillage strVerArg)
        {
            // A lock row is a month date plus two integer flags, locked and closed. Both flags are
            // copied independently, so nothing here stops a row from being closed without being
            // locked, or the reverse.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "verMoisTemps", strVerArg.vVerMoisTemps);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "verVerrouille", strVerArg.viVerVerrouille);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "verCloture", strVerArg.viVerCloture);
        }

        #endregion

        #region Table Valorisations

        /// <summary>
        /// Writes one valuation row: references to the Mis, Prd and Col records, the valuation-mode
        /// record, a month date and the unit sale price. It follows the same copy-only pattern as
        /// the other methods.
        /// </summary>
        public void RensEnregTableValorisations(ref Recordset rcdArg, ref TableValorisations strVaoArg)
        {
            // The three record numbers are written first and their GUIDs near the end, while the
            // valuation mode has its number and GUID side by side. Each pair must still describe
            // the same record, which this method does not check.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "vaoNoEnregMis", strVaoArg.vlVaoNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "vaoNoEnregPrd", strVaoArg.vlVaoNoEnregPrd);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "vaoNoEnregCol", strVaoArg.vlVaoNoEnregCol);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "vaoNoEnregPrdModeValorisation", strVaoArg.vlVaoNoEnregPrdModeValorisation);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "vaoRefGuidPrdModeValorisation", strVaoArg.vszVaoRefGuidPrdModeValorisation);
            // The month goes through the DateTime setter like the lock table's month. Which day
            // within the month is stored depends on the value the caller put in the member.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "vaoMois", strVaoArg.vVaoMois);
            // The unit sale price is the only amount in this row and uses the Double setter.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "vaoPrixUnitaireVente", strVaoArg.vlfVaoPrixUnitaireVente);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "vaoRefGuidMis", strVaoArg.vszVaoRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "vaoRefGuidPrd", strVaoArg.vszVaoRefGuidPrd);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "vaoRefGuidCol", strVaoArg.vszVaoRefGuidCol);
        }
        #endregion

    }
}
