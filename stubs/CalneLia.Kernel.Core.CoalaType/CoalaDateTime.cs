// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The kernel's dates: a day is the number of days since 1 January 0001, plus one.</summary>
    public static class CoalaDateTime
    {
        public static int FromDayMonthYear(int day, int month, int year) { return (int)(new DateTime(year, month, day) - DateTime.MinValue).TotalDays + 1; }
        public static int Aujourdhui() { var d = DateTime.Today; return FromDayMonthYear(d.Day, d.Month, d.Year); }
        public static int Date2CoalaDate(DateTime date) { return FromDayMonthYear(date.Day, date.Month, date.Year); }
        public static string PrintJourMoisAnnee(int date) { return DateTime.MinValue.AddDays(date - 1).ToString("dd/MM/yyyy"); }
    }
}
