// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// The kernel's dates: a day is the number of days since 1 January 0001, plus one. A date may be
    /// held as a CoalaDateTime or as its day number; each converts to the other.
    /// </summary>
    public class CoalaDateTime
    {
        private readonly int day;

        private CoalaDateTime(int day) { this.day = day; }

        public static implicit operator int(CoalaDateTime date) { return date.day; }
        public static implicit operator CoalaDateTime(int day) { return new CoalaDateTime(day); }

        public static int FromDayMonthYear(int day, int month, int year) { return (int)(new DateTime(year, month, day) - DateTime.MinValue).TotalDays + 1; }
        public static int Aujourdhui() { var d = DateTime.Today; return FromDayMonthYear(d.Day, d.Month, d.Year); }
        public static int Date2CoalaDate(DateTime date) { return FromDayMonthYear(date.Day, date.Month, date.Year); }
        public static string PrintJourMoisAnnee(int date) { return DateTime.MinValue.AddDays(date - 1).ToString("dd/MM/yyyy"); }
        public static DateTime CoalaDate2Date(int date) { return DateTime.MinValue.AddDays(date - 1); }
    }
}
