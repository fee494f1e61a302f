/*
 * Fills a temporary report table with the posted invoices that match the caller's filter, and for
 * each invoice compares the amount billed with the amount found in the accounting ledger. For
 * every posted invoice returned by one main query, the code finds the entity dossier, the fiscal
 * year that covers the invoice date and the customer account. It then totals debit minus credit of
 * the ledger lines for that account, journal and piece within the invoice's month, and writes one
 * temp row when the filter allows it. All private methods share a single StruTempsDuSite value
 * passed by reference, which holds the open recordsets, the current row structures, the row
 * counter and the running total. The public entry point creates that value, opens the database,
 * computes the date range before the query is built, runs the loop, moves logged errors to the
 * journal, and then returns the dates it actually used.
 */
namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Only one method is public; every helper takes the same StruTempsDuSite by reference, so
    /// values one step sets (account, fiscal year, running total, row counter) are read by the
    /// later steps.
    /// </summary>
    public class Tgi41
    {
        /// <summary>
        /// Used only for the status-line messages and passed on to TempJournal01 when the logged
        /// errors are transferred at the end of a run.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every database and formatting helper this class calls: query execution,
        /// structure filling, record lookups, error logging and the temp-table writers.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Used to reset the account structure when no valid account is found for an invoice, so
        /// that account's data cannot carry over to the next row.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Stores the two shared dependencies and builds the two helper objects from them, so one
        /// instance can serve repeated calls to the public entry point.
        /// </summary>
        public Tgi41(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO
            , BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.RazStructTables = new LibrariesBdd.RazStructTables();
        }

        /// <summary>
        /// Ajoute un enregistrement dans la table temporaire pour l'état "Factures comptabilisées".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void AddOneEnregOnTempFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The counter is reset to 0 before the invoice loop and incremented before each write,
            // so the first row of a run gets tuoNoEnreg 1, the second 2, and so on.
            strTempsDuSiteArg.lNoEnregTuo += 1;
            // Reads the corporate name from the current row of the main invoice recordset, so this
            // must run before the loop calls MoveNext. strCiviliteDossier carries the civility
            // setting that was loaded once per run.
            strTempsDuSiteArg.szRaisonSocialeDossier =
                this.ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithRecordSetADODB(ref strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                , ref strTempsDuSiteArg.strCiviliteDossier);
            // Starts a new row on the destination recordset, which the loop opened once
            // beforehand. Every field setter below writes into that pending row, and nothing is
            // saved until the update call at the end.
            this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTuo
                , strTempsDuSiteArg.strArg);
            // Each row is tagged with the user id and the application code; the temp table is also
            // cleared by that application code at the start of a run.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeApplication", strTempsDuSiteArg.vszCodeApplicationForTuo);
            // Sequence number of the row within this run, taken from the counter incremented
            // above.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoNoEnreg", strTempsDuSiteArg.lNoEnregTuo);
            // Entity columns come from strDosEntite, which RechCompteAndExerciceForFactuCompta
            // reloads only when the invoice's entity dossier changes.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeEntite", strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleEntite", strTempsDuSiteArg.strDosEntite.vszDosNomDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeGroupeFacturation", strTempsDuSiteArg.strGrp.vszGrpCodeGroupe);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleGroupeFacturation", strTempsDuSiteArg.strGrp.vszGrpLibelle);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeDossier", strTempsDuSiteArg.strDos.vszDosCodeDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleDossier", strTempsDuSiteArg.strDos.vszDosNomDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoRaisonSocialeDossier", strTempsDuSiteArg.szRaisonSocialeDossier);
            // The journal written here is the one copied from the last ledger line read for this
            // invoice, because each line read overwrites strJou.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeJournal", strTempsDuSiteArg.strJou.vszJouCodeJournal);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleJournal", strTempsDuSiteArg.strJou.vszJouLibelle);
            // The account is the one resolved and checked against the entity's fiscal year, not
            // the raw account typed on the invoice.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoNumeroCompte", strTempsDuSiteArg.strCpx.vszCpxCompte);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleCompte", strTempsDuSiteArg.strCpx.vszCpxLibelle);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoDateFacture", strTempsDuSiteArg.strFac.vFacDate);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoNumeroPieceFacture", strTempsDuSiteArg.strFac.vszFacNumeroPiece);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoCodeEtatFacture", strTempsDuSiteArg.strFac.vszFacEtat);
            // The state label is the same constant text for every row; it is set once per run
            // before the loop starts.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoLibelleEtatFacture", strTempsDuSiteArg.strTotauxBalAgee.szLibelleEtatFacture);
            // Invoice amount including tax, as read from the FactureImpr part of the main query
            // row.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoMontantTTCFacture", strTempsDuSiteArg.strFai.vlfFaiMontantTotalTTC);
            // Total of debit minus credit built by ReadDatasOneFactureTempFactuCompta; this is the
            // figure compared with the invoice amount.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoMontantComptable", strTempsDuSiteArg.strTotauxBalAgee.lfMontantComptableForTuo);
            // Start and end dates of the fiscal year that was found for the invoice date.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoExeDateDebut", strTempsDuSiteArg.strExeEntite.vExeDateDebut);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoExeDateFin", strTempsDuSiteArg.strExeEntite.vExeDateFin);
            // The boolean comparison result is stored as an integer through
            // iRenvIntegerWithBoolean, so the report reads a numeric flag.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTuo.rcdDest
                , "tuoMontantDifferent", this.ClassesDAO.Library.iRenvIntegerWithBoolean(strTempsDuSiteArg.strTotauxBalAgee.bMontantDifferent));
            // Saves the pending row. Without this call the values set above would not be written
            // to the temp table.
            this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTuo
                , strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Renvoie la requête de récupération des lignes comptables pour
        /// l'état "Factures comptabilisées".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        /// <returns></returns>
        private string szRenvQryLignesComptablesForFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Picks the journal code in a fixed order: the code stored on the invoice, then the
            // code on the group's extra record, then a code derived from the piece number.
            string szCodeJournalComptabilisation, szQuery;

            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFac.vszFacCodeJournalComptabilisation) != "")
            {
                szCodeJournalComptabilisation = strTempsDuSiteArg.strFac.vszFacCodeJournalComptabilisation;
            }
            else if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strGra.vszGraCodeJournalComptabilisation) != "")
            {
                szCodeJournalComptabilisation = strTempsDuSiteArg.strGra.vszGraCodeJournalComptabilisation;
            }
            else
            {
                // Length of the piece number, with an empty value counted as length 0 by
                // szNullVide. This length chooses between the two derived forms below.
                int iLenPiece = Microsoft.VisualBasic.Strings.Len(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTempsDuSiteArg.strFac.vszFacNumeroPiece));
                // Pieces shorter than 8 characters do not have a journal prefix, so the journal is
                // taken from the billing group settings instead.
                if (iLenPiece < 8)
                {
                    szCodeJournalComptabilisation = this.ClassesDAO.MP100Factures02
                        .szCodeJournalWithGrpFact(ref strTempsDuSiteArg.strGrp, ref strTempsDuSiteArg.strGra);
                }
                else
                {
                    // Keeps everything except the last 7 characters and adds the "Ve" prefix. For
                    // example, piece "AB1234567" has length 9, Mid takes 2 characters ("AB") and
                    // the result is "VeAB"; an 8-character piece keeps only its first character.
                    szCodeJournalComptabilisation = "Ve" + Microsoft.VisualBasic.Strings.Mid(strTempsDuSiteArg.strFac.vszFacNumeroPiece, 1, iLenPiece - 7);
                }
            }

            // The join brings the journal columns into each ledger row, so the reader can fill
            // both the line and the journal structures from one recordset.
            szQuery = "Select Lig01.*, Jou01.* From LignesComptables As Lig01 ";
            szQuery += " Inner Join Journaux As Jou01 On (Jou01.jouNoEnreg = Lig01.ligNoEnregJou) ";
            szQuery += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1)
                + "Jou01.jouNoEnregExe = ";
            // Only journals of the fiscal year that was found for the invoice are searched, so a
            // ledger line from another year with the same piece number is ignored.
            szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg, false);
            szQuery += " And Lig01.ligCompte = ";
            // Account resolved by RechCompteAndExerciceForFactuCompta; it must already be set in
            // strCpx when this query is built.
            szQuery += this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strCpx.vszCpxCompte, false);
            // IsNull makes a journal with no code compare as an empty string, so an empty derived
            // code can still match it.
            szQuery += " And IsNull(Jou01.jouCodeJournal, '') = ";
            szQuery += this.ClassesDAO.Library.szRenvChaineSQL(szCodeJournalComptabilisation, false);
            szQuery += " And Lig01.ligPiece = ";
            // Ledger lines must carry the invoice's exact piece number; together with account,
            // journal and month this selects the lines that make up the invoice's accounting
            // amount.
            szQuery += this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFac.vszFacNumeroPiece, false);
            // Seules les lignes du mois de la facture comptabilisées sont récupérées.
            // C'est pourquoi la date fin est forcément celle de fin de mois de facture,
            // et la date début la date début de mois.
            szQuery += " And Lig01.ligDate <= " + this.ClassesDAO.Library
                .szRenvDateHeureSQL(this.ClassesDAO.CopyLibrary.vRechDateFinMois(strTempsDuSiteArg.strFac.vFacDate)
                , true, false);
            // Lower bound of the month. With the upper bound above, an invoice dated mid-month
            // matches ledger lines from the first to the last day of that same month only.
            szQuery += " And Lig01.ligDate >= " + this.ClassesDAO.Library
                .szRenvDateHeureSQL(this.ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteArg.strFac.vFacDate)
                , true, false);

            // The query depends on strFac, strGra, strGrp, strCpx and strExeEntite, so the current
            // invoice's structures must be filled first.
            return szQuery;
        }

        /// <summary>
        /// Vide les champs de plusieurs structures et lit toutes les lignes comptables
        /// d'une facture dans la comptabilité.
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void ReadDatasOneFactureTempFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Decides whether a temp row is written for this invoice after the amounts are
            // compared.
            bool bToutOk;

            // A mettre au début pour 'AddOneEnregOnTempFactuCompta'.
            strTempsDuSiteArg.strTotauxBalAgee.lfMontantComptableForTuo = 0;

            // The query is built from the current invoice and its resolved account, journal and
            // fiscal year.
            string vszQuery = this.szRenvQryLignesComptablesForFactuCompta(ref strTempsDuSiteArg);
            // Lecture du recordset des lignes comptables de la facture.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdLig
                , vszQuery, strTempsDuSiteArg.strArg);
            // With no matching ledger line the loop is skipped and the accounting total stays 0,
            // which then differs from any non-zero invoice amount.
            if (strTempsDuSiteArg.strBalanceAgee.rcdLig.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveFirst();
                bool bFinEnrFactu = false;
                // Walks every ledger line until EOF; the flag is set only in the EOF branch, so
                // each line is processed once before MoveNext.
                while (!bFinEnrFactu)
                {
                    if (strTempsDuSiteArg.strBalanceAgee.rcdLig.EOF != true)
                    {
                        // Copies the current ledger line and its joined journal into the shared
                        // structures; the last line read decides the journal written to the temp
                        // row.
                        this.ClassesDAO.RensStructTables
                            .RensStruTableLignesComptables(strTempsDuSiteArg.strBalanceAgee.rcdLig
                            , strTempsDuSiteArg.strLig);
                        this.ClassesDAO.RensStructTables
                            .RensStruTableJournaux(strTempsDuSiteArg.strBalanceAgee.rcdLig
                            , strTempsDuSiteArg.strJou);

                        // Null debit or credit counts as 0. For example, lines of debit 120/credit
                        // 0 and debit 0/credit 20 give a total of 100.
                        strTempsDuSiteArg.strTotauxBalAgee.lfMontantComptableForTuo +=
                            this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigDebit)
                            - this.ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigCredit);

                        // Advances to the next ledger line; the EOF test at the top of the loop
                        // then ends the walk after the last line.
                        strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveNext();
                    }
                    else
                    {
                        bFinEnrFactu = true;
                    }
                }
            }
            // Closed after every invoice because the same recordset field is reopened with a new
            // query for the next invoice.
            strTempsDuSiteArg.strBalanceAgee.rcdLig.Close();

            // Comparaison du montant comptable et du montant facturé.
            if (strTempsDuSiteArg.strTotauxBalAgee.lfMontantComptableForTuo != this.ClassesDAO.CopyLibrary
                .lfNullZero(strTempsDuSiteArg.strFai.vlfFaiMontantTotalTTC))
            {
                // A mismatch is always written, whatever the filter says. For example, an invoice
                // amount of 120 against a ledger total of 100 sets the flag and adds the row.
                strTempsDuSiteArg.strTotauxBalAgee.bMontantDifferent = true;
                bToutOk = true;
            }
            else
            {
                // Equal amounts are written only when the filter does not ask for differences
                // alone.
                strTempsDuSiteArg.strTotauxBalAgee.bMontantDifferent = false;
                // When the "differences only" option is set, invoices whose amounts match are
                // skipped and no temp row is added.
                if (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.bEtatCompFactuComptaDiffOnlyResFrm == true)
                {
                    bToutOk = false;
                }
                else
                {
                    bToutOk = true;
                }
            }

            // The row is written after the flag and the total are set, because
            // AddOneEnregOnTempFactuCompta writes both into the temp row.
            if (bToutOk)
            {
                // Ajout enregistrement dans table temporaire pour l'état.
                this.AddOneEnregOnTempFactuCompta(ref strTempsDuSiteArg);
            }
        }

        /// <summary>
        /// Renvoie les critères de la requête pour le filtre "entité" et "groupe"
        /// de "Filtrage des dossiers".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        /// <returns></returns>
        private string szRenvQryForEntiteGroupeDossier(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Builds a fragment of conditions without the Where keyword; it stays empty when no
            // filter applies, and the caller adds it only when its length is positive.
            string strSqlAnd = "";

            // Entity filter on the group's entity code; an empty code adds no condition.
            string strEntite = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            if (this.ClassesDAO.CopyLibrary.szNullVide(strEntite) != "")
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);
                strSqlAnd += "Grp01.grpCodeEntite = " + this.ClassesDAO.Library.szRenvChaineSQL(strEntite, false);
            }
            // Only values 2 (a single group) and 3 (a range of groups) add a condition; any other
            // value leaves the group unrestricted.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
            {
                // 323 : Groupes de facturation
                case 2:
                    {
                        // Bloc "Groupe/Role de facturation".
                        if (this.ClassesDAO.CopyLibrary
                            .szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation)
                            != "")
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);
                            strSqlAnd += "Grp01.grpCodeGroupe = " + this.ClassesDAO.Library
                                .szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                        }
                        break;
                    }

                // 324 : Intervalle de groupes
                case 3:
                    {
                        // Each bound of the range is optional, so the range may be open at either
                        // end: only a start, only an end, or both.
                        if (!this.ClassesDAO.CopyLibrary
                            .bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                            strSqlAnd += "Grp01.grpCodeGroupe >=" + Microsoft.VisualBasic.Strings.Space(1)
                                + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                        }
                        if (!this.ClassesDAO.CopyLibrary
                            .bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                            strSqlAnd += "Grp01.grpCodeGroupe <=" + Microsoft.VisualBasic.Strings.Space(1)
                                + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                        }
                        break;
                    }
            }

            // Value 3 adds nothing, value 1 keeps groups whose archive flag is false, and value 2
            // keeps archived groups; other values add nothing.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutGroupeArchive)
            {
                // 327 : vous souhaitez uniquement
                case 3:
                    {
                        // Ne rien faire car le champ des dossiers archivés avec leur dossier de référence
                        // est déjà mis à jour à la clôture d'exercice (= inclus ici).
                        break;
                    }

                // 13065 : les dossiers non archivés
                case 1:
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                        // IsNull treats a group with no archive value as 0, which is then compared
                        // with the integer form of false.
                        strSqlAnd += "IsNull(Grp01.grpArchive, 0) = " + this.ClassesDAO.Library
                            .szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                        break;
                    }

                // 13066 : les dossiers archivés  
                case 2:
                    {
                        this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                        strSqlAnd += "IsNull(Grp01.grpArchive, 0) = " + this.ClassesDAO.Library
                            .szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        break;
                    }
            }

            // Dossier filter on the Dossiers table: value 3 is a range with optional bounds, value
            // 2 is one dossier, and other values add nothing.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                // 324 : Un intervalle de dossiers
                case 3:
                    {
                        if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                            strSqlAnd += "Dossiers.dosCodeDossier >=" + Microsoft.VisualBasic.Strings.Space(1)
                                + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                        }
                        if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);

                            strSqlAnd += "Dossiers.dosCodeDossier <=" + Microsoft.VisualBasic.Strings.Space(1)
                                + this.ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                        }
                        break;
                    }

                // 322 : Un dossier
                case 2:
                    {
                        if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) != "")
                        {
                            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSqlAnd);
                            strSqlAnd += "Dossiers.dosCodeDossier = " + this.ClassesDAO.Library
                                .szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                        }

                        break;
                    }
            }

            // Returned to szRenvQryForRptFactuCompta, which appends it to the other conditions.
            return strSqlAnd;
        }

        /// <summary>
        /// Renvoie la requête pour le RecordSet général.
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        /// <returns></returns>
        private string szRenvQryForRptFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // DISTINCT collapses identical rows. Only invoice, FactureImpr, dossier, group,
            // group-extra, dossier-account columns and two DossierQuatre columns are selected; the
            // other joined tables serve only the filters.
            string szQryFirstPart = "SELECT DISTINCT Fac01.*, Fai01.*, Dossiers.*, Grp01.*, Gra01.*, Dcc01.*, ";
            // 2021 : 08 : Obligatoire pour choisir la civilité sur le journal des factures comptables.
            szQryFirstPart += "Doq01.doqEstPersonnePhysiqueDossier, Doq01.doqCiviliteRoleDossier";
            szQryFirstPart += " FROM Factures As Fac01 ";
            // These inner joins drop any invoice that lacks a FactureImpr row, a dossier, a group
            // or a group-extra row.
            szQryFirstPart += " INNER JOIN FactureImpr As Fai01 ON (Fac01.facNoEnreg = Fai01.faiNoEnregFac) ";
            szQryFirstPart += " INNER JOIN Dossiers ON (Fac01.facNoEnregDos = Dossiers.dosNoEnreg) ";
            szQryFirstPart += " INNER JOIN Groupes As Grp01 ON (Fac01.facNoEnregGrp = Grp01.grpNoEnreg) ";
            szQryFirstPart += " INNER JOIN GroupeAutre As Gra01 ON (Gra01.graNoEnregGrp = Grp01.grpNoEnreg) ";

            // 2010-11-15 : Pour pouvoir prendre les valeurs du "numeroPiece", on met le LEFT JOIN
            // sur la première ligne de facture.
            szQryFirstPart += "Left Join viewFirstLigneFactureWithNoEnreg01 As Lfa01 On (Lfa01.facNoEnreg = Fac01.facNoEnreg) ";
            // Goes from the invoice's first line to its mission, so the mission filter built with
            // the Mis01 alias can apply to the invoice.
            szQryFirstPart += "Left Join LignesFactures As Lfa02 On (Lfa02.lfaNoEnreg = Lfa01.lfaNoEnreg001) ";
            szQryFirstPart += "Left Join viewMissions03 As Mis01 On (Mis01.misNoEnreg = Lfa02.lfaNoEnregMis) ";

            szQryFirstPart += " Left Join DossierSuppl On (Dossiers.dosNoEnreg = DossierSuppl.dopNoEnregDos) ";
            // Ajout le 2016-08-18 sinon les valeurs renvoyées, du collaborateur signataire par exemple,
            // peut correspondre à des champs vides ou des infos pour un autre dossier.
            szQryFirstPart += " Left Join Collaborateurs On (Collaborateurs.colNoEnreg = DossierSuppl.dopNoEnregColExpertComptableSignataire) ";

            szQryFirstPart += " Left Join DossierZonesLibres On (Dossiers.dosNoEnreg = DossierZonesLibres.dozNoEnregDos) ";

            // Joined on both the entity dossier and the invoice's dossier, so strDcc holds the
            // account for that pair; RechCompteClientForFactuCompta uses it as the second choice
            // of account.
            szQryFirstPart += " Left Join DossierCompteClient As Dcc01 ON (Grp01.grpNoEnregDos = Dcc01.dccNoEnregDosEntite";
            szQryFirstPart += " And Fac01.facNoEnregDos = Dcc01.dccNoEnregDosDossier) ";
            // 2021 : 08.
            szQryFirstPart += " Left Join DossierQuatre As Doq01 On (Doq01.doqNoEnregDos = Dossiers.dosNoEnreg) ";

            string szQuery;
            string qryWhereForEntiteGroupeDos, qrySqlDossierZonesLibres
                , qrySqlCollaboSignataire, qryWhereFormissions;

            // Ajout du 27/09/2006.
            string qryForPersDossierWithRechAvancFiltre = this.ClassesDAO.ElementsFacturation01
                .szRenvQryWhereRptDossier(ref strTempsDuSiteArg.strFiltrePrcp01, "Dossiers");

            // Ajout le 31/03/2020.
            string qryForDossierZonesLibresWithRechAvancFiltre = this.ClassesDAO.ElementsFacturation01
                .szRenvQryWhereRptDossierZonesLibres(ref strTempsDuSiteArg.strFiltrePrcp01
                , "DossierZonesLibres");

            // Ajout du 27/09/2006.
            qryWhereForEntiteGroupeDos = this.szRenvQryForEntiteGroupeDossier(ref strTempsDuSiteArg);

            // Table Collaborateurs.
            qrySqlCollaboSignataire = this.ClassesDAO.ElementsFacturation01.szRenvQryWhereRptExpertComptableSignataire(
                ref strTempsDuSiteArg.strFiltrePrcp01, "Collaborateurs", "colCodeCollabo");

            // Mission conditions use the Mis01 alias, which points to the mission of the invoice's
            // first line.
            qryWhereFormissions = this.ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(
                ref strTempsDuSiteArg.strFiltrePrcp01, "Mis01"
                , true, true, true, false, false, false, false, false);

            // Only invoices in state "C" are selected; IsNull makes an invoice with no state fail
            // this test.
            string szQryWhere = "IsNull(Fac01.facEtat, '') = " + this.ClassesDAO.Library.szRenvChaineSQL("C", false);
            // Each date bound is added only when set. RechDatesForFactuCompta runs before this
            // builder and fills both bounds.
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strBalanceAgee.vDateDebutForRech))
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Fac01.facDate >= " + this.ClassesDAO.Library
                    .szRenvDateSQL(strTempsDuSiteArg.strBalanceAgee.vDateDebutForRech, true, false);
            }
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe))
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                szQryWhere += "Fac01.facDate <= " + this.ClassesDAO.Library
                    .szRenvDateSQL(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe, true, false);
            }
            // Ajoutés d'office.
            this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            // Always added: invoices whose facRepriseAn flag is set are excluded, and a null flag
            // counts as 0.
            szQryWhere += "IsNull(Fac01.facRepriseAn, 0) = "
                + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

            // The base invoice conditions are appended first, then missions, free zones,
            // entity/group/dossier and signatory conditions, each only when its fragment is not
            // empty.
            if (Microsoft.VisualBasic.Strings.Len(szQryWhere) > 0)
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref qryForPersDossierWithRechAvancFiltre);
                qryForPersDossierWithRechAvancFiltre += szQryWhere;
            }

            if (Microsoft.VisualBasic.Strings.Len(qryWhereFormissions) > 0)
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref qryForPersDossierWithRechAvancFiltre);
                qryForPersDossierWithRechAvancFiltre += qryWhereFormissions;
            }

            if (Microsoft.VisualBasic.Strings.Len(qryForDossierZonesLibresWithRechAvancFiltre) > 0)
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref qryForPersDossierWithRechAvancFiltre);
                qryForPersDossierWithRechAvancFiltre += qryForDossierZonesLibresWithRechAvancFiltre;
            }

            if (Microsoft.VisualBasic.Strings.Len(qryWhereForEntiteGroupeDos) > 0)
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref qryForPersDossierWithRechAvancFiltre);
                qryForPersDossierWithRechAvancFiltre += qryWhereForEntiteGroupeDos;
            }

            if (Microsoft.VisualBasic.Strings.Len(qrySqlCollaboSignataire) > 0)
            {
                this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref qryForPersDossierWithRechAvancFiltre);
                qryForPersDossierWithRechAvancFiltre += qrySqlCollaboSignataire;
            }

            // The Where keyword is written only when at least one condition was collected.
            if (Microsoft.VisualBasic.Strings.Len(qryForPersDossierWithRechAvancFiltre) > 0)
            {
                szQuery = szQryFirstPart + Microsoft.VisualBasic.Strings.Space(1)
                    + "Where" + Microsoft.VisualBasic.Strings.Space(1) + qryForPersDossierWithRechAvancFiltre;
            }
            else
            {
                szQuery = szQryFirstPart;
            }

            // Sorting by entity dossier first keeps each entity's invoices together, so
            // RechCompteAndExerciceForFactuCompta reloads the entity and its fiscal year only when
            // the entity changes.
            szQuery += Microsoft.VisualBasic.Strings.Space(1) + "Order By Grp01.grpNoEnregDos, ";
            // The user's sort choice decides how invoices are ordered within each entity: by
            // number then date, by date then number, or by dossier name or corporate name followed
            // by code, date and number.
            switch (strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.enumTriEtatCompFactuComptaResFrm)
            {
                case CalneLia.BillingCore.ConstantsTypes.EnumTriEtatCompFactuCompta.NoDateFacture:
                    szQuery += "Fac01.facNumeroPiece, Fac01.facDate";
                    break;
                case CalneLia.BillingCore.ConstantsTypes.EnumTriEtatCompFactuCompta.DateNoFacture:
                    szQuery += "Fac01.facDate, Fac01.facNumeroPiece";
                    break;
                case CalneLia.BillingCore.ConstantsTypes.EnumTriEtatCompFactuCompta.NomDossier:
                    szQuery += "Dossiers.dosNomDossier, Dossiers.dosCodeDossier, ";
                    szQuery += "Fac01.facDate, Fac01.facNumeroPiece";
                    break;
                case CalneLia.BillingCore.ConstantsTypes.EnumTriEtatCompFactuCompta.RaisonSocialeDossier:
                    szQuery += "Dossiers.dosRaisonSociale, Dossiers.dosCodeDossier, ";
                    szQuery += "Fac01.facDate, Fac01.facNumeroPiece";
                    break;
            }

            return szQuery;
        }

        /// <summary>
        /// Renvoie la première partie du message d'erreur à afficher spécifiquement
        /// à l'état "Factures comptabilisées".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        /// <returns></returns>
        private string szRenvEnteteMessErrForFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            string szMessErr;

            // The message names the entity, the dossier, the invoice piece and its date, each part
            // ending with a period.
            szMessErr = "Entité " + strTempsDuSiteArg.strDosEntite.vszDosNomDossier + Microsoft.VisualBasic.Strings.Space(1)
                + this.ClassesDAO.Library.szEntourerChaineWithParentheses(strTempsDuSiteArg.strDosEntite.vszDosCodeDossier) + ".";
            szMessErr += Microsoft.VisualBasic.Strings.Space(1) + "Dossier " + strTempsDuSiteArg.strDos.vszDosNomDossier
                + Microsoft.VisualBasic.Strings.Space(1)
                + this.ClassesDAO.Library.szEntourerChaineWithParentheses(strTempsDuSiteArg.strDos.vszDosCodeDossier) + ".";
            szMessErr += Microsoft.VisualBasic.Strings.Space(1) + "Facture "
                + this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFac.vszFacNumeroPiece)
                + Microsoft.VisualBasic.Strings.Space(1) + "-" + Microsoft.VisualBasic.Strings.Space(1)
                + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFac.vFacDate) + ".";
            // The trailing space lets each caller append its own error text directly.
            szMessErr += Microsoft.VisualBasic.Strings.Space(1);

            return szMessErr;
        }

        /// <summary>
        /// Renvoie soit le compte client saisi dans la facture soit celui du dossier
        /// et de l'entité soit le compte client dossier.
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void RechCompteClientForFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The account is assumed to exist and this flag is cleared only when all three sources
            // below are empty.
            strTempsDuSiteArg.strBalanceAgee.bCompteExiste = true;
            // Compte de la facture.
            strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte = strTempsDuSiteArg.strFac.vszFacCompteClient;

            string szMessErr;
            // First fallback: with no account on the invoice, the account for this dossier and
            // entity pair is used, and a message is logged when error logging is on.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte) == "")
            {
                strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte = strTempsDuSiteArg.strDcc.vszDccCompte;

                if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
                {
                    szMessErr = this.szRenvEnteteMessErrForFactuCompta(ref strTempsDuSiteArg);
                    szMessErr += "Aucun compte n'a été affecté à la facture. Le compte ";
                    szMessErr += "retenu sera celui affecté au dossier et à l'entité, s'il existe.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg
                        , strTempsDuSiteArg.vszCodeApplicationForErr, szMessErr);
                }
            }
            // This test runs after the first fallback, so it checks the dossier/entity account. If
            // that is also empty, the dossier's own customer account is used.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte) == "")
            {
                strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte = strTempsDuSiteArg.strDos.vszDosCompteClient;

                if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
                {
                    szMessErr = this.szRenvEnteteMessErrForFactuCompta(ref strTempsDuSiteArg);
                    szMessErr += "Aucun compte n'a été affecté au dossier et à l'entité. Le compte ";
                    szMessErr += "retenu sera celui saisi dans le dossier permanent, s'il existe.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg
                        , strTempsDuSiteArg.vszCodeApplicationForErr, szMessErr);
                }
            }
            // When all three sources are empty, the invoice cannot be processed. For example, an
            // invoice with no account, no pair account and no dossier account logs three messages
            // and leaves bCompteExiste false.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte) == "")
            {
                strTempsDuSiteArg.strBalanceAgee.bCompteExiste = false;

                if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
                {
                    szMessErr = this.szRenvEnteteMessErrForFactuCompta(ref strTempsDuSiteArg);
                    szMessErr += "Aucun compte n'a été saisi dans le dossier permanent. ";
                    szMessErr += "Traitement de la facture impossible.";
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg
                        , strTempsDuSiteArg.vszCodeApplicationForErr, szMessErr);
                }
            }
        }

        /// <summary>
        /// Renvoie s'il existe soit le compte client saisi dans la facture soit celui du dossier
        /// et de l'entité soit le compte client dossier dans la comptabilité.
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void RechCompteAndExerciceForFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Resolves, in order, the entity dossier, the fiscal year that covers the invoice
            // date, and the customer account within that fiscal year; each step depends on the one
            // before it.
            string szMessErr;
            bool bNewExercice = false;
            // lNullZero treats a null value as 0 on both sides. The entity is reloaded only when
            // the current row's entity number differs from the cached one.
            if (this.ClassesDAO.CopyLibrary
                .lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "grpNoEnregDos"))
                != this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strDosEntite.vlDosNoEnreg))
            {
                // Changement dossier entité.

                // Le 2005-12-12, stockage du numéro d'enregistrement du dossier entité.
                strTempsDuSiteArg.strDosEntite.vlDosNoEnreg = this.ClassesDAO.LibraryBdd
                    .vlNullValueDbADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, "grpNoEnregDos");

                // Recherche de l'ensemble des informations sur le dossier entité.
                // Le 2006-11-02 pour être mémorisé et pemettre de renvoyer le nom du dossier à 'szRenvEnteteMessErrForFactuCompta'.
                this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strTempsDuSiteArg.strArg, strTempsDuSiteArg.strDosEntite);
            }

            // If the cached fiscal year belongs to another dossier, the entity has changed, so a
            // new fiscal year must be searched even when one is selected.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strDosEntite.vlDosNoEnreg)
                != this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnregDos))
            {
                // On teste le numéro du dossier pour être sûr que le dossier de référence
                // n'a pas changé. Si c'est le cas, il faut rechercher les exercices.
                // 2007-11-06 : Tout ce qui est calculé avant, par exemple avec un dossier de référence qui avait deux exercices,
                // était faux, même si au rapport les nouvelles valeurs étaient prises en compte.
                bNewExercice = true;
            }
            else if (this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg) != 0)
            {
                // Un exercice est déjà sélectionné.
                if (this.ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strFac.vFacDate,
                    strTempsDuSiteArg.strExeEntite.vExeDateDebut) > 0)
                {
                    bNewExercice = true;
                }
                if (this.ClassesDAO.CopyLibrary.iCompDate(strTempsDuSiteArg.strExeEntite.vExeDateFin,
                    strTempsDuSiteArg.strFac.vFacDate) > 0)
                {
                    bNewExercice = true;
                }
            }
            else
            {
                // Aucun exercice sélectionné.
                bNewExercice = true;
            }

            if (bNewExercice)
            {
                // Searches the entity's fiscal year by invoice date into strExeEntite. On failure,
                // an error is logged, and the test on vlExeNoEnreg below decides what happens
                // next.
                if (this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strTempsDuSiteArg.strArg
                    , ref strTempsDuSiteArg.strExeEntite, strTempsDuSiteArg.strDosEntite
                    , strTempsDuSiteArg.strFac.vFacDate) == false)
                {
                    if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
                    {
                        szMessErr = this.szRenvEnteteMessErrForFactuCompta(ref strTempsDuSiteArg);
                        szMessErr += "L'entité " + strTempsDuSiteArg.strDosEntite.vszDosNomDossier + Microsoft.VisualBasic.Strings.Space(1);
                        szMessErr += this.ClassesDAO.Library
                            .szEntourerChaineWithParentheses(strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
                        szMessErr += " n'a pas d'exercice comptable à la date du " + this.ClassesDAO.Library
                            .szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFac.vFacDate);
                        this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg
                            , strTempsDuSiteArg.vszCodeApplicationForErr, szMessErr);
                    }
                }
            }

            // The account is looked up only when a fiscal year is selected; otherwise the account
            // is marked as missing.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg) != 0)
            {
                // Ajout du 20/12/2005.
                // Renvoyer les compte client aussi bien celui de la facture que du dossier ou des 2.
                this.RechCompteClientForFactuCompta(ref strTempsDuSiteArg);

                if (strTempsDuSiteArg.strBalanceAgee.bCompteExiste)
                {
                    // The chosen account number is copied into strCpx before the lookup, which
                    // searches it in the chart of accounts of the entity's fiscal year.
                    strTempsDuSiteArg.strCpx.vszCpxCompte = strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte;
                    // Requête sur le compte trouvé dans la table des comptes.
                    if (this.ClassesDAO.RechEnregTables.bRechEnregTableCompteExercice(strTempsDuSiteArg.strArg
                        , strTempsDuSiteArg.strCpx, strTempsDuSiteArg.strExeEntite) == false)
                    {
                        // An account that does not exist in the entity's accounting is treated
                        // like a missing account, and the invoice gets no temp row.
                        strTempsDuSiteArg.strBalanceAgee.bCompteExiste = false;

                        if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
                        {
                            szMessErr = this.szRenvEnteteMessErrForFactuCompta(ref strTempsDuSiteArg);
                            szMessErr += "Le compte ";
                            szMessErr += this.ClassesDAO.Library.szEntourerChaineWithApostrophes(strTempsDuSiteArg.strBalanceAgee.szValueFieldCompte);
                            szMessErr += " n'existe pas dans la comptabilité de l'entité.";
                            this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strTempsDuSiteArg.strArg
                                , strTempsDuSiteArg.vszCodeApplicationForErr, szMessErr);
                        }
                    }
                }
            }
            else
            {
                strTempsDuSiteArg.strBalanceAgee.bCompteExiste = false;
            }

            // The account structure is reset whenever no valid account was found; the caller then
            // tests strCpx.vlCpxNoEnreg before reading ledger lines.
            if (!strTempsDuSiteArg.strBalanceAgee.bCompteExiste)
            {
                // Remis à zéro le 2006-02-03.
                this.RazStructTables.RazStruTableCompteExercice(strTempsDuSiteArg.strCpx);
            }
        }

        /// <summary>
        /// Rempli la table temp pour l'état "Factures comptabilisées" après en avoir suppr le contenu,
        /// selon les critères de filtre.
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void RemplitTableTempFactuComptaBoucleComptes(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Removes the previous rows for this application code before the new rows are added.
            this.ClassesDAO.SupprTablesTemp01.SupprTempFactuCompta(strTempsDuSiteArg.strArg
                , strTempsDuSiteArg.vszCodeApplicationForTuo);

            // The query reads the filter and the date bounds, so RechDatesForFactuCompta must have
            // run before this call.
            string vszQuery = this.szRenvQryForRptFactuCompta(ref strTempsDuSiteArg);
            this.ClassesDAO.LibraryBdd
                .OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, vszQuery, strTempsDuSiteArg.strArg);
            // Prepares the destination recordset that AddOneEnregOnTempFactuCompta writes to; it
            // stays open for the whole loop and is closed after it.
            this.ClassesDAO.LibraryBdd
                .CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTuo, strTempsDuSiteArg.strArg);

            // With no invoice selected the loop is skipped, and only the closing calls run.
            if (strTempsDuSiteArg.strBalanceAgee.rcdDosMis.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveFirst();
                bool finDossier = false;

                // Row numbering starts again for each run, so the first row written gets 1.
                strTempsDuSiteArg.lNoEnregTuo = 0;

                while (!finDossier)
                {
                    if (strTempsDuSiteArg.strBalanceAgee.rcdDosMis.EOF != true)
                    {
                        // Remplit les structures avec les valeurs du recordset donné,
                        // des tables facture et entreprise.
                        this.ClassesDAO.RensStructTables.RensStruTableFactures(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strFac);
                        this.ClassesDAO.RensStructTables.RensStruTableFactureImpr(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strFai);
                        this.ClassesDAO.RensStructTables.RensStruTableGroupes(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strGrp);
                        this.ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strGra);
                        this.ClassesDAO.RensStructTables.RensStruTableDossiers(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strDos);
                        this.ClassesDAO.RensStructTables.RensStruTableDossierCompteClient(strTempsDuSiteArg.strBalanceAgee.rcdDosMis
                            , strTempsDuSiteArg.strDcc);
                        // 2005-12-20
                        this.RechCompteAndExerciceForFactuCompta(ref strTempsDuSiteArg);

                        // On note le compte par exercice car il peut être différent, après recherche, dans la comptabilité
                        // du dossier entité.
                        // 2007-11-06, ajout du 'if' ci-dessous pour stopper le processus.
                        // Pour ne pas avoir de message d'erreur supplémentaire lorsqu'il n'y a pas d'exercice pour la facture
                        // en cours.
                        if (this.ClassesDAO.CopyLibrary.lNullZero(
                            strTempsDuSiteArg.strCpx.vlCpxNoEnreg) != 0)
                        {
                            // 2005-12-20
                            this.ReadDatasOneFactureTempFactuCompta(ref strTempsDuSiteArg);
                        }

                        // MoveNext comes only after the invoice is fully processed, because
                        // writing the row reads the corporate name from the current row of this
                        // recordset.
                        strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveNext();
                    }
                    else
                    {
                        finDossier = true;
                    }
                }
            }
            // Both recordsets are closed after the loop, and the destination close ends the writes
            // to the temp table.
            strTempsDuSiteArg.strBalanceAgee.rcdDosMis.Close();
            this.ClassesDAO.LibraryBdd
                .CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTuo, strTempsDuSiteArg.strArg);
        }

        /// <summary>
        /// Renvoie les dates de début et de fin de recherche des factures
        /// pour l'état "Factures comptabilisées".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void RechDatesForFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // 2005-07-24.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                // With no end date in the filter, the range is the whole current month, from its
                // first day to its last.
                strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe =
                    this.ClassesDAO.CopyLibrary.vRechDateFinMois(this.ClassesDAO.CopyLibrary.vDateJour());
                strTempsDuSiteArg.strBalanceAgee.vDateDebutForRech
                    = this.ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
            }
            else
            {
                // With an end date, that date is kept as the upper bound of the invoice dates.
                strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe =
                    strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
                // 11/10/2001, addition "ou null" ajoutée en mettant la première date de début.
                if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                    strTempsDuSiteArg.strBalanceAgee.vDateDebutForRech
                        = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
                }
                else
                {
                    // With an end date but no start date, the range starts on the first day of the
                    // end date's month; an end date on the 20th gives the 1st to the 20th of that
                    // month.
                    strTempsDuSiteArg.strBalanceAgee.vDateDebutForRech = this.ClassesDAO.CopyLibrary
                        .vRechDateDebMois(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);
                }
            }
        }

        /// <summary>
        /// Ajoute les enregistrements de chaque facture dans la table
        /// temporaire pour l'état "Factures comptabilisées".
        /// </summary>
        /// <param name="strTempsDuSiteArg"></param>
        private void RemplitTableTempFactuCompta(ref ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Opens the database connection that every query of this run uses; it is closed at the
            // end of this method.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg,
                3,
                ConstantsTypes.EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Clears earlier logged errors for this application code, so the report shows only
            // this run's messages.
            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
            {
                this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strTempsDuSiteArg.strArg
                    , strTempsDuSiteArg.vszCodeApplicationForTuo);
            }

            // Read once per run; AddOneEnregOnTempFactuCompta passes it with every invoice when
            // building the corporate name.
            strTempsDuSiteArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                    ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet,
                    ConstantsTypes.EnumCloseDatabase.Yes);

            // Errors are logged under the same application code as the temp rows, so they are
            // cleared and transferred with that code.
            strTempsDuSiteArg.vszCodeApplicationForErr = strTempsDuSiteArg.vszCodeApplicationForTuo;

            // Constant label written into every temp row of this report.
            strTempsDuSiteArg.strTotauxBalAgee.szLibelleEtatFacture = "Compta.";

            // Must run before the loop because the main query takes its invoice date bounds from
            // this result.
            this.RechDatesForFactuCompta(ref strTempsDuSiteArg);

            this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Runs the whole selection and per-invoice processing, writing rows and logging
            // errors.
            this.RemplitTableTempFactuComptaBoucleComptes(ref strTempsDuSiteArg);

            // After the loop, the logged errors are moved to the journal and the report is shown.
            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
            {
                LibrariesBdd.TempJournal01 ojbTempJournal01 = new LibrariesBdd.TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
                ojbTempJournal01.TransfertErrVersTjoAndAfficheReport(strTempsDuSiteArg.strArg
                    , strTempsDuSiteArg.vszCodeApplicationForErr, false, false);
            }

            // Closes the connection opened at the start of this method.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Fournit le fonctionnement global pour l'état "Factures comptabilisées" :
        /// filtre et remplissage de la table temporaire.
        /// </summary>
        public void LancerRemplitTableTempFactuComptaWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // A new shared structure is built for each call, so nothing from an earlier run is
            // reused apart from the two injected dependencies.
            ConstantsTypes.StruTempsDuSite strTempsDuSite = new ConstantsTypes.StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);

            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
            // The caller's filter drives every query condition and the "differences only" option.
            strTempsDuSite.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;

            // Ajout du 2007-04-21.
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            // The application code from the dossier filter tags the temp rows, the error records
            // and the cleanup of both.
            strTempsDuSite.vszCodeApplicationForTuo = strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;

            // Error logging is always on from this entry point, so every fallback or failure
            // message is recorded.
            strTempsDuSite.strBalanceAgee.bEcrireDansTjo = true;

            this.RemplitTableTempFactuCompta(ref strTempsDuSite);

            // The caller gets back the date range actually used, including the defaults filled in
            // when the filter had no dates.
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strTempsDuSite.strBalanceAgee.vDateDebutForRech;
            strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strTempsDuSite.strBalanceAgee.vDateForRechDataExe;
        }
    }
}
