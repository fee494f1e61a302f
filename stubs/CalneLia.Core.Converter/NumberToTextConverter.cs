// Stand-in for the maker's CalneLia.Core.Converter library: only the members this project calls.
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Converter
{
    /// <summary>
    /// Writes an amount in French words, e.g. 1 280,50 EUR: "mille deux cent quatre-vingts euros
    /// et cinquante centimes".
    /// </summary>
    public class NumberToTextConverter
    {
        private static readonly string[] Units =
        {
            "zéro", "un", "deux", "trois", "quatre", "cinq", "six", "sept", "huit", "neuf", "dix",
            "onze", "douze", "treize", "quatorze", "quinze", "seize", "dix-sept", "dix-huit", "dix-neuf"
        };
        private static readonly string[] Tens = { "", "", "vingt", "trente", "quarante", "cinquante", "soixante" };

        private readonly int precision;

        public NumberToTextConverter(int precision)
        {
            this.precision = precision;
        }

        /// <summary>
        /// The whole part and, when not zero, the decimal part (rounded to the given precision)
        /// in words, each followed by its label when the type is Currency; the currency name takes
        /// an "s" above one when asked to. The two other flags of the library change nothing here.
        /// </summary>
        public string DoubleToText(double value, string currencyCode, string currencyName, string centsName,
            EnumTypeNumberConverter type, int precisionArg, bool flag1, bool flag2, bool addPluralOnCurrencyName)
        {
            int digits = precisionArg >= 0 ? precisionArg : precision;
            decimal amount = Math.Round((decimal)Math.Abs(value), digits, MidpointRounding.AwayFromZero);
            long whole = (long)Math.Truncate(amount);
            long fraction = (long)((amount - whole) * (decimal)Math.Pow(10, digits));

            var parts = new List<string>();
            if (value < 0) parts.Add("moins");
            parts.Add(Words(whole));
            if (type == EnumTypeNumberConverter.Currency && !string.IsNullOrEmpty(currencyName))
                parts.Add(addPluralOnCurrencyName && whole > 1 && !currencyName.EndsWith("s") ? currencyName + "s" : currencyName);
            if (fraction > 0)
            {
                parts.Add("et");
                parts.Add(Words(fraction));
                if (type == EnumTypeNumberConverter.Currency && !string.IsNullOrEmpty(centsName))
                    parts.Add(centsName);
            }
            return string.Join(" ", parts);
        }

        private static string Words(long n)
        {
            if (n < 20) return Units[n];
            if (n < 100) return Tens100(n);
            if (n < 1000)
            {
                long h = n / 100, r = n % 100;
                string head = h == 1 ? "cent" : Units[h] + " cent" + (r == 0 ? "s" : "");
                return r == 0 ? head : head + " " + Tens100Or(r);
            }
            foreach (var scale in new[] { new { V = 1000000000L, S = "milliard" }, new { V = 1000000L, S = "million" } })
            {
                if (n >= scale.V)
                {
                    long q = n / scale.V, r = n % scale.V;
                    string head = Words(q) + " " + scale.S + (q > 1 ? "s" : "");
                    return r == 0 ? head : head + " " + Words(r);
                }
            }
            long t = n / 1000, rest = n % 1000;
            string thousands = t == 1 ? "mille" : Words(t).TrimEnd('s') + " mille";
            if (t > 1 && Words(t).EndsWith("cents")) thousands = Words(t).Substring(0, Words(t).Length - 1) + " mille";
            return rest == 0 ? thousands : thousands + " " + Words(rest);
        }

        private static string Tens100Or(long n)
        {
            return n < 20 ? Units[n] : Tens100(n);
        }

        private static string Tens100(long n)
        {
            long t = n / 10, u = n % 10;
            if (t == 7 || t == 9)
            {
                string baseWord = t == 7 ? "soixante" : "quatre-vingt";
                long r = 10 + u;
                return baseWord + (t == 7 && u == 1 ? " et " : "-") + Units[r];
            }
            if (t == 8) return u == 0 ? "quatre-vingts" : "quatre-vingt-" + Units[u];
            if (u == 0) return Tens[t];
            if (u == 1) return Tens[t] + " et un";
            return Tens[t] + "-" + Units[u];
        }
    }
}
