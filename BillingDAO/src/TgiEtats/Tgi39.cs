/*
 * Builds a client aged balance: for each client account picked by the report filters, it sums the
 * account's ledger lines into four age buckets and writes one row per account into the
 * TempBalanceAgee temporary table, which a report viewer can then show. Both public entry points
 * go through RemplitTableTempBalanceAgee, which opens the database, fixes the lettrage and journal
 * options, computes the reference date and three boundary dates, and then loops over
 * entity/account pairs. All working state travels in one StruTempsDuSite passed by ref: the open
 * recordsets, the current entity, exercise and account, the running bucket totals and the temp-row
 * counter, so each step reads what the step before left there. The boundary dates must exist
 * before the loop starts, and the entity/exercise lookup must run before an account's lines are
 * read. Errors are recorded and transferred only when bEcrireDansTjo is set; the StruTbaTbq entry
 * point sets it and the StruTempsDuSite entry point clears it.
 */
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;
using StruTempsDuSite = BillingDAO.ConstantsTypes.StruTempsDuSite;
using BillingCore = CalneLia.BillingCore;


namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Per-run data lives in the StruTempsDuSite passed by ref to each method; the instance itself
    /// only keeps the collaborators set in the constructor.
    /// </summary>
    public class Tgi39
    {
        /// <summary>
        /// These are set once by the constructor and used by every method: ArgumentsDAO for the
        /// status-line and main-window calls, ClassesDAO for all database, lookup and formatting
        /// library calls.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        public Tgi39(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                     BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Both helpers are built here from the same arguments; RazStructTables is what
            // RechCompteAndExerciceForBalanceAgeeOrGrandLivre uses to reset the account structure
            // when no exercise number is set.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
        }

        //---------------------------------------------------------------------------
        // Ajoute un enregistrement temporaire pour l'état
        //---------------------------------------------------------------------------

        private void AddOneEnregOnTempBalanceAgee(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // S'il n'y a pas de données existantes ou s'il y a un montant dans n'importe
            // quelle tranche, on voie l'enregistrement dans la table temporaire.            
            if (strTempsDuSiteArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL == "XL"
                || strTempsDuSiteArg.strTotauxBalAgee.lfMontantTotal != 0)
            {
                // The counter is incremented before the insert, so row numbers run 1, 2, 3 within
                // one fill, because RemplitTableTempBalanceAgeeBoucleComptes resets it to 0 before
                // its loop. Rows are written only when the output choice is XL or the total is
                // non-zero. An account whose buckets cancel out, for example 50 under 30 days and
                // -50 over 90 days, has a total of 0 and is skipped unless the output is XL.
                strTempsDuSiteArg.lNoEnregTpa = strTempsDuSiteArg.lNoEnregTpa + 1;
                
                // AddNewRecordSetRcdDest starts a row on strRcdDestTpa, which the loop routine
                // readies before any call. It pairs with UpdateAfterAddNewRecordSetRcdDest at the
                // end, and all the field setters must stay between those two calls.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTpa, strTempsDuSiteArg.strArg);
                
                // The same vszCodeApplicationForTpa written here is passed to SupprTempBalanceAgee
                // before the fill and to szRenvQryTempBalanceAgee when the report reads the table.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaCodeApplication", strTempsDuSiteArg.vszCodeApplicationForTpa);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaNoEnreg", strTempsDuSiteArg.lNoEnregTpa);
                // Entity and account values come from the lookups that
                // RechCompteAndExerciceForBalanceAgeeOrGrandLivre made for the current rcdDosMis
                // row.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaCodeEntite", strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaLibelleEntite", strTempsDuSiteArg.strDosEntite.vszDosNomDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaNumeroCompte", strTempsDuSiteArg.strCpx.vszCpxCompte);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaLibelleCompte", strTempsDuSiteArg.strCpx.vszCpxLibelle);
                // The five amounts are the totals that ReadDatasOneCompteTempBalanceAgee has just
                // summed; tpaMontantTotal is the sum of the four buckets.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaMontantInferieur30Jours", strTempsDuSiteArg.strTotauxBalAgee.lfMontantInferieur30);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaMontant30_60Jours", strTempsDuSiteArg.strTotauxBalAgee.lfMontant30_60);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaMontant60_90Jours", strTempsDuSiteArg.strTotauxBalAgee.lfMontant60_90);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaMontantSuperieur90Jours", strTempsDuSiteArg.strTotauxBalAgee.lfMontantSuperieur90);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaMontantTotal", strTempsDuSiteArg.strTotauxBalAgee.lfMontantTotal);
                // The reference date and the three boundaries are set once per run by
                // RechDatesForBalanceAgeeOrGrandLivre, so every row of a run carries the same four
                // dates.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaDateRecherche", strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaDate30Jours", strTempsDuSiteArg.strBalanceAgee.vDate30Jours);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaDate60Jours", strTempsDuSiteArg.strBalanceAgee.vDate60Jours);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTpa.rcdDest, "tpaDate90Jours", strTempsDuSiteArg.strBalanceAgee.vDate90Jours);
                
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTpa, strTempsDuSiteArg.strArg);
            }
        }
        //---------------------------------------------------------------------------
        // Renvoi la requête de sélection des données comptables ciblées sur 
        // les comptes clients pour l'entité et les dates concernées
        //---------------------------------------------------------------------------
        public string szRenvQryForRptBalanceAgeeOrGrandLivre(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Returns one row per distinct entity number and client account. DossierCompteClient
            // is inner-joined on both the entity (grpNoEnregDos) and the dossier, so missions with
            // no client-account row for that pair are dropped. Produits is not involved here; the
            // left joins make DossierSuppl, Collaborateurs, DossierZonesLibres and DossierQuatre
            // columns available to the filters below without removing rows that lack them.
            string c = "SELECT DISTINCT Missions.grpNoEnregDos, Dcc01.dccCompte ";
            c += " FROM viewMissions03 As Missions ";
            c += " INNER JOIN Dossiers ON (Missions.misNoEnregDos = Dossiers.dosNoEnreg) ";
            c += " INNER JOIN DossierCompteClient As Dcc01 ON (Missions.grpNoEnregDos = Dcc01.dccNoEnregDosEntite";
            c += " And Missions.misNoEnregDos = Dcc01.dccNoEnregDosDossier) ";
            c += " Left Join DossierSuppl On (Dossiers.dosNoEnreg = DossierSuppl.dopNoEnregDos) ";
            c += " Left Join Collaborateurs On (Collaborateurs.colNoEnreg = DossierSuppl.dopNoEnregColExpertComptableSignataire) ";
            c += " Left Join DossierZonesLibres On (Dossiers.dosNoEnreg = DossierZonesLibres.dozNoEnregDos) ";
            c += " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dossiers.dosNoEnreg) ";
            string szWhereExpertComptableSignataire,
                        szWhereProductions,
                        szWhereMission,
                        szWhereFinal;
            // Renvoi la requête Where de sélection des données comptables ciblées sur 
            // les dossiers de l'entité
            string szWhereDossier = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strTempsDuSiteArg.strFiltrePrcp01, "Dossiers");
            // Renvoi la requête Where de sélection des données comptables ciblées sur 
            // les zones libres du dossier de l'entité
            string szWhereDossierZonesLibres = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(
                                                                                    ref strTempsDuSiteArg.strFiltrePrcp01,
                                                                                    "DossierZonesLibres");
            // Renvoi la requête Where de sélection des données comptables ciblées sur 
            // les productions (Exercice, codeProduit)
            szWhereProductions = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptCriteresProduction(
                                                                        ref strTempsDuSiteArg.strFiltrePrcp01,
                                                                  "Missions", "", "",
                                                                  false, true, true,
                                                                  true, true, true, true);
            // Renvoi la requête Where de sélection des données comptables ciblées sur 
            // les missions de l'entité
            szWhereMission = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(ref strTempsDuSiteArg.strFiltrePrcp01,
                                                                                            "Missions",
                                                                                            false,
                                                                                            false,
                                                                                            false,
                                                                                            false,
                                                                                            false,
                                                                                            false,
                                                                                            false,
                                                                                            false);
            // Renvoi la requête Where de sélection des données comptables ciblées sur 
            // les Expert-Comptables signataire
            szWhereExpertComptableSignataire = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptExpertComptableSignataire(
                                                                                ref strTempsDuSiteArg.strFiltrePrcp01,
                                                                "Collaborateurs", "colCodeCollabo");
            // Complément de la requete where pour ne conserver que les enregistrements avec
            // Un compte client renseigne.
            // -> Sans intérêt si pas de compte client interrogé
            string szWhereCompteclient = "IsNull(Dcc01.dccCompte, '') <> ''";
            //
            // Contruction de la requête where pour les enregistrements secondaires concernant les dossiers
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereCompteclient) > 0)
            {
                // Because szWhereCompteclient is a non-empty literal, this branch always runs, so
                // the accumulated clause is never empty and the Where keyword below is always
                // emitted. AjoutAndSqlWhereFrm is called on the accumulated clause before each
                // piece is appended, here and in each block below.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier += szWhereCompteclient;
            }
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereDossierZonesLibres) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier += szWhereDossierZonesLibres;
            }
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereProductions) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier += szWhereProductions;
            }
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereMission) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier += szWhereMission;
            }
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereExpertComptableSignataire) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereDossier);
                szWhereDossier += szWhereExpertComptableSignataire;
            }
            //
            if (Microsoft.VisualBasic.Strings.Len(szWhereDossier) > 0)
            {
                // The leading space of " Where" separates it from the last join. The Order By
                // appended next sorts by entity first, which keeps each entity's accounts on
                // consecutive rows. RechCompteAndExerciceForBalanceAgeeOrGrandLivre reloads entity
                // and exercise only when grpNoEnregDos changes from one row to the next, so with
                // this order that reload happens once per entity.
                szWhereFinal = " Where" + Microsoft.VisualBasic.Strings.Space(1) + szWhereDossier;
            }
            else { szWhereFinal = ""; }

            // Contruction de la requête de sélection et disposition
            c = c 
                + szWhereFinal
                + Microsoft.VisualBasic.Strings.Space(1) 
                + "Order By Missions.grpNoEnregDos, Dcc01.dccCompte";
            //
            return c;
        }
        //---------------------------------------------------------------------------
        // Renvoi la requête de sélection des lignes comptables pour l'entité
        // le compte client et la date saisis
        //---------------------------------------------------------------------------
        public string szRenvQryLignesComptablesForBalanceAgeeOrGrandLivre(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Only ledger-line and journal columns are selected; Produits contributes no column
            // and is left-joined only for the journal filter below, so lines whose journal has no
            // product are kept.
            string c = "Select Lig01.*, Jou01.* From LignesComptables As Lig01 "
                        + " Inner Join Journaux As Jou01 On (Jou01.jouNoEnreg = Lig01.ligNoEnregJou) "
                        + " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Jou01.jouNoEnregPrd) ";

            // Lines are limited to the exercise and account currently held in the structure. Both
            // values are formatted into the SQL text by the library helpers, so strExeEntite and
            // strCpx must be filled before this method is called.
            c = c + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1)
                + "Jou01.jouNoEnregExe = ";

            c = c + ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg, false);

            c = c + " And Lig01.ligCompte = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strCpx.vszCpxCompte, false);

            // For both EcrituresNonLettrees and AvecEcrituresLettrees, the lettrage filter keeps
            // only lines whose lettrage is null, empty or '0'; SansEcrituresLettrees and None add
            // nothing. RemplitTableTempBalanceAgee sets AvecEcrituresLettrees, so in the
            // aged-balance flow this filter applies.
            switch (strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeLettrageResFrm)
            {
                case BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.EcrituresNonLettrees:
                case BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.AvecEcrituresLettrees:
                    c = c + " And (IsNull(Lig01.ligLettrage, '') = '' Or Lig01.ligLettrage = '0')";
                    break;

                case BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.SansEcrituresLettrees:
                    break;

                case BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.None:
                    break;
            }

            // TousJournaux excludes lines whose journal product code is 'N' in either case,
            // because of Upper; a missing product counts as '' and is kept. The other three values
            // add no condition, and RemplitTableTempBalanceAgee sets None, so the aged balance
            // gets no journal filter.
            switch (strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeJournalResFrm)
            {
                case BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.TousJournaux:
                    c = c + " And Upper(IsNull(Prd01.prdCodeProduit, '')) <> 'N'";
                    break;

                case BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.SansAnouveaux:
                    break;

                case BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.AvecAnouveaux:
                    break;

                case BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.None:
                    break;
            }

            // Only lines with ligDate on or before the reference date are read, sorted by date.
            // The aging itself uses the piece date worked out per line, not ligDate.
            c = c + " And Lig01.ligDate <= " + ClassesDAO.Library.szRenvDateHeureSQL(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe, true, false);
            c = c + " Order By Lig01.ligDate";

            return c;
        }
        // ---------------------------------------------------------------------------
        // Calcul des 4 tranches de montants à partir des écritures
        // d'un compte dans l'exercice
        // ---------------------------------------------------------------------------
        private void ReadDatasOneCompteTempBalanceAgee(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Totals are zeroed first because the same strTotauxBalAgee is reused for every
            // account in the loop; without this, an account would start from the previous
            // account's amounts.
            strTempsDuSiteArg.strTotauxBalAgee.lfMontantInferieur30 = 0;
            strTempsDuSiteArg.strTotauxBalAgee.lfMontant30_60 = 0;
            strTempsDuSiteArg.strTotauxBalAgee.lfMontant60_90 = 0;
            strTempsDuSiteArg.strTotauxBalAgee.lfMontantSuperieur90 = 0;
            strTempsDuSiteArg.strTotauxBalAgee.lfMontantTotal = 0;
            //
            //-------------Recherche des lignes comptables-------------------------------
            //
            string szQryLignesComptablesForBalanceAgeeOrGrandLivre = szRenvQryLignesComptablesForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
            // rcdLig is opened on the query for the current exercise and account, and it is closed
            // after the loop whether or not it returned rows.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdLig, szQryLignesComptablesForBalanceAgeeOrGrandLivre, strTempsDuSiteArg.strArg);

            // MoveFirst and the loop run only when RecordCount is positive. An account with no
            // lines keeps every bucket at 0, still reaches AddOneEnregOnTempBalanceAgee, and is
            // written only when the output choice is XL.
            if (strTempsDuSiteArg.strBalanceAgee.rcdLig.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveFirst();
                bool bSortieBoucle = false;
                while (!bSortieBoucle)
                {
                    // The loop stops on EOF, and the MoveNext at the end of each pass is what
                    // moves it forward; without it, the first line would be read again forever.
                    if (!(strTempsDuSiteArg.strBalanceAgee.rcdLig.EOF))
                    {
                        // Rensegnement des informations sur la ligne comptable
                        ClassesDAO.RensStructTables.RensStruTableLignesComptables(strTempsDuSiteArg.strBalanceAgee.rcdLig,
                                                                                       strTempsDuSiteArg.strLig);
                        // Calcul du montant
                        double lfMontant = ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigDebit) 
                                    - ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigCredit);
                        // Recherche de la date de l'écriture en fonction du type de 
                        // travail demandé.
                        strTempsDuSiteArg.strBalanceAgee.vDatePiece = ClassesDAO.RelevesRelances01.vRechDatePieceLigneComptable(ref strTempsDuSiteArg.strExeEntite, 
                                                                                                                                ref strTempsDuSiteArg.strLig);
                        //
                        // Calcul sur les dates de l'écriture
                        //
                        if( ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strBalanceAgee.vDate30Jours,  strTempsDuSiteArg.strBalanceAgee.vDatePiece) > 0)
                        {
                            // The amount is lfNullZero of debit minus lfNullZero of credit; for
                            // example, debit 100 with credit 40 adds 60, and a credit of 25 alone
                            // subtracts 25. The piece date comes from vRechDatePieceLigneComptable
                            // for the exercise and line. Boundaries are tested from vDate30Jours,
                            // the latest one, towards vDate90Jours, and the first for which
                            // iCompDate(boundary, piece date) is positive takes the amount. A line
                            // that matches none of them falls into the over-90 bucket.
                            strTempsDuSiteArg.strTotauxBalAgee.lfMontantInferieur30 = strTempsDuSiteArg.strTotauxBalAgee.lfMontantInferieur30 + lfMontant;
                        }
                        else if (ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strBalanceAgee.vDate60Jours, strTempsDuSiteArg.strBalanceAgee.vDatePiece) > 0)
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfMontant30_60 = strTempsDuSiteArg.strTotauxBalAgee.lfMontant30_60 + lfMontant;
                        }
                        else if (ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strBalanceAgee.vDate90Jours, strTempsDuSiteArg.strBalanceAgee.vDatePiece) > 0)
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfMontant60_90 = strTempsDuSiteArg.strTotauxBalAgee.lfMontant60_90 + lfMontant;
                        }
                        else
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfMontantSuperieur90 = strTempsDuSiteArg.strTotauxBalAgee.lfMontantSuperieur90 + lfMontant;
                        }

                        strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveNext();
                    }
                    else
                        bSortieBoucle = true;
                }
            }
            // Closing here lets the next account reopen rcdLig on its own query. The total is
            // recomputed from the four buckets after the loop, so it is 0 for an account with no
            // lines.
            strTempsDuSiteArg.strBalanceAgee.rcdLig.Close();
            // Montant total des factures
            strTempsDuSiteArg.strTotauxBalAgee.lfMontantTotal = strTempsDuSiteArg.strTotauxBalAgee.lfMontantInferieur30
                                                                + strTempsDuSiteArg.strTotauxBalAgee.lfMontant30_60
                                                                + strTempsDuSiteArg.strTotauxBalAgee.lfMontant60_90
                                                                + strTempsDuSiteArg.strTotauxBalAgee.lfMontantSuperieur90;
            //
            // Ajoute un enregistrement temporaire pour l'état
            // 
            AddOneEnregOnTempBalanceAgee(ref strTempsDuSiteArg);
        }
        // ---------------------------------------------------------------------------
        // Recherche de l'exercice correspondant à la date saisie
        // et du compte de l'entité
        // ---------------------------------------------------------------------------
        public void RechCompteAndExerciceForBalanceAgeeOrGrandLivre(ref StruTempsDuSite strTempsDuSiteArg)
        {
            //
            // Mise en structure de l'entité
            //
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "grpNoEnregDos"))
                                != ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strDosEntite.vlDosNoEnreg))
            {
                // Entity and exercise are reloaded only when the grpNoEnregDos of the current
                // rcdDosMis row differs from the entity already held in strDosEntite, with nulls
                // on either side compared as 0. Consecutive accounts of the same entity reuse the
                // previous lookups, which is why the account query sorts by entity first.
                strTempsDuSiteArg.strDosEntite.vlDosNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "grpNoEnregDos");
                // remplissage de la structure strDosEntite pour les informations de l'entité
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strTempsDuSiteArg.strArg, strTempsDuSiteArg.strDosEntite);
                //
                // Déterminer quel est l'exercice de l'entité concernée
                //
                if (!(ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strTempsDuSiteArg.strArg, ref strTempsDuSiteArg.strExeEntite,
                                                                                        strTempsDuSiteArg.strDosEntite,
                                                                                        strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe)))
                {
                    // With logging on, a missing exercise at the reference date is recorded under
                    // vszCodeApplicationForErr. The method then still tests
                    // strExeEntite.vlExeNoEnreg below, so whatever that lookup left there decides
                    // whether the account is read.
                    if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo)
                    {
                        string szMessage = "L'entité " + strTempsDuSiteArg.strDosEntite.vszDosNomDossier + Microsoft.VisualBasic.Strings.Space(1);
                        szMessage = szMessage + ClassesDAO.Library.szEntourerChaineWithParentheses(strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
                        szMessage = szMessage + " n'a pas d'exercice comptable à la date du "
                                                    + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg,
                                                                              strTempsDuSiteArg.vszCodeApplicationForErr,
                                                                              szMessage);
                    }
                }
            }
            //
            //--------------Mise en structure du compte de l'entité----------------------
            //
            if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg) != 0)
            {
                // An account is looked up only when an exercise number is set, because
                // bRechEnregTableCompteExercice searches within strExeEntite. The account number
                // is taken from the dccCompte column of the current row every time, even when the
                // entity has not changed.
                strTempsDuSiteArg.strCpx.vszCpxCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "dccCompte");

                if (!(ClassesDAO.RechEnregTables.bRechEnregTableCompteExercice(strTempsDuSiteArg.strArg, strTempsDuSiteArg.strCpx,
                                                                         strTempsDuSiteArg.strExeEntite)))
                {
                    // This message is recorded only when bEcrireDansTjo is set, and it quotes the
                    // dccCompte value read directly from the row.
                    if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo)
                    {
                        string szMessage = "Entité " + strTempsDuSiteArg.strDosEntite.vszDosNomDossier + Microsoft.VisualBasic.Strings.Space(1);
                        szMessage = szMessage + ClassesDAO.Library.szEntourerChaineWithParentheses(strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
                        szMessage = szMessage + ". Le compte ";
                        szMessage = szMessage + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                                                strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "dccCompte"));
                        szMessage = szMessage + " n'existe pas dans la comptabilité de l'entité.";

                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg,
                                                                              strTempsDuSiteArg.vszCodeApplicationForErr,
                                                                              szMessage);
                        return;
                    }
                }
            }
            else
            {
                // With no exercise number, the account structure is reset through
                // RazStruTableCompteExercice. The caller reads lines only when strCpx.vlCpxNoEnreg
                // is non-zero after this method returns.
                RazStructTables.RazStruTableCompteExercice(strTempsDuSiteArg.strCpx);
            }
        }
        //---------------------------------------------------------------------------
        // Remplissage de la table temporaire : TempBalanceAgee pour les
        // comptes clients sélectionnés
        //---------------------------------------------------------------------------
        private void RemplitTableTempBalanceAgeeBoucleComptes(ref StruTempsDuSite strTempsDuSiteArg)
        {
            //
            // --------Suppression des enregistrements précédents--------------------------
            //
            ClassesDAO.SupprTablesTemp01.SupprTempBalanceAgee(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTpa);
            //
            // --------Recherche de tous les comptes clients de l'entité filtrés-----------
            //
            string szQryForRptBalanceAgeeOrGrandLivre = szRenvQryForRptBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
            // rcdDosMis is opened on the entity/account query, and then the strRcdDestTpa
            // destination that AddOneEnregOnTempBalanceAgee writes into is readied.
            // SupprTempBalanceAgee was already called with vszCodeApplicationForTpa before any row
            // is added.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, szQryForRptBalanceAgeeOrGrandLivre, strTempsDuSiteArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTpa, strTempsDuSiteArg.strArg);
            //
            // --------Boucle sur le recordset des clients du dossier----------------------
            //
            if (strTempsDuSiteArg.strBalanceAgee.rcdDosMis.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveFirst();
                bool bSortieBoucle = false;
                // The row counter is reset only when there are rows to process; when there are
                // none, no temp row is written.
                strTempsDuSiteArg.lNoEnregTpa = 0;
                while (!bSortieBoucle)
                {
                    if (!(strTempsDuSiteArg.strBalanceAgee.rcdDosMis.EOF))
                    {
                        // For each row, entity, exercise and account are loaded first, and the
                        // ledger lines are read and bucketed only if the account lookup left a
                        // non-zero vlCpxNoEnreg. Skipped rows still advance through MoveNext.
                        RechCompteAndExerciceForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
                        // 
                        //--------------recherche des écritures du compte client dans l'exercice-------
                        //
                        if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strCpx.vlCpxNoEnreg) != 0)
                        {
                            ReadDatasOneCompteTempBalanceAgee(ref strTempsDuSiteArg);
                        }
                        strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveNext();
                    }
                    else
                        bSortieBoucle = true;
                }
            }
            // rcdDosMis and the destination recordset are closed on every path through this
            // method, including when the query returned no rows.
            strTempsDuSiteArg.strBalanceAgee.rcdDosMis.Close();
            // Fermeture table des états
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTpa, strTempsDuSiteArg.strArg);

        }
        // ---------------------------------------------------------------------------
        // Calcul des dates à partir de la date de recherche
        // en fonction du type de travail demandé.
        // Rend une valeur à : strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe
        // ---------------------------------------------------------------------------
        public void RechDatesForBalanceAgeeOrGrandLivre(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // The reference date is the filter's end date, or vDateJour when that end date tests
            // as null through bTesteIsNull.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe = ClassesDAO.CopyLibrary.vDateJour();
            }
            else
            {
                strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            }

            //
            // Calcul des dates de tranche
            //
            if (ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe,
                              ClassesDAO.CopyLibrary.vRechDateFinMois(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe)) == 0)
            {
                // La date de référence de base est la fin de mois
                // On calcul le dernier jour des trois mois précédents
                strTempsDuSiteArg.strBalanceAgee.vDate30Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1,
                                        ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe));
                // This branch runs when the reference date equals vRechDateFinMois of itself.
                // DateAdd with interval "y" (day of year) adds days, so each boundary is one day
                // before vRechDateDebMois of the previous date. Taking that as the first of the
                // month, as the branch comment says, a reference of 31 March gives the last day of
                // February, then 31 January, then 31 December. Each boundary is derived from the
                // one before, so the three assignments must stay in this order.
                strTempsDuSiteArg.strBalanceAgee.vDate60Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1,
                                        ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteArg.strBalanceAgee.vDate30Jours));
                strTempsDuSiteArg.strBalanceAgee.vDate90Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1,
                                        ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteArg.strBalanceAgee.vDate60Jours));
            }
            else
            {
                // La date de référence de base est intermédiaire
                // On calcul les dates à partir de celle de référence moins 30 jours
                strTempsDuSiteArg.strBalanceAgee.vDate30Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -30, strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
                // Otherwise the boundaries step back 30 days each, chained; from 15 March in a
                // non-leap year they are 13 February, 14 January and 15 December. Changing
                // vDate30Jours therefore shifts the other two.
                strTempsDuSiteArg.strBalanceAgee.vDate60Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -30, strTempsDuSiteArg.strBalanceAgee.vDate30Jours);
                strTempsDuSiteArg.strBalanceAgee.vDate90Jours = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -30, strTempsDuSiteArg.strBalanceAgee.vDate60Jours);
            }
        }
        //---------------------------------------------------------------------------
        // Procédure principale pour la balance âgée remplissant la table temporaire
        // 4eme passe
        // ---------------------------------------------------------------------------
        private void RemplitTableTempBalanceAgee(ref StruTempsDuSite strTempsDuSiteArg)
        {
            //
            // ouverture de la base bataSql
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 
                3, 
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, 
                BillingCore.Database.EnumAffDialogException.Yes, 
                BillingCore.Database.EnumEndPrgException.Yes);
            // Suppression des enregistrements dans la table des erreurs
            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo)
            {
                // The error table is cleared for the tpa code only when logging is on, and before
                // any message of this run is added. vszCodeApplicationForErr is set to the same
                // code just below, so clearing, recording and the later transfer all use one code.
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTpa);
            }
            //
            // Préparation des arguments pour la Balance Agee
            //
            strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeLettrageResFrm = BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.AvecEcrituresLettrees;
            // The two options are fixed for the aged balance whatever the caller set. Lettrage
            // AvecEcrituresLettrees adds the lettrage filter in
            // szRenvQryLignesComptablesForBalanceAgeeOrGrandLivre, and journal None adds no
            // journal filter. Both entry points copy these values back into strFiltrePrcp01 after
            // the fill.
            strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeJournalResFrm = BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.None;
            strTempsDuSiteArg.vszCodeApplicationForErr = strTempsDuSiteArg.vszCodeApplicationForTpa;
            // Calcul des dates à partir de la date de recherche
            // en fonction du type de travail demandé.
            // Rend une valeur à : strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe
            RechDatesForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
            //
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The status text is shown before the loop, whose first step calls
            // SupprTempBalanceAgee.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            //
            // Remplissage de la table temporaire pour la balance âgée
            //
            RemplitTableTempBalanceAgeeBoucleComptes(ref strTempsDuSiteArg);
            //
            // Transfert dans le journal des erreurs
            //
            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo)
            {
                // Messages recorded during the loop are passed to
                // TransfertErrVersTjoAndAfficheReport only in logging mode, and before the
                // database is closed.
                BillingDAO.LibrariesBdd.TempJournal01 TempJournal01 = new BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01.TransfertErrVersTjoAndAfficheReport(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForErr, false, false);
            }
            // Fermeture de la base bataSql
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
        }
        //---------------------------------------------------------------------------
        // Lancement de la procédure à partir d'un structure : StruTempsDuSite
        // Deuxieme point d'entrée pour la procédure
        //---------------------------------------------------------------------------
        public void LancerRemplitTableTempBalanceAgeeWithStruTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Recherche sans écriture dans le tjo
            strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo = false;
            //
            RemplitTableTempBalanceAgee(ref strTempsDuSiteArg);
            //
            // Valoriser les 2 enums en fonction de la saisie de la Balance Agée
            //
            SetEnumInStruFiltrePrcp01FromStruBalanceAgee(ref strTempsDuSiteArg.strFiltrePrcp01,
                                                                       ref strTempsDuSiteArg.strBalanceAgee);
            // Masquer le formulaire de remplir la table temporaire
            ArgumentsDAO.CacherFenFrmMain01();
            //
            // Impression de l'état contenu dans la table temporaire
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 
                3, 
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, 
                BillingCore.Database.EnumAffDialogException.Yes, 
                BillingCore.Database.EnumEndPrgException.Yes);
            //
            // Renseigner la chaine des éléments de sélection puis l'afficher
            //
            strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = true;
            // Logging is switched off at the top of this method, so no error is recorded during
            // the fill. The database closed at the end of RemplitTableTempBalanceAgee is reopened
            // above for the report steps. bDossier and bMission are set before
            // szRenvFiltreSelectionPourRptWithArg, and its result is read from
            // szFiltreSelectionPourRpt below.
            strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.bMission = true;
            ClassesDAO.EtatPriberel01.szRenvFiltreSelectionPourRptWithArg(ref strTempsDuSiteArg.strArg,
                                                                            ref strTempsDuSiteArg.strFiltrePrcp01, false);
            // The viewer is configured through its public fields, and OpenReportViewer is called
            // last. The output choice passed on is the same szChoixSortieForEtatPRIBEREL that
            // decided whether zero-total rows were written.
            BillingDAO.Libraries.ClsReportViewer01 ClsReportViewer01 = new BillingDAO.Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            ClsReportViewer01.gszChoixSortieFrm = strTempsDuSiteArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL;
            ClsReportViewer01.gszTypeEtat = "EtatsCabinetCPTABalanceAgeeClient";
            ClsReportViewer01.gszTitreWindowsForm = "Balance âgée client";
            ClsReportViewer01.gszTitreEtat = ClsReportViewer01.gszTitreWindowsForm;
            ClsReportViewer01.gszNameFileRdlcWithExtension = "RptTempBalanceAgee_01.rdlc";
            ClsReportViewer01.gszDescrSelectionFiltreEtat = strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.szFiltreSelectionPourRpt;
            ClsReportViewer01.gszSousTitreEtat = "Date de recherche : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                                strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
            // strExeEntite still holds the exercise of the last entity handled by the loop, so the
            // period shown uses that exercise's dates; when its number is zero, the period line is
            // left empty.
            if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg) != 0)
            {
                ClsReportViewer01.gszPeriodeDateDebutFin = "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                                                                strTempsDuSiteArg.strExeEntite.vExeDateDebut)
                             + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strExeEntite.vExeDateFin);
            }
            else { ClsReportViewer01.gszPeriodeDateDebutFin = ""; }

            // The report reads the temp table through the query built for
            // vszCodeApplicationForTpa, the same code the rows were written with.
            ClsReportViewer01.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalanceAgee(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTpa);
            ClsReportViewer01.OpenReportViewer();
            //
            // Fermeture de la base bataSql
            //
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
        }
        //---------------------------------------------------------------------------
        // Enums du formulaire de remplissage valorise celui du formulaire d'état
        //---------------------------------------------------------------------------
        public void SetEnumInStruFiltrePrcp01FromStruBalanceAgee(ref BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, ref BillingDAO.ConstantsTypes.StruBalanceAgee strBalanceAgeeArg)
        {
            // Only the two enums are copied; after a fill they hold AvecEcrituresLettrees and
            // None, as set by RemplitTableTempBalanceAgee.
            strFiltrePrcp01Arg.strFiltreDatasEntete.enumGrdLivreTypeJournalResFrm = strBalanceAgeeArg.enumGrdLivreTypeJournalResFrm;
            strFiltrePrcp01Arg.strFiltreDatasEntete.enumGrdLivreTypeLettrageResFrm = strBalanceAgeeArg.enumGrdLivreTypeLettrageResFrm;
        }
        //---------------------------------------------------------------------------------
        // Lancement de la procédure à partir d'un structure : StruTbaTbq
        // Premier point d'entrée possible
        //---------------------------------------------------------------------------------
        public void LancerRemplitTableTempBalanceAgeeWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // A new StruTempsDuSite is built for each call and filled from the caller's
            // StruTbaTbq, and Initialize runs before any field is set.
            BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg = new BillingDAO.ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);
            strTempsDuSiteArg.Initialize();
            //
            // Initialisation du code du dossier commun et de ses paramètres
            //
            strTempsDuSiteArg.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
            //
            // Initialisation du code pays et des décimales
            //
            strTempsDuSiteArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            // strFiltrePrcp01 is assigned from the caller before this call and before the tpa code
            // is read from its szCodeApplicationForTdoFrm just below.
            strTempsDuSiteArg.SetCodePaysAndDecimalesForMonnaie();
            //
            strTempsDuSiteArg.vszCodeApplicationForTpa = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;
            //
            strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo = true;
            // This entry point turns logging on, so missing exercises or accounts are recorded and
            // transferred, and it opens no report. Afterwards the two enums are written back into
            // the caller's strFiltrePrcp01 through the ref parameter.
            RemplitTableTempBalanceAgee(ref strTempsDuSiteArg);
            //
            // Valoriser les 2 enums en fonction de la saisie de la Balance Agee
            //
            SetEnumInStruFiltrePrcp01FromStruBalanceAgee(ref strTbaTbqArg.strFiltrePrcp01,
                                                                       ref strTempsDuSiteArg.strBalanceAgee);
        }
    }
}
