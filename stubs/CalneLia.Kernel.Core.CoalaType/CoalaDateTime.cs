// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's date: the site's working date is today.</summary>
    public class CoalaDateTime
    {
        public CoalaDateTime(DateTime value)
        {
            Value = value;
        }

        public DateTime Value { get; }

        public static CoalaDateTime Aujourdhui()
        {
            return new CoalaDateTime(DateTime.Today);
        }

        public override string ToString()
        {
            return Value.ToString("dd/MM/yyyy");
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic Date2CoalaDate(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic FromDayMonthYear(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic PrintJourMoisAnnee(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic CoalaDate2Date(params object[] args)
        {
            return null;
        }
    }
}
