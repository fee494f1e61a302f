// Stand-in for the SData query language library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SDataQueryLanguage
{
    /// <summary>
    /// Parses SData where-clauses: or/and/not, eq ne lt le gt ge, parentheses, 'strings', numbers,
    /// true/false/null, identifiers and receiver.member accesses.
    /// </summary>
    public class SDataQueryParser
    {
        private List<string> tokens;
        private int pos;

        /// <summary>Returns null for an empty condition.</summary>
        public SDataQueryExpression Parse(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return null;
            tokens = Tokenize(query);
            pos = 0;
            var e = ParseOr();
            if (pos != tokens.Count) throw new FormatException("Unexpected '" + tokens[pos] + "' in " + query);
            return e;
        }

        private string Peek => pos < tokens.Count ? tokens[pos] : null;

        private bool TakeKeyword(string k)
        {
            if (Peek != null && string.Equals(Peek, k, StringComparison.OrdinalIgnoreCase)) { pos++; return true; }
            return false;
        }

        private SDataQueryExpression ParseOr()
        {
            var e = ParseAnd();
            while (TakeKeyword("or")) e = new SDataQueryExpression.Binary { Op = "or", Left = e, Right = ParseAnd() };
            return e;
        }

        private SDataQueryExpression ParseAnd()
        {
            var e = ParseNot();
            while (TakeKeyword("and")) e = new SDataQueryExpression.Binary { Op = "and", Left = e, Right = ParseNot() };
            return e;
        }

        private SDataQueryExpression ParseNot()
        {
            if (TakeKeyword("not")) return new SDataQueryExpression.Not { Operand = ParseNot() };
            return ParseComparison();
        }

        private SDataQueryExpression ParseComparison()
        {
            var e = ParsePrimary();
            foreach (var op in new[] { "eq", "ne", "lt", "le", "gt", "ge" })
            {
                if (TakeKeyword(op)) return new SDataQueryExpression.Binary { Op = op, Left = e, Right = ParsePrimary() };
            }
            return e;
        }

        private SDataQueryExpression ParsePrimary()
        {
            var t = Peek ?? throw new FormatException("Unexpected end of query");
            pos++;
            if (t == "(")
            {
                var e = ParseOr();
                if (Peek != ")") throw new FormatException("Missing ')'");
                pos++;
                return e;
            }
            if (t.StartsWith("'")) return new SDataQueryExpression.Constant { Value = t.Substring(1, t.Length - 2).Replace("''", "'") };
            if (char.IsDigit(t[0]) || (t[0] == '-' && t.Length > 1))
                return new SDataQueryExpression.Constant { Value = decimal.Parse(t, CultureInfo.InvariantCulture) };
            switch (t.ToLowerInvariant())
            {
                case "true": return new SDataQueryExpression.Constant { Value = true };
                case "false": return new SDataQueryExpression.Constant { Value = false };
                case "null": return new SDataQueryExpression.Constant { Value = null };
            }
            var dot = t.IndexOf('.');
            if (dot > 0) return new SDataQueryExpression.MemberAccess { Receiver = t.Substring(0, dot), Member = t.Substring(dot + 1) };
            return new SDataQueryExpression.Identifier { Name = t };
        }

        private static List<string> Tokenize(string s)
        {
            var list = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '(' || c == ')') { list.Add(c.ToString()); i++; continue; }
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < s.Length && !(s[j] == '\'' && (j + 1 >= s.Length || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
                    if (j >= s.Length) throw new FormatException("Unterminated string in " + s);
                    list.Add(s.Substring(i, j - i + 1));
                    i = j + 1;
                    continue;
                }
                int k = i;
                while (k < s.Length && !char.IsWhiteSpace(s[k]) && s[k] != '(' && s[k] != ')' && s[k] != '\'') k++;
                list.Add(s.Substring(i, k - i));
                i = k;
            }
            return list;
        }
    }
}
