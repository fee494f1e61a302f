/*
 * Copies reference data from the ObligationsLegales.Mdb file into the SQL database named by
 * strArg.strTbaSql. It covers countries, currencies, country-currency links and departments with
 * their regions, and calls one stored procedure per source row.
 * LancerSynchroObligationsPaysDevisesDpts checks that the file exists and has SynchroObligations01
 * open the source and destination into one StruSynchroOlg. It then runs the four transfers in a
 * fixed order and closes them again. Each transfer reads a whole table and builds an EXECUTE
 * statement from each row's escaped fields. The structure travels by ref, so connections, counters
 * and anything AfterCatchOlg changes carry from one step to the next.
 */
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.ObligationsLegalesLib
{
    public class SynchroObligations03
    {
        /// <summary>
        /// Caller's argument object, handed on to StruSynchroOlg and to ReecritAjoutEnreg01 so they
        /// share the same settings.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the shared helpers (LibraryBdd, Library, CopyLibraries, SynchroObligations01)
        /// that do the reading, escaping, executing, progress display and error reporting.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Built in the constructor from the same two arguments this class receives.
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Built in the constructor with no arguments.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Stores both collaborators before building the helper objects from them, so every helper
        /// shares the caller's instances rather than separate ones.
        /// </summary>
        public SynchroObligations03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
        }

        /// <summary>
        /// Sends every DptRegionPays row to procGIAddOneEnregInDptRegion as country code,
        /// department code, department label and region label, in that order. It reads from
        /// strSynchroOlgArg.cnnMdb and writes to strSynchroOlgArg.strArg.strTbaSql. A failure stops
        /// this table at the failing row but lets the caller go on.
        /// </summary>
        private void TransfererDptRegion(ref BillingDAO.ConstantsTypes.StruSynchroOlg strSynchroOlgArg)
        {
            string szActif;
            string szDptCode;
            string szDptLibelle;
            string szRegLibelle;
            bool bExitLoop;

            ADODB.Recordset Rs = new ADODB.Recordset();
            string szRequeteMdb = string.Empty;

            try
            {
                // No Order By here, so rows arrive in whatever order the source returns them, and
                // so do the progress messages.
                szRequeteMdb = "Select * From DptRegionPays";

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, Rs, szRequeteMdb, strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);

                // Both counters are reset before each table, so every transfer hands
                // AffCpteurForSynchroObligations the same starting state.
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                // Only a positive count enters the loop; an empty table skips straight to Close,
                // so MoveFirst is never called on an empty recordset.
                if (Rs.RecordCount > 0)
                {
                    Rs.MoveFirst();
                    bExitLoop = false;
                    // Loops until EOF; bExitLoop is the only way out apart from an exception.
                    while (!(bExitLoop == true))
                    {
                        if (!Rs.EOF)
                        {
                            // szActif receives the two-letter country code column, which becomes
                            // the first procedure argument.
                            szActif = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payCodePaysISO_3166_1_Alpha_2");
                            szDptCode = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dprCodeDepartement");
                            szDptLibelle = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dprLibelleDepartement");
                            szRegLibelle = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dprLibelleRegion");

                            // szRequeteMdb is reused for each row's statement, so on failure the
                            // catch block logs the exact EXECUTE text that was running.
                            szRequeteMdb = "EXECUTE procGIAddOneEnregInDptRegion ";
                            // The boolean is true on every argument but the last one in the
                            // statement, in all four transfers.
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szActif, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDptCode, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDptLibelle, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szRegLibelle, false);

                            // Runs on the destination database with the dialog and end-program
                            // flags both set to No.
                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteMdb, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            // Passes the structure by value here, so the progress call gets no ref
                            // access to the counters.
                            this.ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Département " + szDptLibelle);

                            // Without this step EOF never turns true and the same row would be
                            // sent forever.
                            Rs.MoveNext();
                        }
                        else
                        {
                            bExitLoop = true;
                        }
                    }
                }

                Rs.Close();
            }

            catch (Exception ex)
            {
                // Reports the exception with the last SQL text, which is either the SELECT or the
                // failing row's EXECUTE. It is logged to LocalBaseErreursLog with a dialog shown.
                // Rows after the failing one are not sent, but the remaining transfers still run.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererTransfererDptRegion", szRequeteMdb, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

                // Gives SynchroObligations01 ref access to the shared structure after an error
                // before control returns to the caller.
                this.ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Sends each DeviseMonnaiePays row, a country code paired with an ISO currency code, to
        /// procGIAddOneEnregInDevisePays. It runs after TransfererPays and TransfererDeviseMonnaie,
        /// so both sides of each link have already been sent. The loop, counters and error handling
        /// follow the same pattern as TransfererDptRegion.
        /// </summary>
        private void TransfererDeviseMonnaiePays(ref BillingDAO.ConstantsTypes.StruSynchroOlg strSynchroOlgArg)
        {
            string szDmoCodeDevise;
            string szPaysCodeISO;
            bool bExitLoop;

            ADODB.Recordset Rs = new ADODB.Recordset();
            string szRequeteMdb = string.Empty;

            try
            {
                szRequeteMdb = "Select * From DeviseMonnaiePays";

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, Rs, szRequeteMdb, strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);

                // Reset again so this table's progress does not continue from the previous table's
                // count.
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (Rs.RecordCount > 0)
                {
                    Rs.MoveFirst();
                    bExitLoop = false;
                    while (!(bExitLoop == true))
                    {
                        if (!Rs.EOF)
                        {
                            // Null-safe read of the country code; the helper maps database nulls
                            // to its own string value instead of throwing.
                            szPaysCodeISO = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payCodePaysISO_3166_1_Alpha_2");
                            szDmoCodeDevise = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoCodeDeviseISO");

                            // Two arguments only: country code, then currency code with the
                            // closing flag false.
                            szRequeteMdb = "EXECUTE procGIAddOneEnregInDevisePays ";
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szPaysCodeISO, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoCodeDevise, false);

                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteMdb, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            // The label shows both codes, for example "Pays FR / EUR" for a row
                            // holding FR and EUR.
                            this.ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Pays " + szPaysCodeISO + " / " + szDmoCodeDevise);

                            Rs.MoveNext();
                        }
                        else
                        {
                            bExitLoop = true;
                        }
                    }
                }

                Rs.Close();
            }

            catch (Exception ex)
            {
                // On failure the log names this step and holds the SQL text at the moment of
                // failure, then AfterCatchOlg runs.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererTransfererDeviseMonnaiePays", szRequeteMdb, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

                this.ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Sends each DeviseMonnaie row, read in currency-label order, to
        /// procGIAddOneEnregInDpdAndDmo. The row supplies six text fields and five integer fields,
        /// and a fixed null fills the second argument slot. Integer columns are read as nullable
        /// ints so a database null can reach the SQL builder as null.
        /// </summary>
        private void TransfererDeviseMonnaie(ref BillingDAO.ConstantsTypes.StruSynchroOlg strSynchroOlgArg)
        {
            string szDmoLibelleEntiteResponsable;
            string szDmoLibelleDevise;
            string szDmoCodeDeviseISO;
            string szDmoCodeNumeriqueDevise;
            System.Nullable<int> vlDmoObsolete;
            string szDmoNomSousUniteMonetaire;
            System.Nullable<int> vlDmoSousUniteMillime;
            System.Nullable<int> vlDmoSousUniteCentime;
            System.Nullable<int> vlDmoSousUniteSans;
            System.Nullable<int> vlDmoAfficherDevise;

            bool bExitLoop;

            ADODB.Recordset Rs = new ADODB.Recordset();
            string szRequeteMdb = string.Empty;

            try
            {
                szRequeteMdb = "Select * From DeviseMonnaie ";
                // Sorting by label makes the progress messages appear in alphabetical currency
                // order.
                szRequeteMdb += " Order By dmoLibelleDevise";

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, Rs, szRequeteMdb, strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);

                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (Rs.RecordCount > 0)
                {
                    Rs.MoveFirst();
                    bExitLoop = false;
                    while (!(bExitLoop == true))
                    {
                        if (!Rs.EOF)
                        {
                            szDmoLibelleEntiteResponsable = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoLibelleEntiteResponsable");
                            szDmoLibelleDevise = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoLibelleDevise");
                            szDmoCodeDeviseISO = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoCodeDeviseISO");
                            szDmoCodeNumeriqueDevise = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoCodeNumeriqueDevise");
                            // vlNullValueDbADODB returns int? rather than int, so an empty source
                            // flag stays null instead of becoming zero.
                            vlDmoObsolete = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "dmoObsolete");
                            szDmoNomSousUniteMonetaire = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "dmoNomSousUniteMonetaire");
                            vlDmoSousUniteMillime = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "dmoSousUniteMillime");
                            vlDmoSousUniteCentime = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "dmoSousUniteCentime");
                            vlDmoSousUniteSans = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "dmoSousUniteSans");
                            vlDmoAfficherDevise = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "dmoAfficherDevise");

                            szRequeteMdb = "EXECUTE procGIAddOneEnregInDpdAndDmo ";
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoLibelleEntiteResponsable, true);
                            // The second procedure argument is always built from null, whatever
                            // the row holds.
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(null, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoLibelleDevise, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoCodeDeviseISO, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoCodeNumeriqueDevise, true);
                            // Integer fields go through szRenvNbreSQLInteger, and each keeps its
                            // separator flag in the same way as the string arguments.
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlDmoObsolete, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(szDmoNomSousUniteMonetaire, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlDmoSousUniteMillime, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlDmoSousUniteCentime, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlDmoSousUniteSans, true);
                            // False here as the last argument.
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreSQLInteger(vlDmoAfficherDevise, false);

                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteMdb, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            // Progress is labelled with the currency's own label, the same column
                            // used for the sort.
                            this.ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Monnaie " + szDmoLibelleDevise);

                            Rs.MoveNext();
                        }
                        else
                        {
                            bExitLoop = true;
                        }
                    }
                }

                Rs.Close();
            }

            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererTransfererDeviseMonnaie", szRequeteMdb, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

                this.ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Sends each Pays row, read in usual-name order, to procGIAddOneEnregInPays. The row
        /// supplies seven text fields and two integer flags. It runs first in the sequence, so the
        /// country rows go out before the currency links that refer to them.
        /// </summary>
        private void TransfererPays(ref BillingDAO.ConstantsTypes.StruSynchroOlg strSynchroOlgArg)
        {
            bool bExitLoop;

            ADODB.Recordset Rs = new ADODB.Recordset();
            string szRequeteMdb = string.Empty;

            // A single TablePays is reused for all rows; all nine properties are overwritten on
            // each pass, so no value leaks from one country to the next.
            BillingDAO.Tables.TablePays Pays = new BillingDAO.Tables.TablePays();

            try
            {
                szRequeteMdb = "Select * From Pays ";
                // The sort fixes the order of both the procedure calls and the progress messages.
                szRequeteMdb += " Order By payLibellePaysUsuel";

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, Rs, szRequeteMdb, strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);

                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (Rs.RecordCount > 0)
                {
                    Rs.MoveFirst();
                    bExitLoop = false;
                    while (!(bExitLoop == true))
                    {
                        if (!Rs.EOF)
                        {
                            Pays.vszPayLibellePaysUsuel = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payLibellePaysUsuel");
                            Pays.vszPayCodePaysISO_3166_1_Alpha_2 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payCodePaysISO_3166_1_Alpha_2");
                            Pays.vszPayCodePaysISO_3166_1_Alpha_3 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payCodePaysISO_3166_1_Alpha_3");
                            Pays.vszPayCodePaysISO_3166_1_Alpha_4 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payCodePaysISO_3166_1_Alpha_4");
                            Pays.vszPayLibelleISO_3166_1_NomPays = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payLibelleISO_3166_1_NomPays");
                            Pays.vszPayNumeroPaysISO_3166_1_Numerique = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payNumeroPaysISO_3166_1_Numerique");
                            Pays.vszPayNomPaysFormeLongue = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(Rs, "payNomPaysFormeLongue");
                            // Both flags are read as nullable ints, so a null in the source stays
                            // null.
                            Pays.viPayEstIndependant = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "payEstIndependant");
                            Pays.viPayEstNomPaysRetire = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(Rs, "payEstNomPaysRetire");

                            szRequeteMdb = "EXECUTE procGIAddOneEnregInPays ";
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayLibellePaysUsuel, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayCodePaysISO_3166_1_Alpha_2, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayCodePaysISO_3166_1_Alpha_3, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayCodePaysISO_3166_1_Alpha_4, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayLibelleISO_3166_1_NomPays, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayNumeroPaysISO_3166_1_Numerique, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvChaineSQL(Pays.vszPayNomPaysFormeLongue, true);
                            // These two flags use szRenvNbreIntSQL, not the szRenvNbreSQLInteger
                            // helper used in TransfererDeviseMonnaie.
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreIntSQL(Pays.viPayEstIndependant, true);
                            szRequeteMdb += this.ClassesDAO.Library.szRenvNbreIntSQL(Pays.viPayEstNomPaysRetire, false);

                            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteMdb, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                            // Progress is labelled with the usual country name, the same field
                            // used for sorting.
                            this.ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Pays " + Pays.vszPayLibellePaysUsuel);

                            Rs.MoveNext();
                        }
                        else
                        {
                            bExitLoop = true;
                        }
                    }
                }

                Rs.Close();
            }

            catch (Exception ex)
            {
                // Logs the failure with the current SQL text, then AfterCatchOlg; later countries
                // in this table are skipped.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererTransfererPays", szRequeteMdb, CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

                this.ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Public entry point that runs the whole country, currency and department sync for the
        /// caller's arguments. If the .Mdb file is missing, nothing is opened and no transfer runs.
        /// Otherwise the open, the four transfers and the close run in sequence on one shared
        /// StruSynchroOlg.
        /// </summary>
        public void LancerSynchroObligationsPaysDevisesDpts(ref BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            // The structure is built from this instance's collaborators and initialized before any
            // field is set, so later assignments are not overwritten by Initialize.
            BillingDAO.ConstantsTypes.StruSynchroOlg StrSynchroOlg = new BillingDAO.ConstantsTypes.StruSynchroOlg(this.ArgumentsDAO, this.ClassesDAO);
            StrSynchroOlg.Initialize();

            // Fixes the arguments, including strTbaSql, that every transfer uses for its EXECUTE
            // calls.
            StrSynchroOlg.strArg = strArgArg;

            // The file name is appended to the global bases path returned by CoalaIni, after
            // szRajouteAntiBarre has processed that path.
            StrSynchroOlg.szPathFileNameObligationsLegalesMdb = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "ObligationsLegales.Mdb";

            StrSynchroOlg.vlNoEnregChgtVersion = null;

            // The existence check is asked to show a dialog and log to LocalBaseErreursLog; a
            // false result skips the whole sync.
            if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(StrSynchroOlg.szPathFileNameObligationsLegalesMdb, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true)
            {
                // Must come first: it fills the shared structure with the connections, such as
                // cnnMdb, that every transfer reads from.
                this.ClassesDAO.SynchroObligations01.OuvrirBaseOrigDestObligations(ref StrSynchroOlg);

                // The order matters for data flow: countries and currencies are sent before the
                // country-currency links, and departments come last.
                TransfererPays(ref StrSynchroOlg);
                TransfererDeviseMonnaie(ref StrSynchroOlg);
                TransfererDeviseMonnaiePays(ref StrSynchroOlg);
                TransfererDptRegion(ref StrSynchroOlg);

                // Each transfer catches its own exceptions, so this close is still reached after a
                // failed table.
                this.ClassesDAO.SynchroObligations01.CloseBaseOrigDestObligations(ref StrSynchroOlg);
            }
        }
    }
}
