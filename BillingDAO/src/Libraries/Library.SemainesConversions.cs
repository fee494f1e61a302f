/*
 * Date, time and value-conversion helpers shared by the rest of the billing data layer, with most
 * week arithmetic based on the Visual Basic Weekday function counting Sunday as 1 and Saturday as
 * 7, and on the "y" DateAdd interval, which moves a date by whole days. The week routines agree on
 * a Monday-to-Sunday week: vRechPremLundiPremSemAnnee finds the Monday that starts week 1 of a
 * year, and RenvoieDateNoSemAnnee builds week numbers on top of it. Other members turn dates,
 * times and numbers into SQL Server fragments or nullable values, or send messages either to a
 * dialog box or to an error table, depending on an EnumSortieMess that
 * enumSortieMessWithDialogBoxArg can produce. The only shared state read here is
 * ArgumentsDAO.strArg.strArgConst, when finding the current period year.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BillingCore = CalneLia.BillingCore;

namespace BillingDAO.Libraries
{
    public partial class Library
    {
        #region Methodes...

        /// <summary>
        /// Returns the Monday of the Monday-to-Sunday week holding the given date by stepping back
        /// 0 to 6 days according to its weekday; for example, a Thursday moves back three days. The
        /// argument must hold a value, because the cast to DateTime throws on null.
        /// </summary>
        public DateTime? vRechDateDebSemaine(DateTime? vDateFinSemArg)
        {
            switch (Microsoft.VisualBasic.DateAndTime.Weekday((DateTime)vDateFinSemArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case 1: // dimanche 
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -6, vDateFinSemArg);
                case 2: // lundi
                    return vDateFinSemArg;
                case 3: // mardi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1, vDateFinSemArg);
                case 4: // mercredi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -2, vDateFinSemArg);
                case 5: // jeudi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -3, vDateFinSemArg);
                case 6: // vendredi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -4, vDateFinSemArg);
                case 7: // samedi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -5, vDateFinSemArg);
                default:
                    return null;
            }
        }


        /// <summary>
        /// Mirror of vRechDateDebSemaine: returns the Sunday closing the Monday-to-Sunday week by
        /// stepping forward 0 to 6 days, so a Monday moves six days ahead and a Sunday is returned
        /// unchanged. A null argument makes the cast throw.
        /// </summary>
        public DateTime? vRechDateFinSemaine(DateTime? vDateFinSemArg)
        {
            switch (Microsoft.VisualBasic.DateAndTime.Weekday((DateTime)vDateFinSemArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case 1: // dimanche 
                    return vDateFinSemArg;
                case 2: // lundi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 6, vDateFinSemArg);
                case 3: // mardi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 5, vDateFinSemArg);
                case 4: // mercredi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 4, vDateFinSemArg);
                case 5: // jeudi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 3, vDateFinSemArg);
                case 6: // vendredi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 2, vDateFinSemArg);
                case 7: // samedi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, vDateFinSemArg);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the French message for an over-long working day and hands it to DialogMess,
        /// passing bDialogMessArg through so the caller decides whether it is actually shown; the
        /// title is a fixed string.
        /// </summary>
        public void AffDialogBoxExcesHeuresTravaillees(bool bDialogMessArg)
        {
            string szStrArg;

            szStrArg = "Le nombre d'heures travaillées dans une journée ne peut excéder ";
            // The limit goes in as a count of 720 minutes and is turned into display text by
            // szCalcTotMinuteInStringHeureMin, so changing the cap means changing this argument.
            szStrArg += szCalcTotMinuteInStringHeureMin(720);
            szStrArg += " heures.";
            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szStrArg, "Sage Gestion Cabinet Experts");
        }

        /// <summary>
        /// Maps a flag to an output mode: true gives DialogBox and false gives None, so this helper
        /// never selects TableErreur; callers that want the error table must pass that value to
        /// SortieMessageDialogBoxOrTableErreur themselves.
        /// </summary>
        public ConstantsTypes.EnumSortieMess enumSortieMessWithDialogBoxArg(bool bDialogBoxArg)
        {
            if (bDialogBoxArg)
                return ConstantsTypes.EnumSortieMess.DialogBox;
            else
                return ConstantsTypes.EnumSortieMess.None;
        }
        /// <summary>
        /// Computes the period just before [vDateDebArg, vDateFinArg], ending the day before the
        /// start. Only the last two ref parameters are written. They are reset to null first, so
        /// they stay null unless both inputs are set and iCompDateNull on them returns a positive
        /// value.
        /// </summary>
        public void CalculPeriodePrecedenteGenerique(ref DateTime? vDateDebArg, ref DateTime? vDateFinArg, ref DateTime? vDateDebCalcArg, ref DateTime? vDateFinCalcArg)
        {
            vDateDebCalcArg = null;
            vDateFinCalcArg = null;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebArg) == false && ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg) == false && ClassesDAO.CopyLibrary.iCompDateNull(vDateDebArg, vDateFinArg) > 0)
            {
                // The previous period always ends one day before the current start, whichever
                // branch below then sets its start.
                vDateFinCalcArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1, vDateDebArg);
                // Whole-month case: the start is the first of a month and the end equals
                // vRechDateFinMois of itself. The new start is then put on the first of a month,
                // so month lengths don't have to match; any other span falls to the day-count
                // branch.
                if (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("d", vDateDebArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) == 1 &&
                    ClassesDAO.CopyLibrary.iCompDateNull(vDateFinArg, ClassesDAO.CopyLibrary.vRechDateFinMois(vDateFinArg)) == 0)
                {
                    int lDiffMoisArg;
                    int lResArg;
                    int lEntPart;
                    int iAnneeForDateFinArg;
                    int iMoisForDateDebArg;
                    // lDiffMoisArg is the inclusive month count, split into whole years (lEntPart)
                    // and remaining months (lResArg). For example, 15 months gives lResArg 3 and
                    // lEntPart 1.
                    lDiffMoisArg = DateDiff(BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Months, vDateDebArg, vDateFinArg) + 1;
                    lResArg = lDiffMoisArg % 12;
                    lEntPart = Convert.ToInt32((lDiffMoisArg - lResArg) / (double)12);
                    // With no whole year, the new start goes into the previous year when stepping
                    // back lDiffMoisArg months from the new end's month goes below zero. For
                    // example, start on the first of February and end on the last of April:
                    // lDiffMoisArg 3, new end in January, and 1 - 3 < 0 gives the year before.
                    if (lEntPart == 0)
                    {
                        if (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - lDiffMoisArg < 0)
                            iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - 1;
                        else
                            iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
                    }
                    else
                    {
                        // If the new end falls in December, a span of exact years steps back
                        // lEntPart - 1 years, because that December is already the last month of
                        // the earlier span; otherwise it steps back lEntPart. For example, a
                        // calendar year has lDiffMoisArg 12, lEntPart 1, lResArg 0, and a new end
                        // in December of the year before, so the new start stays in that year.
                        if (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) == 12)
                        {
                            if (lResArg == 0)
                                iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - (lEntPart - 1);
                            else
                                iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - lEntPart;
                        }
                        else
                        {
                            if (lResArg == 0)
                                iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - lEntPart;
                            else
                            {
                                // With leftover months, one more year is subtracted when the new
                                // end's month number is smaller than lResArg, because counting
                                // back those months then crosses into the year before.
                                if (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) >= lResArg)
                                    iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - lEntPart;
                                else
                                {
                                    iAnneeForDateFinArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - (lEntPart + 1);
                                }
                            }
                        }
                    }
                    // For exact years the new start month is the month of the current start, read
                    // as the month after the new end. Otherwise the code counts back lResArg - 1
                    // months from the new end's month and wraps below 1 into the previous year.
                    // For example, new end in January with lResArg 3 gives 1 - 2 = -1, so 12 - (3
                    // - 1) + 1 = 11, a November start.
                    if (lResArg == 0)
                        iMoisForDateDebArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, vDateFinCalcArg), Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
                    else
                    {
                        if (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - (lResArg - 1) > 0)
                            iMoisForDateDebArg = (Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) - (lResArg - 1));
                        else
                            iMoisForDateDebArg = (12 - (lResArg - Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("m", vDateFinCalcArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1))) + 1);
                    }

                    // The new start is always the first day of the computed month, which pairs
                    // with the month-end condition above.
                    vDateDebCalcArg = Microsoft.VisualBasic.DateAndTime.DateSerial(iAnneeForDateFinArg, iMoisForDateDebArg, 1);
                }
                else
                {
                    // Day-count case: the new span repeats the same day difference as the current
                    // one. For example, if the start is the 11th, the end is the 20th and DateDiff
                    // returns 9, the new end is the 10th and the new start is the 1st of the same
                    // month.
                    vDateDebCalcArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -DateDiff(BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days, vDateDebArg, vDateFinArg), vDateFinCalcArg);
                }
            }
        }

        /// <summary>
        /// Sends one message to the place chosen by enumSortieMessArg: DialogBox shows it with the
        /// given title, and TableErreur writes it through AjoutEnregErreurADOWithRecordSet with the
        /// application code and the StruArg. Any other value, including None, drops the message
        /// silently. Each destination uses only its own arguments, so the title is ignored for the
        /// table and the application code is ignored for the dialog.
        /// </summary>
        public void SortieMessageDialogBoxOrTableErreur(ref ConstantsTypes.StruArg strArgArg, string szCodeAppliForErrArg, string szMessArg, string szTitreMsgBoxArg, ConstantsTypes.EnumSortieMess enumSortieMessArg)
        {
            switch (enumSortieMessArg)
            {
                case ConstantsTypes.EnumSortieMess.DialogBox:
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessArg, szTitreMsgBoxArg);
                    break;
                case ConstantsTypes.EnumSortieMess.TableErreur:
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strArgArg, szCodeAppliForErrArg, szMessArg);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Parses text made of a year, a space, then a month name, and returns the first day of
        /// that month; text without a space returns null. The year part is read by
        /// vlRenvoieVariantIntegerWithString and the month name by vlRenvNoMonthWithNameMonth.
        /// </summary>
        public DateTime? vRenvoieDateFirstDayOfMonthWithYYYYMonth(string szAnneeMoisArg)
        {
            int lAnneeForDateArg;
            int lMoisForDateArg;
            int lPosEspaceForDebTraitArg;
            DateTime? vDateArg;
            vDateArg = null;
            // InStr is 1-based and finds only the first space. Mid(s, 1, pos) therefore takes the
            // year together with that space, and Mid(s, pos) takes the space together with
            // everything after it; Trim drops the space from both parts.
            lPosEspaceForDebTraitArg = Microsoft.VisualBasic.Strings.InStr(szAnneeMoisArg, Microsoft.VisualBasic.Strings.Space(1), Microsoft.VisualBasic.CompareMethod.Binary);
            if (lPosEspaceForDebTraitArg > 0)
            {
                lAnneeForDateArg = Convert.ToInt32(vlRenvoieVariantIntegerWithString(Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(szAnneeMoisArg, 1, lPosEspaceForDebTraitArg)), true));
                lMoisForDateArg = Convert.ToInt32(vlRenvNoMonthWithNameMonth(Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.Mid(szAnneeMoisArg, lPosEspaceForDebTraitArg))));
                vDateArg = Microsoft.VisualBasic.DateAndTime.DateSerial(lAnneeForDateArg, lMoisForDateArg, 1);
            }
            return vDateArg;
        }
        /// <summary>
        /// Returns the French weekday name with a capital letter, or an empty string for a null
        /// date. szRenvoieJourSemaineDeuxCaract relies on this name.
        /// </summary>
        public string szRenvoieJourSemaine(DateTime? vDateArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
                return "";
            switch (Microsoft.VisualBasic.DateAndTime.Weekday((DateTime)vDateArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case 1: // dimanche 
                    return "Dimanche";
                case 2: // lundi
                    return "Lundi";
                case 3: // mardi
                    return "Mardi";
                case 4: // mercredi
                    return "Mercredi";
                case 5: // jeudi
                    return "Jeudi";
                case 6: // vendredi
                    return "Vendredi";
                case 7: // samedi
                    return "Samedi";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Finds the Monday that opens week 1 of the date's year. When the first of January is a
        /// Monday to Thursday, that is the Monday on or before it, possibly in late December of the
        /// year before; when it is a Friday to Sunday, it is the next Monday. This follows the ISO
        /// 8601 rule that week 1 contains the year's first Thursday.
        /// </summary>
        public DateTime? vRechPremLundiPremSemAnnee(DateTime? vDateArg)
        {
            int lAnneeArg;
            DateTime? vAnneeArg;

            lAnneeArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            vAnneeArg = Microsoft.VisualBasic.DateAndTime.DateSerial(lAnneeArg, 1, 1);
            switch (Microsoft.VisualBasic.DateAndTime.Weekday((DateTime)vAnneeArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case 2: // lundi
                    return Microsoft.VisualBasic.DateAndTime.DateSerial(lAnneeArg, 1, 1);
                case 3: // mardi
                    // Tuesday to Thursday: step back 1 to 3 days, so the result can lie in the
                    // previous calendar year.
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1, vAnneeArg);
                case 4: // mercredi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -2, vAnneeArg);
                case 5: // jeudi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", -3, vAnneeArg);
                case 6: // vendredi
                    // Friday to Sunday: step forward 3, 2 or 1 days to the first Monday of
                    // January.
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 3, vAnneeArg);
                case 7: // samedi
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 2, vAnneeArg);
                case 1: // dimanche 
                    return Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, vAnneeArg);
                default:
                    return null;
            }

        }

        /// <summary>
        /// Returns through its ref parameters the week number and the year that numbering belongs
        /// to, based on the Monday of the date's week and the week-1 Monday of its year or of the
        /// year before. The week year is always the date's own year or an earlier one, never the
        /// next, so a Monday on the last day of a common year that began on a Monday gets week 53.
        /// </summary>
        public void RenvoieDateNoSemAnnee(DateTime? vDateArg, ref int iNoSemArg, ref int lAnneeArg)
        {
            int lDiffJoursArg;
            int lAnneeDateArg;
            int lAnneeForAnSemArg;

            lAnneeDateArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vDateArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            // Week-1 Monday of the date's own calendar year, which can lie before or after the
            // first of January.
            var vAnSemArg = vRechPremLundiPremSemAnnee(vDateArg);
            DateTime? vLundiArg;
            // Same weekday-to-Monday rule as vRechDateDebSemaine, kept local because the result is
            // needed for the day count below.
            switch (Microsoft.VisualBasic.DateAndTime.Weekday((DateTime)vDateArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday))
            {
                case 2: // lundi
                    vLundiArg = vDateArg;
                    break;
                case 3: // mardi
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1, vDateArg);
                    break;
                case 4: // mercredi
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -2, vDateArg);
                    break;
                case 5: // jeudi
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -3, vDateArg);
                    break;
                case 6: // vendredi
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -4, vDateArg);
                    break;
                case 7: // samedi
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -5, vDateArg);
                    break;
                case 1: // dimanche 
                    vLundiArg = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -6, vDateArg);
                    break;
                default:
                    vLundiArg = null;
                    break;
            }

            #region Debut de la recherche...
            lAnneeArg = lAnneeDateArg;
            // A date before its own year's week-1 Monday belongs to the previous year's numbering.
            // For example, when the first of January is a Friday, the days up to the following
            // Sunday are numbered from the previous year's week-1 Monday.
            if (DateDiff(BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days, vAnSemArg, vDateArg) < 0)
            {
                // Here the numbering year is taken from that Monday's own calendar year, which can
                // fall two years back when the previous year began on a Tuesday to Thursday.
                vAnSemArg = vRechPremLundiPremSemAnnee(Microsoft.VisualBasic.DateAndTime.DateSerial(lAnneeDateArg - 1, 1, 1));
                lAnneeForAnSemArg = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", vAnSemArg, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
                lAnneeArg = lAnneeForAnSemArg;
                // That two-year gap is corrected by adding one, so the reported year is the year
                // before the date's year.
                if (lAnneeDateArg - lAnneeForAnSemArg > 1)
                    lAnneeArg = lAnneeForAnSemArg + 1;
            }
            // Both dates are Mondays, so the day gap is a multiple of 7 and the division below is
            // exact. For example, 14 days gives 14 / 7 + 1 = week 3.
            lDiffJoursArg = DateDiff(BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days, vAnSemArg, vLundiArg);
            // A gap under 7 days can only be zero here and maps to week 1.
            if (lDiffJoursArg < 7)
                iNoSemArg = 1;
            else
                iNoSemArg = Convert.ToInt32(lDiffJoursArg / (double)7) + 1;
            #endregion
        }
        /// <summary>
        /// Formats the time part of a date as hh:mm:ss on a 24-hour clock, each part passed through
        /// szCompleteJMASMH with length 2. The date part is ignored, and a null input gives a null
        /// string, not an empty one.
        /// </summary>
        public string vszRenvoieHeureAccessSql(DateTime? vHeureArg)
        {
            string szAccessSql;
            string szHeureArg;
            string szMinuteArg;
            string szSecondeArg;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg) == false)
            {
                szSecondeArg = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(((DateTime)vHeureArg).Second), 2);
                szMinuteArg = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(((DateTime)vHeureArg).Minute), 2);
                szHeureArg = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(((DateTime)vHeureArg).Hour), 2);
                szAccessSql = szHeureArg + ":" + szMinuteArg + ":" + szSecondeArg;
            }
            else
                szAccessSql = null;
            return szAccessSql;
        }
        /// <summary>
        /// Produces an SQL Server expression for a time: CONVERT with style 8, which reads
        /// hh:mi:ss, or the literal Null when there is no value. The optional trailing comma and
        /// space let callers chain values into a column or VALUES list.
        /// </summary>
        public string szRenvHeureSqlADO(DateTime? vHeureArg, bool bVirguleArg)
        {
            string szSql;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(vHeureArg))
                szSql = "Null";
            else
            {
                // The time text is put straight between quotes; vszRenvoieHeureAccessSql only ever
                // returns digits and colons here.
                szSql = "convert(datetime, '" + vszRenvoieHeureAccessSql(vHeureArg) + "', 8)";
            }
            if (bVirguleArg)
                szSql += ", ";
            return szSql;
        }
        /// <summary>
        /// Treats zero as no value: both null and 0 give null, and any other number is returned as
        /// is. This lets zero amounts be stored as NULL.
        /// </summary>
        public double? vlfRenvoieDoubleNullWithDouble(double? vlfNbreArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
                return null;
            else
            {
                if (vlfNbreArg == 0)
                    return null;
                else
                    return vlfNbreArg;
            }
        }
        /// <summary>
        /// Integer twin of vlfRenvoieDoubleNullWithDouble: null and 0 both become null.
        /// </summary>
        public int? vlRenvoieIntegerNullWithInteger(int? vlNbreArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNbreArg))
                return null;
            else
            {
                if (vlNbreArg == 0)
                    return null;
                else
                    return vlNbreArg;
            }
        }
        /// <summary>
        /// Two-letter weekday abbreviation taken from szRenvoieJourSemaine; for example, "Lundi"
        /// gives "Lu". A null date still gives an empty string.
        /// </summary>
        public string szRenvoieJourSemaineDeuxCaract(DateTime? vDateArg)
        {
            string szJourArg;
            szJourArg = szRenvoieJourSemaine(vDateArg);
            if (ClassesDAO.CopyLibrary.szNullVide(szJourArg) != "")
                szJourArg = Microsoft.VisualBasic.Strings.Left(szJourArg, 2);
            return szJourArg;
        }
        /// <summary>
        /// Day of the month of the date as read by lJourDate, with 0 standing for a null date.
        /// </summary>
        public int lRenvoieNoJourInMonth(DateTime? vDateArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
                return 0;
            else
                return ClassesDAO.CopyLibrary.lJourDate((DateTime)vDateArg);
        }
        /// <summary>
        /// Builds a WHERE condition as field, space, operator, space, then the SQL Server date
        /// literal from szRenvDateSQLSqlSrvr. The operator is matched exactly, so anything other
        /// than the six listed, such as "!=" or one with spaces, falls back to "=". For example, a
        /// field named F with "&gt;=" gives "F &gt;= " followed by the literal.
        /// </summary>
        public string szQryWhereWithOperateurAndFieldDate(string szFieldNameArg, DateTime? vDateArg, string szOperateurArg)
        {
            string szDateStrArg;
            szDateStrArg = szFieldNameArg + Microsoft.VisualBasic.Strings.Space(1);
            switch (szOperateurArg)
            {
                case "=":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                case ">=":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                case "<=":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                case ">":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                case "<":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                case "<>":
                    szDateStrArg = szDateStrArg + szOperateurArg + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
                default:
                    szDateStrArg = szDateStrArg + "=" + Microsoft.VisualBasic.Strings.Space(1);
                    szDateStrArg += szRenvDateSQLSqlSrvr(vDateArg, false);
                    break;
            }
            return szDateStrArg;
        }

        /// <summary>
        /// True for Escape or Enter; Keys.Return and Keys.Enter are the same WinForms value, so
        /// both keys' codes match.
        /// </summary>
        public bool bKeyDownEscapeOrEnter(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Wraps the three-argument overload and then left-pads the result with '0' characters
        /// until the integer part, measured up to the decimal separator, is viNbrePartieEntiereArg
        /// long. For example, "5,25" with a width of 3 has the separator at 2, so 3 - 2 + 1 = 2
        /// zeros give "005,25".
        /// </summary>
        public string vszFixWithDouble(double? vlfNbreArg, int? viNbrePartieEntiereArg, int iNbreDecArg, bool bArrondiArg)
        {
            string szArg;
            string szcDeciSepGlobal;
            int lPosDecSep;
            // Padding applies only when the formatted text is not null and the width is positive;
            // a null or zero width returns the overload's text unchanged.
            szArg = vszFixWithDouble(vlfNbreArg, iNbreDecArg, bArrondiArg);
            if (ClassesDAO.CopyLibrary.bTesteIsNull(szArg) == false && ClassesDAO.CopyLibrary.lNullZero(viNbrePartieEntiereArg) > 0)
            {
                szcDeciSepGlobal = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                // Only the separator from szGetDecimalSeparator is searched, so text with no
                // decimal part, such as from a zero-decimal format, gets no padding.
                lPosDecSep = Microsoft.VisualBasic.Strings.InStr(1, szArg, szcDeciSepGlobal, Microsoft.VisualBasic.CompareMethod.Binary);
                if (lPosDecSep != 0)
                {
                    // A separator position larger than the width means the integer part is already
                    // long enough; it is never truncated.
                    if (lPosDecSep <= viNbrePartieEntiereArg)
                        szArg = string.Concat(Enumerable.Repeat(Microsoft.VisualBasic.Strings.Chr(48), Convert.ToInt32(viNbrePartieEntiereArg - lPosDecSep + 1))) + szArg;
                }
            }

            return szArg;
        }
        /// <summary>
        /// Maps true to 1, false to 0 and null to null, for storing flags as integers.
        /// </summary>
        public int? viRenvIntegerWithBoolean(bool? vbVarArg)
        {
            int? viVarArg;

            viVarArg = null;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vbVarArg) == false)
            {
                if (vbVarArg == true)
                    viVarArg = 1;
                else
                    viVarArg = 0;
            }

            return viVarArg;
        }
        /// <summary>
        /// Copies the second value into the first only when it has a value; a null source leaves
        /// the target untouched. The source is never changed, despite being passed by ref.
        /// </summary>
        public void ModifierVarIntegerWithAnotherIfNotNULL(ref int? viVarToModifyArg, ref int? viVarValeurArg)
        {
            if (ClassesDAO.CopyLibrary.bTesteIsNull(viVarValeurArg) == false)
                viVarToModifyArg = viVarValeurArg;
        }

        /// <summary>
        /// Pipe-separated image extensions without dots or wildcards; callers must add those if
        /// they need a file-dialog filter.
        /// </summary>
        public string szListeExtensionForSelectionFileImage()
        {
            return "jpg|jpeg|jpe|jfif|bmp|tif|tiff|png";
        }
        /// <summary>
        /// Opens an embedded report from the assembly running this code. The name must be fully
        /// qualified, such as one built by szRenvReportEmbeddedResource, and
        /// GetManifestResourceStream returns null when no resource has that name. The caller owns
        /// and disposes the stream.
        /// </summary>
        public Stream GetStreamReportRdlc(string reportEmbeddedResource)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(reportEmbeddedResource);
        }
        public string szRenvReportEmbeddedResource(string reportEmbeddedResource)
        {
            // Ensures the report name carries the BillingDAO.RptRdlc. prefix without doubling it:
            // "X.rdlc" becomes "BillingDAO.RptRdlc.X.rdlc", an already prefixed name stays the
            // same, and a blank name gives the bare prefix.
            return string.IsNullOrWhiteSpace(reportEmbeddedResource) ? $"BillingDAO.RptRdlc." : reportEmbeddedResource.StartsWith("BillingDAO.RptRdlc.") ? reportEmbeddedResource : $"BillingDAO.RptRdlc.{reportEmbeddedResource}";
        }
        /// <summary>
        /// Only the exact string "1" is true; null, "0", " 1" and "true" are all false.
        /// </summary>
        public bool bRenvBooleanWithStringCoala(string szChArg)
        {
            if (szChArg == "1")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Replaces a fixed set of lowercase accented characters one by one with plain letters;
        /// uppercase accented letters pass through unchanged. A null input returns null, and so
        /// does an empty string, because the result is only assigned when there is text.
        /// </summary>
        public string szEnleverCaractAccentuesSql(string szStringArg)
        {
            string szRes;
            if (szStringArg == null)
                return null;
            szRes = null;
            if (szStringArg.Length > 0)
            {
                szRes = szStringArg.Replace('é', 'e');
                szRes = szRes.Replace('è', 'e');
                szRes = szRes.Replace('ê', 'e');
                szRes = szRes.Replace('ö', 'o');
                szRes = szRes.Replace('ô', 'o');
                szRes = szRes.Replace('à', 'a');
                szRes = szRes.Replace('ä', 'i');
                szRes = szRes.Replace('â', 'i');
                szRes = szRes.Replace('ï', 'i');
                szRes = szRes.Replace('î', 'i');
                szRes = szRes.Replace('ü', 'i');
                szRes = szRes.Replace('û', 'i');
                szRes = szRes.Replace('ç', 'c');
            }
            return szRes;
        }
        /// <summary>
        /// Parses text into an integer by turning commas into dots and parsing with the invariant
        /// culture, then rounding down. For example, "12,7" gives 12 and "-1,5" gives -2. Null or
        /// empty text gives null, or 0 when bNullArg is false. A parse or overflow failure is
        /// logged and returns null, even if bNullArg is false.
        /// </summary>
        public int? lConvertChaineEnInt(string szChArg, bool bNullArg)
        {
            double lfNbrForConvArg;
            int? lNbrArg;

            lNbrArg = null;

            try
            {
                if (szChArg != null && szChArg.Length != 0)
                {
                    // Every comma becomes a dot, so text with a thousands separator, such as
                    // "1,234.5", becomes "1.234.5" and fails to parse.
                    lfNbrForConvArg = double.Parse(szChArg.Replace(",", "."), CultureInfo.InvariantCulture);
                    // Flooring before Convert.ToInt32 stops that call from rounding to even;
                    // values outside the Int32 range throw and go to the catch.
                    lfNbrForConvArg = Math.Floor(lfNbrForConvArg);
                    lNbrArg = Convert.ToInt32(lfNbrForConvArg);
                }
                if (!bNullArg && (lNbrArg == null))
                    lNbrArg = 0;
                return lNbrArg;
            }
            catch (Exception e)
            {
                // The failure is recorded with the function name and the raw text; the flags ask
                // for no dialog and no program exit, and the log goes to the local error log.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "lConvertChaineEnInt", szChArg, BillingCore.Database.EnumWithArgLineCmde.Yes, BillingCore.Database.EnumEndPrgException.No, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return null;
            }
        }
        public int iRenvAnneePeriodeCoala()
        {
            // Year of the period end date taken from the shared argument structure, falling back
            // to the current system year when that date is null.
            // vRenvDatePeriodeFinCoalaWithStruArgTrait is called twice, once for the check and
            // once for the value.
            return vRenvDatePeriodeFinCoalaWithStruArgTrait(ArgumentsDAO.strArg.strArgConst).HasValue ? vRenvDatePeriodeFinCoalaWithStruArgTrait(ArgumentsDAO.strArg.strArgConst).Value.Year : DateTime.Now.Year;
        }

        /// <summary>
        /// Reads a dd/mm/yyyy string from fixed positions: day at 0-1, month at 3-4, year at 6-9.
        /// The characters at 2 and 5 are never checked, so any separator works. Empty text gives
        /// null without logging. Text that is null, too short, not numeric or an impossible date is
        /// logged and also gives null.
        /// </summary>
        public DateTime? vConvertJJ_MM_AAAA(string szJJMMAAAA_Arg) // jj/mm/aaaa....
        {
            DateTime? vJJMMAAAA_Arg;
            vJJMMAAAA_Arg = null;

            try
            {
                if (szJJMMAAAA_Arg.Length != 0)
                {
                    // Substring throws when the text has fewer than 10 characters, and int.Parse
                    // throws on non-digits; both cases end in the catch below.
                    var iDayArg = int.Parse(szJJMMAAAA_Arg.Substring(0, 2));
                    var iMonthArg = int.Parse(szJJMMAAAA_Arg.Substring(3, 2));
                    var iYearArg = int.Parse(szJJMMAAAA_Arg.Substring(6, 4));
                    vJJMMAAAA_Arg = new DateTime(iYearArg, iMonthArg, iDayArg);
                }

                return vJJMMAAAA_Arg;
            }
            catch (Exception e)
            {
                // vJJMMAAAA_Arg is still null here, because it is only set after the DateTime
                // constructor succeeds.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "vConvertJJ_MM_AAAA", szJJMMAAAA_Arg, BillingCore.Database.EnumWithArgLineCmde.Yes, BillingCore.Database.EnumEndPrgException.No, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return vJJMMAAAA_Arg;
            }
        }

        //********************************************************************************************************************************
        //* Fonction    : lfConvertirEuros
        //* Paramètre E : Montant à convertir
        //*             : le nb de décimales de l'arrondi
        //* Paramètre S : Montant en Euros arrondi ou null en sortie
        //********************************************************************************************************************************
        public double? lfConvertirEuros(double? lfMoneyArg, int lNbreDecimalesArg)
        {
            double? lfValeurArg;
            double lfValueEuro = 6.55957;
            if (lfMoneyArg == null) return null;
            // The amount is divided by the fixed rate 6.55957 and then rounded by lfMoneyRounded
            // to lNbreDecimalesArg places. A null amount returns null before any division.
            lfValeurArg = lfMoneyArg / lfValueEuro;
            return lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(lfValeurArg), lNbreDecimalesArg);
        }
        /// <summary>
        /// Encodes an integer as a string of one or two chars. 0 gives null, 1 to 255 give a single
        /// char with that code, and larger values give two chars, the high part (n / 256) first and
        /// the low part (n % 256) second. For example, 513 gives chars 2 and 1.
        /// </summary>
        public string szTransformeDeuxOctetsIntEnChaine(int lNbreArg)
        {
            string szLib, szRes;
            int lReste;
            if (lNbreArg == 0)
                szLib = null;
            else
            {
                if (lNbreArg <= 255)
                    szLib = ((char)(lNbreArg)).ToString();
                else
                {
                    // Truncating the division gives the high part; subtracting high * 256 leaves
                    // the low part, 0 to 255.
                    lReste = (int)Math.Truncate(lNbreArg / (double)256);
                    szRes = ((char)lReste).ToString();
                    lNbreArg = lNbreArg - (lReste * 256);
                    szLib = szRes + ((char)lNbreArg).ToString();
                }
            }
            return szLib;
        }
        #endregion
    }
}
