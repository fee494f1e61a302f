/*
 * Drives the account walk of the preparation. ParcourirCompteExercice opens the account query on
 * the shared rcdCpxADO, filters each account with bRechTesterOneCompte, sets the payment delay and
 * calls ParcourirLignesComptablesPremiereFois. That first pass resets the per-account state in
 * StruRelevesRelances, routes every line through PriseEnCompteLigneComptable to build the totals,
 * and applies the account-level filters. For an account still kept, it writes the Trr row, runs
 * the second pass that writes the Ter and Til rows, and can stamp the reminder date on the
 * account. bCountEnregInViewTempEditRelance02 tells whether the detail query has rows to print.
 */
using System;
using System.Reflection;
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
using BillingDAO.Forms;
using BillingDAO.Tables;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        /// <summary>
        /// Walks every selected account. For each one that passes bRechTesterOneCompte, it works
        /// out the payment delay and runs the first pass.
        /// </summary>
        private void ParcourirCompteExercice(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bSortirLocal;
            string szQueryLocal;
            string szMessageLocal;

            // Accounts come in code order. rcdCpxADO stays on the current account through both
            // passes, because the write methods copy the account from it and the date stamp
            // updates it.
            szQueryLocal = this.szRenvQryForParcourirCompteExercice(ref strRelevesRelancesArg);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdCpxADO, szQueryLocal, strRelevesRelancesArg.strArg);
            if (((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).MoveFirst();
                bSortirLocal = false;
                while (bSortirLocal == false)
                {
                    if (((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).EOF == false)
                    {
                        szMessageLocal = "Recherche des données du compte " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte));
                        // Progress text only, showing the account code.
                        this.ArgumentsDAO.AffCompteurInFrmMain01(szMessageLocal);

                        // A rejected account gets no Trr, Ter or Til row.
                        if (this.bRechTesterOneCompte(ref strRelevesRelancesArg) == true)
                        {
                            // The delay set on the folder takes priority over the entity's delay.
                            // A value of 0 counts as not set, and the ignore option clears the
                            // delay.
                            strRelevesRelancesArg.vlfDelaiReglement = default(double?);
                            // For example, an entity delay of 30 and a folder delay of 45 give 45,
                            // and a folder delay of 0 leaves 30.
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strDopEntite.vlfDopDelaiReglementRelance) != 0)
                            {
                                strRelevesRelancesArg.vlfDelaiReglement = strRelevesRelancesArg.strDopEntite.vlfDopDelaiReglementRelance;
                            }
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strDop.vlfDopDelaiReglementRelance) != 0)
                            {
                                strRelevesRelancesArg.vlfDelaiReglement = strRelevesRelancesArg.strDop.vlfDopDelaiReglementRelance;
                            }
                            if (strRelevesRelancesArg.strRelevesRelancesXml.bSansPrendreEnCompteDelaiReglement == true)
                            {
                                strRelevesRelancesArg.vlfDelaiReglement = default(double?);
                            }
                            this.ParcourirLignesComptablesPremiereFois(ref strRelevesRelancesArg);
                        }
                        ((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).MoveNext();
                    }
                    else
                    {
                        bSortirLocal = true;
                    }
                }
            }
            ((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).Close();
        }

        /// <summary>
        /// First pass for one account. It resets the totals, reads every kept line, and applies the
        /// account-level filters. When the account is still accepted, it writes the summary and
        /// detail rows and can stamp the last reminder date.
        /// </summary>
        private void ParcourirLignesComptablesPremiereFois(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bSortirLocal;
            bool bImprimerMessageAvecApercu;
            string szQryLocal;
            string szMessageLocal;

            // Ne plus utiliser les lignes comptables pour suivre les relevés et relances faits
            strRelevesRelancesArg.bPremierelectureLignesComptables = true;
            // Set when a min/max or debtor/creditor message was logged, so the do-not-remind
            // summary at the end is not logged as well.
            bImprimerMessageAvecApercu = false;
            strRelevesRelancesArg.bExisteLigne = false;
            strRelevesRelancesArg.bClientWithFactureExiste = false;
            strRelevesRelancesArg.bClientWithFactureExisteDansGroupe = false;
            strRelevesRelancesArg.bClientWithLignePriseEnCompte = false;
            // All totals restart as null for each account. A total that no line feeds stays null,
            // and Trr then receives a null instead of 0.
            strRelevesRelancesArg.vlfMontantFacture = default(double?);
            strRelevesRelancesArg.vlfMontantFactureDebit = default(double?);
            strRelevesRelancesArg.vlfMontantReglement = default(double?);
            strRelevesRelancesArg.vlfMontantPasRelancer = default(double?);
            strRelevesRelancesArg.vlfMontantImpaye = default(double?);
            strRelevesRelancesArg.lNombreFactures = 0;
            strRelevesRelancesArg.vDatePremiereFacture = default(DateTime?);
            strRelevesRelancesArg.vDateDernierReglement = default(DateTime?);
            strRelevesRelancesArg.vDateDerniereRelance = default(DateTime?);
            // Cleared so the label stays null unless RensDonneesEditionReleves sets it.
            strRelevesRelancesArg.vszLibelleEtatReleveRelance = null;
            //Nouveau
            if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxNiveauRelance)) <= 0 || this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxNiveauRelance)) > 3)
            {
                // Levels outside 1 to 3 become 1: a stored 0 or 4 gives 1, while a stored 2 stays
                // 2.
                strRelevesRelancesArg.vlNiveauRelance = 1;
            }
            else
            {
                strRelevesRelancesArg.vlNiveauRelance = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxNiveauRelance);
            }
            // The last reminder date is the SQL date unless the Coala date is strictly later. The
            // comparison depends on how iCompDate orders null dates.
            if (this.ClassesDAO.CopyLibrary.iCompDate(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxDateRelanceComptaCoala), this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxDateRelanceSQL)) >= 0)
            {
                strRelevesRelancesArg.vDateDerniereRelance = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxDateRelanceSQL);
            }
            else
            {
                strRelevesRelancesArg.vDateDerniereRelance = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxDateRelanceComptaCoala);
            }
            // The per-client fields must be set before the lines are read, because each Ter row
            // copies them.
            this.RensDonneesEditionReleves(ref strRelevesRelancesArg);
            // Rechercher les lignes comptables
            szQryLocal = this.szRenvQryLignesComptablesWithChoixLigNePasRelancer(ref strRelevesRelancesArg);
            // With choice 1 the query leaves out do-not-remind lines, with 2 or 3 it includes
            // them, and any other choice gives an empty query string.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdLigADO, szQryLocal, strRelevesRelancesArg.strArg);
            if (((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).MoveFirst();
                bSortirLocal = false;
                while (bSortirLocal == false)
                {
                    if (((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).EOF == false)
                    {
                        this.ClassesDAO.RensStructTables.RensStruTableLignesComptables(strRelevesRelancesArg.rcdLigADO, strRelevesRelancesArg.strLig);
                        // bExisteLigne turns true for any line read, even one rejected later.
                        // bClientWithLignePriseEnCompte tells whether an amount was really routed.
                        strRelevesRelancesArg.bExisteLigne = true;
                        // The totals and client flags are updated inside
                        // PriseEnCompteLigneComptable. Nothing is written to the temporary tables
                        // yet.
                        this.PriseEnCompteLigneComptable(ref strRelevesRelancesArg);
                        ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).MoveNext();
                    }
                    else
                    {
                        bSortirLocal = true;
                    }
                }
            }
            else
            {
                // Le compte a soit des lignes comptables exlues, soit rien
                switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixLigNePasRelancer)
                {
                    case 1:
                        // 'Prendre en compte
                        this.AddMessageErreurWithoutLignesOnJournal(ref strRelevesRelancesArg, false);
                        break;
                    default:
                        // 'Exclure
                        // 'Voir dans total
                        // Vérification de l'existence d'écritures comptables non lettrées
                        if (this.bExisteEcrituresNonLettrees(ref strRelevesRelancesArg) == true)
                        {
                            this.AddMessageErreurWithoutLignesOnJournal(ref strRelevesRelancesArg, true);
                        }
                        else
                        {
                            this.AddMessageErreurWithoutLignesOnJournal(ref strRelevesRelancesArg, false);
                        }
                        break;
                }
            }
            //Fermer le RecordSet
            ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).Close();
            // The filters below only clear bExisteLigne, and each later step tests it again. Once
            // an account is rejected, no further filter, message or write runs for it.
            if (strRelevesRelancesArg.bExisteLigne == true)
            {
                // Gestion du groupe : s'il y a licence facturation groupé et case à cocher de regrouper les reglements sans nopieve coché, ily a la meme modification a apporter dans
                // frmrelancescontentieux pour le type d'etat 1
                if (strRelevesRelancesArg.bClientWithFactureExisteDansGroupe == false && strRelevesRelancesArg.strRelevesRelancesXml.bRegrpSansNoPiece == true && strRelevesRelancesArg.strRelevesRelancesXml.bExclureClientsSansFactureDansGroupe == true)
                {
                    // The account is dropped when grouping without piece number and excluding
                    // clients without a group invoice are both on, and none of its lines matched
                    // an invoice in the chosen group.
                    strRelevesRelancesArg.bExisteLigne = false;
                    if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                    {
                        szMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                        szMessageLocal = szMessageLocal + "Il n'a aucune ligne comptable qui corresponde à une facture dans ";
                        szMessageLocal = szMessageLocal + "le groupe précisé. 'Regroupement des règlements sans numéro de pièce' demandé. ";
                        szMessageLocal = szMessageLocal + "'Exclure les clients n'ayant pas de facture dans le groupe précisé' demandé. ";
                        szMessageLocal = szMessageLocal + "Le compte ne sera pas retenu.";
                        this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szMessageLocal);
                    }
                }
                // Si prise en compte uniquement des clients sans piece, exclure ceux qui ont au moins une ligne correspondante a une facture.
                if (strRelevesRelancesArg.bClientWithFactureExiste == true && strRelevesRelancesArg.strRelevesRelancesXml.bPriseEnCompteSeulsClientsSansNoPiece == true)
                {
                    strRelevesRelancesArg.bExisteLigne = false;
                    if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                    {
                        szMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                        szMessageLocal = szMessageLocal + "Il a au moins une ligne comptable qui correspond à une facture. ";
                        szMessageLocal = szMessageLocal + "'Prise en compte des seuls clients n'ayant que des lignes sans numéro de pièce' demandé. ";
                        szMessageLocal = szMessageLocal + "Le compte ne sera pas retenu.";
                        this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szMessageLocal);
                    }
                }
            }
            // Montant total à relancer
            if (strRelevesRelancesArg.bExisteLigne == true)
            {
                // Montant total à relancer
                strRelevesRelancesArg.vlfMontantImpaye = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantFacture) - this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantReglement);
            }
            // Montant min/max
            if (strRelevesRelancesArg.bExisteLigne == true)
            {
                // A minimum or maximum of 0 means no limit. The limits themselves are allowed,
                // because only strictly lower or higher amounts are rejected.
                if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMinimum) != 0)
                {
                    // For example, with a minimum of 50, an unpaid total of 49.99 is rejected and
                    // 50 is kept.
                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantImpaye) < this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMinimum))
                    {
                        strRelevesRelancesArg.bExisteLigne = false;
                        bImprimerMessageAvecApercu = true;
                        this.AddMessageErreurMontantMinMaxOnJournal(ref strRelevesRelancesArg, true);
                    }
                }
                if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMaximum) != 0)
                {
                    // For example, with a maximum of 1000, an unpaid total of 1000.01 is rejected
                    // and 1000 is kept.
                    if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantImpaye) > this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMaximum))
                    {
                        strRelevesRelancesArg.bExisteLigne = false;
                        bImprimerMessageAvecApercu = true;
                        this.AddMessageErreurMontantMinMaxOnJournal(ref strRelevesRelancesArg, false);
                    }
                }
            }
            if (strRelevesRelancesArg.bExisteLigne == true)
            {
                // Any value other than 1 or 2 keeps the account, as 3 does.
                switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixRechClientDebiteurCrediteur)
                {
                    case 3:
                        // 'Sans limitation
                        break;
                    // The debtor search rejects an unpaid total of 0 or less, so a balanced
                    // account is dropped. The creditor search below rejects only totals above 0,
                    // so a balanced account is kept.
                    case 1:
                        // 'Rech le client débiteur
                        if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantImpaye) <= 0)
                        {
                            strRelevesRelancesArg.bExisteLigne = false;
                            if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                            {
                                bImprimerMessageAvecApercu = true;
                                szMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                                szMessageLocal = szMessageLocal + "Option 'Rechercher les clients débiteurs' activée. ";
                                szMessageLocal = szMessageLocal + "Ce client est créditeur de ";
                                szMessageLocal = szMessageLocal + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                szMessageLocal = szMessageLocal + ' ' + this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s." + Strings.Space(1);
                                szMessageLocal = szMessageLocal + this.szMsgErrMontantNePasRelancer(ref strRelevesRelancesArg);
                                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szMessageLocal);
                            }
                        }
                        break;
                    case 2:
                        // 'Rech le client créditeur
                        if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantImpaye) > 0)
                        {
                            strRelevesRelancesArg.bExisteLigne = false;
                            if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                            {
                                bImprimerMessageAvecApercu = true;
                                szMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                                szMessageLocal = szMessageLocal + "Option 'Rechercher les clients créditeurs' activée. ";
                                szMessageLocal = szMessageLocal + "Ce client est débiteur de ";
                                szMessageLocal = szMessageLocal + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                szMessageLocal = szMessageLocal + ' ' + this.ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s." + Strings.Space(1);
                                szMessageLocal = szMessageLocal + this.szMsgErrMontantNePasRelancer(ref strRelevesRelancesArg);
                                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szMessageLocal);
                            }
                        }
                        break;
                }
            }
            // Information dans Journal uniquement s'il n'y a pas eu un message montant min/max, debit/credit, et s'il y a bien utilisation de la notion "ligne comptable ne pas relancer"...
            if (bImprimerMessageAvecApercu == false && (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true) && (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) != 0))
            {
                // The message is just the account prefix followed by the do-not-remind total.
                szMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                szMessageLocal = szMessageLocal + this.szMsgErrMontantNePasRelancer(ref strRelevesRelancesArg);
                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szMessageLocal);
            }
            // Ecrire la premiere ligne en temp + les lignes comptables
            if (strRelevesRelancesArg.bExisteLigne == true && strRelevesRelancesArg.bClientWithLignePriseEnCompte == true)
            {
                // The summary row is written before the second pass, so it carries the totals of
                // the first pass. The second pass then adds one Ter row and one Til row for each
                // line it keeps.
                this.TransfRelevesRelancesInTempRelevesRelances(ref strRelevesRelancesArg);
                this.ParcourirLignesComptablesDeuxiemeFois(ref strRelevesRelancesArg);
                // Mettre à jour la date de dernière relance dans la table CompteExercice
                if (strRelevesRelancesArg.strRelevesRelancesXml.bMajDateDerniereRelance == true)
                {
                    // The edition date is written to cpxDateRelanceSQL in the CompteExercice table
                    // itself, not in a temporary table, whether or not anything is printed later.
                    this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxDateRelanceSQL, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition);
                    ((ADODB._Recordset)strRelevesRelancesArg.rcdCpxADO).Update(Missing.Value, Missing.Value);
                }
            }
        }

        /// <summary>
        /// True when the detail view returns any row for this user, application and optional mailed
        /// account. It is used to check that there is something to print.
        /// </summary>
        public bool bCountEnregInViewTempEditRelance02(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bRenvbCountEnregInViewTempEditRelance02Local = default(bool);
            ADODB.Recordset rcdDetLocal;
            string szQryLocal;

            rcdDetLocal = new ADODB.Recordset();
            // The same detail query as reports 1 to 5 in
            // LancerEditerRelevesRelancesWithStruRelevesRelances, so the answer matches what those
            // reports would read.
            szQryLocal = this.RenvQryForRpt01.szQryRptViewTempEditRelance02(ref strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCompteClient, strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm, this.szRenvCodeApplicationForStruRelevesRelancesAndForm(strRelevesRelancesArg.strArg));
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDetLocal, szQryLocal, strRelevesRelancesArg.strArg);
            if (((ADODB._Recordset)rcdDetLocal).RecordCount > 0)
            {
                bRenvbCountEnregInViewTempEditRelance02Local = true;
            }
            else
            {
                bRenvbCountEnregInViewTempEditRelance02Local = false;
            }
            // The recordset is closed before returning in both cases.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdDetLocal);
            return bRenvbCountEnregInViewTempEditRelance02Local;
        }
    }
}
