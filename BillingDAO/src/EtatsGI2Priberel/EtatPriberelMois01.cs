/*
 * Builds the twelve-month report table TempBudgAct04 from the source rows in TempBudgAct01 that
 * belong to the current user and application. LancerRemplirTempBudgAct04WithTempBudgAct01 builds a
 * StruTbaTbq from the report settings and passes it to the WithStruTbaTbq method. That method
 * opens the database, reads the date window, sets the month headers, clears earlier temporary rows
 * and runs the grouping scan. The scan reads the source rows sorted by the breakdown keys, adds
 * each run of equal keys into strRuptTbq, and writes one output row per run. Later passes run
 * GROUP BY queries over the written rows and UPDATE them with hour-string, sales, cost and margin
 * subtotals. Nearly all state travels in the one StruTbaTbq passed by ref, so every method that
 * takes it reads and writes the same shared structure.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
 
using BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Description résumée de EtatPriberelMois01.
    /// </summary>
    public class EtatPriberelMois01
    {
        #region Initialisation de la classe

        #region Variables de la classe

        /// <summary>
        /// ArgumentsDAO
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// RenvQrySelectCtrl01
        /// </summary>
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion

        #region Constructeur de la classe

        /// <summary>
        /// Constructeur
        /// </summary>
        public EtatPriberelMois01( BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO )
        {
            // L'objet ArgumentsDAO
            ArgumentsDAO = myArgumentsDAO;
            // L'objet ClassesDAO
            ClassesDAO = myClassesDAO;

            // Objet RenvQrySelectCtrl01
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01( myArgumentsDAO, myClassesDAO );
        }

        #endregion

        #endregion

        #region Methodes de la classe

        #region Mois

        /// <summary>
        /// RensStruNameMois
        /// </summary>
        public void RensStruNameMois( ref StruNameMois strNameMoisArg, ref DateTime? vDateDebArg, ref DateTime? vDateFinArg )
        {
            // Index 0 is a placeholder so a month number 1..12 can index directly. The names
            // repeat once so that the start month plus up to eleven later months never runs past
            // the end. Example: a start month of 12 reads indexes 12 through 23, which gives
            // December, then January through November.
            string[] vTabNameMois = {"", "Janvier", "Février", "Mars", "Avril", "Mai", "Juin",
                                         "Juillet", "Aout", "Septembre", "Octobre", "Novembre", "Décembre",
                                         "Janvier", "Février", "Mars", "Avril", "Mai", "Juin",
                                         "Juillet", "Aout", "Septembre", "Octobre", "Novembre", "Décembre" };

            // A null start date falls back to January, so the twelve columns then read January to
            // December.
            if ( !ClassesDAO.CopyLibrary.bTesteIsNull( vDateDebArg ) )
            {
                // DatePart with the "m" interval returns the calendar month of the start date, 1
                // to 12, and that number becomes the table index of the first column's name. The
                // FirstDayOfWeek and FirstWeekOfYear arguments have no effect on a month or a year
                // result. Example: a start date anywhere in April stores 4, so column 01 reads
                // "Avril".
                strNameMoisArg.iMoisDateDebut = Convert.ToInt32( Microsoft.VisualBasic.DateAndTime.DatePart( "m", vDateDebArg,
                                                                                                    Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                                                                                                    Microsoft.VisualBasic.FirstWeekOfYear.Jan1 ) );
            }
            else
            {
                // With iMoisDateDebut set to 1 here, iRenvNoMoisPourTsd later takes its January
                // branch and maps each calendar month to the column with the same number, so the
                // monthly sums still land in columns that match the names.
                strNameMoisArg.iMoisDateDebut = 1;
            }

            // Column 1 always holds the start month, and the next eleven columns follow in
            // calendar order through the doubled table. Example: a start month of 9 gives
            // Septembre, Octobre, Novembre, Décembre, then Janvier through Aout, the last read at
            // index 20.
            strNameMoisArg.szNameMois01 = vTabNameMois[strNameMoisArg.iMoisDateDebut];

            // Each later slot adds one more to the index. The largest index ever read is
            // iMoisDateDebut + 11, which is 23 for a December start, inside the 25-entry table
            // (indexes 0 to 24).
            strNameMoisArg.szNameMois02 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 1];

            strNameMoisArg.szNameMois03 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 2];

            strNameMoisArg.szNameMois04 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 3];

            // Example with a start month of 7: slot 05 reads index 11, which is Novembre, and slot
            // 06 reads index 12, Décembre.
            strNameMoisArg.szNameMois05 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 4];
            strNameMoisArg.szNameMois06 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 5];
            strNameMoisArg.szNameMois07 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 6];
            strNameMoisArg.szNameMois08 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 7];
            // Example with a start month of 7: slot 09 reads index 15, which is in the repeated
            // half of the table and gives Mars.
            strNameMoisArg.szNameMois09 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 8];
            strNameMoisArg.szNameMois10 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 9];
            strNameMoisArg.szNameMois11 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 10];
            // The twelfth slot reads index start + 11, which is always the calendar month just
            // before the start month. Example: a start of 4 reads index 15, Mars, so the row of
            // headers runs Avril to Mars.
            strNameMoisArg.szNameMois12 = vTabNameMois[strNameMoisArg.iMoisDateDebut + 11];

            // Years are set only when both dates exist and the span is at most twelve calendar
            // months, counting both ends. Otherwise every year slot stays null.
            bool bRenvDateOfInterval = false;
            // Both dates have to be present. A missing end date alone is enough to leave every
            // year label null, even when the start date gave real month names above.
            if ( !ClassesDAO.CopyLibrary.bTesteIsNull( vDateFinArg ) && !ClassesDAO.CopyLibrary.bTesteIsNull( vDateDebArg ) )
            {
                // Value is read only inside this branch, after both nullable dates have passed the
                // null test above. The local copies are what DateDiff needs, since it takes plain
                // DateTime arguments here.
                DateTime vDateDebut = vDateDebArg.Value;
                DateTime vDateFin = vDateFinArg.Value;
                // DateDiff with Month counts month boundaries crossed, so adding 1 makes the count
                // inclusive. Example: January 15 to December 3 gives 11 + 1 = 12, which passes.
                // January 15 to the next January 1 gives 13, which fails.
                if ( Convert.ToInt32( Microsoft.VisualBasic.DateAndTime.DateDiff( DateInterval.Month, vDateDebut, vDateFin,
                                                                                    Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                                                                                    Microsoft.VisualBasic.FirstWeekOfYear.Jan1 ) + 1L ) <= 12 )
                {
                    // Only the upper bound is tested, so a window that starts and ends in the same
                    // month also sets the flag. DateDiff then gives 0, and 0 + 1 = 1, which is
                    // within twelve.
                    bRenvDateOfInterval = true;
                }
            }

            // From here on, the year of each column depends only on the start year, the end year
            // and the start month. The month names set above are not touched again.
            if ( bRenvDateOfInterval )
            {
                // The years are taken as strings because they are written straight into the text
                // columns tbqMoisNNAnnee.
                string vszAnneeArgDeb = Convert.ToString( Microsoft.VisualBasic.DateAndTime.DatePart( "yyyy", vDateDebArg,
                                                                                                    Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                                                                                                    Microsoft.VisualBasic.FirstWeekOfYear.Jan1 ) );

                // The end year is written only into the trailing columns that fall after December.
                // Whatever year the end date carries is used there, and it is not checked against
                // the start year.
                string vszAnneeArgFin = Convert.ToString( Microsoft.VisualBasic.DateAndTime.DatePart( "yyyy", vDateFinArg,
                                                                                                        Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                                                                                                        Microsoft.VisualBasic.FirstWeekOfYear.Jan1 ) );

                // Every column starts with the start year. The switch below moves the trailing
                // columns that fall after December onto the end year.
                strNameMoisArg.vszAnneeMois01 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois02 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois03 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois04 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois05 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois06 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois07 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois08 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois09 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois10 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois11 = vszAnneeArgDeb;
                strNameMoisArg.vszAnneeMois12 = vszAnneeArgDeb;

                // When the window starts in month m, the last m-1 columns are in the next calendar
                // year. Example: m = 4 (April) puts columns 10, 11 and 12 (January to March) on
                // the end year. m = 1 leaves all twelve columns on the start year, so it has no
                // case.
                switch ( strNameMoisArg.iMoisDateDebut )
                {
                    // Start in February: only column 12, which shows Janvier, takes the end year.
                    // Columns 01 to 11, February to December, keep the start year.
                    case 2:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            break;
                        }
                    // Start in March: columns 11 and 12, Janvier and Février, take the end year,
                    // and the other ten keep the start year.
                    case 3:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            break;
                        }
                    case 4:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            break;
                        }
                    // Start in May: the four columns 09 to 12, January to April, take the end
                    // year. Columns 01 to 08, May to December, keep the start year.
                    case 5:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            break;
                        }
                    // Start in June: the five columns 08 to 12, January to May, take the end year.
                    case 6:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            break;
                        }
                    // Start in July: the six columns 07 to 12, January to June, take the end year,
                    // so the twelve columns are split evenly, six on each year.
                    case 7:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            break;
                        }
                    // Start in August: the seven columns 06 to 12, January to July, take the end
                    // year. Only August to December stay on the start year.
                    case 8:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois06 = vszAnneeArgFin;
                            break;
                        }
                    // Start in September: columns 05 to 12 take the end year. September, October,
                    // November and December, columns 01 to 04, keep the start year.
                    case 9:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois06 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois05 = vszAnneeArgFin;
                            break;
                        }
                    // Start in October: columns 04 to 12, nine columns in all, take the end year.
                    case 10:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois06 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois05 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois04 = vszAnneeArgFin;
                            break;
                        }
                    // Start in November: columns 03 to 12 take the end year. Only November and
                    // December, columns 01 and 02, keep the start year.
                    case 11:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois06 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois05 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois04 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois03 = vszAnneeArgFin;
                            break;
                        }
                    // Start in December: columns 02 to 12 take the end year, so only column 01,
                    // Décembre, keeps the start year.
                    case 12:
                        {
                            strNameMoisArg.vszAnneeMois12 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois11 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois10 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois09 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois08 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois07 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois06 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois05 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois04 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois03 = vszAnneeArgFin;
                            strNameMoisArg.vszAnneeMois02 = vszAnneeArgFin;
                            break;
                        }
                }
            }
            else
            {
                // Out-of-range or missing dates leave the year labels empty, while the month names
                // above are still filled in.
                strNameMoisArg.vszAnneeMois01 = null;
                // The nulls are set one by one because the structure comes in by ref. Without
                // these lines, year labels from an earlier call on the same structure would be
                // kept.
                strNameMoisArg.vszAnneeMois02 = null;
                strNameMoisArg.vszAnneeMois03 = null;
                strNameMoisArg.vszAnneeMois04 = null;
                strNameMoisArg.vszAnneeMois05 = null;
                strNameMoisArg.vszAnneeMois06 = null;
                strNameMoisArg.vszAnneeMois07 = null;
                strNameMoisArg.vszAnneeMois08 = null;
                strNameMoisArg.vszAnneeMois09 = null;
                strNameMoisArg.vszAnneeMois10 = null;
                strNameMoisArg.vszAnneeMois11 = null;
                strNameMoisArg.vszAnneeMois12 = null;
            }
        }

        #endregion

        #region RechDateDebFinTbaTbq

        /// <summary>
        /// RechDateDebFinTbaTbq
        /// </summary>
        public void RechDateDebFinTbaTbq( ref StruTbaTbq strTbaTbqArg )
        {
            // Reads the date window for the current user and application from TempBudgAct01. Max
            // is used because the frame dates are expected to be shared across the rows. With no
            // rows, the dates in strTbaTbqArg are left as they were.
            string szSql;
            // The recordset is local and is closed at the end of this method, so this query does
            // not touch the shared recordsets held in strTbaTbqArg.
            ADODB.Recordset rcdOrigTbaTbq = new ADODB.Recordset();

            // An aggregate without Group By returns one row even when no source row matches, with
            // null in both columns in that case. The RecordCount test below then still passes, and
            // the dates come back null.
            szSql = "Select Max(tbaDateDebFrm) As DateDebFrm, ";
            szSql += "Max(tbaDateFinFrm) As DateFinFrm ";
            szSql += "From TempBudgAct01 ";
            // The filter is called with the same arguments as in
            // RemplirTempBudgAct04WithTempBudgAct01, so the window is taken from the same rows
            // that the scan will group later.
            szSql += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication( ref strTbaTbqArg, true, false );

            // The query runs on the connection held by strArg.
            // LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq opens that connection
            // before it calls this method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( rcdOrigTbaTbq, szSql, strTbaTbqArg.strArg );

            if ( rcdOrigTbaTbq.RecordCount > 0 )
            {
                // These two dates feed RensStruNameMois, which turns them into month names and
                // years. AddEnregRegroupeInTempBudgAct04 also writes them to every output row as
                // tbqDateDebFrm and tbqDateFinFrm.
                strTbaTbqArg.vDateDebFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB( rcdOrigTbaTbq, "DateDebFrm" );
                strTbaTbqArg.vDateFinFrm = ClassesDAO.LibraryBdd.vDateNullValueDbADODB( rcdOrigTbaTbq, "DateFinFrm" );
            }
            // Closed here because the recordset is local and nothing after this method reads it.
            rcdOrigTbaTbq.Close();
        }

        #endregion

        #region Variables stru

        #region RazElementsStruSommeMois

        /// <summary>
        /// RazElementsStruSommeMois
        /// </summary>
        public void RazElementsStruSommeMois( ref StruSommeMois strSommeMoisArg )
        {
            // Null, not zero, marks a month with no data, so an empty month is written as a
            // database null rather than as 0.
            strSommeMoisArg.vlfMois01 = null;
            strSommeMoisArg.vlfMois02 = null;
            strSommeMoisArg.vlfMois03 = null;
            strSommeMoisArg.vlfMois04 = null;
            strSommeMoisArg.vlfMois05 = null;
            strSommeMoisArg.vlfMois06 = null;
            strSommeMoisArg.vlfMois07 = null;
            strSommeMoisArg.vlfMois08 = null;
            strSommeMoisArg.vlfMois09 = null;
            strSommeMoisArg.vlfMois10 = null;
            strSommeMoisArg.vlfMois11 = null;
            // All twelve months are cleared, so a group later fills only the columns of months in
            // which it actually has dated rows. The other columns stay null in the output.
            strSommeMoisArg.vlfMois12 = null;
        }

        #endregion

        #region RazElementsGroupByTbaStruRuptTbq01

        /// <summary>
        /// RazElementsGroupByTbaStruRuptTbq01
        /// </summary>
        public void RazElementsGroupByTbaStruRuptTbq01( ref StruTbaTbq strTbaTbqArg )
        {
            // Clears the current group key, labels, counters and monthly sums before a new group
            // is started.
            strTbaTbqArg.strRuptTbq.vszCodeEntite = null;
            // The codes cleared here are reloaded at once by InitDataEnteteStruRuptTbq01FromTba
            // when this method is called from InitCpteursFromStruRuptTbq01RegroupeMois, so a new
            // group never keeps a code from the previous one.
            strTbaTbqArg.strRuptTbq.vszCodeGroupe = null;
            strTbaTbqArg.strRuptTbq.vszCodeDossier = null;
            strTbaTbqArg.strRuptTbq.vszCodeMission = null;
            strTbaTbqArg.strRuptTbq.vszCodeMillesime = null;
            strTbaTbqArg.strRuptTbq.vszCodeProduit = null;
            strTbaTbqArg.strRuptTbq.vszCodeCollabo = null;
            strTbaTbqArg.strRuptTbq.szLibelleMission = null;
            strTbaTbqArg.strRuptTbq.szLibelleEntite = null;
            strTbaTbqArg.strRuptTbq.szLibelleGroupe = null;
            strTbaTbqArg.strRuptTbq.szLibelleDossier = null;
            strTbaTbqArg.strRuptTbq.szLibelleEquipe = null;
            strTbaTbqArg.strRuptTbq.szLibelleProduit = null;
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = null;
            strTbaTbqArg.strRuptTbq.vszOrigData = null;
            strTbaTbqArg.strRuptTbq.viActiviteNonFacturable = null;
            strTbaTbqArg.strRuptTbq.viActiviteNonPrevue = null;
            strTbaTbqArg.strRuptTbq.vszLibelleMissionMillesime = null;
            strTbaTbqArg.strRuptTbq.vszCodeResponsableDossier = null;
            strTbaTbqArg.strRuptTbq.vszCodeExpertComptableSignataire = null;
            strTbaTbqArg.strRuptTbq.szLibelleResponsableDossier = null;
            strTbaTbqArg.strRuptTbq.szLibelleExpertComptableSignataire = null;

            // Marks that output has not started yet.
            strTbaTbqArg.strOrderByTbaTbq.bDebTbq = true;

            strTbaTbqArg.strRuptTbq.vlNoEnregMission = null;

            // Only the four monthly structures are reset here. The four overall totals,
            // vlfSomPxRevient and the others, are not reset, because
            // InitCpteursFromStruRuptTbq01RegroupeMois overwrites them right after this call.
            RazElementsStruSommeMois( ref strTbaTbqArg.strRuptTbq.strSomPxHeures );
            RazElementsStruSommeMois( ref strTbaTbqArg.strRuptTbq.strSomPxMinutes );
            RazElementsStruSommeMois( ref strTbaTbqArg.strRuptTbq.strSomPxRevient );
            RazElementsStruSommeMois( ref strTbaTbqArg.strRuptTbq.strSomPxVente );
        }

        #endregion

        #region iRenvNoMoisPourTsd

        /// <summary>
        /// iRenvNoMoisPourTsd
        /// </summary>
        public int iRenvNoMoisPourTsd( ref StruNameMois strNameMoisArg, int iMoisCourantArg )
        {
            // Turns a calendar month (1..12) into a report column (1..12) relative to the start
            // month. 0 means no date and maps to 0, which falls into the default branches of the
            // callers' switches.
            int iRenvNoMoisPourTsd;
            if ( 0 == iMoisCourantArg )
            {
                iRenvNoMoisPourTsd = 0;
            }
            else if ( 1 == strNameMoisArg.iMoisDateDebut )
            {
                // With a January start, the calendar month already equals the column number, so no
                // shift is needed and months 1 to 12 go to columns 1 to 12.
                iRenvNoMoisPourTsd = iMoisCourantArg;
            }
            else if ( iMoisCourantArg >= strNameMoisArg.iMoisDateDebut )
            {
                // If the month is on or after the start month, it lands in the same year's
                // columns. Example: start 4, month 6 gives column 3.
                iRenvNoMoisPourTsd = iMoisCourantArg - strNameMoisArg.iMoisDateDebut + 1;
            }
            else
            {
                // If the month is before the start month, it wraps into the following year's
                // columns. Example: start 4, month 2 gives 13 + 2 - 4 = 11.
                iRenvNoMoisPourTsd = 13 + iMoisCourantArg - strNameMoisArg.iMoisDateDebut;
            }
            // Each non-zero month 1 to 12 maps to a column 1 to 12. The largest value comes from
            // the month just before the start: 13 + (start − 1) − start = 12. Example: start 7,
            // month 6 gives 12.
            return iRenvNoMoisPourTsd;
        }

        #endregion

        #region InitCpteursFromStruRuptTbq01RegroupeMois

        /// <summary>
        /// InitCpteursFromStruRuptTbq01RegroupeMois
        /// </summary>
        void InitCpteursFromStruRuptTbq01RegroupeMois( ref StruTbaTbq strTbaTbqArg )
        {
            // Starts a new group from the current source row. The header fields and totals are
            // overwritten, not added, so this must run only on the first row of a group.
            RazElementsGroupByTbaStruRuptTbq01( ref strTbaTbqArg );

            // The key and the labels are read from the current source row, the same row the totals
            // below come from. The group header and its first amounts therefore always describe
            // one row.
            InitDataEnteteStruRuptTbq01FromTba( ref strTbaTbqArg );

            // The overall totals include rows with no tbaDatePourCumul, even though those rows add
            // nothing to any month column.
            strTbaTbqArg.strRuptTbq.vlfSomPxRevient = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
            // These overall totals take the row's value as it is, with no null-to-zero step. A
            // group whose first row has a null amount keeps a null total until
            // CumulNbrHeuresFromStruRuptTbq01Regroupe adds a later row, and that addition turns it
            // into a number.
            strTbaTbqArg.strRuptTbq.vlfSomPxVente = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );

            // The test is made on the raw field, so a null tbaDatePourCumul never reaches
            // lMoisDate or iRenvNoMoisPourTsd.
            if ( !ClassesDAO.LibraryBdd.bTesteIsNullDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul" ) )
            {
                // The month is taken from tbaDatePourCumul and mapped to a column relative to the
                // start month, so the column order matches the month names written by
                // RensStruNameMois.
                switch ( iRenvNoMoisPourTsd( ref strTbaTbqArg.strNameMois,
                                            ClassesDAO.CopyLibrary.lMoisDate( ClassesDAO.LibraryBdd.vDateNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul" ) ) ) )
                {
                    // Column 1 is the start month, so a row dated in the start month lands here.
                    // With a January start it is simply January.
                    case 1:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    // Example with a start month of 11: a December row gives 12 − 11 + 1 = 2 and
                    // fills column 02.
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    // Example with a start month of 11: a January row wraps and gives 13 + 1 − 11
                    // = 3, so it fills column 03.
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    // This is plain assignment, not addition. The group holds only this one row so
                    // far, so there is nothing to add to.
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;

                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" );
                        break;
                    // A column number outside 1 to 12, such as 0, lands here. The overall totals
                    // set above are still kept, and only the monthly columns stay null.
                    default:
                        break;
                }
            }
        }

        #endregion

        #region InitDataEnteteStruRuptTbq01FromTba

        /// <summary>
        /// InitDataEnteteStruRuptTbq01FromTba
        /// </summary>
        void InitDataEnteteStruRuptTbq01FromTba( ref StruTbaTbq strTbaTbqArg )
        {
            // Copies the group key and display labels from the current source row. Every key
            // compared in bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois has to be loaded
            // here, or each row after the first would look like a new group.
            strTbaTbqArg.strRuptTbq.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeEntite" );
            // Every key code is copied whether or not its breakdown flag is on, because
            // AddEnregRegroupeInTempBudgAct04 writes all of them to the output row.
            strTbaTbqArg.strRuptTbq.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeGroupe" );
            strTbaTbqArg.strRuptTbq.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeDossier" );
            strTbaTbqArg.strRuptTbq.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMission" );
            strTbaTbqArg.strRuptTbq.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMillesime" );
            strTbaTbqArg.strRuptTbq.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeProduit" );
            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeCollabo" );
            strTbaTbqArg.strRuptTbq.szLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMission" );
            strTbaTbqArg.strRuptTbq.szLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleEntite" );
            strTbaTbqArg.strRuptTbq.szLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleGroupe" );
            strTbaTbqArg.strRuptTbq.szLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleDossier" );
            // Labels are copied from the first row of the group only. Later rows of the same group
            // may carry other labels without starting a new group, because the break test compares
            // codes, not labels, apart from tbaLibelleMissionMillesime.
            strTbaTbqArg.strRuptTbq.szLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleProduit" );
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleCollabo" );
            strTbaTbqArg.strRuptTbq.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeRespDossier" );
            strTbaTbqArg.strRuptTbq.vszCodeExpertComptableSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeExpComptSign" );
            strTbaTbqArg.strRuptTbq.szLibelleResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleRespDossier" );
            strTbaTbqArg.strRuptTbq.szLibelleExpertComptableSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleExpComptSign" );
            // The mission record number is kept as a number. The break test compares it through
            // lNullZero, not through the string comparison used for the codes.
            strTbaTbqArg.strRuptTbq.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaNoEnregMis" );
            // The origin code is the value that RensLibelleOrigDataForTbqTbuTbd switches on when
            // the group is written: PRO, FAC and BUA each get their own labels and sort orders.
            strTbaTbqArg.strRuptTbq.vszOrigData = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaOrigData" );
            // The two activity flags stored here are the inputs that
            // RensLibelleOrigDataForTbqTbuTbd uses to choose the level-01 and level-02 origin
            // labels and sort keys of the output row.
            strTbaTbqArg.strRuptTbq.viActiviteNonFacturable = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonFacturable" );
            strTbaTbqArg.strRuptTbq.viActiviteNonPrevue = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonPrevue" );
            strTbaTbqArg.strRuptTbq.vszLibelleMissionMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMissionMillesime" );
        }

        #endregion

        #region bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois

        /// <summary>
        /// bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois
        /// </summary>
        bool bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois( ref StruTbaTbq strTbaTbqArg )
        {
            // Returns true when any active breakdown key differs between the current group and the
            // current source row. Null and empty compare as equal through szNullVide, and null and
            // zero compare as equal through lNullZero. Keys whose breakdown flag is off are
            // ignored.
            bool bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = false;

            // The stored side is the open group's key, loaded from the group's first row. The
            // other side is read from the row the recordset points at now, after the caller's
            // MoveNext.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeEntite && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeEntite ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeEntite" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // Each test can only set the result to true and never clears it, so the order of the
            // tests does not change the result, and every test still runs after a first difference
            // is found.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeGroupe && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeGroupe ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeGroupe" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeDossier && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeDossier ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeDossier" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // Example: with DOS and MIS in the breakdown list, a row with the same file but
            // another mission code closes the open group, even though the file is unchanged.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeMission && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeMission ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMission" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeMillesime && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeMillesime ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeMillesime" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeProduit && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeProduit ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeProduit" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptCodeCollabo && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeCollabo ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeCollabo" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // The record number is compared as a number, so a null on one side and 0 on the other
            // count as the same key and do not close the group.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptNoEnregMission && ( ClassesDAO.CopyLibrary.lNullZero( strTbaTbqArg.strRuptTbq.vlNoEnregMission ) != ClassesDAO.CopyLibrary.lNullZero( ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaNoEnregMis" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // OrigData is compared whenever ORIGBUAPRO is in the list. That includes the combined
            // mode, where the written level shows LibelleOrigData02 instead of the raw code.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptOrigData && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszOrigData ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaOrigData" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // The non-billable flag breaks a group only when ACT_NONFACT is in the list. Without
            // it, billable and non-billable rows with otherwise equal keys are added into one
            // group.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptActiviteNonFacturable && ( ClassesDAO.CopyLibrary.lNullZero( strTbaTbqArg.strRuptTbq.viActiviteNonFacturable ) != ClassesDAO.CopyLibrary.lNullZero( ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonFacturable" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // For this key, the stored side goes through lfNullZero while the row side goes
            // through lNullZero.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptActiviteNonPrevue && ( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.viActiviteNonPrevue ) != ClassesDAO.CopyLibrary.lNullZero( ClassesDAO.LibraryBdd.vlNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaActiviteNonPrevue" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // This is the one label that takes part in the break test, and only when LIBMIS_MIL is
            // requested.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptLibelleMissionMillesime && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszLibelleMissionMillesime ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaLibelleMissionMillesime" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // The responsible and signing codes are compared the same way as the other codes, each
            // only when its own token, RSP_DOS or EXP_COMP_SIGN, is in the list.
            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptResponsableDossier && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeResponsableDossier ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeRespDossier" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            if ( strTbaTbqArg.strOrderByTbaTbq.bRuptExpertComptableSignataire && ( ClassesDAO.CopyLibrary.szNullVide( strTbaTbqArg.strRuptTbq.vszCodeExpertComptableSignataire ) != ClassesDAO.CopyLibrary.szNullVide( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaCodeExpComptSign" ) ) ) )
            {
                bRenvTestAjoutHeureDebFinFromStruRuptTbq01 = true;
            }

            // True tells the scan to write the open group and then start a new group from the
            // current row. False tells it to add the row into the open group.
            return bRenvTestAjoutHeureDebFinFromStruRuptTbq01;
        }

        #endregion

        #region RensTempSvTempsEntGrpNameMoisTbq

        /// <summary>
        /// RensTempSvTempsEntGrpNameMoisTbq
        /// </summary>
        public void RensTempSvTempsEntGrpNameMoisTbq( ref ADODB.Recordset rcdArg, ref StruNameMois strNameMoisArg )
        {
            // Writes the twelve column headers, month names and years, onto each output row. A
            // year slot that is null, because there was no valid window, is passed as null.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois01Nom", strNameMoisArg.szNameMois01 );
            // The same twelve names and years go onto every output row of a run, because
            // strNameMois is set once by RensStruNameMois before the scan starts.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois02Nom", strNameMoisArg.szNameMois02 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois03Nom", strNameMoisArg.szNameMois03 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois04Nom", strNameMoisArg.szNameMois04 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois05Nom", strNameMoisArg.szNameMois05 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois06Nom", strNameMoisArg.szNameMois06 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois07Nom", strNameMoisArg.szNameMois07 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois08Nom", strNameMoisArg.szNameMois08 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois09Nom", strNameMoisArg.szNameMois09 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois10Nom", strNameMoisArg.szNameMois10 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois11Nom", strNameMoisArg.szNameMois11 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois12Nom", strNameMoisArg.szNameMois12 );

            // The years use the same string setter as the names, since RensStruNameMois stores
            // them as text.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois01Annee", strNameMoisArg.vszAnneeMois01 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois02Annee", strNameMoisArg.vszAnneeMois02 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois03Annee", strNameMoisArg.vszAnneeMois03 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois04Annee", strNameMoisArg.vszAnneeMois04 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois05Annee", strNameMoisArg.vszAnneeMois05 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois06Annee", strNameMoisArg.vszAnneeMois06 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois07Annee", strNameMoisArg.vszAnneeMois07 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois08Annee", strNameMoisArg.vszAnneeMois08 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois09Annee", strNameMoisArg.vszAnneeMois09 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois10Annee", strNameMoisArg.vszAnneeMois10 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois11Annee", strNameMoisArg.vszAnneeMois11 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( rcdArg, "tbqMois12Annee", strNameMoisArg.vszAnneeMois12 );

        }

        #endregion

        #region RensLibelleOrigDataForTbqTbuTbd

        /// <summary>
        /// RensLibelleOrigDataForTbqTbuTbd
        /// </summary>
        public void RensLibelleOrigDataForTbqTbuTbd( string szCodeOrigDataArg, int? viActiviteNonFacturableArg, int? viActiviteNonPrevueArg, ref StruOrderByTbaTbq strOrderByTbaTbqArg )
        {
            // Builds the two origin-label levels and their sort keys for one row. The sort keys
            // decide the order in which activity categories appear: 1 is billable, 2 is
            // non-billable or budget, 3 is unplanned, and 4 is billed.
            string szLibelleActivitesFacturablesREAL = "Activités facturables";
            // These two labels fill level 01 for BUA rows and for PRO rows that are not unplanned.
            // So realised and budget rows with the same billable state share one level-01 label
            // and sort key.
            string szLibelleActivitesNonFacturablesREAL = "Activités non facturables";

            // These are reset first, so an unknown origin code leaves empty labels with a sort key
            // of 0.
            strOrderByTbaTbqArg.lOrderByOrigData01 = 0;
            strOrderByTbaTbqArg.szLibelleReduit01 = "";
            strOrderByTbaTbqArg.szLibelleComplet01 = "";

            strOrderByTbaTbqArg.lOrderByOrigData02 = 0;
            strOrderByTbaTbqArg.szLibelleReduit02 = "";
            strOrderByTbaTbqArg.szLibelleComplet02 = "";

            // A C# string switch compares case-sensitively, so a lower-case code such as "pro"
            // matches no case and keeps the cleared labels and zero orders.
            switch ( ClassesDAO.CopyLibrary.szNullVide( szCodeOrigDataArg ) )
            {
                case "PRO":
                    // Unplanned activity takes precedence over the billable flag at level 1. At
                    // level 2, it is then split into billable and non-billable.
                    if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( viActiviteNonPrevueArg ) )
                    {
                        // Example: an unplanned, billable PRO row gets level 01 "Activités non
                        // prévues" with order 3, and level 02 "Activités non prévues facturables"
                        // with order 1.
                        strOrderByTbaTbqArg.szLibelleReduit01 = "Act. non prév.";
                        strOrderByTbaTbqArg.szLibelleComplet01 = "Activités non prévues";
                        strOrderByTbaTbqArg.lOrderByOrigData01 = 3;

                        strOrderByTbaTbqArg.szLibelleReduit02 = strOrderByTbaTbqArg.szLibelleReduit01;
                        strOrderByTbaTbqArg.szLibelleComplet02 = strOrderByTbaTbqArg.szLibelleComplet01;

                        if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( viActiviteNonFacturableArg ) )
                        {
                            // Example: an unplanned, non-billable PRO row gets level 02 "Act. non
                            // prév. non fact." in short form, with order 2, so it sorts after its
                            // billable counterpart under the same level-01 heading.
                            strOrderByTbaTbqArg.szLibelleReduit02 = strOrderByTbaTbqArg.szLibelleReduit02 + " non fact.";
                            strOrderByTbaTbqArg.szLibelleComplet02 = strOrderByTbaTbqArg.szLibelleComplet02 + " non facturables";
                            strOrderByTbaTbqArg.lOrderByOrigData02 = 2; // Deuxième rôle
                        }
                        else
                        {
                            strOrderByTbaTbqArg.szLibelleReduit02 = strOrderByTbaTbqArg.szLibelleReduit02 + " fact.";
                            strOrderByTbaTbqArg.szLibelleComplet02 = strOrderByTbaTbqArg.szLibelleComplet02 + " facturables";
                            strOrderByTbaTbqArg.lOrderByOrigData02 = 1; // Deuxième rôle
                        }
                    }
                    else
                    {
                        if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( viActiviteNonFacturableArg ) )
                        {
                            // Example: a realised non-billable PRO row ends with level 01
                            // "Activités non facturables", order 2, and, after the suffix below,
                            // level 02 "Act. non fact. réal." with order 1.
                            strOrderByTbaTbqArg.szLibelleReduit01 = szLibelleActivitesNonFacturablesREAL;
                            strOrderByTbaTbqArg.szLibelleComplet01 = szLibelleActivitesNonFacturablesREAL;
                            strOrderByTbaTbqArg.lOrderByOrigData01 = 2;

                            strOrderByTbaTbqArg.szLibelleReduit02 = "Act. non fact.";
                            strOrderByTbaTbqArg.szLibelleComplet02 = "Activités non facturables";
                        }
                        else
                        {
                            // A realised billable PRO row gets level-01 order 1, so billable
                            // activity sorts first at level 1, ahead of non-billable (2),
                            // unplanned (3) and billed (4).
                            strOrderByTbaTbqArg.szLibelleReduit01 = szLibelleActivitesFacturablesREAL;
                            strOrderByTbaTbqArg.szLibelleComplet01 = szLibelleActivitesFacturablesREAL;
                            strOrderByTbaTbqArg.lOrderByOrigData01 = 1;

                            strOrderByTbaTbqArg.szLibelleReduit02 = "Act. fact.";
                            strOrderByTbaTbqArg.szLibelleComplet02 = "Activités facturables";
                        }
                        // PRO rows that are not unplanned are always tagged as realised, with a
                        // level-2 order of 1, so they sort before budget rows at that level.
                        strOrderByTbaTbqArg.szLibelleReduit02 = strOrderByTbaTbqArg.szLibelleReduit02 + " réal.";
                        strOrderByTbaTbqArg.szLibelleComplet02 = strOrderByTbaTbqArg.szLibelleComplet02 + " réalisées";
                        strOrderByTbaTbqArg.lOrderByOrigData02 = 1; // Deuxième rôle
                    }
                    break;

                case "FAC":
                    // FAC rows leave the level-01 labels empty but still get order 4. Billed rows
                    // therefore sort after the three activity categories at level 1, with a single
                    // level-02 label "Facturé".
                    strOrderByTbaTbqArg.szLibelleReduit02 = "Facturé";
                    strOrderByTbaTbqArg.szLibelleComplet02 = "Facturé";
                    strOrderByTbaTbqArg.lOrderByOrigData01 = 4;
                    strOrderByTbaTbqArg.lOrderByOrigData02 = 1;
                    break;

                case "BUA":
                    // This addition is overwritten by both branches below.
                    strOrderByTbaTbqArg.lOrderByOrigData01 = strOrderByTbaTbqArg.lOrderByOrigData01 + 2;
                    strOrderByTbaTbqArg.szLibelleReduit02 = "Act.";
                    strOrderByTbaTbqArg.szLibelleComplet02 = "Activités ";
                    // Example: a billable BUA row gets level 01 "Activités facturables" with order
                    // 1, the same as a realised billable PRO row, and level 02 "Act. fact. budg."
                    // with order 2.
                    if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger( viActiviteNonFacturableArg ) )
                    {
                        strOrderByTbaTbqArg.szLibelleReduit01 = szLibelleActivitesNonFacturablesREAL;
                        strOrderByTbaTbqArg.szLibelleComplet01 = szLibelleActivitesNonFacturablesREAL;
                        strOrderByTbaTbqArg.lOrderByOrigData01 = 2;

                        strOrderByTbaTbqArg.szLibelleReduit02 = "Act. non fact.";
                        strOrderByTbaTbqArg.szLibelleComplet02 = "Activités non facturables";
                    }
                    else
                    {
                        strOrderByTbaTbqArg.szLibelleReduit01 = szLibelleActivitesFacturablesREAL;
                        strOrderByTbaTbqArg.szLibelleComplet01 = szLibelleActivitesFacturablesREAL;
                        strOrderByTbaTbqArg.lOrderByOrigData01 = 1;

                        strOrderByTbaTbqArg.szLibelleReduit02 = "Act. fact.";
                        strOrderByTbaTbqArg.szLibelleComplet02 = "Activités facturables";
                    }
                    // The budget suffix is added after the branch, so both the billable and the
                    // non-billable labels end in " budg." and " budgetées".
                    strOrderByTbaTbqArg.szLibelleReduit02 = strOrderByTbaTbqArg.szLibelleReduit02 + " budg.";
                    strOrderByTbaTbqArg.szLibelleComplet02 = strOrderByTbaTbqArg.szLibelleComplet02 + " budgetées";
                    // Budget rows take a level-2 order of 2, so each realised row comes before its
                    // budget counterpart.
                    strOrderByTbaTbqArg.lOrderByOrigData02 = 2; // Deuxième rôle
                    break;
            }
        }

        #endregion

        #region AddEnregRegroupeInTempBudgAct04

        /// <summary>
        /// AddEnregRegroupeInTempBudgAct04
        /// </summary>
        public void AddEnregRegroupeInTempBudgAct04( ref StruTbaTbq strTbaTbqArg )
        {
            // The sequence number keeps going up across all groups in one run, which keeps
            // tbqNoEnreg unique per user and application.
            strTbaTbqArg.lNoEnregTbq = strTbaTbqArg.lNoEnregTbq + 1;

            // A new row is opened on the destination recordset here. It is committed only by
            // UpdateAfterAddNewRecordSetRcdDest at the end of this method.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest( strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg );
            // Valeur de l'utilisateur en cours.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqNoPoste", strTbaTbqArg.strArg.GetUserIdCoalaFrm() );
            // Every output row carries the user id and the application code. All the later UPDATE
            // statements filter on these two values to reach only this run's rows.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeApplication", strTbaTbqArg.vszCodeApplicationTbaTbqFrm );

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqNoEnreg", strTbaTbqArg.lNoEnregTbq );

            // All key codes are written whether or not their breakdown flag is on. A code whose
            // flag is off holds the value from the group's first row.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeMillesime", strTbaTbqArg.strRuptTbq.vszCodeMillesime );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeMission", strTbaTbqArg.strRuptTbq.vszCodeMission );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeGroupe", strTbaTbqArg.strRuptTbq.vszCodeGroupe );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeEntite", strTbaTbqArg.strRuptTbq.vszCodeEntite );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeDossier", strTbaTbqArg.strRuptTbq.vszCodeDossier );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeProduit", strTbaTbqArg.strRuptTbq.vszCodeProduit );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeCollabo", strTbaTbqArg.strRuptTbq.vszCodeCollabo );
            // The record number is written with the integer setter, unlike the string codes around
            // it, which matches the numeric reader used in InitDataEnteteStruRuptTbq01FromTba.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqNoEnregMission", strTbaTbqArg.strRuptTbq.vlNoEnregMission );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleMissionMillesime", strTbaTbqArg.strRuptTbq.vszLibelleMissionMillesime );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqOrigData", strTbaTbqArg.strRuptTbq.vszOrigData );
            // vszTypeData is not read from the source row. It is the fixed value that
            // LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq stores before the scan, so
            // every row of a run carries the same type.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTypeData", strTbaTbqArg.strRuptTbq.vszTypeData );
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqActiviteNonFacturable", strTbaTbqArg.strRuptTbq.viActiviteNonFacturable );
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqActiviteNonPrevue", strTbaTbqArg.strRuptTbq.viActiviteNonPrevue );
            // The plan-of-charge fields come from strConstTbq, which the launch method fills
            // before the scan with the integer form of false and a null label. Each row of the run
            // gets the same three values.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalPlanDeChargeCollabo", strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo );
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqDetailPlanDeChargeCollabo", strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleForTotalPlanDeChargeCollabo", strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo );

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeRespDossier", strTbaTbqArg.strRuptTbq.vszCodeResponsableDossier );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqCodeExpComptSign", strTbaTbqArg.strRuptTbq.vszCodeExpertComptableSignataire );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleRespDossier", strTbaTbqArg.strRuptTbq.szLibelleResponsableDossier );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleExpComptSign", strTbaTbqArg.strRuptTbq.szLibelleExpertComptableSignataire );

            // The origin labels are computed per row from the group's origin and flags, so they
            // always match the key that was just written.
            RensLibelleOrigDataForTbqTbuTbd( strTbaTbqArg.strRuptTbq.vszOrigData, strTbaTbqArg.strRuptTbq.viActiviteNonFacturable, strTbaTbqArg.strRuptTbq.viActiviteNonPrevue, ref strTbaTbqArg.strOrderByTbaTbq );

            // The level-01 and level-02 labels and orders written here are the
            // tbqLibelleOrigData01 and tbqLibelleOrigData02 fields that
            // szRenvClauseOrderByWithStruOrderByTbaTbq groups on in the combined mode.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleOrigData01", strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet01 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleReduitOrigData01", strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit01 );
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqOrderByOrigData01", strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData01 );

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleOrigData02", strTbaTbqArg.strOrderByTbaTbq.szLibelleComplet02 );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleReduitOrigData02", strTbaTbqArg.strOrderByTbaTbq.szLibelleReduit02 );
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqOrderByOrigData02", strTbaTbqArg.strOrderByTbaTbq.lOrderByOrigData02 );

            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleMission", strTbaTbqArg.strRuptTbq.szLibelleMission );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleEntite", strTbaTbqArg.strRuptTbq.szLibelleEntite );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleGroupe", strTbaTbqArg.strRuptTbq.szLibelleGroupe );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleDossier", strTbaTbqArg.strRuptTbq.szLibelleDossier );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleEquipe", strTbaTbqArg.strRuptTbq.szLibelleEquipe );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleProduit", strTbaTbqArg.strRuptTbq.szLibelleProduit );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqLibelleCollabo", strTbaTbqArg.strRuptTbq.szLibelleCollabo );

            // These are the window dates read by RechDateDebFinTbaTbq. They are the same on every
            // row of the run and are not narrowed to the group's own dates.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqDateDebFrm", strTbaTbqArg.vDateDebFrm );
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqDateFinFrm", strTbaTbqArg.vDateFinFrm );

            // Attention ce subroutine doit etre situe Apres le set elements des datedeb/fin
            RensTempSvTempsEntGrpNameMoisTbq( ref strTbaTbqArg.strRcdDestTbq.rcdDest, ref strTbaTbqArg.strNameMois );

            // The margin is computed with nulls counted as 0, so it is filled in even when the
            // sales or cost sum is null. Example: sales 1500, cost null gives 1500.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenPrixRevientTotal", strTbaTbqArg.strRuptTbq.vlfSomPxRevient );
            // The overall sales total includes rows without tbaDatePourCumul, so it can be larger
            // than the sum of the twelve month columns.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenPrixVenteTotal", strTbaTbqArg.strRuptTbq.vlfSomPxVente );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenEcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxVente ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxRevient ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenDureeMinutesTotal", strTbaTbqArg.strRuptTbq.vlfSomPxMinutes );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenHeureDecimaleTotal", strTbaTbqArg.strRuptTbq.vlfSomPxHeures );

            // Month columns are written as stored. A month with no dated rows stays null in cost,
            // sales, minutes and hours, while its margin column gets 0 − 0 = 0.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois01 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois01 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois01 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois01 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois02 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois02 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois02 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois02 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois03 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois03 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois03 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois03 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois04 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois04 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois04 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois04 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois05 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois05 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois05 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois05 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois06 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois06 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois06 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois06 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois07 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois07 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois07 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois07 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois08 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois08 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois08 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois08 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois09 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois09 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois09 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois09 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois10 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois10 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois10 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois10 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois11 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois11 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois11 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois11 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 );

            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12PrixRevientTotal", strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois12 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12PrixVenteTotal", strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois12 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12EcartPrixVentePrixRevientTotal", ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois12 ) - ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois12 ) );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12DureeMinutesTotal", strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 );
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12HeureDecimaleTotal", strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 );

            // Each month's minutes are rounded to a whole number and then turned into an
            // hours-and-minutes string. A null month is converted as 0.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois01HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 ) ), true , null) );
            // Every month is converted the same way, from the month's minute sum with null read as
            // 0, so a month with no rows shows the string for zero minutes rather than null.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois02HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois03HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois04HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois05HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois06HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois07HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois08HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois09HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois10HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois11HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 ) ), true , null) );
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqMois12HourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 ) ), true , null) );
            // The year string is computed from vlfSomPxMinutes, the group's overall minute total,
            // not by adding up the twelve month values. It therefore also counts rows that have no
            // tbaDatePourCumul.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB( strTbaTbqArg.strRcdDestTbq.rcdDest, "tbqTotalGenHourMinChaineTotal", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxMinutes ) ), true , null) );

            // Commits the row opened by AddNewRecordSetRcdDest at the start of this method. Until
            // this call, the values above are only set on the pending row.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest( strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg );

        }

        #endregion

        #region CumulNbrHeuresFromStruRuptTbq01Regroupe

        /// <summary>
        /// CumulNbrHeuresFromStruRuptTbq01Regroupe
        /// </summary>
        void CumulNbrHeuresFromStruRuptTbq01Regroupe( ref StruTbaTbq strTbaTbqArg )
        {
            // Adds the current row into the open group. Nulls on either side count as 0, so the
            // first addition turns a null sum into a number.
            strTbaTbqArg.strRuptTbq.vlfSomPxRevient = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxRevient ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
            // Sales are added the same way as cost. A first non-null value replaces a null sum,
            // and every later row adds on.
            strTbaTbqArg.strRuptTbq.vlfSomPxVente = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxVente ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxMinutes ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.vlfSomPxHeures ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );

            // The date test comes after the four overall totals, so an undated row still adds to
            // them, as it does when it opens a group.
            if ( !ClassesDAO.LibraryBdd.bTesteIsNullDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul" ) )
            {
                // Rows without tbaDatePourCumul add to the overall totals only. This is the same
                // rule as in InitCpteursFromStruRuptTbq01RegroupeMois.
                switch ( iRenvNoMoisPourTsd( ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate( ClassesDAO.LibraryBdd.vDateNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDatePourCumul" ) ) ) )
                {
                    // Month 0, or any value outside 1 to 12, matches no case, and since this
                    // switch has no default, the row is simply left out of the monthly columns.
                    case 1:
                        // Example: a null month sum and a row of 90 minutes give 0 + 90 = 90. A
                        // second row of 30 minutes in the same month then gives 120.
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois01 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois01 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois02 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois02 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 3:
                        // The column is worked out again for each row, so rows of one group can
                        // land in different columns when their dates fall in different months.
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois03 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois03 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois04 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois04 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois05 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois05 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois06 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois06 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois07 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois07 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois08 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois08 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois09 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois09 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois10 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois10 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois11 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois11 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;

                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxRevient.vlfMois12 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixRevientTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxVente.vlfMois12 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaPrixVenteTotalProBua" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaDureeMinutesTotal" ) );
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero( strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 ) + ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.JeuCmaOrigADO, "tbaHeureDecimaleTotal" ) );
                        break;
                }
            }
        }

        #endregion

        #region SetFalseRuptureTbaTbqWithStruOrderByTbaTbq

        /// <summary>
        /// SetFalseRuptureTbaTbqWithStruOrderByTbaTbq
        /// </summary>
        public void SetFalseRuptureTbaTbqWithStruOrderByTbaTbq( ref StruOrderByTbaTbq strOrderByTbaTbqArg )
        {
            // Clears every breakdown flag before the grouping list is read again, so flags from an
            // earlier call do not carry over.
            strOrderByTbaTbqArg.bRuptCodeEntite = false;
            // This method is called at the start of szRenvClauseOrderByWithStruOrderByTbaTbq, so
            // the flags always match the breakdown list parsed last.
            strOrderByTbaTbqArg.bRuptCodeGroupe = false;
            strOrderByTbaTbqArg.bRuptCodeDossier = false;
            strOrderByTbaTbqArg.bRuptCodeMission = false;
            strOrderByTbaTbqArg.bRuptCodeMillesime = false;
            strOrderByTbaTbqArg.bRuptCodeProduit = false;
            strOrderByTbaTbqArg.bRuptNomEquipe = false;
            strOrderByTbaTbqArg.bRuptCodeCollabo = false;
            strOrderByTbaTbqArg.bRuptNoEnregMission = false;
            strOrderByTbaTbqArg.bRuptOrigData = false;
            strOrderByTbaTbqArg.bRuptActiviteNonFacturable = false;
            strOrderByTbaTbqArg.bRuptActiviteNonPrevue = false;
            strOrderByTbaTbqArg.bRuptLibelleMissionMillesime = false;
            strOrderByTbaTbqArg.bRuptResponsableDossier = false;
            strOrderByTbaTbqArg.bRuptExpertComptableSignataire = false;
            strOrderByTbaTbqArg.bExisteCodeCollabo = false;
            strOrderByTbaTbqArg.bExisteNomEquipe = false;
            // Resets the flag that marks output as not yet started.
            strOrderByTbaTbqArg.bDebTbq = true;
        }

        #endregion

        #region AddFieldsLibCodeForTgtAndTge

        /// <summary>
        /// AddFieldsLibCodeForTgtAndTge
        /// </summary>
        void AddFieldsLibCodeForTgtAndTge( ref StruOrderByTbaTbq strOrderByTbaTbqArg )
        {
            // The label field is added twice on purpose: one copy is the break label and the other
            // becomes the code column. When there is a code field, it is appended to the second
            // copy with "+", so the code reads label + code.
            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTbqForTgt, true );
            // Every append goes through AjoutVirguleChaineLstSql on the same list first, as every
            // list-building step in this class does. The label field itself is the first item of
            // the level.
            strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = strOrderByTbaTbqArg.szFieldsInsertTbqForTgt + strOrderByTbaTbqArg.szOneFieldLibTbq;

            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTbqForTgt, true );
            // Example for ENT with the tbq prefix: the list gains tbqLibelleEntite, then
            // tbqLibelleEntite + tbqCodeEntite.
            strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = strOrderByTbaTbqArg.szFieldsInsertTbqForTgt + strOrderByTbaTbqArg.szOneFieldLibTbq;

            // MIL, ACT_NONPREV, ACT_NONFACT, ORIGBUAPRO and LIBMIS_MIL set an empty code field, so
            // for them the second copy is the label alone and nothing is joined to it.
            if ( ClassesDAO.CopyLibrary.szNullVide( strOrderByTbaTbqArg.szOneFieldCodTbq ) != "" )
            {
                strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = strOrderByTbaTbqArg.szFieldsInsertTbqForTgt + Strings.Space( 1 ) + "+" + Strings.Space( 1 ) + strOrderByTbaTbqArg.szOneFieldCodTbq;
            }

            // The Tge list gets a single field per level, the short label in szOneFieldLibTge,
            // while the Tgt list gets two fields here and two flags later.
            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTbqForTge, true );
            strOrderByTbaTbqArg.szFieldsInsertTbqForTge = strOrderByTbaTbqArg.szFieldsInsertTbqForTge + strOrderByTbaTbqArg.szOneFieldLibTge;
        }
        #endregion

        #region szRenvClauseOrderByWithStruOrderByTbaTbq

        /// <summary>
        /// szRenvClauseOrderByWithStruOrderByTbaTbq
        /// </summary>
        public string szRenvClauseOrderByWithStruOrderByTbaTbq( ref StruOrderByTbaTbq strOrderByTbaTbqArg )
        {
            // Turns the pipe-separated breakdown list into the ORDER BY column list. It also
            // builds, in the same order, the insert field lists and the grouping fields used
            // later. All of these lists must stay aligned one entry per level.
            StruListSites strListeSites = new StruListSites();
            // bInsertBudgetOrigDataPro and bInsertActiviteNonFacturable are the two 0/1 values
            // appended to the Tgt list after each written level. They start at 1 only in the
            // combined mode.
            bool bInsertBudgetOrigDataPro;
            bool bInsertActiviteNonFacturable;
            // Set once the ORIGBUAPRO level is written in the combined mode. From then on, the
            // budget flag drops to 0 for all later levels.
            bool bBudgetOrigDataPro = false;
            int i00;
            int i01;
            string szOrigDataSortieLst;
            string szRuptureName;
            string szField = "";
            // Holds the type code of the current level. It is passed with szField to
            // AddOneFieldOnStruTpiRupt: 1 for the numeric fields and 2 for the text fields, as the
            // case comments mark.
            int iTypeOrigDataSortieLst = 0;

            SetFalseRuptureTbaTbqWithStruOrderByTbaTbq( ref strOrderByTbaTbqArg );

            strListeSites.Initialize();
            // 124 is the character code for "|", the separator used in vszRegrptSqlFrm.
            strListeSites.iCarSep = 124;
            // After this call, strListeSites.lNbreSites holds the token count and szTabNameSite
            // holds the tokens in list order, which is the order the levels are built in.
            ClassesDAO.Library.ChargeTableauByChainePipe( strOrderByTbaTbqArg.vszRegrptSqlFrm, ref strListeSites );

            // The Tgt and Tge column lists start empty on each call, so each call builds them from
            // the current breakdown list only.
            strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = "";
            strOrderByTbaTbqArg.szFieldsInsertTge = "";
            strOrderByTbaTbqArg.szFieldsInsertTgt = "";

            // i00 walks the tokens. i01 counts only the levels actually written, so a skipped
            // ACT_NONPREV leaves no gap in the Niv numbering.
            i00 = 0;
            i01 = 0;
            szRuptureName = "";
            bool bRupExOrigBua = false;

            bool bActiviteNonPrevue = false; // Mettre à faux si il y a ACT_NONPREV et ACT_NONFACT
            // The grouping field list kept in strTpiRuptTbq starts empty and gains one field per
            // written level, through AddOneFieldOnStruTpiRupt after the switch.
            strOrderByTbaTbqArg.strTpiRuptTbq.Initialize();

            // Only when ORIGBUAPRO, ACT_NONFACT and ACT_NONPREV are all requested does the report
            // switch to budget, realised and difference display. In that mode, the flags are shown
            // through the origin labels instead of as raw columns.
            if ( ClassesDAO.Library.bRechArgInChainePipe( strOrderByTbaTbqArg.vszRegrptSqlFrm, "ORIGBUAPRO", Microsoft.VisualBasic.Strings.Asc( "|" ) )
                && ClassesDAO.Library.bRechArgInChainePipe( strOrderByTbaTbqArg.vszRegrptSqlFrm, "ACT_NONFACT", Microsoft.VisualBasic.Strings.Asc( "|" ) )
                && ClassesDAO.Library.bRechArgInChainePipe( strOrderByTbaTbqArg.vszRegrptSqlFrm, "ACT_NONPREV", Microsoft.VisualBasic.Strings.Asc( "|" ) ) )
            {
                // Example: "ENT|ORIGBUAPRO|ACT_NONFACT|ACT_NONPREV" turns the combined mode on,
                // whatever the order of the tokens. "ENT|ORIGBUAPRO|ACT_NONFACT" leaves it off,
                // because ACT_NONPREV is missing.
                bRupExOrigBua = true;
                strOrderByTbaTbqArg.bGererAffTotalBudgRealDiff = true;
                bInsertBudgetOrigDataPro = true;
                bInsertActiviteNonFacturable = true;
            }
            else
            {
                bRupExOrigBua = false;
                strOrderByTbaTbqArg.bGererAffTotalBudgRealDiff = false;
                bInsertBudgetOrigDataPro = false;
                bInsertActiviteNonFacturable = false;
            }

            if ( strListeSites.lNbreSites > 0 )
            {
                bool boucle;
                boucle = false;
                // Attention : On regroupe tjrs par OrigData + Xjrs par XCritère donc commence i00=0
                while ( !boucle )
                {
                    bool bRupCorrecte;
                    bRupCorrecte = true;
                    // An unknown token leaves the field variables from the previous token in
                    // place. Because bRupCorrecte stays true, that token still adds a level built
                    // from those values.
                    switch ( Strings.UCase( strListeSites.szTabNameSite[i00] ) )
                    {
                        // Strings.UCase makes the token match case-insensitive, so "ent" and "ENT"
                        // both select this case.
                        case "ENT":
                            // Each case appends its sort column to szRuptureName, the text
                            // returned as the ORDER BY list. The sort names tba columns of the
                            // source table, while the insert lists use the szRadicalTempBudgAct
                            // prefix.
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeEntite";
                            // The flag makes bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois
                            // compare this key between consecutive rows. Without it, rows that
                            // differ only in the entity would be added into one group.
                            strOrderByTbaTbqArg.bRuptCodeEntite = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleEntite";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeEntite";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "GRPFACT":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeGroupe";
                            strOrderByTbaTbqArg.bRuptCodeGroupe = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleGroupe";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeGroupe";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "DOS":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeDossier";
                            strOrderByTbaTbqArg.bRuptCodeDossier = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleDossier";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeDossier";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "MIS":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeMission";
                            strOrderByTbaTbqArg.bRuptCodeMission = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleMission";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeMission";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "MIL":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeMillesime";
                            strOrderByTbaTbqArg.bRuptCodeMillesime = true;
                            // MIL has no separate label field. The millésime code itself serves as
                            // the label, and no code is joined to it.
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeMillesime";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                            szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "PRD":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeProduit";
                            strOrderByTbaTbqArg.bRuptCodeProduit = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleProduit";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeProduit";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;


                        case "COL":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeCollabo";
                            strOrderByTbaTbqArg.bRuptCodeCollabo = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleCollabo";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeCollabo";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "MISNOENREG":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaNoEnregMis";
                            strOrderByTbaTbqArg.bRuptNoEnregMission = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleMissionMillesime";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            // The mission record number is cast to text in the code expression so
                            // it can be joined to the label with +. szField keeps the numeric
                            // column for the grouping field list.
                            strOrderByTbaTbqArg.szOneFieldCodTbq = "Cast(" + strOrderByTbaTbqArg.szRadicalTempBudgAct + "NoEnregMission As nVarChar(100))";
                            szField = strOrderByTbaTbqArg.szRadicalTempBudgAct + "NoEnregMission";
                            iTypeOrigDataSortieLst = 1; // Integer
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "ACT_NONPREV":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            // The sort column is added even in the combined mode, where no level
                            // is written for this token. The source rows therefore still sort by
                            // the unplanned flag.
                            szRuptureName = szRuptureName + "tbaActiviteNonPrevue";
                            strOrderByTbaTbqArg.bRuptActiviteNonPrevue = true;
                            // In the combined mode, ACT_NONPREV sorts but adds no level of its
                            // own, since the unplanned state is already inside LibelleOrigData01.
                            if ( !( bRupExOrigBua ) )
                            {
                                strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "ActiviteNonPrevue";
                                strOrderByTbaTbqArg.szOneFieldLibTge = "Cast(" + strOrderByTbaTbqArg.szRadicalTempBudgAct + "ActiviteNonPrevue As nVarChar(20))";
                                strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                                szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                iTypeOrigDataSortieLst = 1; // Integer
                                AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            }
                            else
                            {
                                // With bRupCorrecte false, the block after the switch is skipped.
                                // No 0/1 pair, no Niv columns and no grouping field are added for
                                // this token, and i01 does not move.
                                bRupCorrecte = false;
                            }
                            break;

                        case "ACT_NONFACT":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaActiviteNonFacturable";
                            // The break flag is set in both modes, so rows that differ in the
                            // non-billable flag always end up in separate output groups.
                            strOrderByTbaTbqArg.bRuptActiviteNonFacturable = true;

                            if ( !( bRupExOrigBua ) )
                            {
                                strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "ActiviteNonFacturable";
                                strOrderByTbaTbqArg.szOneFieldLibTge = "Cast(" + strOrderByTbaTbqArg.szRadicalTempBudgAct + "ActiviteNonFacturable As nVarChar(20))";
                                strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                                szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                iTypeOrigDataSortieLst = 1; // Integer
                                AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            }
                            else
                            {
                                // In the combined mode, the billable level shows origin label 01,
                                // which merges the non-billable and unplanned flags.
                                strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleOrigData01";
                                strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleReduitOrigData01";
                                strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                                szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                iTypeOrigDataSortieLst = 2; // VarChar
                                AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                                // Marks that the level showing origin label 01 is written. After
                                // this level, the non-billable flag stays at 0 for all deeper
                                // levels.
                                bActiviteNonPrevue = true;
                                // Cleared before this level's pair is appended, so this level
                                // itself already gets 0 for the non-billable flag.
                                bInsertActiviteNonFacturable = false;
                            }
                            break;

                        case "ORIGBUAPRO":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaOrigData";
                            // The origin flag is set in both modes, so budget and realised rows
                            // are never added into the same output group.
                            strOrderByTbaTbqArg.bRuptOrigData = true;

                            if ( !( bRupExOrigBua ) )
                            {
                                strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "OrigData";
                                strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                                szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                iTypeOrigDataSortieLst = 2; // VarChar
                                AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            }
                            else
                            {
                                // In the combined mode, the origin level shows label 02, which
                                // carries the realised or budget distinction.
                                strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleOrigData02";
                                strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleReduitOrigData02";
                                strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                                szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                                iTypeOrigDataSortieLst = 2; // VarChar
                                AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                                // The budget flag is cleared only after this level's pair is
                                // written, so the ORIGBUAPRO level itself still gets 1 and only
                                // the levels after it get 0.
                                bBudgetOrigDataPro = true;
                            }
                            break;

                        case "LIBMIS_MIL":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaLibelleMissionMillesime";
                            strOrderByTbaTbqArg.bRuptLibelleMissionMillesime = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleMissionMillesime";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = "";
                            szField = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "RSP_DOS":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeRespDossier";
                            strOrderByTbaTbqArg.bRuptResponsableDossier = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleRespDossier";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeRespDossier";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                        case "EXP_COMP_SIGN":
                            ClassesDAO.Library.AjoutVirguleChaineLstSql( ref szRuptureName, true );
                            szRuptureName = szRuptureName + "tbaCodeExpComptSign";
                            strOrderByTbaTbqArg.bRuptExpertComptableSignataire = true;
                            strOrderByTbaTbqArg.szOneFieldLibTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "LibelleExpComptSign";
                            strOrderByTbaTbqArg.szOneFieldLibTge = strOrderByTbaTbqArg.szOneFieldLibTbq;
                            strOrderByTbaTbqArg.szOneFieldCodTbq = strOrderByTbaTbqArg.szRadicalTempBudgAct + "CodeExpComptSign";
                            szField = strOrderByTbaTbqArg.szOneFieldCodTbq;
                            iTypeOrigDataSortieLst = 2; // VarChar
                            AddFieldsLibCodeForTgtAndTge( ref strOrderByTbaTbqArg );
                            break;

                    }

                    // The two 0/1 flags are added after every level. Once the level that shows the
                    // origin labels has been written, they drop to 0, so the deeper levels do not
                    // show that breakdown again.
                    if ( bRupCorrecte )
                    {
                        // Remplace le faux insertBudgetOrigDataPro et faux insertActiviteNonFacturable par False
                        // Permet de ne plus afficher OrigData02. car on aura deja le Regroupr par OrigData + Type de données
                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTbqForTgt, true );
                        // Example in the combined mode with
                        // "ENT|ORIGBUAPRO|ACT_NONFACT|ACT_NONPREV": ENT gets 1,1, ORIGBUAPRO gets
                        // 1,1, ACT_NONFACT gets 0,0, and ACT_NONPREV writes nothing.
                        strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = strOrderByTbaTbqArg.szFieldsInsertTbqForTgt + ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( bInsertBudgetOrigDataPro ), false );

                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTbqForTgt, true );
                        strOrderByTbaTbqArg.szFieldsInsertTbqForTgt = strOrderByTbaTbqArg.szFieldsInsertTbqForTgt + ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean( bInsertActiviteNonFacturable ), false );

                        if ( bBudgetOrigDataPro )
                        {
                            bInsertBudgetOrigDataPro = false;
                        }
                        if ( bActiviteNonPrevue )
                        {
                            bInsertActiviteNonFacturable = false;
                        }

                        // i01 is raised only here, inside the written-level block. Its count after
                        // the loop equals the number of Niv levels in the Tgt and Tge lists.
                        i01 = i01 + 1;
                        // Level suffixes are two-digit and one-based, such as Niv01 and Niv02, and
                        // they match the tgt and tge column names.
                        szOrigDataSortieLst = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH( Convert.ToString( i01 ), 2 );

                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTgt, true );
                        // Four Tgt columns per level, in the same order as the four items per
                        // level in szFieldsInsertTbqForTgt: label, label with code, the budget
                        // flag into AffTotalBugdRealDiff, and the non-billable flag into
                        // AffTotalBugdReal.
                        strOrderByTbaTbqArg.szFieldsInsertTgt = strOrderByTbaTbqArg.szFieldsInsertTgt + "tgtLibelleRupture" + szOrigDataSortieLst;
                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTgt, true );
                        strOrderByTbaTbqArg.szFieldsInsertTgt = strOrderByTbaTbqArg.szFieldsInsertTgt + "tgtLibelleCodeRupture" + szOrigDataSortieLst;
                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTgt, true );
                        strOrderByTbaTbqArg.szFieldsInsertTgt = strOrderByTbaTbqArg.szFieldsInsertTgt + "tgtAffTotalBugdRealDiff" + szOrigDataSortieLst;
                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTgt, true );
                        strOrderByTbaTbqArg.szFieldsInsertTgt = strOrderByTbaTbqArg.szFieldsInsertTgt + "tgtAffTotalBugdReal" + szOrigDataSortieLst;
                        ClassesDAO.Library.AjoutVirguleChaineLstSql( ref strOrderByTbaTbqArg.szFieldsInsertTge, true );
                        // One Tge column per level, matching the single short-label item that
                        // AddFieldsLibCodeForTgtAndTge adds to szFieldsInsertTbqForTge.
                        strOrderByTbaTbqArg.szFieldsInsertTge = strOrderByTbaTbqArg.szFieldsInsertTge + "tgeLibelleReduitRupture" + szOrigDataSortieLst;

                        // Ajouter dans STP dernier champs de regroupement que l'on veut pour remplir un enreg par rupture dans TempBudgAct91.
                        ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt( ref strOrderByTbaTbqArg.strTpiRuptTbq, szField, iTypeOrigDataSortieLst, true, true );
                    }

                    // The loop runs over every token once. When the list is empty, the loop is
                    // skipped and the method returns an empty string.
                    i00 = i00 + 1;
                    if ( i00 >= strListeSites.lNbreSites )
                    {
                        boucle = true;
                    }
                }
            }
            // Example: "DOS|COL" returns tbaCodeDossier then tbaCodeCollabo, joined in list order.
            // Those become the sort that RemplirTempBudgAct04WithTempBudgAct01 relies on to keep
            // each group's rows together.
            return szRuptureName;
        }
        #endregion

        #region RemplirTempBudgAct04WithTempBudgAct01

        /// <summary>
        /// RemplirTempBudgAct04WithTempBudgAct01
        /// </summary>
        void RemplirTempBudgAct04WithTempBudgAct01( ref StruTbaTbq strTbaTbqArg )
        {
            string szSqlTmpBac01;
            bool boucle;
            bool bPremRuptTbaTbq;

            // Reads the source rows for this user and application, sorted by the breakdown keys.
            // Grouping relies on that sort, because a group is closed on the first change of key.
            szSqlTmpBac01 = "Select * From TempBudgAct01 ";
            // The user and application filter comes from EtatPriberel02, called with the same
            // arguments as in RechDateDebFinTbaTbq. The grouped rows therefore match the rows the
            // date window was read from.
            szSqlTmpBac01 += ClassesDAO.EtatPriberel02.szRenvWhereTbaNoPosteCodeApplication( ref strTbaTbqArg, true, false );

            // Do not call this method on an empty breakdown list: it produces a trailing "Order
            // By" with no columns.
            szSqlTmpBac01 = szSqlTmpBac01 + " Order By " + szRenvClauseOrderByWithStruOrderByTbaTbq( ref strTbaTbqArg.strOrderByTbaTbq );

            // JeuCmaOrigADO is the recordset that InitCpteursFromStruRuptTbq01RegroupeMois,
            // CumulNbrHeuresFromStruRuptTbq01Regroupe, InitDataEnteteStruRuptTbq01FromTba and the
            // break test all read. They always see the row the scan is positioned on.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strTbaTbqArg.JeuCmaOrigADO, szSqlTmpBac01, strTbaTbqArg.strArg );

            if ( strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0 )
            {
                // The scan keeps one row of look-ahead: it moves to the next row, then compares it
                // with the open group. A group is therefore written when the key changes or at
                // EOF. When there are no source rows, nothing is written.
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();

                boucle = false;
                bPremRuptTbaTbq = true;
                RazElementsGroupByTbaStruRuptTbq01( ref strTbaTbqArg );
                // Example with rows A, A, B: the first A opens a group, the second A is added to
                // it, B triggers the write of group A and opens group B, and EOF triggers the
                // write of B. That gives two output rows.
                while ( !boucle )
                {
                    if ( !( strTbaTbqArg.JeuCmaOrigADO.EOF ) )
                    {
                        // Premiere Enreg on ne regroupe rien
                        if ( bPremRuptTbaTbq )
                        {
                            // The first row opens the first group. For that row there is nothing
                            // to compare against.
                            bPremRuptTbaTbq = false;
                            // On initialise les compteurs
                            InitCpteursFromStruRuptTbq01RegroupeMois( ref strTbaTbqArg );
                        }

                        // si une rupture on Qry les parametes d'edition associés et on les rensengne
                        // et on compare si on fait un Enreg dans Tba ou on Addition Prix Heures
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                        // After MoveNext, the recordset points at the next row while strRuptTbq
                        // still holds the previous group, which is exactly what the break test
                        // compares.
                        if ( !( strTbaTbqArg.JeuCmaOrigADO.EOF ) )
                        {
                            if ( bTestAjoutHeureDebFinFromStruRuptTbq01RegroupeMois( ref strTbaTbqArg ) )
                            {
                                // The finished group is written before
                                // InitCpteursFromStruRuptTbq01RegroupeMois replaces its fields
                                // with the new row. Swapping the two calls would lose the group.
                                AddEnregRegroupeInTempBudgAct04( ref strTbaTbqArg );
                                // assigne les nouvelles valeurs aux champs du record temp a chaque rupture
                                InitCpteursFromStruRuptTbq01RegroupeMois( ref strTbaTbqArg );
                            }
                            else
                            {
                                // The keys are the same, so the row just reached is added into the
                                // open group and nothing is written yet.
                                CumulNbrHeuresFromStruRuptTbq01Regroupe( ref strTbaTbqArg );
                            }
                        }
                        else
                        {
                            // derniere rupture, TempBudgAct01.Eof
                            AddEnregRegroupeInTempBudgAct04( ref strTbaTbqArg );
                        }

                    }
                    else
                    {
                        // The write after the last row leaves the recordset at EOF, so the next
                        // pass of the loop lands here and ends the scan.
                        boucle = true;
                    }
                }
            }
            // Closes the shared source recordset, so later steps that reuse JeuCmaOrigADO start
            // from a closed recordset.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO( strTbaTbqArg.JeuCmaOrigADO );
        }

        #endregion

        #region RensFieldTbqHourMinChaineTotaux

        /// <summary>
        /// RechSommeTotAnHourMinChaineOnTbq
        /// </summary>
        public void RechSommeTotAnHourMinChaineOnTbq( ref StruTbaTbq strTbaTbqArg )
        {
            // Adds up the twelve rounded monthly minute sums from the current grouped row into
            // lTotAn, which gives the total used for the year string.
            strTbaTbqArg.lTotAn = 0;

            // Reads from strTpiRuptTbq.rcdTpi, which has to be open and positioned on an aggregate
            // row carrying the SomMois01 to SomMois12 DureeMinutesTotalPlanNb columns. Each
            // RensFieldTbqHourMinChaineTotal method opens it that way.
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05DureeMinutesTotalPlanNb" ) ) );
            // Each month goes through the same null-to-zero and whole-number steps as the month
            // strings before it is added. The year string then matches the twelve month strings
            // rather than the raw sum.
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11DureeMinutesTotalPlanNb" ) ) );
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12DureeMinutesTotalPlanNb" ) ) );
        }

        #endregion

        #region szRenvWhereTbqNoPosteCodeApplication

        /// <summary>
        /// szRenvWhereTbqNoPosteCodeApplication
        /// </summary>
        public string szRenvWhereTbqNoPosteCodeApplication( ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg )
        {
            // Builds the filter on user and application for TempBudgAct04. The alias form is used
            // when the clause is appended after other conditions.
            string szAliasTableNameArg;
            // With the alias, both column names are prefixed with "TempBudgAct04.", as used when
            // the clause follows other conditions in an UPDATE on that table.
            if ( bWithAliasTableNameArg )
            {
                szAliasTableNameArg = "TempBudgAct04.";
            }
            else
            {
                szAliasTableNameArg = "";
            }
            string szRenvWhereTbqNoPosteCodeApplicationArg;
            szRenvWhereTbqNoPosteCodeApplicationArg = "";
            // Without Where, the clause starts directly with the column name, ready to follow an
            // "And" already added by the caller.
            if ( bWithWhereArg )
            {
                szRenvWhereTbqNoPosteCodeApplicationArg = szRenvWhereTbqNoPosteCodeApplicationArg + Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
            }
            // Shape without Where or alias: tbqNoPoste = value And tbqCodeApplication = value. The
            // user id from strArg and the application code from the structure both go through
            // szRenvChaineSQL.
            szRenvWhereTbqNoPosteCodeApplicationArg = szRenvWhereTbqNoPosteCodeApplicationArg + szAliasTableNameArg + "tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL( strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false );
            szRenvWhereTbqNoPosteCodeApplicationArg = szRenvWhereTbqNoPosteCodeApplicationArg + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
            szRenvWhereTbqNoPosteCodeApplicationArg = szRenvWhereTbqNoPosteCodeApplicationArg + szAliasTableNameArg + "tbqCodeApplication = ";
            szRenvWhereTbqNoPosteCodeApplicationArg += ClassesDAO.Library.szRenvChaineSQL( strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false );
            return szRenvWhereTbqNoPosteCodeApplicationArg;
        }

        #endregion

        #region szRenvWhereTbfNoPosteCodeApplication

        /// <summary>
        /// szRenvWhereTbfNoPosteCodeApplication
        /// </summary>
        public string szRenvWhereTbfNoPosteCodeApplication( ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg )
        {
            // Same shape as szRenvWhereTbqNoPosteCodeApplication, but for table TempBudgAct28 and
            // its tbf columns. It still takes the user id and application code from the
            // StruTbaTbq.
            string szAliasTableNameArg;
            if ( bWithAliasTableNameArg )
            {
                szAliasTableNameArg = "TempBudgAct28.";
            }
            else
            {
                szAliasTableNameArg = "";
            }
            string szRenvWhereTbfNoPosteCodeApplicationArg;
            szRenvWhereTbfNoPosteCodeApplicationArg = "";
            if ( bWithWhereArg )
            {
                szRenvWhereTbfNoPosteCodeApplicationArg = szRenvWhereTbfNoPosteCodeApplicationArg + Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
            }
            szRenvWhereTbfNoPosteCodeApplicationArg = szRenvWhereTbfNoPosteCodeApplicationArg + szAliasTableNameArg + "tbfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL( strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false );
            szRenvWhereTbfNoPosteCodeApplicationArg = szRenvWhereTbfNoPosteCodeApplicationArg + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
            szRenvWhereTbfNoPosteCodeApplicationArg = szRenvWhereTbfNoPosteCodeApplicationArg + szAliasTableNameArg + "tbfCodeApplication = ";
            szRenvWhereTbfNoPosteCodeApplicationArg += ClassesDAO.Library.szRenvChaineSQL( strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false );
            return szRenvWhereTbfNoPosteCodeApplicationArg;
        }

        #endregion

        #region szQryUpdateFieldsMonthHourMinChaineOnTbq

        /// <summary>
        /// szQryUpdateFieldsMonthHourMinChaineOnTbq
        /// </summary>
        string szQryUpdateFieldsMonthHourMinChaineOnTbq( ref StruTbaTbq strTbaTbqArg, string szSuffixeArg )
        {
            // Builds the SET list of the hours-and-minutes strings for one subtotal level. The
            // suffix picks the column set. The last assignment, the year total, has no trailing
            // comma, so it has to stay last.
            string szsql = "tbqMois01HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois01DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            // Example with suffix "Coll": the assignments target tbqMois01HourMinChaineColl
            // through tbqMois12HourMinChaineColl, then tbqTotalGenHourMinChaineColl.
            szsql += "tbqMois02HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois02DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois03HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois03DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois04HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois04DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois05HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois05DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois06HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois06DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois07HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois07DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois08HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois08DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois09HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois09DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois10HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois10DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois11HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois11DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            szsql += "tbqMois12HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( ClassesDAO.Library.lNombreDoubleToInt( ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomMois12DureeMinutesTotalPlanNb" ) ) ), true , null), true );
            // The year string comes from lTotAn. RechSommeTotAnHourMinChaineOnTbq must therefore
            // run on the same grouped row just before this.
            szsql += "tbqTotalGenHourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.Library.szCalcTotMinuteInStringHeureMin( strTbaTbqArg.lTotAn, true , null), false );
            return szsql;
        }

        /// <summary>
        /// RensFieldTbqHourMinChaineTotalDosColl
        /// </summary>
        void RensFieldTbqHourMinChaineTotalDosColl( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szsql;

            // Subtotal by file and collaborator: each group's month strings are written back onto
            // every detail row of that pair.
            szsql = "Select tbqCodeDossier, tbqCodeCollabo, ";
            // Everything after the grouping columns, from the summed fields on, comes from
            // EtatPriberelMois02.szRenvQrySumFieldsHourMinChaineTbq. This method adds only the key
            // columns before it and the Group By after it.
            szsql += ClassesDAO.EtatPriberelMois02.szRenvQrySumFieldsHourMinChaineTbq( ref strTbaTbqArg );
            szsql += " Group By tbqCodeDossier, tbqCodeCollabo";
            // The aggregate rows are opened into rcdTpi because RechSommeTotAnHourMinChaineOnTbq
            // and szQryUpdateFieldsMonthHourMinChaineOnTbq both read that shared recordset.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szsql, strTbaTbqArg.strArg );

            if ( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0 )
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF ) )
                    {
                        // lTotAn is recomputed for each aggregate row before the SET list is
                        // built. A stale value would give the wrong year string for this pair.
                        RechSommeTotAnHourMinChaineOnTbq( ref strTbaTbqArg );
                        szsql = "UPDATE TempBudgAct04 SET ";
                        // updateTotaux
                        szsql += szQryUpdateFieldsMonthHourMinChaineOnTbq( ref strTbaTbqArg, "DosColl" );

                        szsql = szsql + Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        // Example: for file D1 and collaborator C1, every row of this run with
                        // those two codes receives the same twelve month strings and the same year
                        // string.
                        szsql = szsql + "tbqCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbqCodeDossier" ), false );
                        szsql = szsql + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szsql = szsql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbqCodeCollabo" ), false );
                        szsql = szsql + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        // Each UPDATE is also limited to this user and application, so other
                        // sessions' rows in the shared temporary table are not touched.
                        szsql = szsql + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );
                        // The UPDATE runs on the connection in strTbaSql, with No passed for the
                        // dialog, end-program and QUOTED_IDENTIFIER options.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            // rcdTpi is closed so that the next subtotal method can reopen it with its own
            // grouping query.
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// RensFieldTbqHourMinChaineTotalMisAct01
        /// </summary>
        void RensFieldTbqHourMinChaineTotalMisAct01( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szsql;

            // Subtotal by product and mission. The strings are written into the columns with
            // suffix MisAct01.
            szsql = "Select tbqCodeProduit, tbqCodeMission, ";
            szsql += ClassesDAO.EtatPriberelMois02.szRenvQrySumFieldsHourMinChaineTbq( ref strTbaTbqArg );
            szsql += " Group By tbqCodeProduit, tbqCodeMission";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szsql, strTbaTbqArg.strArg );

            if ( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0 )
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF ) )
                    {
                        RechSommeTotAnHourMinChaineOnTbq( ref strTbaTbqArg );

                        szsql = "UPDATE TempBudgAct04 SET ";
                        // updateTotaux

                        szsql += szQryUpdateFieldsMonthHourMinChaineOnTbq( ref strTbaTbqArg, "MisAct01" );

                        szsql = szsql + Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        szsql = szsql + "tbqCodeMission = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbqCodeMission" ), false );
                        // The product condition is added through szAjoutFieldStringClauseWhere,
                        // instead of the plain "=" text built for the mission just above.
                        szsql = ClassesDAO.Library.szAjoutFieldStringClauseWhere( szsql, "tbqCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbqCodeProduit" ),"=", true,  true );
                        szsql = szsql + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szsql = szsql + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No );
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// RensFieldTbqHourMinChaineTotalTotGen
        /// </summary>
        void RensFieldTbqHourMinChaineTotalTotGen( ref StruTbaTbq strTbaTbqArg )
        {
            string szsql;

            // Grand total: there is a single aggregate row, and its strings are written onto every
            // row of this run.
            szsql = "Select ";
            // With no Group By, the query yields one aggregate row for the whole run, so there is
            // no loop here.
            szsql += ClassesDAO.EtatPriberelMois02.szRenvQrySumFieldsHourMinChaineTbq( ref strTbaTbqArg );
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szsql, strTbaTbqArg.strArg );

            if ( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0 )
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();

                RechSommeTotAnHourMinChaineOnTbq( ref strTbaTbqArg );
                szsql = "UPDATE TempBudgAct04 SET ";
                // updateTotaux
                szsql += szQryUpdateFieldsMonthHourMinChaineOnTbq( ref strTbaTbqArg, "TotGen" );
                // Here the user and application filter is the whole Where clause, so it is built
                // with Where and without the alias.
                szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );
            }

            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }

        /// <summary>
        /// RensFieldTbqHourMinChaineTotalCollabo
        /// </summary>
        void RensFieldTbqHourMinChaineTotalCollabo( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szsql;

            // Subtotal by collaborator alone. The strings are written into the columns with suffix
            // Coll.
            szsql = "Select tbqCodeCollabo, ";
            szsql += ClassesDAO.EtatPriberelMois02.szRenvQrySumFieldsHourMinChaineTbq( ref strTbaTbqArg );
            szsql += " Group By tbqCodeCollabo";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szsql, strTbaTbqArg.strArg );

            if ( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0 )
            {
                strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF ) )
                    {
                        RechSommeTotAnHourMinChaineOnTbq( ref strTbaTbqArg );

                        szsql = "UPDATE TempBudgAct04 SET ";
                        // updateTotaux

                        szsql += szQryUpdateFieldsMonthHourMinChaineOnTbq( ref strTbaTbqArg, "Coll" );

                        szsql = szsql + Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        // Every row of this run with the collaborator code receives the strings,
                        // whatever its file or mission.
                        szsql = szsql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "tbqCodeCollabo" ), false );
                        szsql = szsql + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szsql = szsql + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );
                        strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
        }
        #endregion

        #region ---- RensFieldTbqPrixVentePrixRevientTotaux ----

        /// <summary>
        /// RensFieldTbqPVPRTotalDosColl
        /// </summary>
        void RensFieldTbqPVPRTotalDosColl( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szSqlWhere;
            string szsql;
            // A local recordset, unlike the hour-string passes that share rcdTpi, so this pass and
            // those do not interfere.
            ADODB.Recordset rcdOrigQryGroupBy = new ADODB.Recordset();

            // Subtotal of sales and cost per file and collaborator. The margin is set in a second
            // UPDATE because it reads the two values the first UPDATE has just stored.
            szsql = "Select tbqCodeDossier, tbqCodeCollabo, ";
            szsql += "Sum(tbqTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szsql += "Sum(tbqTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szsql += "From TempBudgAct04 ";
            // The sums read back the tbqTotalGenPrixVenteTotal and tbqTotalGenPrixRevientTotal
            // values that AddEnregRegroupeInTempBudgAct04 wrote during the scan.
            szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
            szsql += " Group By tbqCodeDossier, tbqCodeCollabo";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( rcdOrigQryGroupBy, szsql, strTbaTbqArg.strArg );

            if ( rcdOrigQryGroupBy.RecordCount > 0 )
            {
                rcdOrigQryGroupBy.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( rcdOrigQryGroupBy.EOF ) )
                    {
                        // The Where text is built once per aggregate row and reused by both
                        // UPDATEs below, so the sums and the margin land on the same set of rows.
                        szSqlWhere = Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + "tbqCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdOrigQryGroupBy, "tbqCodeDossier" ), false );
                        szSqlWhere = szSqlWhere + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdOrigQryGroupBy, "tbqCodeCollabo" ), false );
                        szSqlWhere = szSqlWhere + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );

                        szsql = "UPDATE TempBudgAct04 SET ";
                        // The third argument controls the comma between the assignments: true
                        // after the first, false after the last.
                        szsql = szsql + "tbqTotalGenPrixVenteDosColl = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixVenteTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true );
                        // lRenvNbreDecimalesForMonnaie gives the number of decimals used when each
                        // sum is written into the SQL text.
                        szsql = szsql + "tbqTotalGenPrixRevientDosColl = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixRevientTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true );
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        // Example: a group with sales 800 and a null cost sum gets 800, since
                        // IsNull turns the null into 0.
                        szsql = "UPDATE TempBudgAct04 SET tbqTotalGenEcartPrixVentePrixRevientDosColl = ";
                        szsql += "IsNull(tbqTotalGenPrixVenteDosColl, 0) - ";
                        szsql += "IsNull(tbqTotalGenPrixRevientDosColl, 0) ";
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        rcdOrigQryGroupBy.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            rcdOrigQryGroupBy.Close();
        }

        /// <summary>
        /// RensFieldTbqPVPRTotalTotGen
        /// </summary>
        void RensFieldTbqPVPRTotalTotGen( ref StruTbaTbq strTbaTbqArg )
        {
            string szsql;
            ADODB.Recordset rcdOrigQryGroupBy = new ADODB.Recordset();

            // Grand totals over every row of this run. The same two figures and the same margin
            // are then written onto each row.
            szsql = "Select ";
            szsql += "Sum(tbqTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szsql += "Sum(tbqTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szsql += "From TempBudgAct04 ";
            szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( rcdOrigQryGroupBy, szsql, strTbaTbqArg.strArg );

            if ( rcdOrigQryGroupBy.RecordCount > 0 )
            {
                rcdOrigQryGroupBy.MoveFirst();
                szsql = "UPDATE TempBudgAct04 SET ";
                szsql = szsql + "tbqTotalGenPrixVenteTotGen = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixVenteTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true );
                szsql = szsql + "tbqTotalGenPrixRevientTotGen = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixRevientTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true );
                // The filter here is the full Where clause, without alias, matching the
                // single-table UPDATE.
                szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                szsql = "UPDATE TempBudgAct04 SET tbqTotalGenEcartPrixVentePrixRevientTotGen = ";
                szsql += "IsNull(tbqTotalGenPrixVenteTotGen, 0) - ";
                szsql += "IsNull(tbqTotalGenPrixRevientTotGen, 0) ";
                szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );
            }
            rcdOrigQryGroupBy.Close();
        }

        /// <summary>
        /// RensFieldTbqPVPRTotalMisAct01
        /// </summary>
        void RensFieldTbqPVPRTotalMisAct01( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szSqlWhere;
            string szsql;
            ADODB.Recordset rcdOrigQryGroupBy = new ADODB.Recordset();

            // Groups by product and mission, like the MisAct01 hour-string pass, and writes into
            // the MisAct01 sales and cost columns.
            szsql = "Select tbqCodeProduit, tbqCodeMission, ";
            szsql += "Sum(tbqTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szsql += "Sum(tbqTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szsql += "From TempBudgAct04 ";
            szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
            szsql += " Group By tbqCodeProduit, tbqCodeMission";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( rcdOrigQryGroupBy, szsql, strTbaTbqArg.strArg );

            if ( rcdOrigQryGroupBy.RecordCount > 0 )
            {
                rcdOrigQryGroupBy.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( rcdOrigQryGroupBy.EOF ) )
                    {
                        szSqlWhere = Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + "tbqCodeMission = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdOrigQryGroupBy, "tbqCodeMission" ), false );
                        // As in the hours pass, the product condition goes through
                        // szAjoutFieldStringClauseWhere while the mission uses plain "=" text.
                        szSqlWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhere( szSqlWhere, "tbqCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdOrigQryGroupBy, "tbqCodeProduit" ), "=", true, true );
                        szSqlWhere = szSqlWhere + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );

                        szsql = "UPDATE TempBudgAct04 SET ";
                        szsql = szsql + "tbqTotalGenPrixVenteMisAct01 = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixVenteTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true );
                        szsql = szsql + "tbqTotalGenPrixRevientMisAct01 = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixRevientTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true );
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        szsql = "UPDATE TempBudgAct04 SET tbqTotalGenEcartPrixVentePrixRevientMisAct01 = ";
                        szsql += "IsNull(tbqTotalGenPrixVenteMisAct01, 0) - ";
                        szsql += "IsNull(tbqTotalGenPrixRevientMisAct01, 0) ";
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        rcdOrigQryGroupBy.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            rcdOrigQryGroupBy.Close();
        }

        /// <summary>
        /// RensFieldTbqPVPRTotalColl
        /// </summary>
        void RensFieldTbqPVPRTotalColl( ref StruTbaTbq strTbaTbqArg )
        {
            bool boucle;
            string szSqlWhere;
            string szsql;
            ADODB.Recordset rcdOrigQryGroupBy = new ADODB.Recordset();

            // Groups by collaborator alone and writes into the Coll sales, cost and margin
            // columns.
            szsql = "Select tbqCodeCollabo, ";
            szsql += "Sum(tbqTotalGenPrixVenteTotal) As SomTotalGenPrixVenteTotal, ";
            szsql += "Sum(tbqTotalGenPrixRevientTotal) As SomTotalGenPrixRevientTotal ";
            szsql += "From TempBudgAct04 ";
            szsql += szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, true, false );
            szsql += " Group By tbqCodeCollabo";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( rcdOrigQryGroupBy, szsql, strTbaTbqArg.strArg );

            if ( rcdOrigQryGroupBy.RecordCount > 0 )
            {
                rcdOrigQryGroupBy.MoveFirst();
                boucle = false;
                while ( !boucle )
                {
                    if ( !( rcdOrigQryGroupBy.EOF ) )
                    {
                        szSqlWhere = Strings.Space( 1 ) + "Where" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL( ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdOrigQryGroupBy, "tbqCodeCollabo" ), false );
                        szSqlWhere = szSqlWhere + Strings.Space( 1 ) + "And" + Strings.Space( 1 );
                        szSqlWhere = szSqlWhere + szRenvWhereTbqNoPosteCodeApplication( ref strTbaTbqArg, false, true );

                        szsql = "UPDATE TempBudgAct04 SET ";
                        szsql = szsql + "tbqTotalGenPrixVenteColl = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixVenteTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true );
                        szsql = szsql + "tbqTotalGenPrixRevientColl = " + ClassesDAO.Library.szRenvNbreSQLDouble( ClassesDAO.LibraryBdd.vlfNullValueDbADODB( rcdOrigQryGroupBy, "SomTotalGenPrixRevientTotal" ), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true );
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        szsql = "UPDATE TempBudgAct04 SET tbqTotalGenEcartPrixVentePrixRevientColl = ";
                        szsql += "IsNull(tbqTotalGenPrixVenteColl, 0) - ";
                        szsql += "IsNull(tbqTotalGenPrixRevientColl, 0) ";
                        szsql += szSqlWhere;
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( szsql, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No,EnumQUOTED_IDENTIFIER.No );

                        rcdOrigQryGroupBy.MoveNext();
                    }
                    else
                    {
                        boucle = true;
                    }
                }
            }
            rcdOrigQryGroupBy.Close();
        }

        #endregion

        #region LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq

        /// <summary>
        /// LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq
        /// </summary>
        public void LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq( ref StruTbaTbq strTbaTbqArg )
        {
            // tbq is the column prefix that szRenvClauseOrderByWithStruOrderByTbaTbq puts in front
            // of every field it builds.
            strTbaTbqArg.strOrderByTbaTbq.szRadicalTempBudgAct = "tbq";

            strTbaTbqArg.SetCodeCollaboTbaTbqFrmFromStruFiltrePrcp01();

            // A fixed type code, written into tbqTypeData on every output row by
            // AddEnregRegroupeInTempBudgAct04.
            strTbaTbqArg.strRuptTbq.vszTypeData = "4TPS_ABS_RTT_CP";

            // Both plan-of-charge values are the integer form of false, and the label is null.
            // AddEnregRegroupeInTempBudgAct04 writes these same constants on every output row.
            strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean( false );
            strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean( false );
            strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = null;

            strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;

            // The connection opened here is closed only at the end of this method. An exception in
            // between leaves it open.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strTbaTbqArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No );

            // The date window must be read before the month names and years are set up, because
            // every written row carries those headers.
            RechDateDebFinTbaTbq( ref strTbaTbqArg );
            // Uses the dates just read. When RechDateDebFinTbaTbq finds no dates, the month names
            // fall back to January-first and the years stay null.
            RensStruNameMois( ref strTbaTbqArg.strNameMois, ref strTbaTbqArg.vDateDebFrm, ref strTbaTbqArg.vDateFinFrm );

            // Clears this application's earlier rows from the output and downstream temporary
            // tables, so a rerun does not add rows on top of old ones.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct04( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            // The downstream tables are cleared together with TempBudgAct04, so no step after this
            // one reads rows left by an earlier run of the same application.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct13( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct14( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct15( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct16( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct17( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct18( strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm );

            // Prepares strRcdDestTbq, the destination recordset that AddNewRecordSetRcdDest and
            // UpdateAfterAddNewRecordSetRcdDest use for every row written during the scan.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest( strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg );

            // The grouped rows are written before any subtotal step, because each subtotal reads
            // back TempBudgAct04.
            RemplirTempBudgAct04WithTempBudgAct01( ref strTbaTbqArg );

            // The destination recordset is closed before the subtotal UPDATE statements run on the
            // same table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest( strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg );

            // Sets a search type value used later in the run.
            strTbaTbqArg.lTypeRechInTbqActivites = 3;
            // The four hour-string passes share rcdTpi, and each one closes it when done, so they
            // have to run one after the other.
            RensFieldTbqHourMinChaineTotalDosColl( ref strTbaTbqArg );
            RensFieldTbqHourMinChaineTotalTotGen( ref strTbaTbqArg );
            RensFieldTbqHourMinChaineTotalMisAct01( ref strTbaTbqArg );
            RensFieldTbqHourMinChaineTotalCollabo( ref strTbaTbqArg );

            // The sales and cost passes read the per-row totals written during the scan and use
            // their own local recordsets.
            RensFieldTbqPVPRTotalDosColl( ref strTbaTbqArg );
            RensFieldTbqPVPRTotalTotGen( ref strTbaTbqArg );
            RensFieldTbqPVPRTotalMisAct01( ref strTbaTbqArg );
            RensFieldTbqPVPRTotalColl( ref strTbaTbqArg );

            // The downstream step runs last, once every subtotal column is filled in.
            ClassesDAO.EtatPriberelMois02.LancerRenseignerTempBudgAct13WithTempBudgAct04( ref strTbaTbqArg );
            // Closes the connection opened at the start of this method, after the downstream step
            // has finished with it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strTbaTbqArg.strArg.strTbaSql );
        }

        #endregion

        #region LancerRemplirTempBudgAct04WithTempBudgAct01

        /// <summary>
        /// LancerRemplirTempBudgAct04WithTempBudgAct01
        /// </summary>
        public void LancerRemplirTempBudgAct04WithTempBudgAct01( ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg )
        {
            // A new StruTbaTbq is built on each call with the DAO objects given to the
            // constructor, so no group, counter or flag carries over from an earlier run.
            BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbq = new BillingDAO.ConstantsTypes.StruTbaTbq( ArgumentsDAO, ClassesDAO );
            strTbaTbq.Initialize( "tbq" );

            strTbaTbq.RensStruFiltrePrcp01( ref strEtatBudgetArg.strArg );
            strTbaTbq.SetCodeAppliEleFactAndStruArg();

            // The application code read here is what every query, UPDATE and clean-up of the run
            // filters on, together with the user id.
            strTbaTbq.vszCodeApplicationTbaTbqFrm = strEtatBudgetArg.strArg.GetCodeApplicationTbtFrm();

            // The grouping order comes from the report settings as a pipe-separated token list,
            // the list parsed in szRenvClauseOrderByWithStruOrderByTbaTbq.
            strTbaTbq.strOrderByTbaTbq.vszRegrptSqlFrm = ClassesDAO.EtatPriberel02.szRenvOrderRuptureForEtatsExco( ref strEtatBudgetArg );
            // Everything else, from opening the database to the downstream step, happens in the
            // WithStruTbaTbq method on this prepared structure.
            LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq( ref strTbaTbq );
        }

        #endregion

        #endregion

        #endregion
    }
}
