/*
 * Handles one account of the entity's exercise during preparation, with all state carried in the
 * shared StruRelevesRelances structure. bRechTesterOneCompte decides whether the current account
 * (cpxCompte of rcdCpxADO) is kept: it must exist as a dossier and match the responsable and
 * expert filters. The accounting line queries select the account's unlettered lines in the
 * exercise, optionally capped by date and optionally leaving out lines flagged not to be reminded.
 * ParcourirLignesComptablesDeuxiemeFois reads those lines and passes each to
 * PriseEnCompteLigneComptable. That method looks up the invoice, applies the group, due date and
 * invoice date filters, and then PriseEnCompteFacture adds debits and credits to the running
 * totals. Only lines still marked bLigneComptableOK are transferred to TempEditRelance, and the
 * client flags set along the way build up over the whole pass.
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
using BillingDAO.Forms;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        // Préparer Relevés et relances

        private bool bRechTesterOneCompte(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // The account is kept by default. It is dropped if it is not found as a dossier, or if
            // a responsable or expert filter is set and does not match.
            bool bRechTesterOneCompteLocal = default(bool);
            string szErrMessageLocal;
            Tables.TableCollaborateurs strColLocal;

            strColLocal = new Tables.TableCollaborateurs();

            bRechTesterOneCompteLocal = true;
            // The dossier is searched by the entity's dossier code and the current account number.
            // When it is missing, an error is logged only if the account still has unlettered
            // lines (lines flagged not to be reminded count too), or when bAfficherAllErrors asks
            // for every error.
            if (this.ClassesDAO.RechEnregTables.bRechEnregDosCodeDossierWithDccCompte(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strDos, strRelevesRelancesArg.strDosEntite.vszDosCodeDossier, this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte)) == false)
            {
                bRechTesterOneCompteLocal = false;
                if (this.bExisteEcrituresNonLettrees(ref strRelevesRelancesArg) == true)
                {
                    szErrMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                    szErrMessageLocal = szErrMessageLocal + "Il n'existe pas comme dossier. Il a des écritures non lettrées.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szErrMessageLocal);
                }
                else if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                {
                    szErrMessageLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                    szErrMessageLocal = szErrMessageLocal + "Il n'existe pas comme dossier.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szErrMessageLocal);
                }
            }
            else
            {
                // The dossier data is loaded before the filters, which then compare values held in
                // strDos and strDop.
                this.bRechEnregDossierDossierReleves(ref strRelevesRelancesArg);
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeResponsableDossier) == false)
                {
                    // Both sides go through szNullVide before the comparison. A dossier whose
                    // responsable differs from the requested code is dropped without an error
                    // message.
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosResponsableDossier) != this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeResponsableDossier))
                    {
                        bRechTesterOneCompteLocal = false;
                    }
                }
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeExpertComptable) == false)
                {
                    // The signing expert's collaborator number is taken from strDop. The
                    // collaborator is read into a local structure and compared by code with the
                    // requested expert; a mismatch drops the account silently.
                    strColLocal.vlColNoEnreg = strRelevesRelancesArg.strDop.vlDopNoEnregColExpertComptableSignataire;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strRelevesRelancesArg.strArg, strColLocal);
                    if (this.ClassesDAO.CopyLibrary.szNullVide(strColLocal.vszColCodeCollabo) != this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeExpertComptable))
                    {
                        bRechTesterOneCompteLocal = false;
                    }
                }
            }
            return bRechTesterOneCompteLocal;
        }

        /// <summary>
        /// Builds the query for the lines of the current account in the entity's exercise, joined
        /// to Journaux so the exercise can be filtered. bPrendreNePasRelancerArg true keeps lines
        /// flagged ligPasRelancer; false requires that flag to be null or 0. Lines are returned in
        /// ligDate order.
        /// </summary>
        private string szRenvQryLignesComptables(ref StruRelevesRelances strRelevesRelancesArg, bool bPrendreNePasRelancerArg)
        {
            string szRenvQryLignesComptablesLocal;
            string szQryLocal;

            szQryLocal = "Select Lig01.* From " + EnumNomTableSqlValbedor016.LignesComptables + " As Lig01 ";
            szQryLocal = szQryLocal + " Inner Join " + EnumNomTableSqlValbedor016.Journaux + " As jou01 On (Jou01.jouNoEnreg = Lig01.ligNoEnregJou) ";
            szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + "jouNoEnregExe = ";
            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strExeEntite.vlExeNoEnreg, false);
            szQryLocal = szQryLocal + " And ligCompte = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte), false);
            // A line counts as unlettered when ligLettrage is null, empty or '0'.
            szQryLocal = szQryLocal + " And (IsNull(" + EnumTable07VALBEDOR016LignesComptables_V1_9_2_3.ligLettrage + ", '') = '' Or " + EnumTable07VALBEDOR016LignesComptables_V1_9_2_3.ligLettrage + " = '0')";
            // PribeRel 001100 - Début
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateLigneComptableMaximum) == false)
            {
                // The maximum line date is inclusive (<=) and is applied only when set.
                szQryLocal = szQryLocal + " And " + EnumTable07VALBEDOR016LignesComptables_V1_9_2_3.ligDate + " <= " + this.ClassesDAO.Library.szRenvDateHeureSQL(strRelevesRelancesArg.strRelevesRelancesXml.vDateLigneComptableMaximum, true, false);
            }
            // PribeRel 001100 - Fin
            if (bPrendreNePasRelancerArg == false)
            {
                // PribeRel 001318
                szQryLocal = szQryLocal + " And IsNull(Lig01." + EnumTable07VALBEDOR016LignesComptables_V1_9_2_3.ligPasRelancer + ", 0) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            }
            szQryLocal = szQryLocal + " Order By Lig01." + EnumTable07VALBEDOR016LignesComptables_V1_9_2_3.ligDate;

            szRenvQryLignesComptablesLocal = szQryLocal;

            return szRenvQryLignesComptablesLocal;
        }

        /// <summary>
        /// Choice 1 builds the query without flagged lines, while choices 2 and 3 keep them so that
        /// PriseEnCompteFacture can total them. Any other value returns an empty string.
        /// </summary>
        private string szRenvQryLignesComptablesWithChoixLigNePasRelancer(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvQryLignesComptablesWithChoixLigNePasRelancerLocal = default(string);

            szRenvQryLignesComptablesWithChoixLigNePasRelancerLocal = "";
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixLigNePasRelancer)
            {
                case 1:
                    // 'Prendre en compte
                    szRenvQryLignesComptablesWithChoixLigNePasRelancerLocal = this.szRenvQryLignesComptables(ref strRelevesRelancesArg, false);
                    break;
                case 2:
                // 'Exclure
                case 3:
                    // 'Voir dans total à relancer
                    szRenvQryLignesComptablesWithChoixLigNePasRelancerLocal = this.szRenvQryLignesComptables(ref strRelevesRelancesArg, true);
                    break;
            }
            return szRenvQryLignesComptablesWithChoixLigNePasRelancerLocal;
        }

        /// <summary>
        /// The query here always includes flagged lines, so an account whose only open lines are
        /// flagged still counts as having unlettered entries. The local recordset is closed before
        /// the result is returned.
        /// </summary>
        private bool bExisteEcrituresNonLettrees(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bExisteEcrituresNonLettreesLocal;
            ADODB.Recordset rcdLigLocal;
            string szQryLocal;

            rcdLigLocal = new ADODB.Recordset();
            // Lignes comptables non lettrées, y compris celles marquées 'Ne pas relancer'
            szQryLocal = this.szRenvQryLignesComptables(ref strRelevesRelancesArg, true);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLigLocal, szQryLocal, strRelevesRelancesArg.strArg);
            if (((ADODB._Recordset)rcdLigLocal).RecordCount > 0)
            {
                bExisteEcrituresNonLettreesLocal = true;
            }
            else
            {
                bExisteEcrituresNonLettreesLocal = false;
            }
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdLigLocal);
            return bExisteEcrituresNonLettreesLocal;
        }

        /// <summary>
        /// Second reading of the lines. Setting bPremierelectureLignesComptables to false makes
        /// PriseEnCompteFacture reject flagged lines under choice 2. The per-client flags are reset
        /// here, so they describe this pass only.
        /// </summary>
        private void ParcourirLignesComptablesDeuxiemeFois(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bSortirLocal;
            string szQryLocal;

            strRelevesRelancesArg.bPremierelectureLignesComptables = false;
            strRelevesRelancesArg.bExisteLigne = false;
            strRelevesRelancesArg.bClientWithFactureExiste = false;
            strRelevesRelancesArg.bClientWithFactureExisteDansGroupe = false;
            strRelevesRelancesArg.bClientWithLignePriseEnCompte = false;

            bSortirLocal = false;
            szQryLocal = this.szRenvQryLignesComptablesWithChoixLigNePasRelancer(ref strRelevesRelancesArg);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdLigADO, szQryLocal, strRelevesRelancesArg.strArg);
            // With no rows nothing is transferred and bExisteLigne stays false; the recordset is
            // closed in both cases.
            if (((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).MoveFirst();
                bSortirLocal = false;
                while (bSortirLocal == false)
                {
                    if (((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).EOF == false)
                    {
                        this.ClassesDAO.RensStructTables.RensStruTableLignesComptables(strRelevesRelancesArg.rcdLigADO, strRelevesRelancesArg.strLig);
                        strRelevesRelancesArg.bExisteLigne = true;
                        // bExisteLigne is set for every line read, before the filters, so a client
                        // whose lines are all rejected still counts as having lines.
                        this.PriseEnCompteLigneComptable(ref strRelevesRelancesArg);
                        if (strRelevesRelancesArg.bLigneComptableOK == true)
                        {
                            this.TransfRelevesRelancesInTempEditRelance(ref strRelevesRelancesArg);
                        }
                        ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).MoveNext();
                    }
                    else
                    {
                        bSortirLocal = true;
                    }
                }
            }
            //Fermer le RecordSet
            ((ADODB._Recordset)strRelevesRelancesArg.rcdLigADO).Close();
        }

        /// <summary>
        /// Decides whether the current line is kept (bLigneComptableOK) and, if it is, adds its
        /// amount. The invoice search needs a piece number. The line starts as accepted once the
        /// search is done, and each later filter can reject it and log the reason against the line.
        /// </summary>
        private void PriseEnCompteLigneComptable(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bFactureTrouveeLocal;
            string szQryLocal;
            ADODB.Recordset rcdDccLocal;
            bool bSortirLocal;
            Tables.TableDossiers strDosLocal;
            Tables.TableGroupes strGrpLocal;
            Tables.TableGroupeAutre strGraLocal;

            rcdDccLocal = new ADODB.Recordset();
            strDosLocal = new Tables.TableDossiers();
            strGrpLocal = new Tables.TableGroupes();
            strGraLocal = new Tables.TableGroupeAutre();

            bFactureTrouveeLocal = false;
            strRelevesRelancesArg.bFactureExiste = false;
            strRelevesRelancesArg.bLigneComptableOK = false;
            strRelevesRelancesArg.bFactureExisteDansGroupe = false;
            if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strLig.vszLigPiece) != "")
            {
                // In single-dossier mode only the dossier already in strDos is searched. Otherwise
                // every dossier tied to the account through DossierCompteClient under this entity
                // is tried.
                if (strRelevesRelancesArg.strRelevesRelancesXml.bUnCompteClientPlusieursDossiers == false)
                {
                    bFactureTrouveeLocal = this.bRechRechFactureRelevesRelanceOneDossier(ref strRelevesRelancesArg, ref strRelevesRelancesArg.strDos);
                }
                else
                {
                    // Dos01 is the client dossier and Dos02 the entity dossier in
                    // DossierCompteClient. Results are ordered by client dossier code, and the
                    // loop stops at the first dossier whose invoice search succeeds.
                    szQryLocal = "Select Dos01.* From " + EnumNomTableSqlValbedor016.Dossiers + " As Dos01 ";
                    szQryLocal = szQryLocal + " Inner Join " + EnumNomTableSqlValbedor016.DossierCompteClient + " As Dcc01 On (Dos01." + EnumTable09VALBEDOR016Dossiers_V1_1_2.dosNoEnreg + " = Dcc01." + EnumTable25VALBEDOR016DossierCompteClient_V1_0_1_1.dccNoEnregDosDossier + ")";
                    szQryLocal = szQryLocal + " Inner Join " + EnumNomTableSqlValbedor016.Dossiers + " As Dos02 On (Dos02." + EnumTable09VALBEDOR016Dossiers_V1_1_2.dosNoEnreg + " = Dcc01." + EnumTable25VALBEDOR016DossierCompteClient_V1_0_1_1.dccNoEnregDosEntite + ")";
                    szQryLocal = szQryLocal + Strings.Space(1) + "Where" + Strings.Space(1) + "Dcc01.dccCompte = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte), false);
                    szQryLocal = szQryLocal + " And Dos02." + EnumTable09VALBEDOR016Dossiers_V1_1_2.dosCodeDossier + " = " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strDosEntite.vszDosCodeDossier, false);
                    szQryLocal = szQryLocal + " Order By Dos01." + EnumTable09VALBEDOR016Dossiers_V1_1_2.dosCodeDossier;
                    this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDccLocal, szQryLocal, strRelevesRelancesArg.strArg);
                    if (((ADODB._Recordset)rcdDccLocal).RecordCount > 0)
                    {
                        ((ADODB._Recordset)rcdDccLocal).MoveFirst();
                        bSortirLocal = false;
                        while (bSortirLocal == false && bFactureTrouveeLocal == false)
                        {
                            if (((ADODB._Recordset)rcdDccLocal).EOF == false)
                            {
                                this.ClassesDAO.RensStructTables.RensStruTableDossiers(rcdDccLocal, strDosLocal);
                                bFactureTrouveeLocal = this.bRechRechFactureRelevesRelanceOneDossier(ref strRelevesRelancesArg, ref strDosLocal);
                                ((ADODB._Recordset)rcdDccLocal).MoveNext();
                            }
                            else
                            {
                                bSortirLocal = true;
                            }
                        }
                    }
                    this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdDccLocal);
                }
            }
            else
            {
                // Without a piece number no invoice is searched, and the invoice, print and
                // schedule structures are handed to the RazStructTables methods before the filters
                // read them.
                this.RazStructTables.RazStruTableFactures(strRelevesRelancesArg.strFac);
                this.RazStructTables.RazStruTableFactureImpr(strRelevesRelancesArg.strFai);
                this.RazStructTables.RazStruTableFactureEcheancier(strRelevesRelancesArg.strFae);
            }
            // Gérer message
            if (bFactureTrouveeLocal == false && this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strLig.vszLigPiece) != "")
            {
                // The message is logged only when a piece number was given and no invoice was
                // found. The dossier name and code are added only in single-dossier mode, since in
                // multi-dossier mode several dossiers were tried.
                szQryLocal = "La facture correspondant au numéro de pièce n'a pas été trouvée.";
                if (strRelevesRelancesArg.strRelevesRelancesXml.bUnCompteClientPlusieursDossiers == false)
                {
                    szQryLocal = szQryLocal + Strings.Space(1) + "Dossier de recherche : " + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosNomDossier);
                    szQryLocal = szQryLocal + Strings.Space(1) + "(" + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosCodeDossier) + ").";
                }
                this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szQryLocal);
            }
            // Prise en compte de la ligne comptable
            strRelevesRelancesArg.bLigneComptableOK = true;
            // Gérer le groupe
            if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation) != "")
            {
                // The group filter applies only when a billing group code is requested.
                // bFactureExiste is reset at the top of this method and left to the invoice
                // search. With an invoice, its group must match; without one, the line is kept
                // only if bRegrpSansNoPiece is set.
                if (strRelevesRelancesArg.bFactureExiste == true)
                {
                    strGrpLocal.vlGrpNoEnreg = strRelevesRelancesArg.strFac.vlFacNoEnregGrp;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strRelevesRelancesArg.strArg, strGrpLocal, strGraLocal);
                    // The group codes are compared case-insensitively: 'abc' and 'ABC' match.
                    if (Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation)) != Strings.UCase(this.ClassesDAO.CopyLibrary.szNullVide(strGrpLocal.vszGrpCodeGroupe)))
                    {
                        strRelevesRelancesArg.bLigneComptableOK = false;
                        szQryLocal = "Groupe de facturation précisé (";
                        szQryLocal = szQryLocal + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation);
                        szQryLocal = szQryLocal + ") est différent de celui de la facture (";
                        szQryLocal = szQryLocal + this.ClassesDAO.CopyLibrary.szNullVide(strGrpLocal.vszGrpCodeGroupe);
                        szQryLocal = szQryLocal + "). ligne comptable non retenue";
                        this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szQryLocal);
                    }
                    else
                    {
                        strRelevesRelancesArg.bFactureExisteDansGroupe = true;
                    }
                }
                else
                {
                    // Selon case a cocher "regrouper les reglements sans nopiece" et case cocher dos autre cabinet facturateur
                    if (strRelevesRelancesArg.strRelevesRelancesXml.bRegrpSansNoPiece == false)
                    {
                        strRelevesRelancesArg.bLigneComptableOK = false;
                        szQryLocal = "La facture n'existe pas et case 'Regroupement des règlements sans numéro de ";
                        szQryLocal = szQryLocal + "pièce' décochée : ligne comptable non retenue.";
                        this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szQryLocal);
                    }
                }
            }

            // Vérif date échéance
            if (strRelevesRelancesArg.bLigneComptableOK == true)
            {
                // Due date filter: the limit is vDateLimiteEcheance moved back by
                // vlfDelaiReglement days. For example, a limit of 31 March with a delay of 30
                // gives 1 March. The line is rejected when iCompDate of the invoice due date and
                // that limit is negative; the journal message reads this as a due date later than
                // the limit.
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strFac.vFacDateEcheance) == false)
                {
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateLimiteEcheance) == false)
                    {
                        DateTime ddDateRelLocal;
                        // The cast needs vDateLimiteEcheance to hold a boxed DateTime whenever it
                        // is not null.
                        ddDateRelLocal = (DateTime)strRelevesRelancesArg.strRelevesRelancesXml.vDateLimiteEcheance;
                        if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfDelaiReglement) != 0)
                        {
                            ddDateRelLocal = ddDateRelLocal.AddDays(this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfDelaiReglement) * -1);
                        }
                        if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFac.vFacDateEcheance, ddDateRelLocal) < 0)
                        {
                            strRelevesRelancesArg.bLigneComptableOK = false;
                            szQryLocal = "La date d'échéance de la facture (";
                            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strFac.vFacDateEcheance);
                            szQryLocal = szQryLocal + ") est supérieure à la date limite d'échéance (";
                            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvoieDatePourExportXML(ddDateRelLocal);
                            szQryLocal = szQryLocal + ") : ligne comptable non retenue.";
                            this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szQryLocal);
                        }
                    }
                }
                // Vérif date facture
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strFac.vFacDate) == false)
                {
                    // The invoice date check uses the same iCompDate rule against
                    // vDateFactureMaximum, with no delay applied. Both date checks run only when
                    // the invoice field and the limit are both set.
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateFactureMaximum) == false)
                    {
                        if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFac.vFacDate, strRelevesRelancesArg.strRelevesRelancesXml.vDateFactureMaximum) < 0)
                        {
                            strRelevesRelancesArg.bLigneComptableOK = false;
                            szQryLocal = "La date de la facture (";
                            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strFac.vFacDate);
                            szQryLocal = szQryLocal + ") est supérieure à la date de facture maximum : ";
                            szQryLocal = szQryLocal + "ligne comptable non retenue.";
                            this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szQryLocal);
                        }
                    }
                }
            }

            // Amounts are added only for lines still accepted after the filters, and
            // PriseEnCompteFacture can still reject flagged lines.
            if (strRelevesRelancesArg.bLigneComptableOK == true)
            {
                // Prise en compte du montant
                this.PriseEnCompteFacture(ref strRelevesRelancesArg);
            }
            // bFactureExistee
            if (strRelevesRelancesArg.bFactureExiste == true)
            {
                // These client-level flags are only ever set to true here and are reset only in
                // ParcourirLignesComptablesDeuxiemeFois, so a single line with an invoice marks
                // the whole client, even if that line was rejected.
                strRelevesRelancesArg.bClientWithFactureExiste = true;
            }
            if (strRelevesRelancesArg.bFactureExisteDansGroupe == true)
            {
                strRelevesRelancesArg.bClientWithFactureExisteDansGroupe = true;
            }
        }

        /// <summary>
        /// The debit and the credit are handled independently, so a line with both runs both
        /// branches. For flagged lines, choice 1 rejects the line. Choice 2 adds the debit to
        /// vlfMontantPasRelancer (or subtracts the credit) and rejects the line on the second
        /// reading. Choice 3 makes the same total change and also counts the amount normally. For
        /// example, a flagged debit of 100 under choice 3 raises vlfMontantPasRelancer by 100 and
        /// goes through the schedule as well.
        /// </summary>
        private void PriseEnCompteFacture(ref StruRelevesRelances strRelevesRelancesArg)
        {
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit) != 0)
            {
                // PribeRel 001318
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRelevesRelancesArg.strLig.viLigPasRelancer))
                {
                    switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixLigNePasRelancer)
                    {
                        case 1:
                            // 'Prendre en compte
                            strRelevesRelancesArg.bLigneComptableOK = false;
                            break;
                        case 2:
                            // 'Exclure
                            strRelevesRelancesArg.vlfMontantPasRelancer = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit);
                            if (strRelevesRelancesArg.bPremierelectureLignesComptables == false)
                            {
                                strRelevesRelancesArg.bLigneComptableOK = false;
                            }
                            break;
                        case 3:
                            // 'Voir dans total
                            strRelevesRelancesArg.vlfMontantPasRelancer = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit);
                            this.PriseEnCompteFactureEcheancier(ref strRelevesRelancesArg);
                            break;
                    }
                }
                else
                {
                    this.PriseEnCompteFactureEcheancier(ref strRelevesRelancesArg);
                }
            }
            // Credits go through the same rules as debits, with the opposite sign on
            // vlfMontantPasRelancer, and are counted by PrendreEnCompteLigneWithCredit.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit) != 0)
            {
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRelevesRelancesArg.strLig.viLigPasRelancer))
                {
                    switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixLigNePasRelancer)
                    {
                        case 1:
                            // 'Prendre en compte
                            strRelevesRelancesArg.bLigneComptableOK = false;
                            break;
                        case 2:
                            // 'Exclure
                            strRelevesRelancesArg.vlfMontantPasRelancer = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) - this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit);
                            if (strRelevesRelancesArg.bPremierelectureLignesComptables == false)
                            {
                                strRelevesRelancesArg.bLigneComptableOK = false;
                            }
                            break;
                        case 3:
                            // 'Voir dans total
                            strRelevesRelancesArg.vlfMontantPasRelancer = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) - this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit);
                            this.PrendreEnCompteLigneWithCredit(ref strRelevesRelancesArg);
                            break;
                    }
                }
                else
                {
                    this.PrendreEnCompteLigneWithCredit(ref strRelevesRelancesArg);
                }
            }
        }

        /// <summary>
        /// Works out the amount due for a debit line from the invoice's payment schedule, read in
        /// due date order. Without a schedule the whole debit counts. If the last (latest)
        /// instalment gives iCompDate &gt;= 0 against vDateEdition, the whole debit also counts.
        /// Otherwise every instalment is summed into three buckets before the amount is chosen.
        /// </summary>
        private void PriseEnCompteFactureEcheancier(ref StruRelevesRelances strRelevesRelancesArg)
        {
            bool bFinLocal;
            double dMontantFace01Local;
            double dMontantFace02Local;
            double dMontantFace03Local;
            double dMontantEcheanceLocal;
            double dMontantDUDateRelanceLocal;
            string szQryLocal;
            string szMessageLocal;
            StruArg strArgLocal = new StruArg(this.ArgumentsDAO, this.ClassesDAO);

            strArgLocal.Initialize();
            // Echeancier
            szQryLocal = "Select * From " + EnumNomTableSqlValbedor016.FactureEcheancier + " Where faeNoEnregFac = ";
            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strFac.vlFacNoEnreg, false);
            // PribeRel 001196 - Début
            szQryLocal = szQryLocal + " Order By faeDateEcheance";
            // PribeRel 001196 - Fin
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRelevesRelancesArg.rcdFaeADO, szQryLocal, strRelevesRelancesArg.strArg);
            if (((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).RecordCount > 0)
            {
                ((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).MoveLast();
                this.ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(strRelevesRelancesArg.rcdFaeADO, strRelevesRelancesArg.strFae);
                // Only the last row is read first. The full walk over the schedule happens only
                // when that last instalment fails the edition date test.
                if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFae.vFaeDateEcheance, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition) >= 0)
                {
                    this.PriseEnCompteOneFactureAvecDebit(ref strRelevesRelancesArg, this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit));
                }
                else
                {
                    if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
                    {
                        szMessageLocal = "Prise en compte de l'échéancier pour cette facture.";
                        this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szMessageLocal);
                    }
                    ((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).MoveFirst();
                    // Face01 sums the instalments that pass the edition date test. Face02 sums
                    // those whose due date compares as greater than the line date. Face03 sums the
                    // remaining ones that still pass the edition date test.
                    dMontantFace01Local = 0;
                    dMontantFace02Local = 0;
                    dMontantFace03Local = 0;
                    bFinLocal = false;
                    while (bFinLocal == false)
                    {
                        if (((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).EOF == false)
                        {
                            // Les echeances autres que celle du montant restant du :
                            this.ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(strRelevesRelancesArg.rcdFaeADO, strRelevesRelancesArg.strFae);
                            // Montant du de la facture à la date du relevé
                            if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFae.vFaeDateEcheance, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition) >= 0)
                            {
                                dMontantFace01Local = dMontantFace01Local + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strFae.vlfFaeMontantTTC);
                            }
                            // Montant du à postériori de la ligne comptable
                            if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFae.vFaeDateEcheance, strRelevesRelancesArg.strLig.vLigDate) > 0)
                            {
                                dMontantFace02Local = dMontantFace02Local + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strFae.vlfFaeMontantTTC);
                            }
                            else
                            {
                                // Montant du à antérieur de la ligne comptable, mais supérieur à la date de relevé
                                if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFae.vFaeDateEcheance, strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition) >= 0)
                                {
                                    dMontantFace03Local = dMontantFace03Local + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strFae.vlfFaeMontantTTC);
                                }
                            }
                            ((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).MoveNext();
                        }
                        else
                        {
                            bFinLocal = true;
                        }
                    }
                    // When the invoice date differs from the line date, the amount comes from the
                    // FactureImpr total. When the dates compare equal, Face01 alone is used.
                    if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.strFac.vFacDate, strRelevesRelancesArg.strLig.vLigDate) != 0)
                    {
                        // Montant du normal via les données calculées
                        // Il n'y a pas d'échéancier : on utilise les données calculées FactureImpr
                        if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRelevesRelancesArg.strFac.viFacDatasCalculeesRenseignees) == false)
                        {
                            strArgLocal = strRelevesRelancesArg.strArg;
                            // Calculated data is computed for this one invoice only when
                            // viFacDatasCalculeesRenseignees is false, so the FactureImpr lookup
                            // below can find it.
                            this.ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(strArgLocal, false, false, true, ImprModeleFactAndMP100.EnumLoadFileXml.Yes, true, strRelevesRelancesArg.strFac.vlFacNoEnreg);
                        }
                        strRelevesRelancesArg.strFai.vlFaiNoEnregFac = strRelevesRelancesArg.strFac.vlFacNoEnreg;
                        // If FactureImpr is still missing, a message is logged and the full debit
                        // is used as a fallback.
                        if (this.ClassesDAO.RechEnregTables.bRechEnregTableFactureImprWithNoEnregFac(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strFai) == false)
                        {
                            szMessageLocal = "Facture avec échéancier : impossible de rechercher les données calculées de la facture. ";
                            szMessageLocal = szMessageLocal + "Montant de la ligne comptable pris en compte.";
                            this.AddMessageErreurLigneComptableOnJournal(ref strRelevesRelancesArg, ref szMessageLocal);
                            this.PriseEnCompteOneFactureAvecDebit(ref strRelevesRelancesArg, this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit));
                        }
                        else
                        {
                            // Montant total facture
                            dMontantEcheanceLocal = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strFai.vlfFaiMontantTotalTTC) - dMontantFace02Local;
                            // Montant relevés/relances
                            dMontantDUDateRelanceLocal = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit) - dMontantEcheanceLocal;

                            // A result of exactly zero records nothing, so lNombreFactures is not
                            // incremented for this line.
                            if (dMontantDUDateRelanceLocal + dMontantFace03Local != 0)
                            {
                                this.PriseEnCompteOneFactureAvecDebit(ref strRelevesRelancesArg, dMontantDUDateRelanceLocal + dMontantFace03Local);
                            }
                        }
                    }
                    else
                    {
                        this.PriseEnCompteOneFactureAvecDebit(ref strRelevesRelancesArg, dMontantFace01Local);
                    }
                }
            }
            else
            {
                this.PriseEnCompteOneFactureAvecDebit(ref strRelevesRelancesArg, this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit));
            }
            //Fermer le RecordSet
            ((ADODB._Recordset)strRelevesRelancesArg.rcdFaeADO).Close();
        }

        /// <summary>
        /// vlfMontantFacture builds up across lines, while vlfMontantFactureDebit holds only this
        /// call's amount and lNombreFactures goes up by one. vDatePremiereFacture is replaced when
        /// iCompDate of the stored date and the line date is positive.
        /// </summary>
        private void PriseEnCompteOneFactureAvecDebit(ref StruRelevesRelances strRelevesRelancesArg, double lfMontantDuArg)
        {
            strRelevesRelancesArg.bClientWithLignePriseEnCompte = true;
            strRelevesRelancesArg.vlfMontantFacture = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantFacture) + lfMontantDuArg;
            strRelevesRelancesArg.vlfMontantFactureDebit = lfMontantDuArg;
            strRelevesRelancesArg.lNombreFactures = strRelevesRelancesArg.lNombreFactures + 1;
            // Date première facture
            if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.vDatePremiereFacture, strRelevesRelancesArg.strLig.vLigDate) > 0)
            {
                strRelevesRelancesArg.vDatePremiereFacture = strRelevesRelancesArg.strLig.vLigDate;
            }
        }

        /// <summary>
        /// vlfMontantReglement builds up the credit of each accepted credit line.
        /// vDateDernierReglement is replaced under the same iCompDate &gt; 0 rule used for the
        /// first invoice date.
        /// </summary>
        private void PrendreEnCompteLigneWithCredit(ref StruRelevesRelances strRelevesRelancesArg)
        {
            strRelevesRelancesArg.bClientWithLignePriseEnCompte = true;
            strRelevesRelancesArg.vlfMontantReglement = this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantReglement) + this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit);
            // Date Dernier Règlement
            if (this.ClassesDAO.CopyLibrary.iCompDate(strRelevesRelancesArg.vDateDernierReglement, strRelevesRelancesArg.strLig.vLigDate) > 0)
            {
                strRelevesRelancesArg.vDateDernierReglement = strRelevesRelancesArg.strLig.vLigDate;
            }
        }
    }
}
