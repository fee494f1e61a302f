/*
 * Flags, in the LigneComptableTRA table of an Access database opened through ADO and Jet OLE DB,
 * the general rows whose amount is fully covered by the analytic rows that follow them.
 * LancerLectureTableLigneComptableTRA_TRA opens the base, scans every row of the dossier in
 * arlNoEnreg order, closes it and writes a true or false result. For each general row with no
 * section, a lookahead query sums the later matching analytic rows. When they balance to zero, it
 * writes 0 into arlLignePriseEnCompte. One StruSynchroOlg, passed by ref, carries the connection,
 * both recordsets, the current row and the last record consumed. Exceptions while opening or
 * reading show a dialog and then end the process.
 */
using ADODB;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

/// <summary>
/// Comptabilite pour TRA.
/// </summary>
namespace BillingDAO.Compta
{
    public class ARFComptaTRA
    {
        public const string codeAxeAnalytique_1 = "axe1:";


        /// <summary>
        /// Supplies the Access path, the dossier code, strArg and the progress display in FrmMain;
        /// ClassesDAO supplies the database, SQL-formatting and error-dialog helpers used
        /// throughout.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Constructeur de la class ARFCompta.
        /// </summary>
        /// <param name="myArgumentsDAO">Valeur d'argument.</param>
        /// <param name="myClassesDAO">Valeur d'argument.</param>
        public ARFComptaTRA(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Pour ouvrir la base ARF_Compta.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        /// <returns>True si tout se passe bien.</returns>
        public bool OuvrirBaseComptaMdb(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Starts true; only an empty path or an exception turns it false.
            bool OuvrirBaseComptaMdbRet = true;
            string szInLastRead = "";

            try
            {
                //Test l'existance et ouverture de la base TRA.
                if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb).Length > 0)
                {
                    // Set before the open so the catch can show which Access file was being opened
                    // when it failed.
                    szInLastRead = "Access : " + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb);
                    // Jet 4.0 connection string built from the raw path, with empty user name and
                    // password; the flag set next is what tells CloseBaseComptaMdb there is
                    // something to close.
                    strSynchroOlgArg.cnnComptaMdb.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strSynchroOlgArg.szPathFileNameComptaMdb + ";", "", "", -1);
                    strSynchroOlgArg.bOpenCnnComptaMdb01 = true;
                }
                else
                {
                    // An empty path is not treated as an exception: no dialog is shown, the
                    // connection stays closed and the caller just gets false.
                    OuvrirBaseComptaMdbRet = false;
                }
                szInLastRead = "";
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OuvrirBaseComptaMdb", szInLastRead +
                    ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb), EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                // AfterCatchTra closes the connection and ends the whole process, so a failed open
                // does not go on to the read loop.
                AfterCatchTra(ref strSynchroOlgArg);
                OuvrirBaseComptaMdbRet = false;
            }
            return OuvrirBaseComptaMdbRet;
        }

        /// <summary>
        /// Pour fermer la base ComptaMdb.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        /// <returns>True si tout se passe bien.</returns>
        public bool CloseBaseComptaMdb(ref StruSynchroOlg strSynchroOlgArg)
        {
            bool CloseBaseComptaMdbRet = true;

            try
            {
                // Closing only when the flag is set lets callers close unconditionally, including
                // after a failed open or a second close.
                if (strSynchroOlgArg.bOpenCnnComptaMdb01)
                {
                    strSynchroOlgArg.cnnComptaMdb.Close();
                    strSynchroOlgArg.bOpenCnnComptaMdb01 = false;
                }
            }
            catch (Exception ex)
            {
                // This handler does not call AfterCatchTra; the close failure is reported through
                // the dialog helper and returned as false.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBaseComptaMdb", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                CloseBaseComptaMdbRet = false;
            }

            return CloseBaseComptaMdbRet;
        }

        /// <summary>
        /// Pour faire un traitement final si une erreur survient.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        public void AfterCatchTra(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Goes through the open flag so the Access connection is released only if it was
            // actually opened, before the process stops.
            CloseBaseComptaMdb(ref strSynchroOlgArg);
            // Application.Exit asks the WinForms message loop to stop, then Environment.Exit(0)
            // terminates the process immediately with exit code 0.
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// Affichage de la progression dans la boite de dialogue précédente.
        /// </summary>
        public void AffCpteurForArfCompta(StruSynchroOlg strSynchroOlgArg)
        {
            // Counts one per outer row; the label is refreshed only when more than 21 rows
            // separate lCpteur from lCpteurBis, and lCpteurBis then catches up.
            strSynchroOlgArg.lCpteur += 1;
            if (strSynchroOlgArg.lCpteur - strSynchroOlgArg.lCpteurBis > 21)
            {
                strSynchroOlgArg.lCpteurBis = strSynchroOlgArg.lCpteur;
                ArgumentsDAO.AffCompteurInFrmMain01("Travail sur les lignes comptables à importer. " + Convert.ToString(strSynchroOlgArg.lCpteur));
            }
        }

        /// <summary>
        /// Entry point: builds a fresh StruSynchroOlg, runs open, read and close in that order and
        /// records the combined outcome, which reaches the caller only through the result file, not
        /// a return value.
        /// </summary>
        public void LancerLectureTableLigneComptableTRA_TRA()
        {
            bool bResult = false;
            StruSynchroOlg strSynchroOlg = new StruSynchroOlg(ArgumentsDAO, ClassesDAO);

            //Init du strSynchroOlg.
            strSynchroOlg.Initialize();

            // Copies the command-line arguments, the Access path and the dossier code that filters
            // the main query into the shared state before anything is opened.
            strSynchroOlg.strArg = ArgumentsDAO.strArg;
            strSynchroOlg.szPathFileNameComptaMdb = ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddComptaMdbFrm;
            strSynchroOlg.szCodeDossierARF = ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.szCodeDossierFrm;

            //Test l'existance de la base.
            if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strSynchroOlg.szPathFileNameComptaMdb, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog))
            {
                // The read runs only after a successful open, while the close below is attempted
                // regardless, relying on CloseBaseComptaMdb checking its open flag.
                bResult = OuvrirBaseComptaMdb(ref strSynchroOlg);

                if (bResult)
                {
                    bResult = LectureTableLigneComptableTRA_TRA(ref strSynchroOlg);
                }

                //Fermer la base ComptaMdb.
                if (!CloseBaseComptaMdb(ref strSynchroOlg))
                {
                    // A failed close turns an otherwise successful read into false.
                    bResult = false;
                }
            }
            else
            {
                // A missing Access file skips open and close entirely and reports false.
                bResult = false;
            }

            // Reached with false for a missing file, a failed open, read or close, and with true
            // only when all three succeeded.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strSynchroOlg.strArg, bResult);
        }

        /// <summary>
        /// Remplir une LigneComptable.
        /// </summary>
        /// <param name="rcdADOMdb">Base en cours.</param>
        /// <param name="ligneComptableTRA">LigneComptable_ARF.</param>
        public void SetLigneComptaTra(ref Recordset rcdADOMdb, ref LigneComptableTRA ligneComptableTRA)
        {
            // Copies 23 columns of the recordset's current row into the given object in place,
            // each through a LibraryBdd helper chosen by the field's type. The outer scan fills
            // the shared LigneComptableTRA and the lookahead a local object, so the lookahead
            // never overwrites the row being judged.
            ligneComptableTRA.vlArlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "arlNoEnreg");
            ligneComptableTRA.vszArlCodeJournal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlCodeJournal");
            ligneComptableTRA.vszArlCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlCodeDossier");
            ligneComptableTRA.vszArlNumeroCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlNumeroCompte");
            ligneComptableTRA.vszArlNumeroCompteAuxTra = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlNumeroCompteAuxTra");
            ligneComptableTRA.vszArlSectionAnalytiqueTra = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlSectionAnalytiqueTra");
            ligneComptableTRA.vszArlNumeroPieceTra = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlNumeroPieceTra");
            ligneComptableTRA.vszArlLibelleEcritureTra = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlLibelleEcritureTra");
            ligneComptableTRA.vszArlLettrageTra = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlLettrageTra");
            ligneComptableTRA.vszArlSensDebitCredit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlSensDebitCredit");
            ligneComptableTRA.vArlDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdADOMdb, "arlDate");
            ligneComptableTRA.viArlExisteAnalytiqueTra = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "arlExisteAnalytiqueTra");
            ligneComptableTRA.viArlLignePriseEnCompte = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "arlLignePriseEnCompte");
            ligneComptableTRA.vlfArlMontantDebitTra = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADOMdb, "arlMontantDebitTra");
            ligneComptableTRA.vlfArlMontantCreditTra = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADOMdb, "arlMontantCreditTra");
            ligneComptableTRA.vlfArlQuantite = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADOMdb, "arlQuantite");
            ligneComptableTRA.vszArlUnite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlUnite");
            ligneComptableTRA.vszArlTiers = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlTiers");
            ligneComptableTRA.vlArlNumeroEcriture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "arlNumeroEcriture");
            ligneComptableTRA.vszArlNomBaliseImport = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlNomBaliseImport");
            ligneComptableTRA.vlArlNumeroLigneImport = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "arlNumeroLigneImport");
            ligneComptableTRA.vlfArlPourMilleSectAnalyt = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdADOMdb, "arlPourMilleSectAnalyt");
            ligneComptableTRA.vszArlSectionsFormatees = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "arlSectionsFormatees");
        }

        /// <summary>
        /// LectureLignesSuivanteTableLigneComptableTRA.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        /// <param name="isLignePriseEnCompteArg">Valeur retour.</param>
        /// <param name="arretSiSoldeOK">Arret si solde OK pour couper le premier boucle.</param>
        /// <returns>True si tout se passe bien.</returns>
        private bool LectureLignesSuivanteTableLigneComptableTRA_TRA(ref StruSynchroOlg strSynchroOlgArg, ref bool isLignePriseEnCompteArg, bool arretSiSoldeOK)
        {
            string szQuery = string.Empty;
            bool SortirBoucle;
            bool bResult = true;
            new Recordset();
            // Holds each lookahead row apart from strSynchroOlgArg.LigneComptableTRA, which must
            // keep the general row for the starting balance and for a possible second pass.
            LigneComptableTRA ligneComptableArf = new LigneComptableTRA(ArgumentsDAO, ClassesDAO);

            //Par défaut.
            isLignePriseEnCompteArg = false;

            //Dernier noEnreg traité, valeur du champ Numéro en base accèss TRA.
            strSynchroOlgArg.lLastNoEnregReadTRA = ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.LigneComptableTRA.vlArlNoEnreg);

            // Running balance: the general row counts credit as negative and debit as positive,
            // and each following row is subtracted on the same scale, so it hits zero when the
            // following rows add up to the same amount on the same side. Example: debit 100 then
            // following debits 60 and 40 give 100 - 60 - 40 = 0; a following credit 40 instead
            // gives 100 - 60 + 40 = 80.
            double lfSldeEcriture;

            // A non-zero credit takes priority; the debit is used only when the credit is zero.
            if (ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantCreditTra) != 0)
            {
                lfSldeEcriture = -ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantCreditTra);
            }
            else
            {
                lfSldeEcriture = ClassesDAO.CopyLibrary.lfNullZero(strSynchroOlgArg.LigneComptableTRA.vlfArlMontantDebitTra);
            }

            //Arrondi.
            lfSldeEcriture = ClassesDAO.Library.lfMoneyRounded(lfSldeEcriture, strSynchroOlgArg.strDecimalisation.lNbreDecimalesForMonnaie);

            //Lecture des lignes suivante en boucle.
            try
            {
                // Later rows with the same date, dossier, journal, account and lettrage, flagged
                // arlExisteAnalytiqueTra = 1 and numbered strictly after the general row, in
                // record order; values are inlined through the szRenv* helpers, not passed as
                // parameters.
                szQuery = "Select * From LigneComptableTRA ";
                szQuery += " Where arlDate = ";
                szQuery += ClassesDAO.Library.szRenvDateSQL(strSynchroOlgArg.LigneComptableTRA.vArlDate, false, false);
                szQuery += " And arlCodeDossier = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlCodeDossier, false);
                szQuery += " And arlCodeJournal = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlCodeJournal, false);
                szQuery += " And arlNumeroCompte = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlNumeroCompte, false);
                szQuery += " And arlLettrageTra = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.LigneComptableTRA.vszArlLettrageTra, false);
                szQuery += " And arlExisteAnalytiqueTra = ";
                szQuery += ClassesDAO.Library.szRenvNbreIntSQL(1, false);
                szQuery += " And arlNoEnreg > ";
                szQuery += ClassesDAO.Library.szRenvNbreIntSQL(strSynchroOlgArg.LigneComptableTRA.vlArlNoEnreg, false);
                szQuery += " Order By arlNoEnreg";

                //Ouverture
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADODest, szQuery, strSynchroOlgArg.cnnComptaMdb, EnumEndPrgException.No, EnumAffDialogException.Yes);

                // With no matching row the flag stays false and the reset after the loop clears
                // the stored record number.
                if (strSynchroOlgArg.rcdADODest.RecordCount > 0)
                {
                    strSynchroOlgArg.rcdADODest.MoveFirst();

                    SortirBoucle = false;
                    // Assumed covered until a row without section, a non-increasing record number
                    // or a non-zero final balance says otherwise.
                    isLignePriseEnCompteArg = true;
                    while (!SortirBoucle)
                    {
                        if (!strSynchroOlgArg.rcdADODest.EOF)
                        {
                            bool isOkPourTraiter = true;

                            //Remplir le LigneComptableTRA.
                            SetLigneComptaTra(ref strSynchroOlgArg.rcdADODest, ref ligneComptableArf);

                            // A following row with no analytic section ends the group and rejects
                            // the general row.
                            if (string.IsNullOrWhiteSpace(ligneComptableArf.vszArlSectionAnalytiqueTra))
                            {
                                isOkPourTraiter = false;
                            }
                            if (isOkPourTraiter)
                            {
                                //Ne pas tester solde si c'est l'enreg de départ de la table.
                                if (strSynchroOlgArg.lLastNoEnregReadTRA + 1 > ClassesDAO.CopyLibrary.lNullZero(ligneComptableArf.vlArlNoEnreg))
                                {
                                    // The query only returns numbers above the general row, so
                                    // this trips when a row's arlNoEnreg does not exceed the last
                                    // one recorded, for example two following rows sharing one
                                    // number; the general row is then rejected.
                                    SortirBoucle = true;
                                    isLignePriseEnCompteArg = false;
                                }
                                else
                                {
                                    //Calcul solde, si = 0 alors terminé
                                    if (ClassesDAO.CopyLibrary.lfNullZero(ligneComptableArf.vlfArlMontantCreditTra) != 0)
                                    {
                                        // A following credit adds back what a credit general row
                                        // subtracted, and a following debit subtracts what a debit
                                        // general row added.
                                        lfSldeEcriture += ClassesDAO.CopyLibrary.lfNullZero(ligneComptableArf.vlfArlMontantCreditTra);
                                    }
                                    else
                                    {
                                        lfSldeEcriture += -ClassesDAO.CopyLibrary.lfNullZero(ligneComptableArf.vlfArlMontantDebitTra);
                                    }
                                    //Arrondi.
                                    lfSldeEcriture = ClassesDAO.Library.lfMoneyRounded(lfSldeEcriture, strSynchroOlgArg.strDecimalisation.lNbreDecimalesForMonnaie);
                                    // The exact comparison with zero depends on the rounding just
                                    // above, since unrounded doubles such as 0.3 - 0.1 - 0.2 leave
                                    // a tiny remainder. With arretSiSoldeOK false a zero reached
                                    // midway does not stop the scan; only the balance at the last
                                    // row counts.
                                    if (lfSldeEcriture == 0 && (arretSiSoldeOK))
                                    {
                                        // Second pass only: stop at the first row where the group
                                        // balances, keeping the flag true.
                                        SortirBoucle = true;
                                    }
                                }

                                //Dernier noEnreg traité, valeur du champ Numéro en base accèss TRA.
                                strSynchroOlgArg.lLastNoEnregReadTRA = ClassesDAO.CopyLibrary.lNullZero(ligneComptableArf.vlArlNoEnreg);
                            }
                            else
                            {
                                SortirBoucle = true;
                                isLignePriseEnCompteArg = false;
                            }

                            //Recordset Suivant.
                            strSynchroOlgArg.rcdADODest.MoveNext();
                        }
                        else
                        {
                            // Reaching the last row with a balance left means the following rows
                            // do not cover the general row's amount.
                            if (lfSldeEcriture != 0)
                            {
                                isLignePriseEnCompteArg = false;
                            }
                            if (!isLignePriseEnCompteArg)
                            {
                                strSynchroOlgArg.lLastNoEnregReadTRA = 0;
                            }

                            //Sortir de la Boucle de lecture des recordsets.
                            SortirBoucle = true;
                        }
                    }
                }

                // Closing the lookahead recordset lets the next call reopen it with a new query,
                // while rcdADOMdb keeps its own position on the outer row.
                strSynchroOlgArg.rcdADODest.Close();
                if (!isLignePriseEnCompteArg)
                {
                    // After a success lLastNoEnregReadTRA holds the last following row consumed,
                    // and the outer loop skips rows up to it; on rejection it is reset to 0, which
                    // the outer test treats as nothing to skip.
                    strSynchroOlgArg.lLastNoEnregReadTRA = 0;
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                //Affiche Erreur.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LectureLignesSuivanteTableLigneComptableTRA", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                // Closes the connection and ends the process after the error dialog.
                AfterCatchTra(ref strSynchroOlgArg);
            }
            return bResult;
        }

        /// <summary>
        /// SetLigneNonPriseEnCompte.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        /// <param name="isLignePriseEnCompteArg">Valeur retour.</param>
        /// <returns>True si tout se passe bien.</returns>
        private bool SetLigneNonPriseEnCompte(ref StruSynchroOlg strSynchroOlgArg, bool isLignePriseEnCompteArg)
        {
            // Only when the lookahead accepted the group, writes 0 into arlLignePriseEnCompte of
            // the outer recordset's current row and saves it at once. The input is returned
            // unchanged so the caller knows whether a second pass is needed.
            if (isLignePriseEnCompteArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOMdb, "arlLignePriseEnCompte", 0);
                strSynchroOlgArg.rcdADOMdb.Update();
            }

            return isLignePriseEnCompteArg;
        }

        /// <summary>
        /// Lecture des ligne comptable arf d'apres date.
        /// </summary>
        /// <param name="strSynchroOlgArg">Valeur d'argument et retour.</param>
        /// <returns>True si tout se passe bien.</returns>
        private bool LectureTableLigneComptableTRA_TRA(ref StruSynchroOlg strSynchroOlgArg)
        {
            bool bResult = true;
            string szQuery = string.Empty;
            new Recordset();
            try
            {
                // Every row of the dossier in arlNoEnreg order; the analytic flag, section and
                // skip tests are applied per row in the loop, and rcdADOMdb must stay on the
                // current row because SetLigneNonPriseEnCompte updates through it.
                szQuery = "Select * From LigneComptableTRA ";
                szQuery += " Where arlCodeDossier = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.szCodeDossierARF, false);
                szQuery += " Order By arlNoEnreg";

                //Ouverture de la query.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szQuery, strSynchroOlgArg.cnnComptaMdb, EnumEndPrgException.No, EnumAffDialogException.Yes);

                //Init pour Compteur progression dans boite dialogue FrmMain.
                strSynchroOlgArg.lCpteur = 0;
                // Starting far below zero makes the first progress call show at once: 1 - (-10000)
                // = 10001, above 21.
                strSynchroOlgArg.lCpteurBis = -10000;

                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    bool SortirBoucle = false;
                    while (!SortirBoucle)
                    {
                        if (!strSynchroOlgArg.rcdADOMdb.EOF)
                        {
                            //Remplir le LigneComptableTRA.
                            SetLigneComptaTra(ref strSynchroOlgArg.rcdADOMdb, ref strSynchroOlgArg.LigneComptableTRA);

                            // Rows numbered at or below the last following row consumed by a
                            // successful lookahead are skipped, since they already belonged to a
                            // group; for example with 57 stored, rows up to 57 are skipped and row
                            // 58 is examined. A stored 0 skips nothing.
                            bool isOkPourTraiter = true;
                            //Si le dernier champ numéro Cpta du blig traité est supérieur dans le resulset.
                            if (strSynchroOlgArg.lLastNoEnregReadTRA != 0 && (strSynchroOlgArg.LigneComptableTRA.vlArlNoEnreg <= strSynchroOlgArg.lLastNoEnregReadTRA))
                            {
                                isOkPourTraiter = false;
                            }
                            if (isOkPourTraiter)
                            {
                                //Si ligne déjà analysée.
                                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strSynchroOlgArg.LigneComptableTRA.viArlExisteAnalytiqueTra))
                                {
                                    //Si section analytique absente de la ligne.
                                    if (string.IsNullOrWhiteSpace(strSynchroOlgArg.LigneComptableTRA.vszArlSectionAnalytiqueTra))
                                    {
                                        //Pour les lignes générales non seules, lecture pour savoir si vraiment traiter.
                                        bool isLignePriseEnCompte = false;
                                        // First pass with arretSiSoldeOK false: the whole run of
                                        // following rows must balance to zero for the general row
                                        // to be flagged.
                                        if (LectureLignesSuivanteTableLigneComptableTRA_TRA(ref strSynchroOlgArg, ref isLignePriseEnCompte, false))
                                        {
                                            // False here means the first pass rejected the row, so
                                            // a second pass is tried.
                                            if (!SetLigneNonPriseEnCompte(ref strSynchroOlgArg, isLignePriseEnCompte))
                                            {
                                                // The second pass stops at the first zero balance,
                                                // so a group that balances before further matching
                                                // rows can still be accepted.
                                                if (LectureLignesSuivanteTableLigneComptableTRA_TRA(ref strSynchroOlgArg, ref isLignePriseEnCompte, true))
                                                {
                                                    // Whether the second pass accepts or rejects, the
                                                    // scan continues; a rejected row is left unchanged.
                                                    SetLigneNonPriseEnCompte(ref strSynchroOlgArg, isLignePriseEnCompte);
                                                }
                                                else
                                                {
                                                    //Echec Read SQL
                                                    bResult = false;
                                                    // A failed lookahead stops the outer scan and makes
                                                    // the method return false.
                                                    SortirBoucle = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Echec Read SQL.
                                            bResult = false;
                                            SortirBoucle = true;
                                        }
                                    }
                                }
                            }
                            // Counted for every row, skipped ones included.
                            AffCpteurForArfCompta(strSynchroOlgArg);

                            //RecordSet suivant.
                            strSynchroOlgArg.rcdADOMdb.MoveNext();
                        }
                        else
                        {
                            //Sortir de la Boucle de lecture des recordsets.
                            SortirBoucle = true;
                        }
                    }
                }

                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception ex)
            {
                //Affiche Erreur.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LectureTableLigneComptableTRA", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);

                AfterCatchTra(ref strSynchroOlgArg);
                bResult = false;
            }

            return bResult;
        }
    }
}
