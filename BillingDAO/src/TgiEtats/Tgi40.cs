/*
 * Fills a temporary general-ledger table for client accounts, one row per accounting line, each
 * carrying the account's running balance, then optionally shows it as a report. The interactive
 * entry asks for lettering and journal options in a modal form, fills the table and opens a report
 * viewer on it. The StruTbaTbq entry takes those options from an existing filter, fills the table
 * and also moves logged errors to the journal table, with no form or viewer. Both entries go
 * through RemplitTableTempGrandLivre, which loops over entity/mission rows, then over each
 * account's lines, appending rows through a shared StruTempsDuSite passed by ref.
 */
using ADODB;
using System.Windows.Forms;

using BillingDAO.Forms;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Holds no per-run data itself; all run state lives in the StruTempsDuSite that callers pass
    /// by ref, so the same instance can serve both entry points.
    /// </summary>
    public class Tgi40
    {
        private BillingDAO.Libraries.ArgumentsDAO  ArgumentsDAO { set; get; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { set; get; }

        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { set; get; }

        /// <summary>
        /// Stores the shared argument and class holders that every method below reaches through
        /// ClassesDAO and ArgumentsDAO.
        /// </summary>
        public Tgi40(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #region Public ..............................

        #region Private .............................

        //*******************************************************************************
        // Créer le record
        //*******************************************************************************
        private void AddOneEnregOnTempGrandLivre(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {

            // Incremented before the row is written, so after the reset to 0 in
            // RemplitTableTempGrandLivreBoucleComptes the first row gets 1, and numbering keeps
            // running across all accounts of one run rather than restarting per account.
            strTempsDuSiteArg.lNoEnregTve = strTempsDuSiteArg.lNoEnregTve + 1;

            // Starts a new record on strRcdDestTve; it must be paired with
            // UpdateAfterAddNewRecordSetRcdDest at the end of this method, and the destination
            // recordset must already have been prepared by CloseOpenRecordSetRcdDest in the
            // account loop.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTve, strTempsDuSiteArg.strArg);

            // Champs référentiels obligatoires pour tous les états (en temporaire)
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            // The application code written here is the same one SupprTempGrandLivre deletes by and
            // the report query filters on, which keeps runs for different application codes apart
            // in the shared table.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveCodeApplication", strTempsDuSiteArg.vszCodeApplicationForTve);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveNoEnreg", strTempsDuSiteArg.lNoEnregTve);

            // TABLEAU COMPTABLE Lignes données fixes
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveCodeEntite", strTempsDuSiteArg.strDosEntite.vszDosCodeDossier);
            // Entity and journal fields come from strDosEntite and strJou, filled before each row
            // by the caller; strJou is read from the current line's row, so it can change from
            // line to line.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveLibelleEntite", strTempsDuSiteArg.strDosEntite.vszDosNomDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveCodeJournal", strTempsDuSiteArg.strJou.vszJouCodeJournal);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveLibelleJournal", strTempsDuSiteArg.strJou.vszJouLibelle);

            // TABLEAU COMPTABLE Lignes données variables
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveNumeroCompte", strTempsDuSiteArg.strCpx.vszCpxCompte);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveLibelleCompte", strTempsDuSiteArg.strCpx.vszCpxLibelle);
            // Amounts of the line itself, written as they are in strLig, next to the running
            // balance fields below.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveMontantDebitLigneComptable", strTempsDuSiteArg.strLig.vlfLigDebit);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveMontantCreditLigneComptable", strTempsDuSiteArg.strLig.vlfLigCredit);
            // Net balance after this line, already reduced by ReadDatasOneCompteTempGrandLivre to
            // one side: at most one of the two is non-zero.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveSoldeDebitCompte", strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompteForTve);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveSoldeCreditCompte", strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompteForTve);
            // Date worked out per line by vRechDatePieceLigneComptable, not a field copied
            // straight from the line.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveDateLigneComptable", strTempsDuSiteArg.strBalanceAgee.vDatePiece);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveCodeMonnaie", strTempsDuSiteArg.strLig.vszLigMonnaie);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveNumeroPiece", strTempsDuSiteArg.strLig.vszLigPiece);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveLibelleLigneComptable", strTempsDuSiteArg.strLig.vszLigLibelle);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveCommentaireLigneComptable", strTempsDuSiteArg.strLig.vszLigCommentaire);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveLettrageLigneComptable", strTempsDuSiteArg.strLig.vszLigLettrage);
            // Exercise bounds are the same for every line of one account, taken from strExeEntite
            // as found by RechCompteAndExerciceForBalanceAgeeOrGrandLivre.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveExeDateDebut", strTempsDuSiteArg.strExeEntite.vExeDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTve.rcdDest, "tveExeDateFin", strTempsDuSiteArg.strExeEntite.vExeDateFin);


            // Commits the record started above; without it the field values set here are not
            // stored.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTve, strTempsDuSiteArg.strArg);
        }

        //*******************************************************************************
        // Lecture des lignes comptables du compte
        //*******************************************************************************
        private void ReadDatasOneCompteTempGrandLivre(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Running totals restart for each account so balances never carry over from the
            // previous account; the one-sided ForTve fields are recomputed on every line below.
            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte = 0;
            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte = 0;

            // The query depends on the account and exercise already placed in the struct by the
            // account loop, so this method only works when called from there after
            // RechCompteAndExerciceForBalanceAgeeOrGrandLivre.
            string sqlPrep = ClassesDAO.Tgi39.szRenvQryLignesComptablesForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdLig, sqlPrep, strTempsDuSiteArg.strArg);

            // An empty result skips the loop entirely, writes no row for this account and goes
            // straight to Close.
            if (strTempsDuSiteArg.strBalanceAgee.rcdLig.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveFirst();
                bool bEnd = false;

                while (!bEnd)
                {
                    if (!strTempsDuSiteArg.strBalanceAgee.rcdLig.EOF)
                    {
                        // Fills strLig and strJou from the same current row, so the query must
                        // return both line and journal columns.
                        ClassesDAO.RensStructTables.RensStruTableLignesComptables(strTempsDuSiteArg.strBalanceAgee.rcdLig, strTempsDuSiteArg.strLig);
                        ClassesDAO.RensStructTables.RensStruTableJournaux(strTempsDuSiteArg.strBalanceAgee.rcdLig, strTempsDuSiteArg.strJou);
                        strTempsDuSiteArg.strBalanceAgee.vDatePiece = ClassesDAO.RelevesRelances01.vRechDatePieceLigneComptable(ref strTempsDuSiteArg.strExeEntite, ref strTempsDuSiteArg.strLig);

                        // Debit and credit are summed apart; for example debits 100 and 50 then a
                        // credit 30 give totals 150 and 30 after the third line.
                        strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte = strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte + ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigDebit);
                        strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte = strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte + ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strLig.vlfLigCredit);

                        // Turns the two totals into a net balance on a single side: equal totals
                        // give 0 and 0, debit 150 against credit 30 gives debit 120 and credit 0,
                        // debit 100 against credit 130 gives debit 0 and credit 30.
                        if (strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte == strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte)
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompteForTve = 0;
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompteForTve = 0;
                        }
                        else if (strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte > strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte)
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompteForTve = strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte - strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte;
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompteForTve = 0;
                        }
                        else if (strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte < strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte)
                        {
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompteForTve = 0;
                            strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompteForTve = strTempsDuSiteArg.strTotauxBalAgee.lfSoldeCreditCompte - strTempsDuSiteArg.strTotauxBalAgee.lfSoldeDebitCompte;
                        }

                        // Written after the balance update, so each row's balance includes its own
                        // line.
                        AddOneEnregOnTempGrandLivre(ref strTempsDuSiteArg);

                        // Advancing here is what lets the EOF test above end the loop.
                        strTempsDuSiteArg.strBalanceAgee.rcdLig.MoveNext();
                    }
                    else
                    {
                        bEnd = true;
                    }
                }
            }
            // Closed whether or not rows were found, so the same recordset can be reopened for the
            // next account.
            strTempsDuSiteArg.strBalanceAgee.rcdLig.Close();
        }

        //*******************************************************************************
        // Boucle sur les comptes pour rapport comptes clients
        // rcdDosMis : table des informations entreprise/mission,
        //      on boucle sur ces informations pour récupérer les comptes
        //*******************************************************************************
        private void RemplitTableTempGrandLivreBoucleComptes(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Removes earlier rows for this application code before refilling, so a rerun does not
            // add to old rows.
            ClassesDAO.SupprTablesTemp01.SupprTempGrandLivre(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTve);

            string sqlPrep = ClassesDAO.Tgi39.szRenvQryForRptBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);
            // Each row of rcdDosMis is an entity/mission entry from which one account is looked
            // up.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.strBalanceAgee.rcdDosMis, sqlPrep, strTempsDuSiteArg.strArg);

            // Readies the destination recordset once for the whole loop; every
            // AddOneEnregOnTempGrandLivre call appends to it, and it is closed only after all
            // accounts are done.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTve, strTempsDuSiteArg.strArg);
            if (strTempsDuSiteArg.strBalanceAgee.rcdDosMis.RecordCount > 0)
            {
                strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveFirst();
                bool bEnd = false;
                // Row numbering starts from zero for this run; AddOneEnregOnTempGrandLivre raises
                // it before each insert.
                strTempsDuSiteArg.lNoEnregTve = 0;
                while (!bEnd)
                {
                    if (!strTempsDuSiteArg.strBalanceAgee.rcdDosMis.EOF)
                    {
                        // Places the account in strCpx and the exercise in strExeEntite for the
                        // current entity/mission row; ReadDatasOneCompteTempGrandLivre builds its
                        // query from them.
                        ClassesDAO.Tgi39.RechCompteAndExerciceForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);

                        // A zero record number after the lookup means no account was found for
                        // this row, so it is skipped and produces no lines.
                        if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strCpx.vlCpxNoEnreg) != 0)
                        {
                            ReadDatasOneCompteTempGrandLivre(ref strTempsDuSiteArg);
                        }

                        strTempsDuSiteArg.strBalanceAgee.rcdDosMis.MoveNext();
                    }
                    else
                    {
                        bEnd = true;
                    }
                }
            }
            strTempsDuSiteArg.strBalanceAgee.rcdDosMis.Close();

            // Closed even when rcdDosMis was empty, matching the preparation done before the loop.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTve, strTempsDuSiteArg.strArg);
        }

        //*******************************************************************************
        // Remplit la table temp
        //*******************************************************************************
        private void RemplitTableTempGrandLivre(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // Errors are logged under the same application code as the temp rows, which is the
            // code later passed to TransfertErrVersTjoAndAfficheReport.
            strTempsDuSiteArg.vszCodeApplicationForErr = strTempsDuSiteArg.vszCodeApplicationForTve;

            // Opens the database for the whole fill; it is closed at the end of this method, so
            // callers that need it afterwards must reopen it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Only the error-logging path clears old errors, so the transfer below carries only
            // errors from this run.
            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
            {
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTve);
            }

            // Sets the search dates in the struct before the loop, whose queries depend on them.
            ClassesDAO.Tgi39.RechDatesForBalanceAgeeOrGrandLivre(ref strTempsDuSiteArg);

            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // Status text is shown before the loop because the loop's first step is deleting the
            // temp table contents.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            RemplitTableTempGrandLivreBoucleComptes(ref strTempsDuSiteArg);

            if (strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo == true)
            {
                LibrariesBdd.TempJournal01 TempJournal01 = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                // Only on the bEcrireDansTjo path are errors moved to the journal table and
                // reported.
                TempJournal01.TransfertErrVersTjoAndAfficheReport(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForErr, false, false);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
        }

        //*******************************************************************************
        // Remplit la table temp
        //*******************************************************************************
        private bool bRemplitTableTempGrandLivreAndOpenForm(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The form gives the lettering and journal type choices the fill uses; nothing is
            // filled and no database is opened unless the user validates it.
            BillingDAO.Forms.FrmFactuEtats02 FrmFactuEtats02_1 = new BillingDAO.Forms.FrmFactuEtats02(ArgumentsDAO, ClassesDAO);
            bool bLancerRpt = false;

            FrmFactuEtats02_1.ShowDialog();

            // When the form is not validated the method returns false and the struct is left
            // untouched.
            if (FrmFactuEtats02_1.gbValiderResFrm == true)
            {
                // The form's choices are copied into strBalanceAgee before the fill, because the
                // fill reads them from there, not from the form.
                strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeLettrageResFrm = FrmFactuEtats02_1.gEnumGrdLivreTypeLettrageResFrm;
                strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeJournalResFrm = FrmFactuEtats02_1.gEnumGrdLivreTypeJournalResFrm;

                RemplitTableTempGrandLivre(ref strTempsDuSiteArg);
                bLancerRpt = true;
            }
        
            return bLancerRpt;
        }
        #endregion

        #region Appel de l'extérieur ................

        //*******************************************************************************
        // Lancement ici ou ailleurs ...
        //*******************************************************************************
        public void LancerRemplitTableTempGrandLivreWithStruTempsDuSite(ref BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg)
        {
            // The interactive path never writes errors to the journal table, so error clearing and
            // transfer are skipped in RemplitTableTempGrandLivre.
            strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo = false;

            if (bRemplitTableTempGrandLivreAndOpenForm(ref strTempsDuSiteArg) == true)
            {
                // Copies the form choices into the filter struct too, since the selection
                // description built below is made from strFiltrePrcp01.
                ClassesDAO.Tgi39.SetEnumInStruFiltrePrcp01FromStruBalanceAgee(ref strTempsDuSiteArg.strFiltrePrcp01, ref strTempsDuSiteArg.strBalanceAgee);

                ArgumentsDAO.CacherFenFrmMain01();
                // The fill closed the database when it finished, so it is opened again for the
                // report and closed after the viewer returns.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // Marks dossier and mission for the selection text; szFiltreSelectionPourRpt, read
                // into the viewer below, is taken after this call that gets the filter by ref.
                strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = true;
                strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.bMission = true;
                ClassesDAO.EtatPriberel01.szRenvFiltreSelectionPourRptWithArg(ref strTempsDuSiteArg.strArg, ref strTempsDuSiteArg.strFiltrePrcp01, false);

                BillingDAO.Libraries.ClsReportViewer01 ClsReportViewer01_1 = new BillingDAO.Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);

                ClsReportViewer01_1.gszChoixSortieFrm = strTempsDuSiteArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL;
                // Report type, title and RDLC file name fix which report layout the viewer loads
                // for this ledger.
                ClsReportViewer01_1.gszTypeEtat = "EtatsCabinetCPTAGrandLivreClient";
                ClsReportViewer01_1.gszTitreWindowsForm = "Comptes clients";
                ClsReportViewer01_1.gszTitreEtat = ClsReportViewer01_1.gszTitreWindowsForm;
                ClsReportViewer01_1.gszNameFileRdlcWithExtension = "RptTempGrandLivre_01.rdlc";
                ClsReportViewer01_1.gszDescrSelectionFiltreEtat = strTempsDuSiteArg.strFiltrePrcp01.strDescrSelectionForRpt.szFiltreSelectionPourRpt;

                ClsReportViewer01_1.gszSousTitreEtat = "Date de recherche : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strBalanceAgee.vDateForRechDataExe);

                // A zero exercise record number means no exercise was found, so the period line is
                // left empty rather than built from unset dates.
                if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.strExeEntite.vlExeNoEnreg) != 0)
                {
                    ClsReportViewer01_1.gszPeriodeDateDebutFin = "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strExeEntite.vExeDateDebut) +
                                                     " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strExeEntite.vExeDateFin);
                }
                else
                {
                    ClsReportViewer01_1.gszPeriodeDateDebutFin = "";
                }

                // The report query uses the same application code the fill wrote with, so the
                // viewer reads exactly the rows just inserted.
                ClsReportViewer01_1.gszQry = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempGrandLivre(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTve);
                ClsReportViewer01_1.OpenReportViewer();


                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteArg.strArg.strTbaSql);
            }
        }

        //*******************************************************************************
        // Pour le fonction générique sur PDF, EXCEL, TIFF, etc ...
        //*******************************************************************************
        public void LancerRemplitTableTempGrandLivreWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Builds a fresh run state instead of taking one from the caller; Initialize runs
            // before the setters so their values are not reset afterwards.
            BillingDAO.ConstantsTypes.StruTempsDuSite strTempsDuSiteArg = new BillingDAO.ConstantsTypes.StruTempsDuSite(ArgumentsDAO, ClassesDAO);

            strTempsDuSiteArg.Initialize();
            strTempsDuSiteArg.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);
            strTempsDuSiteArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            strTempsDuSiteArg.SetCodePaysAndDecimalesForMonnaie();

            // The application code for the temp rows comes from the caller's dossier filter, so
            // the caller chooses which slice of the shared table gets replaced.
            strTempsDuSiteArg.vszCodeApplicationForTve = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;

            // This path logs errors to the journal table, and lettering and journal choices come
            // from the filter header instead of the form.
            strTempsDuSiteArg.strBalanceAgee.bEcrireDansTjo = true;
            strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeJournalResFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.enumGrdLivreTypeJournalResFrm;
            strTempsDuSiteArg.strBalanceAgee.enumGrdLivreTypeLettrageResFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.enumGrdLivreTypeLettrageResFrm;

            // Only fills the table; no report viewer is opened here, so reading the rows is left
            // to the caller.
            RemplitTableTempGrandLivre(ref strTempsDuSiteArg);
        }

        #endregion
        #endregion
    }

}
