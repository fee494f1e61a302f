/*
 * Converts between dates, times, numbers and the text forms used for import, several export
 * layouts and SQL Server statement text, as one part of the partial Library class. Most date
 * formatters follow one pattern. They test for null with CopyLibrary.bTesteIsNull, read day, month
 * and year with VB DatePart, pass day and month through szCompleteJMASMH, and join the parts in a
 * fixed order, returning an empty string for a missing date. Number formatting runs as a chain:
 * szFixWithDouble chooses a separator, cuts the value through lfFix, renders it with
 * szConvertDoubleToString, then fixes zeros and a leading separator in szFormateNumberString. The
 * SQL helpers return literal text with the keyword "Null" for missing values.
 */
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace BillingDAO.Libraries
{
  public partial class Library
  {
    /// <summary>
    /// Parses an import timestamp laid out as dd/MM/yyyy followed by a time, and keeps only the
    /// date. Only trimmed text longer than 10 characters is parsed, so a bare "02/01/2019" (exactly
    /// 10 characters) returns null just like empty input. Positions are fixed: characters 1-2 are
    /// the day, 4-5 the month and 7-10 the year, and the separators are not checked. Example:
    /// "02/01/2019 11:03:30" gives 2 January 2019 at midnight, and the 11:03:30 part is dropped.
    /// </summary>
    public Nullable<DateTime> vRenvoieDatePourImport(string vszDateArg)
    {
      string szDateLoc = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(vszDateArg));
      Nullable<DateTime> vRenvoieDatePourImportRet;
      if (Strings.Len(szDateLoc) > 10)
      {
        //'format 
        //'                01234567890   
        //'sImportDateTime= "02/01/2019 11:03:30" 
        //'                 JJ/MM/AAAA
        int lDayLoc = Convert.ToInt32(Strings.Mid(szDateLoc, 1, 2));
        int lMonthLoc = Convert.ToInt32(Strings.Mid(szDateLoc, 4, 2));
        // The four year characters go through szRenvoieAAenAAAA before Convert.ToInt32.
        // Convert.ToInt32 throws FormatException when a slice is not numeric, for the day and
        // month slices as well.
        int lYearLoc = Convert.ToInt32(ClassesDAO.CopyLibrary.szRenvoieAAenAAAA(Strings.Mid(szDateLoc, 7, 4)));
        // DateSerial does not reject out-of-range parts; it rolls them into the next unit, so day
        // 32 of January becomes 1 February instead of an error.
        DateTime dtDateValueLoc = DateAndTime.DateSerial(lYearLoc, lMonthLoc, lDayLoc);
        vRenvoieDatePourImportRet = dtDateValueLoc;
      }
      else
      {
        DateTime? vRenvoieDatePourImportRet2 = (DateTime?)null;
        vRenvoieDatePourImportRet = vRenvoieDatePourImportRet2;
      }
      return vRenvoieDatePourImportRet;
    }

    /// <summary>
    /// Builds a time of day from a compact four-character string; blank or null input returns null.
    /// Characters 1-2 and 3-4 are each turned into integers through
    /// CopyLibrary.vlRenvoieIntegerWithString and lNullZero, and anything after the fourth
    /// character is ignored.
    /// </summary>
    public Nullable<DateTime> vRenvoieHeureUni(string szHeureArg)
    {
      string szHeureLoc = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(szHeureArg));
      Nullable<DateTime> vRenvoieHeureUniRet;
      if (Strings.Len(szHeureLoc) == 0)
      {
        DateTime? vRenvoieHeureUniRet2 = (DateTime?)null;
        vRenvoieHeureUniRet = vRenvoieHeureUniRet2;
      }
      else
      {
        int lMinLoc = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(Strings.Mid(szHeureLoc, 1, 2), false, false));
        int lSecondLoc = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(Strings.Mid(szHeureLoc, 3, 2), false, false));
        // TimeSerial takes (hour, minute, second). The value from characters 3-4 is passed as the
        // hour, the value from characters 1-2 as the minute, and seconds are fixed at 0. Only the
        // time part of the returned DateTime carries information.
        DateTime dtDateValueLoc = DateAndTime.TimeSerial(lSecondLoc, lMinLoc, 0);
        vRenvoieHeureUniRet = dtDateValueLoc;
      }
      return vRenvoieHeureUniRet;
    }

    /// <summary>
    /// Formats a date as dd/MM/yy, e.g. 2 January 2019 becomes "02/01/19"; a null date gives "".
    /// Day and month go through szCompleteJMASMH with width 2. The year keeps only its last two
    /// digits via Strings.Right, so 1919 and 2019 give the same text.
    /// </summary>
    public string szRenvoieDatePourExportDG(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDatePourExportDGRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        // FirstDayOfWeek and FirstWeekOfYear only affect week-based intervals, so they change
        // nothing for the "d", "m" and "yyyy" parts read here and in the methods below.
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szRenvoieDatePourExportDGRet = szJjLoc + "/" + szMmLoc + "/" + szAaLoc;
      }
      else
      {
        szRenvoieDatePourExportDGRet = "";
      }
      return szRenvoieDatePourExportDGRet;
    }

    /// <summary>
    /// Same layout as the dd/MM/yy export, but the year goes through szCompleteJMASMH at width 4,
    /// e.g. 2 January 2019 gives "02/01/2019"; a null date gives "".
    /// </summary>
    public string szRenvoieDatePourExportCoala(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDatePourExportCoalaRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 4);
        szRenvoieDatePourExportCoalaRet = szJjLoc + "/" + szMmLoc + "/" + szAaLoc;
      }
      else
      {
        szRenvoieDatePourExportCoalaRet = "";
      }
      return szRenvoieDatePourExportCoalaRet;
    }

    /// <summary>
    /// Joins the dd/MM/yyyy text from szRenvoieDatePourExportCoala and the time text from
    /// szRenvoieHeureWithMillisecondsPourExport with one space. The outer null test returns ""
    /// before either helper runs.
    /// </summary>
    public string szRenvoieDateHeureWithMillisecondsPourExportCoala(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDateHeureWithMillisecondsPourExportCoalaRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        szRenvoieDateHeureWithMillisecondsPourExportCoalaRet = szRenvoieDatePourExportCoala(vDateArg) + Strings.Space(1) + szRenvoieHeureWithMillisecondsPourExport(vDateArg);
      }
      else
      {
        szRenvoieDateHeureWithMillisecondsPourExportCoalaRet = "";
      }
      return szRenvoieDateHeureWithMillisecondsPourExportCoalaRet;
    }

    /// <summary>
    /// Same join as the milliseconds variant, but the time text comes from
    /// szRenvoieHeurePourExport; a null date returns "" before either helper runs.
    /// </summary>
    public string szRenvoieDateHeurePourExportCoala(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDateHeurePourExportCoalaRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        szRenvoieDateHeurePourExportCoalaRet = szRenvoieDatePourExportCoala(vDateArg) + Strings.Space(1) + szRenvoieHeurePourExport(vDateArg);
      }
      else
      {
        szRenvoieDateHeurePourExportCoalaRet = "";
      }
      return szRenvoieDateHeurePourExportCoalaRet;
    }

    /// <summary>
    /// Orders the same padded parts year first with hyphens, e.g. 2 January 2019 gives
    /// "2019-01-02", the layout of an XML date value; null gives "".
    /// </summary>
    public string szRenvoieDatePourExportXmlCoala(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDatePourExportXmlCoalaRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 4);
        szRenvoieDatePourExportXmlCoalaRet = szAaLoc + "-" + szMmLoc + "-" + szJjLoc;
      }
      else
      {
        szRenvoieDatePourExportXmlCoalaRet = "";
      }
      return szRenvoieDatePourExportXmlCoalaRet;
    }

    /// <summary>
    /// Unlike the other formatters here, a missing value returns null, not "". In a .NET custom
    /// format string "/" stands for the current culture's date separator, so the output contains
    /// "/" only when that culture's separator is "/".
    /// </summary>
    public string RenvDateTimeToJJMMYYYY(DateTime? dateT)
    {
      if (!dateT.HasValue) return null;
      return dateT.Value.ToString("dd/MM/yyyy");
    }

    /// <summary>
    /// Returns the year as plain digits, e.g. "2019". The year is not padded, so year 999 gives
    /// "999". A null date gives "".
    /// </summary>
    public string szRenvoieAnneeAAAA(Nullable<DateTime> vDateArg)
    {
      string szRenvoieAnneeAAAARet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        szRenvoieAnneeAAAARet = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
      }
      else
      {
        szRenvoieAnneeAAAARet = "";
      }
      return szRenvoieAnneeAAAARet;
    }

    /// <summary>
    /// Builds a date-time stamp by joining szRenvAAAAMMJJWithTiret and szRenvoieHeurePourExport
    /// with a literal "T", as in ISO 8601 date-times. There is no null test here: for a null date
    /// the date part is "", and the result still holds "T" followed by whatever the time helper
    /// returns.
    /// </summary>
    public string szRenvDateHeureForPrlvtSepa(Nullable<DateTime> vDateArg)
    {
      return szRenvAAAAMMJJWithTiret(vDateArg) + "T" + szRenvoieHeurePourExport(vDateArg);
    }

    /// <summary>
    /// Produces yyyy-MM-dd with day and month padded through szCompleteJMASMH and the year as plain
    /// digits, e.g. "2019-01-02"; null gives "".
    /// </summary>
    public string szRenvAAAAMMJJWithTiret(Nullable<DateTime> vDateArg)
    {
      string szRenvAAAAMMJJWithTiretRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        szRenvAAAAMMJJWithTiretRet = szAaLoc + "-" + szMmLoc + "-" + szJjLoc;
      }
      else
      {
        szRenvAAAAMMJJWithTiretRet = "";
      }
      return szRenvAAAAMMJJWithTiretRet;
    }

    /// <summary>
    /// Produces a compact yyyyMMdd-HHmmss stamp; with the helper zero-filling to 2 characters, 2
    /// January 2019 11:03:30 gives "20190102-110330". Null gives string.Empty. The year is not
    /// padded, while month, day, hour, minute and second each go through szCompleteZerosAvantChaine
    /// at width 2. DateTime.Hour is 0-23, so the stamp is in 24-hour form and milliseconds are
    /// dropped.
    /// </summary>
    public string szRenvDateAAAAMMJJHHMMSS(Nullable<DateTime> vDateArg)
    {
      string szRenvDateAAAAMMJJHHMMSSRet;
      if (vDateArg == null)
      {
        szRenvDateAAAAMMJJHHMMSSRet = string.Empty;
      }
      else
      {
        DateTime dtLoc = (DateTime)vDateArg;
        szRenvDateAAAAMMJJHHMMSSRet = dtLoc.Year.ToString() + szCompleteZerosAvantChaine(dtLoc.Month.ToString(), 2) + szCompleteZerosAvantChaine(dtLoc.Day.ToString(), 2) + "-" + szCompleteZerosAvantChaine(dtLoc.Hour.ToString(), 2) + szCompleteZerosAvantChaine(dtLoc.Minute.ToString(), 2) + szCompleteZerosAvantChaine(dtLoc.Second.ToString(), 2);
      }
      return szRenvDateAAAAMMJJHHMMSSRet;
    }

    /// <summary>
    /// Stamps the current local time, not UTC, in the yyyyMMdd-HHmmss layout.
    /// </summary>
    public string szRenvDateAAAAMMJJHHMMSSWithNow()
    {
      return szRenvDateAAAAMMJJHHMMSS(DateTime.Now);
    }

    /// <summary>
    /// Produces yyyy.MM.dd, e.g. "2019.01.02", with the same padding rules as the hyphen version;
    /// null gives "".
    /// </summary>
    public string szRenvAAAAMMJJWithPoint(Nullable<DateTime> vDateArg)
    {
      string szRenvAAAAMMJJWithPointRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        szRenvAAAAMMJJWithPointRet = szAaLoc + "." + szMmLoc + "." + szJjLoc;
      }
      else
      {
        szRenvAAAAMMJJWithPointRet = "";
      }
      return szRenvAAAAMMJJWithPointRet;
    }

    /// <summary>
    /// Produces ddMMyy with no separators, e.g. 2 January 2019 gives "020119"; null gives "".
    /// </summary>
    public string szRenvoieDatePourExportVsi(Nullable<DateTime> vDateArg)
    {
      string szRenvoieDatePourExportVsiRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szRenvoieDatePourExportVsiRet = szJjLoc + szMmLoc + szAaLoc;
      }
      else
      {
        szRenvoieDatePourExportVsiRet = "";
      }
      return szRenvoieDatePourExportVsiRet;
    }

    /// <summary>
    /// Produces MMyy with no separator, e.g. January 2019 gives "0119"; the day is ignored.
    /// </summary>
    public string szRenvMMAA(Nullable<DateTime> vDateArg)
    {
      string szRenvMMAARet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szRenvMMAARet = szMmLoc + szAaLoc;
      }
      else
      {
        szRenvMMAARet = "";
      }
      return szRenvMMAARet;
    }

    /// <summary>
    /// Produces MM/yy, e.g. January 2019 gives "01/19"; null gives "".
    /// </summary>
    public string szRenvMMDivisionAA(Nullable<DateTime> vDateArg)
    {
      string szRenvMMDivisionAARet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Strings.Right(Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szRenvMMDivisionAARet = szMmLoc + "/" + szAaLoc;
      }
      else
      {
        szRenvMMDivisionAARet = "";
      }
      return szRenvMMDivisionAARet;
    }

    /// <summary>
    /// Produces dd/MM without a year, e.g. 2 January gives "02/01"; null gives "".
    /// </summary>
    public string szRenvJJDivisionMM(Nullable<DateTime> vDateArg)
    {
      string szRenvJJDivisionMMRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szRenvJJDivisionMMRet = szJjLoc + "/" + szMmLoc;
      }
      else
      {
        szRenvJJDivisionMMRet = "";
      }
      return szRenvJJDivisionMMRet;
    }

    /// <summary>
    /// Formats a date as yyyy/mon/dd with a lowercase English three-letter month, e.g. 2 January
    /// 2019 gives "2019/jan/02"; null gives "".
    /// </summary>
    public string vszRenvoieDatePourExportIsa(Nullable<DateTime> vDateArg)
    {
      string vszRenvoieDatePourExportIsaRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szJjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        string szAaLoc = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        // The switch matches the padded text, so it relies on szCompleteJMASMH returning exactly
        // "01" to "12". Any other text falls to the default and yields "" even for a non-null
        // date.
        switch (szMmLoc)
        {
          case "01":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/jan/" + szJjLoc;
            break;

          case "02":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/feb/" + szJjLoc;
            break;

          case "03":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/mar/" + szJjLoc;
            break;

          case "04":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/apr/" + szJjLoc;
            break;

          case "05":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/may/" + szJjLoc;
            break;

          case "06":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/jun/" + szJjLoc;
            break;

          case "07":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/jul/" + szJjLoc;
            break;

          case "08":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/aug/" + szJjLoc;
            break;

          case "09":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/sep/" + szJjLoc;
            break;

          case "10":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/oct/" + szJjLoc;
            break;

          case "11":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/nov/" + szJjLoc;
            break;

          case "12":
            vszRenvoieDatePourExportIsaRet = szAaLoc + "/dec/" + szJjLoc;
            break;

          default:
            vszRenvoieDatePourExportIsaRet = "";
            break;
        }
      }
      else
        vszRenvoieDatePourExportIsaRet = "";
      return vszRenvoieDatePourExportIsaRet;
    }

    /// <summary>
    /// 24 × 60 × 60 = 86400.
    /// </summary>
    public int lNbSecondesParJour()
    {
      return (24 * 60 * 60);
    }

    /// <summary>
    /// 24 × 60 = 1440.
    /// </summary>
    public int lNbMinutesParJour()
    {
      return (24 * 60);
    }

    /// <summary>
    /// Counts occurrences of a substring, overlapping ones included, because each search restarts
    /// one character after the previous match start rather than after its end. The counter starts
    /// at -1 because the loop body runs once more than there are matches. Trace for "aaa" and "aa":
    /// matches at 0 and 1, then -1, so the result is 2; with no match the result is 0.
    /// </summary>
    public int lNbreOccurencesInString(string vszChaineArg, string vszChRechercheeArg)
    {
      int lNbOccRet = -1;
      int lPosLoc = -1;
      do
      {
        lNbOccRet = lNbOccRet + 1;
        // String.IndexOf(string, int) compares using the current culture, so culture-sensitive
        // equivalences can count as matches. A null vszChaineArg throws NullReferenceException.
        lPosLoc = vszChaineArg.IndexOf(vszChRechercheeArg, lPosLoc + 1);
      }
      while (lPosLoc >= 0);
      return lNbOccRet;
    }

    /// <summary>
    /// Counts the characters equal to Strings.Chr(lCodeCharArg), scanning with 1-based Strings.Mid.
    /// When CopyLibrary.LenNullVide reports a length of 0, the result is 0 without any scan.
    /// </summary>
    public int lNbreCharInString(string vszChaineArg, int lCodeCharArg)
    {
      string szCarLoc;
      bool bFinLoc;
      int lNbCarRet = 0;
      int lIndiceLoc;
      int lLgMaxLoc = ClassesDAO.CopyLibrary.LenNullVide(vszChaineArg);
      if (lLgMaxLoc > 0)
      {
        bFinLoc = false;
        lNbCarRet = 0;
        lIndiceLoc = 1;
        szCarLoc = ClassesDAO.CopyLibrary.szNullVide(vszChaineArg);
        while (!bFinLoc)
        {
          if (Strings.Mid(szCarLoc, lIndiceLoc, 1) == new string(Strings.Chr(lCodeCharArg), 1))
          {
            lNbCarRet = lNbCarRet + 1;
          }
          // The end test comes after the comparison, so the loop also visits index length+1. Mid
          // returns "" there, which never equals a one-character string, so the count is
          // unaffected.
          if (lIndiceLoc > lLgMaxLoc)
          {
            bFinLoc = true;
          }
          lIndiceLoc = lIndiceLoc + 1;
        }
      }
      return lNbCarRet;
    }

    /// <summary>
    /// Returns true when every character is an ASCII digit, or also an ASCII letter A-Z or a-z when
    /// bTestWithCarAplhaArg is true. Accented letters, spaces and punctuation make it false. An
    /// empty or null string returns true, since Strings.Len is 0 and the loop never runs. The scan
    /// stops at the first invalid character. Example: "AB12" gives true with letters allowed and
    /// false without.
    /// </summary>
    public bool bChaineWithOnlyCaracterAlphaNum(string szChaineArg, bool bTestWithCarAplhaArg)
    {
      string szCarLoc;
      bool bCarValideLoc, bFinLoc;
      bool bChaineWithOnlyCaracterAlphaNumRet = true;
      int iIndiceLoc;
      int lLgChainLoc = Strings.Len(szChaineArg);
      if (lLgChainLoc > 0)
      {
        bFinLoc = false;
        iIndiceLoc = 1;
        while (!bFinLoc)
        {
          szCarLoc = Strings.Mid(szChaineArg, iIndiceLoc, 1);
          bCarValideLoc = false;
          if (Strings.InStr("0123456789", szCarLoc, CompareMethod.Binary) != 0)
          {
            bCarValideLoc = true;
          }
          if (bTestWithCarAplhaArg)
          {
            if (Strings.InStr("ABCDEFGHIJKLMNOPQRSTUVWXYZ", szCarLoc, CompareMethod.Binary) != 0)
            {
              bCarValideLoc = true;
            }
            if (Strings.InStr("abcdefghijklmnopqrstuvwxyz", szCarLoc, CompareMethod.Binary) != 0)
            {
              bCarValideLoc = true;
            }
          }
          if (!bCarValideLoc)
          {
            bChaineWithOnlyCaracterAlphaNumRet = false;
            bFinLoc = true;
          }
          // The loop reaches index length+1, where Mid returns "". InStr with an empty search
          // string returns its start position 1, so that pass counts as valid and cannot change
          // the result.
          if (iIndiceLoc > lLgChainLoc)
          {
            bFinLoc = true;
          }
          iIndiceLoc = iIndiceLoc + 1;
        }
      }
      return bChaineWithOnlyCaracterAlphaNumRet;
    }

    /// <summary>
    /// Checks for digits only, so letters are rejected too; an empty string still gives true.
    /// </summary>
    public bool bChaineWithOnlyCaracterNum(string szChaineArg)
    {
      return bChaineWithOnlyCaracterAlphaNum(szChaineArg, false);
    }

    /// <summary>
    /// Turns null into an empty string, then delegates to CopyLibrary.vlRenvoieIntegerWithString,
    /// passing bNullArg through and fixing the third argument at false.
    /// </summary>
    public Nullable<int> vlRenvoieVariantIntegerWithString(string vszChaineArg, bool bNullArg = true)
    {
      string szChaineLoc;
      if (ClassesDAO.CopyLibrary.bTesteIsNull(vszChaineArg))
      {
        szChaineLoc = string.Empty;
      }
      else
      {
        szChaineLoc = vszChaineArg;
      }
      return ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szChaineLoc, bNullArg, false);
    }

    /// <summary>
    /// When the requested separator is ".", this passes "," then "." to
    /// vszRemplacerCaracteresDansChaine. Any other value, null and "" included, takes the branch
    /// that passes "." then ",". Both parameters are ref, but neither is assigned here.
    /// </summary>
    public string vszFormaterChaineNombreWithDecimalSeparator(ref string vszNombreArg, ref string szDecimalSeparatorArg)
    {
      if (szDecimalSeparatorArg == ".")
      {
        return vszRemplacerCaracteresDansChaine(vszNombreArg, ",", ".");
      }
      else
      {
        return vszRemplacerCaracteresDansChaine(vszNombreArg, ".", ",");
      }
    }

    /// <summary>
    /// Returns null when bTesteIsNull accepts the object. Otherwise its ToString() text goes to
    /// CopyLibrary.vszFormateNombreWithSeparateurDecimal; for boxed numbers that text follows the
    /// current culture.
    /// </summary>
    public string vszFormateNombreWithSeparateurDecimalWithObject(object objectArg)
    {
      if (ClassesDAO.CopyLibrary.bTesteIsNull(objectArg)) return null;
      return ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(objectArg.ToString());
    }

    public string szFixWithInteger(int vlNbreArg)
    {
      return Convert.ToString(vlNbreArg);
    }

    /// <summary>
    /// Keeps digits, the two given separators and "-", and replaces every other character with the
    /// thousands separator, one character at a time. szConvertDoubleToString passes " " as that
    /// separator, so a culture's group character such as a non-breaking space becomes a plain
    /// space. Each character is compared as a one-character string, so a longer separator never
    /// matches. Empty input gives "" and null input throws NullReferenceException.
    /// </summary>
    private string EliminerCaractereSpecialSeparateurMilliers(string chiffre, string separateurDecimal, string separateurMilliers)
    {
      int longueur;
      string chiffreSansCarSpecialSeparateurMilliers;
      string caractere;
      longueur = chiffre.Length;
      chiffreSansCarSpecialSeparateurMilliers = "";
      {
        for (var i = 0; i < longueur; i++)
        {
          caractere = chiffre.Substring(i, 1);
          if (caractere == "0" || caractere == "1" || caractere == "2" || caractere == "3" || caractere == "4" || caractere == "5" || caractere == "6" || caractere == "7" || caractere == "8" || caractere == "9" || caractere == separateurDecimal || caractere == separateurMilliers || caractere == "-")
          {
            chiffreSansCarSpecialSeparateurMilliers = chiffreSansCarSpecialSeparateurMilliers + caractere;
          }
          else
          {
            chiffreSansCarSpecialSeparateurMilliers = chiffreSansCarSpecialSeparateurMilliers + separateurMilliers;
          }
        }
      }

      return chiffreSansCarSpecialSeparateurMilliers;
    }

    /// <summary>
    /// Renders a double with iNbreDecimalesArg decimals. Without grouping it uses format "F"+n: the
    /// invariant culture for "." and fr-FR for any other separator value, e.g. 1234.5 with 2
    /// decimals and "," gives "1234,50". With grouping it applies the custom "##,##0.00…" format in
    /// the current culture. It then replaces the separator from CopyLibrary.szGetDecimalSeparator
    /// with the requested one when they differ, and turns group characters into spaces.
    /// </summary>
    public string szConvertDoubleToString(double lfNbreArg, bool bWithSeparateurMilliersArg, int iNbreDecimalesArg, string szSeparateurDecimalArg)
    {
      string szSeparateurDecimalLoc;
      string szNbreRet, szSeparateurTestLoc;
      if (!bWithSeparateurMilliersArg)
      {
        CultureInfo szCultureInfoLoc;
        if (szSeparateurDecimalArg == ".")
        {
          szCultureInfoLoc = CultureInfo.InvariantCulture;
        }
        else
        {
          szCultureInfoLoc = new CultureInfo("fr-FR");
        }
        szNbreRet = lfNbreArg.ToString("F" + Convert.ToString(iNbreDecimalesArg), szCultureInfoLoc);
      }
      else
      {
        // new string with a negative count throws ArgumentOutOfRangeException, so
        // iNbreDecimalesArg must be zero or more on this path. ToString without a provider uses
        // the current culture's group and decimal characters.
        szNbreRet = lfNbreArg.ToString("##,##0." + new string(Strings.Chr(48), iNbreDecimalesArg));
        szSeparateurDecimalLoc = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
        szSeparateurTestLoc = szSeparateurDecimalLoc;
        // szSeparateurTestLoc records which decimal separator the text now holds, so the cleanup
        // below keeps it instead of turning it into a space.
        if (ClassesDAO.CopyLibrary.szNullVide(szSeparateurDecimalArg) != "" && szSeparateurDecimalArg != szSeparateurDecimalLoc)
        {
          szSeparateurTestLoc = szSeparateurDecimalArg;
          szNbreRet = Strings.Replace(szNbreRet, szSeparateurDecimalLoc, szSeparateurDecimalArg, 1, -1, CompareMethod.Binary);
        }
        szNbreRet = EliminerCaractereSpecialSeparateurMilliers(szNbreRet, szSeparateurTestLoc, " ");
      }
      return szNbreRet;
    }

    /// <summary>
    /// Brings a number string to a required decimal count, using 1-based InStr positions of the
    /// separator. With decimals above 0, it appends the separator and zeros when none is present
    /// ("12", 2, "," gives "12,00") and pads short fractions ("12,5" gives "12,50"), but never
    /// truncates longer ones. With 0 decimals it only handles degenerate shapes: ",5" and "-,5"
    /// become "0", "12," becomes "12" and "," becomes "0", while "12,5" is left as is.
    /// </summary>
    private string szFormateNumberString(string szChiffreArg, int iNbreDecimalesArg, string szSeparateurDecimalArg)
    {
      string szNombreAfterTraitementRet = szChiffreArg;
      string szNombreConvertiLoc, szSeparateurLoc;
      int lPosSeparateurDecimalLoc, lLongueurLoc, lNbreDecimalesLoc;
      if (iNbreDecimalesArg > 0)
      {
        lPosSeparateurDecimalLoc = Strings.InStr(1, szChiffreArg, szSeparateurDecimalArg, CompareMethod.Binary);
        if (lPosSeparateurDecimalLoc == 0)
        {
          szSeparateurLoc = szSeparateurDecimalArg + new string(Strings.Chr(48), iNbreDecimalesArg);
          szNombreConvertiLoc = szChiffreArg + szSeparateurLoc;
        }
        else
        {
          lLongueurLoc = Strings.Len(szChiffreArg);
          lNbreDecimalesLoc = lLongueurLoc - lPosSeparateurDecimalLoc;
          if (lNbreDecimalesLoc < iNbreDecimalesArg)
          {
            szNombreConvertiLoc = szChiffreArg + new string(Strings.Chr(48), iNbreDecimalesArg - lNbreDecimalesLoc);
          }
          else
          {
            szNombreConvertiLoc = szChiffreArg;
          }
        }
      }
      else
      {
        szNombreConvertiLoc = szChiffreArg;
        lPosSeparateurDecimalLoc = Strings.InStr(1, szNombreConvertiLoc, szSeparateurDecimalArg, CompareMethod.Binary);
        lLongueurLoc = Strings.Len(szNombreConvertiLoc);
        if (lPosSeparateurDecimalLoc == 1)
        {
          szNombreConvertiLoc = "0";
        }
        else if (Strings.Mid(szNombreConvertiLoc, 1, 1) == new string(Strings.Chr(45), 1) && lPosSeparateurDecimalLoc == 2)
        {
          szNombreConvertiLoc = "0";
        }
        else if (lPosSeparateurDecimalLoc > 0 && lPosSeparateurDecimalLoc == lLongueurLoc)
        {
          if (lLongueurLoc == 1)
          {
            szNombreConvertiLoc = "0";
          }
          else
          {
            szNombreConvertiLoc = Strings.Mid(szNombreConvertiLoc, 1, lPosSeparateurDecimalLoc - 1);
          }
        }
      }
      // Second pass on the result: a leading separator gains a "0" (",50" gives "0,50"), and so
      // does a separator right after a minus ("-,50" gives "-0,50").
      lPosSeparateurDecimalLoc = Strings.InStr(1, szNombreConvertiLoc, szSeparateurDecimalArg, CompareMethod.Binary);
      if (lPosSeparateurDecimalLoc == 1)
      {
        szNombreAfterTraitementRet = new string(Strings.Chr(48), 1) + szNombreConvertiLoc;
      }
      else if (lPosSeparateurDecimalLoc > 0)
      {
        if (Strings.Mid(szNombreConvertiLoc, 1, 1) == new string(Strings.Chr(45), 1) && lPosSeparateurDecimalLoc == 2)
        {
          szNombreAfterTraitementRet = new string(Strings.Chr(45), 1) + new string(Strings.Chr(48), 1) + Strings.Mid(szNombreConvertiLoc, 2);
        }
        else
        {
          szNombreAfterTraitementRet = szNombreConvertiLoc;
        }
      }
      else
      {
        szNombreAfterTraitementRet = szNombreConvertiLoc;
      }
      return szNombreAfterTraitementRet;
    }

    /// <summary>
    /// Formats a double with a fixed number of decimals. An empty or null separator falls back to
    /// CopyLibrary.szGetDecimalSeparator, and lfFix cuts the value to iNbreDecimalesArg decimals
    /// with bArrondiArg passed on. szConvertDoubleToString then renders it without grouping, and
    /// szFormateNumberString pads the result. Example: if lfFix returns 3.14 for 3.14159 with 2
    /// decimals, separator "." gives "3.14" and "," gives "3,14".
    /// </summary>
    public string szFixWithDouble(double lfNbreArg, int iNbreDecimalesArg, string szDecimalSeparatorArg, bool bArrondiArg)
    {
      double lfNbreFixLoc;
      string szChiffreStringLoc, szDecimalSeparatorLoc;
      if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szDecimalSeparatorArg)) > 0)
      {
        szDecimalSeparatorLoc = szDecimalSeparatorArg;
      }
      else
      {
        szDecimalSeparatorLoc = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
      }
      lfNbreFixLoc = lfFix(lfNbreArg, iNbreDecimalesArg, bArrondiArg);
      szChiffreStringLoc = szConvertDoubleToString(lfNbreFixLoc, false, iNbreDecimalesArg, szDecimalSeparatorLoc);
      return szFormateNumberString(szChiffreStringLoc, iNbreDecimalesArg, szDecimalSeparatorLoc);
    }

    /// <summary>
    /// A null value returns null rather than "". Otherwise the value goes on with an empty
    /// separator, so the separator from szGetDecimalSeparator applies.
    /// </summary>
    public string vszFixWithDouble(Nullable<double> vlfNbreArg, int iNbreDecArg, bool bArrondiArg)
    {
      string vszFixWithDoubleRet;
      if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
      {
        vszFixWithDoubleRet = null;
      }
      else
      {
        vszFixWithDoubleRet = szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(vlfNbreArg), iNbreDecArg, "", bArrondiArg);
      }
      return vszFixWithDoubleRet;
    }

    public Nullable<double> vlfNombreTo(double lfNbreArg)
    {
      return lfNbreArg;
    }

    public Nullable<int> vlNombreTo(int lNbreArg)
    {
      return lNbreArg;
    }

    /// <summary>
    /// Widens a nullable int to a nullable double, keeping null as null.
    /// </summary>
    public Nullable<double> vlfNombreIntToDouble(Nullable<int> vlNbreArg)
    {
      Nullable<double> vlfNombreIntToDoubleRet;
      if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNbreArg))
      {
        vlfNombreIntToDoubleRet = null;
      }
      else
      {
        vlfNombreIntToDoubleRet = vlNbreArg.Value;
      }
      return vlfNombreIntToDoubleRet;
    }

    /// <summary>
    /// Convert.ToInt32 receives the value boxed as object and rounds the double to the nearest
    /// integer, ties to even, so 2.5 gives 2 and 3.5 gives 4. Values outside the int range throw
    /// OverflowException, and null stays null.
    /// </summary>
    public Nullable<int> vlNombreDoubleToInt(Nullable<double> vlfNbreArg)
    {
      Nullable<int> vlNombreDoubleToIntRet;
      if (ClassesDAO.CopyLibrary.bTesteIsNull(vlfNbreArg))
      {
        vlNombreDoubleToIntRet = null;
      }
      else
      {
        vlNombreDoubleToIntRet = Convert.ToInt32(vlfNbreArg);
      }
      return vlNombreDoubleToIntRet;
    }

    /// <summary>
    /// Builds SQL text that calls dbo.vGIAddMinutesToDateTime with the date text from
    /// szRenvDateSQLSqlSrvr (flag false) and the minute count, with a space on each side for
    /// concatenation into a statement. A null minute count goes through CopyLibrary.lNullZero.
    /// </summary>
    public string szRenvDateHeureSQLWithDateAndMinutes(Nullable<DateTime> vDateArg, Nullable<int> vlNbreMinutesArg)
    {
      string szRenvoieNombreSqlServerRet;
      szRenvoieNombreSqlServerRet = " dbo.vGIAddMinutesToDateTime(" + szRenvDateSQLSqlSrvr(vDateArg, false) + ", " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNbreMinutesArg)) + ")" + Strings.Space(1);
      return szRenvoieNombreSqlServerRet;
    }

    /// <summary>
    /// Writes a date-time as dd/MM/yyyy HH:mm:ss text, wrapped in single quotes when
    /// bWithApostropheArg is true; a null date gives the bare keyword "Null" whatever the flag. SQL
    /// Server reads such a literal according to the session's date format setting, so the day and
    /// month order depends on the server side. Milliseconds are dropped.
    /// </summary>
    public string szRenvoieDateHeureSqlServer(Nullable<DateTime> vDateArg, bool bWithApostropheArg)
    {
      string szRenvoieNombreSqlServerRet;
      if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        string szjjLoc, szMmLoc, szAaLoc, szHhLoc, szMnLoc, szSsLoc;
        DateTime dtDateValueLoc = (DateTime)vDateArg;
        szjjLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("d", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szMmLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(DateAndTime.DatePart("m", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)), 2);
        szAaLoc = Convert.ToString(DateAndTime.DatePart("yyyy", vDateArg, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        szHhLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(dtDateValueLoc.Hour), 2);
        szMnLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(dtDateValueLoc.Minute), 2);
        szSsLoc = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(dtDateValueLoc.Second), 2);
        // A time of exactly midnight is written with one second instead, e.g. 2 January 2019
        // 00:00:00 gives "02/01/2019 00:00:01", so the text never shows 00:00:00.
        if (szHhLoc == "00" && szMnLoc == "00" && szSsLoc == "00")
        {
          szSsLoc = "01";
        }
        szRenvoieNombreSqlServerRet = szjjLoc + "/" + szMmLoc + "/" + szAaLoc;
        szRenvoieNombreSqlServerRet = szRenvoieNombreSqlServerRet + Strings.Space(1);
        szRenvoieNombreSqlServerRet = szRenvoieNombreSqlServerRet + szHhLoc + ":" + szMnLoc + ":" + szSsLoc;
        if (bWithApostropheArg) szRenvoieNombreSqlServerRet = "'" + szRenvoieNombreSqlServerRet + "'";
      }
      else
      {
        szRenvoieNombreSqlServerRet = "Null";
      }
      return szRenvoieNombreSqlServerRet;
    }

    /// <summary>
    /// Wraps szRenvoieDateHeureSqlServer with quoting on and returns "Null" for a null date. When
    /// bVirguleArg is true, a trailing ", " is appended so the next item of a list can follow.
    /// </summary>
    private string szRenvDateHeureSQLSqlSrvr(Nullable<DateTime> vDateArg, bool bVirguleArg)
    {
      string szRenvDateHeureSQLSqlSrvrRet;
      if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg))
      {
        szRenvDateHeureSQLSqlSrvrRet = "Null";
      }
      else
      {
        szRenvDateHeureSQLSqlSrvrRet = szRenvoieDateHeureSqlServer(vDateArg, true);
      }
      if (bVirguleArg) szRenvDateHeureSQLSqlSrvrRet = szRenvDateHeureSQLSqlSrvrRet + ", ";
      return szRenvDateHeureSQLSqlSrvrRet;

    }
  }
}
