/*
 * Copies one row of an ADODB recordset into a table structure, with one method per table: the SEPA
 * direct-debit line, two tables linking a Prd record to a Mis or a Mof record, the lock table, the
 * yearly and monthly counters, and the numbering parameters. Each field is read through a
 * ClassesDAO.LibraryBdd helper picked by the field's prefix: vl for vl and vi fields, vsz for
 * strings, vlf for amounts, vDate for dates. Column names are the field names with the type prefix
 * removed and the first letter lowercased. Adding a column therefore means adding both a field and
 * a matching string, and a mistyped name is not caught at compile time. Values come from the row
 * the recordset is on when the method is called.
 */
using BillingDAO.Libraries;
using BillingDAO.Tables;
using ADODB;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// The structure is passed by ref, so each assignment lands in the caller's own variable.
        /// Every column is read independently, so reordering these lines does not change the
        /// result.
        /// </summary>
        public void RensStruTablePrlvtSepaLigne(Recordset rcdArg, ref TablePrlvtSepaLigne strPslArg)
        {
            // These are the identity columns: the row's own NoEnreg, then a NoEnreg and a RefGuid
            // for each of Pse, Fac, Fae and Dos. Each pair points to the linked record in its
            // table.
            strPslArg.vlPslNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNoEnreg");
            strPslArg.vlPslNoEnregPse = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNoEnregPse");
            strPslArg.vszPslRefGuidPse = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslRefGuidPse");
            strPslArg.vlPslNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNoEnregFac");
            strPslArg.vszPslRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslRefGuidFac");
            strPslArg.vlPslNoEnregFae = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNoEnregFae");
            strPslArg.vszPslRefGuidFae = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslRefGuidFae");
            strPslArg.vlPslNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNoEnregDos");
            strPslArg.vszPslRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslRefGuidDos");

            // These payment-information values use ISO 20022 direct-debit element names (PmtInfId,
            // NbOfTxs, CtrlSum, ReqdColltnDt) and are stored on every line. They are followed by
            // the Entite side: name, address, unformatted IBAN, BIC and SEPA creditor identifier.
            strPslArg.vszPslPmtInfId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslPmtInfId");
            strPslArg.vlPslNbOfTxs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNbOfTxs");
            // CtrlSum, like MontantEcheance below, goes through the vlf helper. NbOfTxs uses the
            // vl helper, as the keys and flags do.
            strPslArg.vlfPslCtrlSum = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pslCtrlSum");
            // Every date column in this file (ReqdColltnDt, DtOfSgntr, DateFacture, the TimeStamp
            // columns) uses vDateNullValueDbADODB.
            strPslArg.vPslReqdColltnDt = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pslReqdColltnDt");
            strPslArg.vszPslTypeSequenceSepa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslTypeSequenceSepa");
            strPslArg.vszPslNameEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslNameEntite");
            strPslArg.vszPslCtryEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCtryEntite");
            strPslArg.vszPslCodePostalEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCodePostalEntite");
            strPslArg.vszPslVilleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslVilleEntite");
            strPslArg.vszPslAdrLine1Entite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslAdrLine1Entite");
            strPslArg.vszPslAdrLine2Entite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslAdrLine2Entite");
            strPslArg.vszPslIbanNonFormateEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslIbanNonFormateEntite");
            strPslArg.vszPslCodeBicEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCodeBicEntite");
            strPslArg.vszPslIdentifiantCreancierSepaEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslIdentifiantCreancierSepaEntite");

            // InformationRelativeALaLigneDeVirement = Niveau  1 Niveau PaymentIdentification Balise InstrId
            strPslArg.vszPslInstrId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslInstrId");
            // These are transaction-level values: EndToEndId, the instalment amount, and the
            // mandate identifier with its signature date.
            strPslArg.vszPslEndToEndId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslEndToEndId");
            strPslArg.vlfPslMontantEcheance = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pslMontantEcheance");
            strPslArg.vszPslMndtId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslMndtId");
            strPslArg.vPslDtOfSgntr = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pslDtOfSgntr");
            // Bank details of the Dossier side, whose address columns follow. The IBAN is the
            // unformatted form, as on the Entite side.
            strPslArg.vszPslIbanNonFormateDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslIbanNonFormateDossier");
            strPslArg.vszPslCodeBicDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCodeBicDossier");
            strPslArg.vszPslNomBanqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslNomBanqueDossier");
            // PartyIdentification72
            strPslArg.vszPslNameDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslNameDossier");

            // adresse complete du debiteur a mettre dans le fichier SEPA
            //  Postal Address Format Issue #2 (Country)
            strPslArg.vszPslCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCodeDossier");
            // The address is read as separate columns (country, postcode, city, two free lines),
            // not as one string.
            strPslArg.vszPslCtryDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCtryDossier");
            strPslArg.vszPslCodePostalDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslCodePostalDossier");
            strPslArg.vszPslVilleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslVilleDossier");
            strPslArg.vszPslAdrLine1Dossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslAdrLine1Dossier");
            strPslArg.vszPslAdrLine2Dossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslAdrLine2Dossier");
            // OrgnlDbtrAgt is read alongside the Dossier columns although its name matches the
            // amendment elements below.
            strPslArg.vszPslOrgnlDbtrAgt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslOrgnlDbtrAgt");

            // 1.2 RemittanceInformation
            strPslArg.vszPslUstrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslUstrd");

            // AmendmentInformationDetails
            strPslArg.viPslAmdmntInd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslAmdmntInd");
            // Like AmdmntInd above, these vi flags are filled by the vl helper, so their field
            // type must accept what that helper returns.
            strPslArg.viPslAmdmntIndPrvtId = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslAmdmntIndPrvtId");
            // There are three independent first-sending flags, one each for Entite, Customer and
            // Mandat.
            strPslArg.viPslFirstSendingForEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslFirstSendingForEntite");
            strPslArg.viPslFirstSendingForCustomer = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslFirstSendingForCustomer");
            strPslArg.viPslFirstSendingForMandat = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslFirstSendingForMandat");
            strPslArg.vszPslOrgnlMndtId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslOrgnlMndtId");
            // 2.17 / 2.18
            strPslArg.vszPslNameEntiteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslNameEntiteOld");
            // The Old columns hold the earlier values reported in an amendment next to
            // OrgnlMndtId: creditor name, creditor identifier, its scheme name, the Dossier IBAN
            // and the BIC change.
            strPslArg.vszPslIdentifiantCreancierSepaEntiteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslIdentifiantCreancierSepaEntiteOld");

            // 2.17
            strPslArg.vszPslICSEntiteOldSchmeNmPrtry = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslICSEntiteOldSchmeNmPrtry");
            // 2.19
            strPslArg.vszPslIbanNonFormateDossierOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslIbanNonFormateDossierOld");
            // 2.20
            strPslArg.vszPslChgtCodeBICDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslChgtCodeBICDossier");
            // Invoice-side data after the amendment block: invoice date, piece number, an integer
            // flag for a debit outside an invoice, and the instalment line number.
            strPslArg.vPslDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pslDateFacture");
            strPslArg.vszPslNumeroPiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslNumeroPiece");
            strPslArg.viPslPrelevementHorsFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslPrelevementHorsFacture");
            strPslArg.vlPslNumeroLigneEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslNumeroLigneEcheance");
            // 2.03
            strPslArg.viPslAmendementAnnule = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pslAmendementAnnule");
            // Guid and TimeStamp close every method in this file and are read with the same two
            // helpers each time.
            strPslArg.vszPslGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pslGuid");
            strPslArg.vPslTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pslTimeStamp");
        }

        /// <summary>
        /// Fills a Mis-to-Prd link row: its own NoEnreg, a NoEnreg and RefGuid for Mis, the same
        /// pair for Prd, then Guid and TimeStamp. Unlike the SEPA method, the structure is passed
        /// without ref.
        /// </summary>
        public void RensStruTableMissionActPrev(Recordset rcdArg, TableMissionActPrev strMctArg)
        {
            strMctArg.vlMctNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mctNoEnreg");
            strMctArg.vlMctNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mctNoEnregMis");
            strMctArg.vszMctRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mctRefGuidMis");
            strMctArg.vlMctNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mctNoEnregPrd");
            strMctArg.vszMctRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mctRefGuidPrd");
            strMctArg.vszMctGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mctGuid");
            strMctArg.vMctTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mctTimeStamp");
        }

        /// <summary>
        /// Same layout as the Mis link method, with Mof in place of Mis and the moa column prefix.
        /// </summary>
        public void RensStruTableModeleActPrev(Recordset rcdArg, TableModeleActPrev strMoaArg)
        {
            strMoaArg.vlMoaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "moaNoEnreg");
            strMoaArg.vlMoaNoEnregMof = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "moaNoEnregMof");
            strMoaArg.vszMoaRefGuidMof = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "moaRefGuidMof");
            strMoaArg.vlMoaNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "moaNoEnregPrd");
            strMoaArg.vszMoaRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "moaRefGuidPrd");
            strMoaArg.vszMoaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "moaGuid");
            strMoaArg.vMoaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "moaTimeStamp");
        }

        /// <summary>
        /// Reads a lock row: the MoisTemps date plus two integer flags, Verrouille and Cloture. The
        /// two flags are read independently, and nothing here checks them against each other.
        /// </summary>
        public void RensStruTableVerrouillage(Recordset rcdArg, TableVerrouillage strVerArg)
        {
            strVerArg.vlVerNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "verNoEnreg");
            strVerArg.vVerMoisTemps = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "verMoisTemps");
            strVerArg.viVerVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "verVerrouille");
            strVerArg.viVerCloture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "verCloture");
            strVerArg.vszVerGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "verGuid");
            strVerArg.vVerTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "verTimeStamp");
        }

        /// <summary>
        /// Reads a yearly counter row: the year, the Numero value and the Dos it belongs to,
        /// identified by NoEnreg and RefGuid.
        /// </summary>
        public void RensStruTableCompteur_AnneeADODB(Recordset rcdArg, TableCompteur_Annee strCmaArg)
        {
            strCmaArg.vlCmaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmaNoEnreg");
            strCmaArg.vlCmaAnnee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmaAnnee");
            strCmaArg.vlCmaNumero = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmaNumero");
            strCmaArg.vlCmaNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmaNoEnregDos");
            strCmaArg.vszCmaRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmaRefGuidDos");
            strCmaArg.vszCmaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmaGuid");
            strCmaArg.vCmaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cmaTimeStamp");
        }

        /// <summary>
        /// Same as the yearly counter with an extra Mois column. Mois is read before Annee, which
        /// has no effect since each column is read on its own.
        /// </summary>
        public void RensStruTableCompteur_MoisADODB(Recordset rcdArg, TableCompteur_Mois strCmmArg)
        {
            strCmmArg.vlCmmNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmmNoEnreg");
            strCmmArg.vlCmmMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmmMois");
            strCmmArg.vlCmmAnnee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmmAnnee");
            strCmmArg.vlCmmNumero = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmmNumero");
            strCmmArg.vlCmmNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmmNoEnregDos");
            strCmmArg.vszCmmRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmmRefGuidDos");
            strCmmArg.vszCmmGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmmGuid");
            strCmmArg.vCmmTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cmmTimeStamp");
        }

        /// <summary>
        /// Reads the numbering parameters of one Dos: prefix, year format, character count,
        /// MoisChev, and two flags named for the yearly and monthly counters. Per-position values
        /// for each counter follow.
        /// </summary>
        public void RensStruTableParams_NumerotationADODB(Recordset rcdArg, TableParams_Numerotation strPanArg)
        {
            strPanArg.vlPanNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panNoEnreg");

            strPanArg.vszPanPrefixe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPrefixe");
            strPanArg.vszPanFormatAnnee = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panFormatAnnee");
            strPanArg.vlPanNbCaract = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panNbCaract");
            strPanArg.vlPanMoisChev = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panMoisChev");
            strPanArg.viPanCompteurAnnee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panCompteurAnnee");
            strPanArg.viPanCompteurMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panCompteurMois");

            // Six A positions are read here, against seven M positions below. A new position needs
            // a column, a field and a line in the matching group.
            strPanArg.vszPanPos1A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos1A");
            strPanArg.vszPanPos2A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos2A");
            strPanArg.vszPanPos3A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos3A");
            strPanArg.vszPanPos4A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos4A");
            strPanArg.vszPanPos5A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos5A");
            strPanArg.vszPanPos6A = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos6A");

            strPanArg.vszPanPos1M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos1M");
            strPanArg.vszPanPos2M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos2M");
            strPanArg.vszPanPos3M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos3M");
            strPanArg.vszPanPos4M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos4M");
            strPanArg.vszPanPos5M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos5M");
            strPanArg.vszPanPos6M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos6M");
            strPanArg.vszPanPos7M = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panPos7M");
            strPanArg.vlPanNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panNoEnregDos");
            strPanArg.vszPanRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panRefGuidDos");
            // Two more integer flags, ObligationLegaleRespectee and NumerotationActivee, come
            // after the Dos reference and before Guid and TimeStamp.
            strPanArg.viPanObligationLegaleRespectee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panObligationLegaleRespectee");
            strPanArg.viPanNumerotationActivee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "panNumerotationActivee");
            strPanArg.vszPanGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "panGuid");
            strPanArg.vPanTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "panTimeStamp");
        }
    }
}
