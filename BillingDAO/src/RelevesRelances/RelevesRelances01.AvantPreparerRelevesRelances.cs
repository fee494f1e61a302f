/*
 * Writes the detail and summary rows of the temporary tables while the accounts are walked.
 * TransfRelevesRelancesInTempEditRelance runs for each ledger line kept in the second pass. It
 * resolves the address, bumps the shared lNoEnregTerTil counter, and adds one TempEditRelance
 * (Ter) row and one TempLibelle (Til) row with the same record number, so that
 * AvantEditerRelevesRelancesWithStruRelevesRelances can later walk the two tables in step.
 * TransfRelevesRelancesInTempRelevesRelances adds one TempReleveRelance (Trr) row for each
 * accepted account, with its own counter and the totals from the first pass. Both read the current
 * account from rcdCpxADO and the folder and entity from strDos and strDosEntite. They write
 * through the destination recordsets that RelevesRelancesPreparerWithStruRelevesRelances opens and
 * later closes.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Tables;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // Préparer Relevés et relances

        private void TransfRelevesRelancesInTempEditRelance(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Rechercher l'adresse du client ou de la mission de la facture
            this.RechercheAdresseRelevesRelancesOneFacture(ref strRelevesRelancesArg);

            // Récupérer le no d'enregistrement pour Ter et Til
            strRelevesRelancesArg.lNoEnregTerTil = strRelevesRelancesArg.lNoEnregTerTil + 1;

            //--------------------
            // Confirmer le client (enregistrement sur Sql Server)
            //--------------------
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTer, strRelevesRelancesArg.strArg);
            // Ter row: user, application, record number, then the client account taken from the
            // current CompteExercice row.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNoPoste, strRelevesRelancesArg.strArg.GetUserIdCoalaFrm());
            // The user ID and this application code are the keys that every later query, the
            // UPDATE statements and the cleanup procedure use to find these rows. A row written
            // with another code would be invisible to the rest of the run.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terCodeApplication, strRelevesRelancesArg.szCodeApplicationTerTrr);
            // The counter was incremented just above and is not changed again before the Til row
            // is written. Ter and Til therefore get the same record number, and sorting both by
            // folder and then by this number pairs them row for row.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNoEnreg, strRelevesRelancesArg.lNoEnregTerTil);
            // Copied field to field from the CompteExercice row under the cursor, so rcdCpxADO
            // must still be on the account being processed when this runs.
            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terCompteClient, strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte);
            // strDos was loaded for this account by bRechTesterOneCompte. Its record number is the
            // first sort key used when the rows are read back before printing.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNoEnregDosDossier, strRelevesRelancesArg.strDos.vlDosNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terCodeDossier, strRelevesRelancesArg.strDos.vszDosCodeDossier);
            // Name of the folder, falling back to its company name and then its code, through
            // szRenvNomDossierEntiteDossier.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleDossier, this.szRenvNomDossierEntiteDossier(ref strRelevesRelancesArg.strDos));
            // May start with the folder's civility when the natural-person parameter is on. See
            // szRenvRaisonSocialeDossierWithStruRelevesRelances, which also cuts the result to 100
            // characters.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terRaisonSocialeDossier, this.szRenvRaisonSocialeDossierWithStruRelevesRelances(ref strRelevesRelancesArg));
            // The entity columns come from strDosEntite, which bRechEnregDossierEntiteReleves
            // loads once per run, so they repeat on every row.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNoEnregDosEntite, strRelevesRelancesArg.strDosEntite.vlDosNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terCodeEntite, strRelevesRelancesArg.strDosEntite.vszDosCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleEntite, this.szRenvNomDossierEntiteDossier(ref strRelevesRelancesArg.strDosEntite));
            // Unlike the folder label above, the entity's company name is preferred here over its
            // folder name.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terRaisonSocialeEntite, this.szRenvRaisonSocialeEntite(ref strRelevesRelancesArg.strDosEntite));
            // Address fields are cut to the width of their columns: 50 characters for each line,
            // 100 for the combined line. For example, "Bât A" and "2e étage" give "Bât A 2e
            // étage". If line 2 is empty the result is just the trimmed line 3.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrRue1, Strings.Mid(strRelevesRelancesArg.vszTerAdrRue1, 1, 50));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrRue2, Strings.Mid(strRelevesRelancesArg.vszTerAdrRue2, 1, 50));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrRue3, Strings.Mid(strRelevesRelancesArg.vszTerAdrRue3, 1, 50));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrRue2_3, Strings.Mid((Strings.Trim(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTerAdrRue2) + ' ' + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTerAdrRue3))), 1, 100));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrCodePostal, Strings.Mid(strRelevesRelancesArg.vszTerAdrCodePostal, 1, 50));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terAdrVille, Strings.Mid(strRelevesRelancesArg.vszTerAdrVille, 1, 50));
            // The title was worked out by RensDonneesEditionReleves before the lines were read,
            // and it already ends with a comma when it is not empty.
            // RensPiedEnteteReleveRelanceOnTil writes it again before printing.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terTitreCivilite, strRelevesRelancesArg.vszTitreCiviliteClient);
            // Null when the form asks for no client activity; otherwise the activity of the client
            // folder.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terActiviteClient, strRelevesRelancesArg.vszActiviteClient);

            // For a credit line the amount is stored as a negative credit. Otherwise the debit
            // share computed by the instalment logic is stored, not the raw debit.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit) != 0)
            {
                // The credit is negated before being rounded to the currency precision, so a
                // credit of 150 is stored as -150. A line that has both a debit and a credit takes
                // this branch, and its debit is not stored.
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terMontantFacture, this.ClassesDAO.Library.lfMoneyRounded(this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit * -1), this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }
            else
            {
                // vlfMontantFactureDebit is the value last stored by
                // PriseEnCompteOneFactureAvecDebit. For an invoice with instalments this is the
                // share due at the edition date, not the line debit.
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terMontantFacture, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantFactureDebit, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneLibelleFacture, strRelevesRelancesArg.strLig.vszLigLibelle);
            // The document date is the line date. The one exception is a line dated on the first
            // day of the financial year: it uses its vLigDateCoala date when that is set.
            System.Nullable<DateTime> ddLigneDatePieceForEdition;
            // For most lines this is just vLigDate. vRechDatePieceLigneComptable swaps in
            // vLigDateCoala only for a line dated on the first day of the financial year.
            ddLigneDatePieceForEdition = this.vRechDatePieceLigneComptable(ref strRelevesRelancesArg.strExeEntite, ref strRelevesRelancesArg.strLig);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneDatePieceForEdition, ddLigneDatePieceForEdition);

            // When the line has no piece number, PriseEnCompteLigneComptable has reset strFac with
            // RazStruTableFactures, so the invoice columns take the values of that reset
            // structure.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terDateFactureFacture, strRelevesRelancesArg.strFac.vFacDate);
            // Both raw dates of the line are stored as well as the document date chosen above.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneDateFacture, strRelevesRelancesArg.strLig.vLigDate);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneDateCoalaFacture, strRelevesRelancesArg.strLig.vLigDateCoala);
            // PribeRel 001196 - Début
            // Lorsque la facture n'a pas été trouvé, vLigDate peut ne pas être renseignée
            // Dans ce cas c'est vFacDate qui sera utilisé pour le critère de tri.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strRelevesRelancesArg.strFac.vlFacNoEnreg) == 0)
            {
                // With no invoice record, the due date also comes from the ledger line.
                this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneDateFactureForTri, strRelevesRelancesArg.strLig.vLigDate);
                this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terDateEcheanceFacture, strRelevesRelancesArg.strLig.vLigDateEcheance);
            }
            else
            {
                // When an invoice was matched, both the sort date and the due date come from the
                // invoice rather than from the line.
                this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneDateFactureForTri, strRelevesRelancesArg.strFac.vFacDate);
                this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terDateEcheanceFacture, strRelevesRelancesArg.strFac.vFacDateEcheance);
            }
            // PribeRel 001196 - Fin
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terCodeModeReglement, strRelevesRelancesArg.strFac.vszFacModeReglement);
            // The payment-mode label is looked up from the invoice's code. A null code is passed
            // in as an empty string.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleModeReglement, this.ClassesDAO.ImprFact02.szRenvUnLibelleModeReglementWithCode(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strFac.vszFacModeReglement)));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLignePieceFacture, strRelevesRelancesArg.strLig.vszLigPiece);
            // The account's reminder level, brought into the range 1 to 3 by
            // ParcourirLignesComptablesPremiereFois, so every row of one account carries the same
            // level.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNiveauRelance, strRelevesRelancesArg.vlNiveauRelance);
            // The unpaid amount here is the account total computed in the first pass, so it
            // repeats on every Ter row of the account.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terMontantImpaye, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            // Set by RechercheAdresseRelevesRelancesOneFacture from the first mission of the
            // invoice.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigneMillesimeFacture, strRelevesRelancesArg.vszTerLigneMillesimeFacture);
            // Set to today by RensDatasNonRenseigneesInStruRelevesRelancesXml when the form left
            // it empty.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terDateEdition, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition);
            // The line's own flag is stored. With do-not-remind choice 3, flagged lines reach this
            // table. Choice 2 drops them in the second pass, before this method is called.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLigPasRelancer, strRelevesRelancesArg.strLig.viLigPasRelancer);
            // "Relevé" or "Relance", set by RensDonneesEditionReleves.
            // ParcourirLignesComptablesPremiereFois clears it to null first, so any other output
            // type leaves it null.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleReleveRelance, strRelevesRelancesArg.vszLibelleEtatReleveRelance);
            // Zero or null when no invoice was matched. The no-invoice branch above tests the same
            // field.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terNoEnregFac, strRelevesRelancesArg.strFac.vlFacNoEnreg);
            // Rows are written as already selected. The pre-print pass reads only rows where the
            // selection flag is 1.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terSelectionClient, this.ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            // These two flags are written again for every row of this user and application by the
            // UPDATE in AvantEditerRelevesRelancesWithStruRelevesRelances, so the values set there
            // are the ones printed.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terImprimerDetailLignesComptables, this.ClassesDAO.Library.iRenvIntegerWithBoolean(strRelevesRelancesArg.strRelevesRelancesXml.bImprimerDetailLignesComptables));
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terImprimerNomAdresseEntite, this.ClassesDAO.Library.iRenvIntegerWithBoolean(strRelevesRelancesArg.strRelevesRelancesXml.bImprimerAdresseNomEntite));
            // Currency label read through CoalaIni, the same on every row.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTer.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable01VALBEDOR016TempEditRelance_V1_2_4_2.terLibelleDevise, this.ClassesDAO.CoalaIni.GetCurrencyLabelFromCoalaIni());
            // Confirms the new row in the destination recordset. Every field of the Ter row must
            // be set before this call.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTer, strRelevesRelancesArg.strArg);

            //-----------------
            // Confirmer l'entité (enregistrement sur Sql Server)
            //-----------------
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTil, strRelevesRelancesArg.strArg);
            // The Til row uses the same user, application and record-number keys as the Ter row
            // just written.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoPoste, strRelevesRelancesArg.strArg.GetUserIdCoalaFrm());
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilCodeApplication, strRelevesRelancesArg.szCodeApplicationTerTrr);
            // lNoEnregTerTil is reused without being incremented, which gives this Til row the
            // same number as its Ter row.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnreg, strRelevesRelancesArg.lNoEnregTerTil);
            // The entity address lines are written as they stand, without the 50-character cut
            // applied to the client address. Only the combined line is cut, to 100 characters.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrRue1, strRelevesRelancesArg.strDosEntite.vszDosAdresse1);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrRue2, strRelevesRelancesArg.strDosEntite.vszDosAdresse2);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrRue3, strRelevesRelancesArg.strDosEntite.vszDosAdresse3);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrRue2_3, Strings.Mid((Strings.Trim(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDosEntite.vszDosAdresse2) + ' ' + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDosEntite.vszDosAdresse3))), 1, 100));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrCodePostal, strRelevesRelancesArg.strDosEntite.vszDosCodePostal);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteAdrVille, strRelevesRelancesArg.strDosEntite.vszDosVille);
            string szTilCapitalFormeJuridique;
            // An empty string, not null, is stored when the condition below fails.
            szTilCapitalFormeJuridique = "";
            // The capital text is built only when both capital and legal form are set. For
            // example, "SARL" with 10000 gives "SARL au capital de 10000 " followed by the
            // currency label and an "s". The capital is shown with no decimals.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strDosEntite.vlfDosCapitalEUR) != 0 && this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDosEntite.vszDosFormeJuridique) != "")
            {
                // The capital is formatted with 0 decimals, and the plural "s" is added to the
                // currency label whatever the amount.
                szTilCapitalFormeJuridique = strRelevesRelancesArg.strDosEntite.vszDosFormeJuridique + " au capital de " + this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.strDosEntite.vlfDosCapitalEUR, 0, false) + ' ' + this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + 's';
            }
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilCapitalFormeJuridique, szTilCapitalFormeJuridique);
            // The firm head's title and name were chosen by RensDonneesEditionReleves. The same
            // 20- and 50-character cuts are applied again before printing.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteCiviliteRspEntreprise, Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.vszTitreCiviliteRspCab), 1, 20));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteNomRspEntreprise, Strings.Mid(strRelevesRelancesArg.vszNomRspCab, 1, 50));
            // The four header lines of the entity's invoice texts come from strDolEntite. Each is
            // cut to 100 characters, and a null line is written as an empty string.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteEnteteFacture1, Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDolEntite.vszDolEntiteEnteteFacture1), 1, 100));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteEnteteFacture2, Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDolEntite.vszDolEntiteEnteteFacture2), 1, 100));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteEnteteFacture3, Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDolEntite.vszDolEntiteEnteteFacture3), 1, 100));
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEntiteEnteteFacture4, Strings.Mid(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDolEntite.vszDolEntiteEnteteFacture4), 1, 100));

            // The header and footer use the same rules as the pre-print pass. They are written
            // now, and the pre-print pass overwrites them with the texts for the reminder level in
            // effect at that time.
            switch (strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm)
            {
                // Statement texts have no level: only viChoixEntetePiedRelevesRelances chooses
                // between the entity's and the folder's texts.
                case CalneLia.BillingCore.ConstantsTypes.EnumTypeSortieReleveRelance.Releve:
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEnteteReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvEnteteReleveEntiteDossier(ref strRelevesRelancesArg)));
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilPiedReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvPiedReleveEntiteDossier(ref strRelevesRelancesArg)));
                    break;

                // Reminder texts use the account's level from vlNiveauRelance, which is 1, 2 or 3
                // at this point.
                case CalneLia.BillingCore.ConstantsTypes.EnumTypeSortieReleveRelance.Relance:
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilEnteteReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvEnteteRelanceEntiteDossier(ref strRelevesRelancesArg)));
                    this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilPiedReleve, this.ClassesDAO.CopyLibrary.szNullVide(this.vszRenvPiedRelanceEntiteDossier(ref strRelevesRelancesArg)));
                    break;
            }

            // Til also carries the account and the folder, so the rows can be filtered to one
            // account for email and sorted by folder before printing.
            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilCompteClient, strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte);
            // Before printing, DossierRelance is joined on tilNoEnregDosEntite, and the folder
            // data is reloaded each time this folder number changes between rows.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosDossier, strRelevesRelancesArg.strDos.vlDosNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNoEnregDosEntite, strRelevesRelancesArg.strDosEntite.vlDosNoEnreg);
            // Read back from each row before printing, to pick the reminder texts.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilNiveauRelance, strRelevesRelancesArg.vlNiveauRelance);
            // Only rows with this flag at 1 are read back before printing.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTil.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable03VALBEDOR016TempLibelle_V1_2_3_3.tilSelectionClient, this.ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            // Confirms the Til row.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTil, strRelevesRelancesArg.strArg);
        }

        /// <summary>
        /// Writes the one summary row for each account in TempReleveRelance, with its own counter.
        /// Totals that are still null are written as null instead of being rounded.
        /// </summary>
        private void TransfRelevesRelancesInTempRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Récupérer le no d'enregistrement pour Trr
            strRelevesRelancesArg.lNoEnregTrr = strRelevesRelancesArg.lNoEnregTrr + 1;

            //-------------------------------------
            // Confirmer le solde n'existe pas
            //-------------------------------------
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTrr, strRelevesRelancesArg.strArg);
            // Keyed like Ter and Til. The cleanup procedure and procGIUpdateTerWithTrr receive the
            // same user and application code to find it.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNoPoste, strRelevesRelancesArg.strArg.GetUserIdCoalaFrm());
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrCodeApplication, strRelevesRelancesArg.szCodeApplicationTerTrr);
            // lNoEnregTrr counts accounts, not lines, and does not depend on the Ter/Til counter.
            // For example, after three accounts with 4, 2 and 5 kept lines it stands at 3, while
            // lNoEnregTerTil stands at 11.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNoEnreg, strRelevesRelancesArg.lNoEnregTrr);
            // The same account copy as in the Ter row, from the CompteExercice row under the
            // cursor.
            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrCompteClient, strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNoEnregDosDossier, strRelevesRelancesArg.strDos.vlDosNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrCodeDossier, strRelevesRelancesArg.strDos.vszDosCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrLibelleDossier, this.szRenvNomDossierEntiteDossier(ref strRelevesRelancesArg.strDos));
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNoEnregDosEntite, strRelevesRelancesArg.strDosEntite.vlDosNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrCodeEntite, strRelevesRelancesArg.strDosEntite.vszDosCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrLibelleEntite, this.szRenvNomDossierEntiteDossier(ref strRelevesRelancesArg.strDosEntite));
            // vlfMontantFacture stays null when no debit was routed for the account, and then a
            // null is written rather than 0.
            if (!strRelevesRelancesArg.vlfMontantFacture.HasValue)
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantFacture, strRelevesRelancesArg.vlfMontantFacture);
            }
            else
            {
                // Rounded to the currency precision read from CoalaIni.
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantFacture, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantFacture, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            // Null when no credit line went through PrendreEnCompteLigneWithCredit.
            if (!strRelevesRelancesArg.vlfMontantReglement.HasValue)
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantReglement, strRelevesRelancesArg.vlfMontantReglement);
            }
            else
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantReglement, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantReglement, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            // Stays null unless a flagged line was counted under do-not-remind choice 2 or 3.
            // Debits add to it and credits subtract from it.
            if (!strRelevesRelancesArg.vlfMontantPasRelancer.HasValue)
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantPasRelancer, strRelevesRelancesArg.vlfMontantPasRelancer);
            }
            else
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantPasRelancer, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantPasRelancer, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            // ParcourirLignesComptablesPremiereFois sets this just before calling here, as
            // invoices minus payments with nulls read as 0. For example, 1000 invoiced and 250
            // paid give 750.
            if (!strRelevesRelancesArg.vlfMontantImpaye.HasValue)
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantImpaye, strRelevesRelancesArg.vlfMontantImpaye);
            }
            else
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantImpaye, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            // PribeRel 001191
            if (!strRelevesRelancesArg.vlfMontantImpaye.HasValue)
            {
                // The selected-lines amount starts out equal to the unpaid total.
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantLignesSelectionnees, strRelevesRelancesArg.vlfMontantImpaye);
            }
            else
            {
                this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrMontantLignesSelectionnees, this.ClassesDAO.Library.vlfMoneyRounded(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.CoalaIni.vlRenvCoalaIniPrecisionMonnaie()));
            }

            // The payment delay is written as it stands. It is null when the option to ignore the
            // payment delay was set.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNombreFactures, strRelevesRelancesArg.lNombreFactures);
            // Date kept by PriseEnCompteOneFactureAvecDebit as debits are routed.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrDatePremiereFacture, strRelevesRelancesArg.vDatePremiereFacture);
            // Date kept by PrendreEnCompteLigneWithCredit as credits are routed.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrDateDernierReglement, strRelevesRelancesArg.vDateDernierReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrDelaiReglement, strRelevesRelancesArg.vlfDelaiReglement);
            // Chosen between cpxDateRelanceSQL and cpxDateRelanceComptaCoala at the start of the
            // first pass.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrDateDerniereRelance, strRelevesRelancesArg.vDateDerniereRelance);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrNiveauRelance, strRelevesRelancesArg.vlNiveauRelance);
            // Written as selected, like the Ter and Til rows.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRelevesRelancesArg.strRcdDestTrr.rcdDest, BillingDAO.ConstantsTypes.Enums.EnumTable04VALBEDOR016TempReleveRelance_V1_2_1_0.trrSelectionClient, this.ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            // Confirms the single Trr row of this account.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRelevesRelancesArg.strRcdDestTrr, strRelevesRelancesArg.strArg);
        }
    }
}
