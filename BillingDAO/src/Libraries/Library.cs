/*
 * Turns values into text for SQL statements, exports and hour displays, and turns time and hour
 * text back into values. Most methods lean on ClassesDAO.CopyLibrary for null tests, date-part
 * extraction and padding, so the ClassesDAO given to the constructor must be usable before any of
 * them runs. The hour-total formatters first reduce a count of seconds to a time of day through
 * vHourAddWithHourZero and vHourAdd, then add back 24 hours for each whole day dropped there.
 * Comparisons check the date first, then the time of day in seconds, then milliseconds. Null
 * inputs mostly give "Null" for SQL text, an empty string for exports, or null.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BillingDAO.Libraries
{
    public partial class Library
    {
        #region Dll

        /// <summary>
        /// Win32 import: reports through the return value whether the machine has a network
        /// connection, and puts connection flags in Description.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Win32 import: writes the short form of longPath into buffer and returns the length of
        /// that form; a result larger than bufferSize means the buffer was too small.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetShortPathName(string longPath, StringBuilder buffer, int bufferSize);

        #endregion

        #region Attribut
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Source of CopyLibrary, which almost every method below calls for null tests, date parts
        /// and padding.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores both collaborators as given; nothing is checked here, so a null ClassesDAO only
        /// fails at the first method that reaches CopyLibrary.
        /// </summary>
        public Library (ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #endregion

        public int lNombreDoubleToInt(double val)
        {
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            return (int)val;
        }

        public int lNombreLongToInt(long val)
        {
            int functionReturnValue = 0;
            try
            {
                // Convert.ToInt32 throws OverflowException for values outside the int range; the
                // empty catch leaves the result at 0, so 3000000000 gives 0.
                functionReturnValue = Convert.ToInt32(val);
            }
            catch { }
            return functionReturnValue;
        }

        public string szRenvDateJJMMAAAASQLForProcStockee(DateTime? vDateArg, bool bVirguleArg = true)
        {
            // Builds day, month and year as three SQL integer arguments from szRenvNbreSQLInteger.
            // The first two always get the trailing-separator flag, and only the year follows
            // bVirguleArg, so the three can sit inside a longer argument list.
            string szRenvDateJJMMAAAASQLForProcStockee = "";
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lJourDate(vDateArg), true);

                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(vDateArg), true);

                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lAnneeDate(vDateArg), bVirguleArg);
            }
            else
            {
                // A null date still gives three null arguments, so the positions of later
                // parameters stay the same.
                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(null, true);

                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(null, true);

                szRenvDateJJMMAAAASQLForProcStockee = szRenvDateJJMMAAAASQLForProcStockee + szRenvNbreSQLInteger(null, bVirguleArg);
            }
            return szRenvDateJJMMAAAASQLForProcStockee;
        }

        public string szRenvChaineSQL(string szChArg, bool bWithVirguleArg = false)
        {
            string szRenvChaineSQL;
            if (szChArg == null)
            {
                // The SQL keyword Null, unquoted, so a null string reaches the database as NULL
                // and not as the text 'Null'.
                szRenvChaineSQL = "Null";
            }
            else if (szChArg.Length == 0)
            {
                szRenvChaineSQL = "''";
            }
            else
            {
                // Embedded quotes are doubled to fit SQL quoting: it's becomes 'it''s'.
                szRenvChaineSQL = "'" + szChArg.Replace("'", "''") + "'";
            }

            // The trailing ", " lets callers chain several values in one VALUES or argument list.
            if (bWithVirguleArg)
            {
                szRenvChaineSQL = szRenvChaineSQL + ", ";
            }

            return szRenvChaineSQL;
        }

        public string vszRenvoieDateUS(DateTime? vDateArg)
        {
            string szResultat;
            if (vDateArg == null)
            {
                szResultat = null;
                return szResultat;
            }

            //Convert
            var vbDate = Convert.ToDateTime(vDateArg.Value);
            // Day and month are padded to two digits; the year is left as it is, so day 5, month 3
            // gives "03/05/" followed by the year, month first.
            var sbDay = szCompleteZerosAvantChaine(vbDate.Day.ToString(), 2);
            var sbMonth = szCompleteZerosAvantChaine(vbDate.Month.ToString(), 2);

            var sbYear = vbDate.Year.ToString();

            szResultat = sbMonth + "/" + sbDay + "/" + sbYear;

            return szResultat;
        }

        /// <summary>
        /// Unlike szRenvNbreIntSQL, bVirguleArg defaults to true here, so callers get a trailing ",
        /// " unless they pass false.
        /// </summary>
        public string szRenvNbreSQLDouble(double? vlfNbreArg, int lNbreDecArg, bool bVirguleArg = true, bool bArrondiArg = true)
        {
            string szRenvNbreSQLDouble;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
            {
                szRenvNbreSQLDouble = "Null";
            }
            else
            {
                // The decimal separator is forced to ".", as SQL literals need, whatever the
                // current culture.
                szRenvNbreSQLDouble = vszFixWithDoubleAndDecimalSeparator(vlfNbreArg, lNbreDecArg, ".", bArrondiArg);
            }
            if (bVirguleArg)
            {
                szRenvNbreSQLDouble = szRenvNbreSQLDouble + ", ";
            }
            return szRenvNbreSQLDouble;
        }

        public string szRenvNbreIntSQL(int? lNbreArg, bool bWithVirguleArg = false)
        {
            string szRenvNbreIntSQL;
            if (lNbreArg == null)
            {
                szRenvNbreIntSQL = "Null";
            }
            else
            {
                // Null input gives the keyword Null; any other value is written with int.ToString.
                szRenvNbreIntSQL = lNbreArg.Value.ToString();
            }
            if (bWithVirguleArg)
            {
                szRenvNbreIntSQL = szRenvNbreIntSQL + ", ";
            }
            return szRenvNbreIntSQL;
        }

        public string szRenvDateSQLSqlSrvr(DateTime? vDateArg, bool bVirguleArg = false)
        {
            string szRenvDateSQLSqlSrvr;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                szRenvDateSQLSqlSrvr = "Null";
            }
            else
            {
                // Null dates give Null; the rest go to szRenvoieDateSqlServer with its second
                // argument set to true.
                szRenvDateSQLSqlSrvr = szRenvoieDateSqlServer(vDateArg, true);
            }

            if (bVirguleArg)
            {
                szRenvDateSQLSqlSrvr = szRenvDateSQLSqlSrvr + ", ";
            }
            return szRenvDateSQLSqlSrvr;
        }

        public string szRenvDateSQLDAO(DateTime? vDateArg, bool bWithVirguleArg)
        {
            string szRenvDateSQLDAO;

            if (vDateArg == null)
            {
                szRenvDateSQLDAO = "Null";
            }
            else
            {
                // Wraps the month-first text from vszRenvoieDateUS in # signs, giving a
                // hash-delimited date literal such as #03/05/yyyy#.
                szRenvDateSQLDAO = "#" + this.vszRenvoieDateUS(vDateArg) + "#";
            }

            if (bWithVirguleArg)
            {
                szRenvDateSQLDAO = szRenvDateSQLDAO + ", ";
            }
            return szRenvDateSQLDAO;
        }

        public string szRenvDateSQL(DateTime? vDateArg, bool bSqlSrvrArg = true, bool bWithVirguleArg = false)
        {
            // bSqlSrvrArg defaults to true, so a call with only a date takes the
            // szRenvDateSQLSqlSrvr path.
            if (bSqlSrvrArg)
            {
                return szRenvDateSQLSqlSrvr(vDateArg, bWithVirguleArg);
            }
            return szRenvDateSQLDAO(vDateArg, bWithVirguleArg);
        }

        public string szCompleteZerosAvantChaine(string szChArg, int lNbPosArg)
        {
            string szCompleteZerosAvantChaine;
            if (szChArg == null)
            {
                // A null string counts as empty, so padding it gives only zeros: null with width 3
                // gives "000".
                szCompleteZerosAvantChaine = "";
            }
            else
            {
                szCompleteZerosAvantChaine = szChArg;
            }
            // PadLeft only lengthens: "7" with width 2 gives "07", while "123" with width 2 stays
            // "123". A negative width makes PadLeft throw ArgumentOutOfRangeException.
            szCompleteZerosAvantChaine = szCompleteZerosAvantChaine.PadLeft(lNbPosArg, '0');

            return szCompleteZerosAvantChaine;
        }

        public bool bNullBoolean(bool bValArg)
        {
            return bValArg;
        }

        public bool bNullBoolean(bool? vbValArg)
        {
            bool bNullBoolean;
            // Null gives false, false gives false and true gives true, so the result equals the
            // value with null read as false.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vbValArg))
            {
                bNullBoolean = false;
            }
            else if (vbValArg == false)
            {
                bNullBoolean = Convert.ToBoolean(vbValArg);
            }
            else
            {
                bNullBoolean = true;
            }
            return bNullBoolean;
        }

        public int iRenvIntegerWithBoolean(bool? vbVarArg)
        {
            int iRenvIntegerWithBoolean = 0;
            // Null and false both give 0; only true gives 1.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vbVarArg))
            {
                if (vbVarArg == true)
                {
                    iRenvIntegerWithBoolean = 1;
                }
            }
            return iRenvIntegerWithBoolean;
        }

        public int iRenvIntegerWithBoolean(bool vbVarArg)
        {
            int iRenvIntegerWithBoolean;
            if (vbVarArg)
            {
                iRenvIntegerWithBoolean = 1;
            }
            else
            {
                iRenvIntegerWithBoolean = 0;
            }
            return iRenvIntegerWithBoolean;
        }

        public double? vlfRenvoieDoubleWithDouble(double? vlfNbreArg, bool bNullArg)
        {
            // Whatever lfNullZero returns is kept, except that a zero result becomes null when
            // bNullArg is true; with bNullArg false, 0 stays 0.
            double? vlfRenvoieDoubleWithDouble = ClassesDAO.CopyLibrary.lfNullZero(vlfNbreArg);
            if (vlfRenvoieDoubleWithDouble == 0d)
            {
                if (bNullArg == true)
                {
                    vlfRenvoieDoubleWithDouble = null;
                }
            }
            return vlfRenvoieDoubleWithDouble;
        }

        public double lfFix(double lfNbreArg, int lNbreDecArg, bool bArrondiArg)
        {
            double lfFix;
            // lFacMultDec becomes 10 to the power lNbreDecArg; zero or negative decimal counts
            // leave it at 1.
            double lFacMultDec = 1;
            if (lNbreDecArg > 0)
            {
                var bValiderBoucle = false;
                int hLm = 0;
                // The loop runs lNbreDecArg times: for 2 the factor goes 10, then 100.
                while (bValiderBoucle == false)
                {
                    lFacMultDec *= 10;
                    hLm++;

                    if (hLm >= lNbreDecArg)
                    {
                        bValiderBoucle = true;
                    }
                }
            }
            lfFix = lfNbreArg * lFacMultDec;

            // Rounding is done by adding 0.5 away from zero before truncating, and only when
            // decimals are asked for; with lNbreDecArg 0 the value is truncated even if
            // bArrondiArg is true, so 2.9 gives 2.
            if (bArrondiArg && lfFix != 0 && lNbreDecArg > 0)
            {
                if (lfFix > 0)
                {
                    lfFix += 0.5;
                }
                else
                {
                    lfFix -= 0.5;
                }
            }
            // Conversion.Fix truncates toward zero. Example: 1.237 with 2 decimals is 123.7, plus
            // 0.5 gives 124.2, truncated to 124, divided by 100 gives 1.24; -1.237 gives -124.2,
            // then -124, then -1.24.
            lfFix = Microsoft.VisualBasic.Conversion.Fix(lfFix) / lFacMultDec;

            return lfFix;
        }

        public int? vlRenvoieIntegerWithInteger(int? vlNbreArg, bool bNullArg = true)
        {
            // A zero result from lNullZero becomes null when bNullArg is true, which is the
            // default.
            int? vlRenvoieIntegerWithInteger = ClassesDAO.CopyLibrary.lNullZero(vlNbreArg);
            if (vlRenvoieIntegerWithInteger == 0)
            {
                if (bNullArg == true)
                {
                    vlRenvoieIntegerWithInteger = null;
                }
            }
            return vlRenvoieIntegerWithInteger;
        }

        public string szRenvoieStringFromGUID(Guid objGuidArg)
        {
            // The "D" format is 32 hex digits in hyphen-separated groups, 36 characters in all,
            // here upper-cased.
            return objGuidArg.ToString("D").ToUpper();
        }

        private int lRenvNbreHeuresForFormating(int? vlNbreChiffresForHeuresArg)
        {
            int lRenvNbreHeuresForFormating;
            // When lNullZero gives 0, the hour width falls back to 2 digits; any other value is
            // used as the width.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNbreChiffresForHeuresArg) == 0)
            {
                lRenvNbreHeuresForFormating = 2;
            }
            else
            {
                lRenvNbreHeuresForFormating = ClassesDAO.CopyLibrary.lNullZero(vlNbreChiffresForHeuresArg);
            }
            return lRenvNbreHeuresForFormating;
        }

        public string szCalcTotSecondeInStringHeureMinSec(int lNbSecondesArg, bool bCompleteHeureZeroArg, int? vlNbreChiffresForHeuresArg = null)
        {
            int lHeureSupp;
            DateTime vHDate;
            string szCalcTotSecondeInStringHeureMinSec = string.Empty;
            try
            {
                lHeureSupp = 0;
                string szSigne;
                // Works on the absolute value and keeps the sign apart, so the time-of-day steps
                // below only see a count of zero or more seconds.
                if (lNbSecondesArg >= 0)
                {
                    // vHourAddWithHourZero keeps only the time of day, so whole days are lost here
                    // and added back from lHeureSupp below; the lHeureSupp passed in is still 0.
                    vHDate = vHourAddWithHourZero(lNbSecondesArg, lHeureSupp).Value;
                    // Integer division gives the whole days: 90061 seconds gives 1.
                    lHeureSupp = lNbSecondesArg / 86400;
                    szSigne = "";
                }
                else
                {
                    vHDate = vHourAddWithHourZero(-lNbSecondesArg, lHeureSupp).Value;
                    lHeureSupp = -lNbSecondesArg / 86400;
                    szSigne = "-";
                }

                var lSeconde = ClassesDAO.CopyLibrary.lSecondeDate(vHDate);
                var lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vHDate);
                // Adds 24 hours for each dropped day: 90061 seconds is 01:01:01 plus one day, so
                // lHeure is 25 and the text is "25:01:01".
                var lHeure = ClassesDAO.CopyLibrary.lHeureDate(vHDate) + lHeureSupp * 24;

                // Without padding the hours are written as they are: -3661 seconds gives
                // "-1:01:01"; with padding it gives "-01:01:01".
                if (bCompleteHeureZeroArg == false)
                {
                    szCalcTotSecondeInStringHeureMinSec = szSigne + Convert.ToString(lHeure) + ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lMinute), 2) + ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lSeconde), 2);
                }
                else
                {
                    // The hour width comes from lRenvNbreHeuresForFormating, so a null or zero
                    // vlNbreChiffresForHeuresArg pads hours to 2 digits.
                    szCalcTotSecondeInStringHeureMinSec = szSigne +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lHeure),
                                                              lRenvNbreHeuresForFormating(vlNbreChiffresForHeuresArg)) +
                                                          ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lMinute), 2) + ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lSeconde), 2);
                }
            }
            catch
            {
                // Any exception along the way gives an empty string, not a partial result.
                szCalcTotSecondeInStringHeureMinSec = string.Empty;
            }
            return szCalcTotSecondeInStringHeureMinSec;
        }

        /// <summary>
        /// Maps 1 to 7 onto French day names, 1 being Monday and 7 Sunday; null and any other
        /// number give an empty string.
        /// </summary>
        public string szRenvoieJourSemaineForSemaineType(int? vlNoJourArg)
        {
            string szRenvoieJourSemaineForSemaineType;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoJourArg))
            {
                szRenvoieJourSemaineForSemaineType = "";
            }
            else
            {
                switch (vlNoJourArg)
                {
                    case 1:
                        szRenvoieJourSemaineForSemaineType = "Lundi";
                        break;
                    case 2:
                        szRenvoieJourSemaineForSemaineType = "Mardi";
                        break;
                    case 3:
                        szRenvoieJourSemaineForSemaineType = "Mercredi";
                        break;
                    case 4:
                        szRenvoieJourSemaineForSemaineType = "Jeudi";
                        break;
                    case 5:
                        szRenvoieJourSemaineForSemaineType = "Vendredi";
                        break;
                    case 6:
                        szRenvoieJourSemaineForSemaineType = "Samedi";
                        break;
                    case 7:
                        szRenvoieJourSemaineForSemaineType = "Dimanche";
                        break;
                    default:
                        szRenvoieJourSemaineForSemaineType = "";
                        break;

                }
            }
            return szRenvoieJourSemaineForSemaineType;
        }

        public string szCalcTotMinuteInStringHeureMin(int lNbMinutesArg, bool bCompleteHeureZeroArg = true, int? vlNbreChiffresForHeuresArg = null)
        {
            int lHeureSupp;
            DateTime? vHDate = null;
            string szCalcTotMinuteInStringHeureMin = string.Empty;
            try
            {
                lHeureSupp = 0;
                string szSigne;
                int lHeure = 0;
                var bDepassementLongueurEntier = false;
                System.Decimal lfVal;
                // The seconds count is worked out in decimal, which can hold minutes times 60 for
                // any int, so that overflow can be tested before the int multiplication below.
                lfVal = Convert.ToDecimal(lNbMinutesArg) * Convert.ToDecimal(60);
                if (lNbMinutesArg >= 0)
                {
                    // The comparison uses >=, so a product of exactly int.MaxValue seconds also
                    // takes the overflow path.
                    if (lfVal >= int.MaxValue)
                    {
                        bDepassementLongueurEntier = true;
                    }
                    else
                    {
                        vHDate = vHourAddWithHourZero(lNbMinutesArg * 60, lHeureSupp).Value;
                        lHeureSupp = lNbMinutesArg / 1440;
                    }
                    szSigne = "";
                }
                else
                {
                    // The negative case tests the absolute value, keeping the same limit on both
                    // sides of zero.
                    if ((lfVal * -1) >= int.MaxValue)
                    {
                        bDepassementLongueurEntier = true;
                    }
                    else
                    {
                        vHDate = vHourAddWithHourZero(-lNbMinutesArg * 60, lHeureSupp).Value;
                        lHeureSupp = -lNbMinutesArg / 1440;
                    }
                    szSigne = "-";
                }
                if (bDepassementLongueurEntier == false)
                {
                    var lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vHDate);
                    // 1 hour plus 1 day of 24 hours gives 25, so 1500 minutes gives "25:00", or
                    // "-25:00" for -1500.
                    lHeure = ClassesDAO.CopyLibrary.lHeureDate(vHDate) + lHeureSupp * 24;

                    if (bCompleteHeureZeroArg == false)
                    {
                        szCalcTotMinuteInStringHeureMin = szSigne + Convert.ToString(lHeure) + ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lMinute), 2);
                    }
                    else if (bCompleteHeureZeroArg)
                    {
                        szCalcTotMinuteInStringHeureMin = szSigne +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lHeure),
                                                              lRenvNbreHeuresForFormating(vlNbreChiffresForHeuresArg)) +
                                                          ":" +
                                                          ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                              Convert.ToString(lMinute), 2);
                    }
                }
                else
                {
                    // Overflow path, without the time-of-day step: 40000000 minutes gives
                    // Fix(666666.67) = 666666 hours, and 40000000 - 666666 * 60 leaves 40 minutes.
                    var lHeures = Convert.ToInt32(Microsoft.VisualBasic.Conversion.Fix(lNbMinutesArg / 60.0));
                    var lMinutes = lNbMinutesArg - lHeures * 60;
                    var lEntierHeures = Convert.ToString(lHeure);
                    // Hour text longer than seven characters is capped at 9999999.
                    if (lEntierHeures.Length > 7)
                    {
                        lEntierHeures = "9999999";
                    }
                    szCalcTotMinuteInStringHeureMin = szSigne + lEntierHeures + ":" +
                                                      ClassesDAO.CopyLibrary.szCompleteJMASMH(
                                                          Convert.ToString(lMinutes), 2);
                }
            }
            catch
            {
                szCalcTotMinuteInStringHeureMin = string.Empty;
            }
            return szCalcTotMinuteInStringHeureMin;
        }

        public int DateDiff(CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate eInterval, DateTime? dtInit, DateTime? dtEnd)
        {
            int functionReturnValue;
            //https://msdn.microsoft.com/fr-fr/library/e0a9ad5c(v=vs.110).aspx

            if (dtInit == null || dtEnd == null || dtEnd < dtInit)
            {
                // -1 marks a null date or an end before the start; otherwise the results are never
                // negative, so -1 always signals one of these cases, a minute overflow or an
                // unknown interval.
                return -1;
            }
            var vdtInit = dtInit.Value;
            var vdtEnd = dtEnd.Value;

            switch (eInterval)
            {
                case CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Minutes:
                    var ts = (vdtEnd - vdtInit);
                    var dTotMinute = ts.TotalMinutes;
                    if (dTotMinute > int.MaxValue)
                    {
                        return -1;
                    }
                    else
                    {
                        // Convert.ToInt32 rounds to the nearest integer with halves going to the
                        // even side: 90.5 minutes gives 90 and 91.5 gives 92.
                        functionReturnValue = Convert.ToInt32(dTotMinute);
                    }
                    break;
                case CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days:
                    // TimeSpan.Days counts only whole days, so 47 hours gives 1.
                    functionReturnValue = (vdtEnd - vdtInit).Days;
                    break;
                case CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Months:
                    // Counts month boundaries crossed, not elapsed time: the 31st of one month to
                    // the 1st of the next gives 1.
                    functionReturnValue = (vdtEnd.Year - vdtInit.Year) * 12 + vdtEnd.Month - vdtInit.Month;
                    break;
                case CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Years:
                    // Only the year numbers are subtracted, so the last day of one year to the
                    // first day of the next gives 1.
                    functionReturnValue = (vdtEnd.Year - vdtInit.Year);
                    break;
                default:
                    functionReturnValue = -1;
                    break;
            }
            return functionReturnValue;
        }

        public int lDateDiff(string Interval, DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            int functionReturnValue;
            //Attention a inv des dates
            functionReturnValue = Convert.ToInt32(DateAndTime.DateDiff(Interval, vDateDebArg, vDateFinArg, FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            return functionReturnValue;
        }

        public int iCompDateHeureNull(DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            // The date part is compared first; only when CopyLibrary.iCompDate reports equal dates
            // (0) is the time of day compared.
            var iRetVal = ClassesDAO.CopyLibrary.iCompDate(vDateDebArg, vDateFinArg);
            if (iRetVal == 0)
            {
                iRetVal = iCompHeure(vDateDebArg, vDateFinArg);
            }
            return iRetVal;
        }

        public int iCompDateHeure(DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            return iCompDateHeureNull(vDateDebArg, vDateFinArg);
        }

        public int lHourDiffInSeconds(DateTime? vHeureDebArg, DateTime? vHeureFinArg)
        {
            var lSeconde = ClassesDAO.CopyLibrary.lSecondeDate(vHeureDebArg);
            var lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vHeureDebArg);
            var lHeure = ClassesDAO.CopyLibrary.lHeureDate(vHeureDebArg);
            // Seconds since midnight, so the date part is ignored: 08:00:00 gives 28800.
            var lVal1 = lSeconde + (lMinute * 60) + (lHeure * 3600);

            lSeconde = ClassesDAO.CopyLibrary.lSecondeDate(vHeureFinArg);
            lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vHeureFinArg);
            lHeure = ClassesDAO.CopyLibrary.lHeureDate(vHeureFinArg);
            var lVal2 = lSeconde + (lMinute * 60) + (lHeure * 3600);

            // Positive when the end time is later: 08:00:00 to 09:30:15 gives 34215 - 28800 =
            // 5415.
            return lVal2 - lVal1;
        }

        public int iCompHeure(DateTime? vHeureDebArg, DateTime? vHeureFinArg)
        {
            int functionReturnValue;

            // iCompDateHeureWithNull's result is returned unchanged unless it is 2, which stands
            // for both values being present.
            var iRetVal = ClassesDAO.CopyLibrary.iCompDateHeureWithNull(vHeureDebArg, vHeureFinArg);
            var vHeureDeb = vHeureDebArg;
            var vHeureFin = vHeureFinArg;
            //Les 2 Date sont ok
            if (iRetVal == 2)
            {
                // A positive difference means the end time is later, which gives 1; a negative one
                // gives -1, the same order as the date comparison.
                var lRetval = lHourDiffInSeconds(vHeureDeb, vHeureFin);
                if (lRetval == 0)
                {
                    // Times equal to the second are then ordered by milliseconds, so 10:00:00.100
                    // before 10:00:00.200 gives 1.
                    var lmilliSecDeb = vHeureDeb.Value.Millisecond;
                    var lmilliSecFin = vHeureFin.Value.Millisecond;

                    if (lmilliSecDeb == lmilliSecFin)
                    {
                        iRetVal = 0;
                    }
                    else if (lmilliSecDeb < lmilliSecFin)
                    {
                        iRetVal = 1;
                    }
                    else
                    {
                        iRetVal = -1;
                    }

                }
                else if (lRetval < 0)
                {
                    iRetVal = -1;
                }
                else if (lRetval > 0)
                {
                    iRetVal = 1;
                }
            }

            functionReturnValue = iRetVal;

            return functionReturnValue;
        }

        public DateTime? vHourAddWithHourZero(int lNbSecArg, int lNbJourSuppArg)
        {
            // TimeSerial(0, 0, 0) is midnight, so the result is just lNbSecArg as a time of day.
            return vHourAdd(Microsoft.VisualBasic.DateAndTime.TimeSerial(0, 0, 0), lNbSecArg, lNbJourSuppArg);
        }

        public DateTime? vHourAdd(DateTime? vHourArg, int lNbSecArg, int lNbJourSuppArg)
        {
            var lSeconde = ClassesDAO.CopyLibrary.lSecondeDate(vHourArg);
            var lMinute = ClassesDAO.CopyLibrary.lMinuteDate(vHourArg);
            var lHeure = ClassesDAO.CopyLibrary.lHeureDate(vHourArg);
            int lMinSupp;
            // Splits lNbSecArg into whole hours, minutes and leftover seconds, each by truncating
            // division. For 90061: 25 hours, 61 seconds left, 1 minute, 1 second.
            int lHeureSupp = Convert.ToInt32(Microsoft.VisualBasic.Conversion.Fix(lNbSecArg / 3600.0));
            var lModuloSeconde = lNbSecArg - lHeureSupp * 3600;
            lMinSupp = Convert.ToInt32(Microsoft.VisualBasic.Conversion.Fix(lModuloSeconde / 60.0));
            lSeconde = lNbSecArg - lHeureSupp * 3600 - lMinSupp * 60 + lSeconde;
            // A single carry is enough: leftover seconds and the base seconds are each at most 59,
            // so their sum stays below 120.
            if (lSeconde >= 60)
            {
                lMinSupp++;
                lSeconde -= 60;
            }
            var lTotMinute = lMinSupp + lMinute;
            // The same holds for minutes: at most 59 + 59 + 1.
            if (lTotMinute >= 60)
            {
                lHeureSupp++;
                lTotMinute -= 60;
            }
            int lTotHeure = lHeureSupp + lHeure;
            // The incoming lNbJourSuppArg is not read; the whole days are worked out here and
            // removed, and the day count is not handed back to the caller. For 90061 from
            // midnight, 25 hours gives 1 day and leaves 1, so the result is 01:01:01.
            lNbJourSuppArg = Convert.ToInt32(Microsoft.VisualBasic.Conversion.Fix(lTotHeure / 24.0));
            if (lNbJourSuppArg > 0)
            {
                lTotHeure = lTotHeure - (lNbJourSuppArg * 24);
            }
            return Microsoft.VisualBasic.DateAndTime.TimeSerial(lTotHeure, lTotMinute, lSeconde);
        }

        public string szRenvoieDate(DateTime? vDateArg)
        {
            // A plain forwarding wrapper; the nullable date is passed on as it is, null included.
            return szRenvoieDatePourExportCoala(vDateArg);
        }

        public string szRenvoieDateWithNull(DateTime? vDateArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                // Null dates give an empty string and never reach the formatter.
                return "";
            }
            else
            {
                return szRenvoieDatePourExportCoala(vDateArg);
            }
        }

        public string szRenvoieHeureHHMMWithObject(object objectArg, bool bNegatifPossibleArg = false, bool bCompleteHeureZeroArg = true)
        {
            // Null gives null, and anything else is turned into text and parsed as hours and
            // minutes.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(objectArg))
            {
                return null;
            }
            return szRenvoieHeureHHMMWithString(objectArg.ToString(), bNegatifPossibleArg, bCompleteHeureZeroArg);
        }

        public string szRenvoieHeureHHMMWithString(string szHHMMArg, bool bNegatifPossibleArg, bool bCompleteHeureZeroArg)
        {
            int lPosDeuxPts;
            string szMin;
            string szHeure;

            var szArg = Microsoft.VisualBasic.Strings.Trim(szHHMMArg);
            // Text that is blank after trimming gives null, not "00:00".
            if (ClassesDAO.CopyLibrary.szNullVide(szArg) == "")
            {
                return null;
            }
            var lLenArg = Microsoft.VisualBasic.Strings.Len(szArg);
            // InStr is 1-based and gives 0 when there is no colon. For "7:5" the colon is at 2, so
            // the minute text is the 1 character after it, "5", and the hour text is "7".
            lPosDeuxPts = Microsoft.VisualBasic.Strings.InStr(szArg, ":", Microsoft.VisualBasic.CompareMethod.Binary);
            if (lPosDeuxPts != 0)
            {
                if (lLenArg > lPosDeuxPts)
                {
                    szMin = Microsoft.VisualBasic.Strings.Right(szArg, lLenArg - lPosDeuxPts);
                }
                else
                {
                    szMin = "00";
                }
                if (lPosDeuxPts > 1)
                {
                    szHeure = Microsoft.VisualBasic.Strings.Left(szArg, lPosDeuxPts - 1);
                }
                else
                {
                    szHeure = "00";
                }
            }
            else
            {
                szMin = "00";
                szHeure = szArg;
            }
            //Valeurs extremes
            if (ClassesDAO.CopyLibrary.LenNullVide(szHeure) > 7)
            {
                szHeure = "";
                szMin = "";
            }
            if (ClassesDAO.CopyLibrary.LenNullVide(szMin) > 2)
            {
                szMin = "00";
            }

            //Filtre sur la donnée à retourner 
            var vlHeure = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szMin), true);
            var vlMin = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHeure), true);

            bool bNegatif;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlMin) == false)
            {
                // A negative hour has its sign stripped before padding, so -3 pads to "03"; the
                // sign comes back only when bNegatifPossibleArg is set, giving "-03".
                if (vlMin < 0)
                {
                    szHeure = Microsoft.VisualBasic.Strings.Mid(Convert.ToString(vlMin), 2);
                    bNegatif = true;
                }
                else
                {
                    szHeure = Convert.ToString(vlMin);
                    bNegatif = false;
                }
                if (bCompleteHeureZeroArg)
                {
                    szHeure = ClassesDAO.CopyLibrary.szCompleteJMASMH(szHeure, 2);
                }
                if (bNegatifPossibleArg)
                {
                    if (bNegatif)
                    {
                        szHeure = "-" + szHeure;
                    }
                }
            }
            else
            {
                szHeure = "00";
            }
            // Minutes from 0 to 60, 60 included, are kept; anything else, null included, becomes
            // "00", so "3:75" gives "03:00" with padding.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlHeure) && vlHeure >= 0 && vlHeure <= 60)
            {
                szMin = Convert.ToString(vlHeure);
                szMin = ClassesDAO.CopyLibrary.szCompleteJMASMH(szMin, 2);
            }
            else
            {
                szMin = "00";
            }
            return szHeure + ":" + szMin;
        }

        public string szRenvoieHeureHHMMSSWithString(string szHHMMSSArg, bool bNegatifPossibleArg, bool bCompleteHeureZeroArg)
        {
            int lPosDeuxPts;
            string szMin;
            string szHMin;
            string szHDone;
            int lLenHMin;
            string szHeure;

            var szArg = Microsoft.VisualBasic.Strings.Trim(szHHMMSSArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szArg) == "")
            {
                return null;
            }
            var lLenArg = Microsoft.VisualBasic.Strings.Len(szArg);
            lPosDeuxPts = Microsoft.VisualBasic.Strings.InStr(szArg, ":", Microsoft.VisualBasic.CompareMethod.Binary);
            // Splits "12:34:56" in two steps: the first colon (position 3) gives hour "12" and the
            // rest "34:56", whose own colon then gives minute "34" and seconds "56".
            if (lPosDeuxPts != 0)
            {
                if (lLenArg > lPosDeuxPts)
                {
                    szHMin = Microsoft.VisualBasic.Strings.Right(szArg, lLenArg - lPosDeuxPts);
                    lLenHMin = Microsoft.VisualBasic.Strings.Len(szHMin);
                    var lPosDeuxPtsSec = Microsoft.VisualBasic.Strings.InStr(szHMin, ":", Microsoft.VisualBasic.CompareMethod.Binary);
                    if (lPosDeuxPtsSec != 0)
                    {
                        if (lLenHMin > lPosDeuxPtsSec)
                        {
                            szHDone = Microsoft.VisualBasic.Strings.Right(szHMin, lLenHMin - lPosDeuxPtsSec);
                        }
                        else
                        {
                            szHDone = "00";
                        }
                        if (lPosDeuxPtsSec > 1)
                        {
                            szMin = Microsoft.VisualBasic.Strings.Left(szHMin, lPosDeuxPtsSec - 1);
                        }
                        else
                        {
                            szMin = "00";
                        }
                    }
                    else
                    {
                        // Without a second colon the remainder is all minutes, so "12:34" gets
                        // seconds "00".
                        szHDone = "00";
                        szMin = szHMin;
                    }
                }
                else
                {
                    szHDone = "00";
                    szMin = "00";
                }
                if (lPosDeuxPts > 1)
                {
                    szHeure = Microsoft.VisualBasic.Strings.Left(szArg, lPosDeuxPts - 1);
                }
                else
                {
                    szHeure = "00";
                }
            }
            else
            {
                szHDone = "00";
                szMin = "00";
                szHeure = szArg;
            }
            //Valeurs extremes
            if (ClassesDAO.CopyLibrary.LenNullVide(szHeure) > 7)
            {
                szHeure = "";
                szMin = "";
            }
            if (ClassesDAO.CopyLibrary.LenNullVide(szMin) > 2)
            {
                szMin = "00";
            }
            if (ClassesDAO.CopyLibrary.LenNullVide(szHDone) > 2)
            {
                szHDone = "00";
            }

            //Filtre sur les données à retourner
            var vlSeconde = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHDone), true);
            var vlMin = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szMin), true);
            var vlHeure = vlRenvoieVariantIntegerWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(szHeure), true);

            bool bNegatif;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlHeure) == false)
            {
                // Unlike the hour-minute parser, the hour value here does come from the hour text;
                // the sign handling and padding are the same.
                if (vlHeure < 0)
                {
                    szHeure = Microsoft.VisualBasic.Strings.Mid(Convert.ToString(vlHeure), 2);
                    bNegatif = true;
                }
                else
                {
                    szHeure = Convert.ToString(vlHeure);
                    bNegatif = false;
                }
                if (bCompleteHeureZeroArg)
                {
                    szHeure = ClassesDAO.CopyLibrary.szCompleteJMASMH(szHeure, 2);
                }
                if (bNegatifPossibleArg)
                {
                    if (bNegatif)
                    {
                        szHeure = "-" + szHeure;
                    }
                }
            }
            else
            {
                szHeure = "00";
            }
            // Minutes and seconds are each kept from 0 to 60, 60 included; anything outside
            // becomes "00".
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlMin) && vlMin >= 0 && vlMin <= 60)
            {
                szMin = Convert.ToString(vlMin);
                szMin = ClassesDAO.CopyLibrary.szCompleteJMASMH(szMin, 2);
            }
            else
            {
                szMin = "00";
            }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlSeconde) && vlSeconde >= 0 && vlSeconde <= 60)
            {
                szHDone = Convert.ToString(vlSeconde);
                szHDone = ClassesDAO.CopyLibrary.szCompleteJMASMH(szHDone, 2);
            }
            else
            {
                szHDone = "00";
            }
            return szHeure + ":" + szMin + ":" + szHDone;
        }

        public DateTime? vRenvoieDateWithStringWithObject(object objectArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(objectArg))
            {
                return null;
            }
            // Both branches parse the value's text with vRenvoieDateWithString; a string is read
            // through Convert.ToString, anything else through its own ToString.
            if (objectArg is string)
            {
                return ClassesDAO.CopyLibrary.vRenvoieDateWithString(System.Convert.ToString(objectArg));
            }
            return ClassesDAO.CopyLibrary.vRenvoieDateWithString(objectArg.ToString());
        }

        public string szRenvoieDatePourExport(DateTime? vDateArg)
        {
            string szRenvoieDatePourExport;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
            {
                // "d" is the current culture's short date pattern; every "/" in the result becomes
                // ".", so a day/month/year culture gives dd.MM.yyyy, while cultures with another
                // separator are left unchanged.
                szRenvoieDatePourExport = Microsoft.VisualBasic.Strings.Replace(vDateArg.Value.ToString("d"), "/", ".", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            }
            else
            {
                szRenvoieDatePourExport = "";
            }
            return szRenvoieDatePourExport;
        }

        public string szRenvoieHeurePourExport(DateTime? vHeureArg)
        {
            string szRenvoieHeurePourExport;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg))
            {
                // HH is the 24-hour clock, so 2 PM gives "14:00:00".
                szRenvoieHeurePourExport = vHeureArg.Value.ToString("HH:mm:ss");
            }
            else
            {
                szRenvoieHeurePourExport = "";
            }
            return szRenvoieHeurePourExport;
        }

        public string vszRenvoieHeureUS(DateTime? vHeureArg)
        {
            string szResultat;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg))
            {
                // Heurearg est en datetime qui doit etre au format hh:mm:ss
                string strHeureSQL;
                string strMinuteSQL;
                string strSecondSQL;

                var vbheureArg = vHeureArg.Value;
                // Each part is taken from the DateTime and completed to two characters, giving a
                // 24-hour HH:mm:ss whatever the date part holds.
                strSecondSQL = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vbheureArg.Second), 2);
                strMinuteSQL = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vbheureArg.Minute), 2);
                strHeureSQL = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(vbheureArg.Hour), 2);
                szResultat = ((strHeureSQL + ":" + strMinuteSQL + ":" + strSecondSQL));
            }
            else
            {
                szResultat = null;
            }
            return szResultat;
        }

        public string szRenvoieHeurePourPlanning(DateTime? vHeureArg)
        {
            string szRenvoieHeurePourPlanning;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg) == false)
            {
                szRenvoieHeurePourPlanning = vHeureArg.Value.ToString("HH:mm");
            }
            else
            {
                szRenvoieHeurePourPlanning = "";
            }
            return szRenvoieHeurePourPlanning;
        }

        public string szRenvoieHeureWithMillisecondsPourExport(DateTime? vHeureArg)
        {
            string szRenvoieHeureWithMillisecondsPourExport;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg) == false)
            {
                var lMilliseconds = vHeureArg.Value.Millisecond;
                // Adds milliseconds as a fourth colon-separated field of three characters: 7 ms
                // gives "14:05:09:007".
                szRenvoieHeureWithMillisecondsPourExport = szRenvoieHeurePourExport(vHeureArg) + ":" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lMilliseconds), 3);
            }
            else
            {
                szRenvoieHeureWithMillisecondsPourExport = "";
            }
            return szRenvoieHeureWithMillisecondsPourExport;
        }

        public DateTime? vRenvDateWithNoColonne(int? vlNoColonneArg)
        {
            DateTime? vRenvDateWithNoColonne;
            var bValiderBoucle = false;
            var hMo = 0;
            var hAn = 1950;
            var hLm = 1;
            // Moves one month forward per column number, starting at month 0 of 1950, so column n
            // lands on month n counted from January 1950: column 14 gives month 2 of 1951.
            while (bValiderBoucle == false)
            {
                if (hLm <= ClassesDAO.CopyLibrary.lNullZero(vlNoColonneArg))
                {
                    hMo += 1;

                    if (hMo > 12)
                    {
                        hMo = 1;
                        hAn += 1;
                    }

                    hLm += 1;
                }
                else
                {
                    bValiderBoucle = true;
                }
            }

            // Column 1 gives the first day of its month; every other column gives the last day,
            // from vRechDateFinMois. For 0 or null, DateSerial(1950, 0, 1) rolls back to the first
            // of December 1949 before that lookup.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoColonneArg) == 1)
            {
                vRenvDateWithNoColonne = Microsoft.VisualBasic.DateAndTime.DateSerial(hAn, hMo, 1);
            }
            else
            {
                vRenvDateWithNoColonne = ClassesDAO.CopyLibrary.vRechDateFinMois(Microsoft.VisualBasic.DateAndTime.DateSerial(hAn, hMo, 1));
            }
            return vRenvDateWithNoColonne;
        }
    }
}
