// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CalneLia.Kernel.Service.SData.QueryNodes;

namespace CalneLia.Kernel.Service.SData
{
    /// <summary>Parses an SData where expression: comparisons (eq ne lt le gt ge like in), and, or, not, parentheses.</summary>
    public class SDataQueryParser
    {
        private List<string> tokens;
        private int pos;

        public SDataQueryExpression ParseText(string text)
        {
            tokens = Tokenize(text);
            pos = 0;
            SDataQueryExpression e = ParseOr();
            if (pos != tokens.Count) throw new FormatException("Unexpected '" + tokens[pos] + "' in " + text);
            return e;
        }

        private string Peek() { return pos < tokens.Count ? tokens[pos] : null; }
        private bool IsWord(string w) { return Peek() != null && string.Equals(Peek(), w, StringComparison.OrdinalIgnoreCase); }
        private string Next()
        {
            if (pos >= tokens.Count) throw new FormatException("Unexpected end of expression");
            return tokens[pos++];
        }

        private SDataQueryExpression ParseOr()
        {
            SDataQueryExpression left = ParseAnd();
            while (IsWord("or")) { Next(); left = new SDataQueryBinaryOperation { Operator = "or", Left = left, Right = ParseAnd() }; }
            return left;
        }

        private SDataQueryExpression ParseAnd()
        {
            SDataQueryExpression left = ParseNot();
            while (IsWord("and")) { Next(); left = new SDataQueryBinaryOperation { Operator = "and", Left = left, Right = ParseNot() }; }
            return left;
        }

        private SDataQueryExpression ParseNot()
        {
            if (IsWord("not")) { Next(); return new SDataQueryNot { Operand = ParseNot() }; }
            return ParseComparison();
        }

        private static readonly string[] Operators = { "eq", "ne", "lt", "le", "gt", "ge", "like", "in", "=", "<>", "!=", "<", "<=", ">", ">=" };

        private SDataQueryExpression ParseComparison()
        {
            SDataQueryExpression left = ParsePrimary();
            string op = Peek();
            int index = op == null ? -1 : Array.FindIndex(Operators, o => string.Equals(o, op, StringComparison.OrdinalIgnoreCase));
            if (index < 0) return left;
            Next();
            string name = index < 8 ? Operators[index] : new[] { "eq", "ne", "ne", "lt", "le", "gt", "ge" }[index - 8];
            if (name == "in")
            {
                if (Next() != "(") throw new FormatException("'(' expected after in");
                var list = new SDataQueryList();
                while (Peek() != ")")
                {
                    list.Items.Add(ParsePrimary());
                    if (Peek() == ",") Next();
                }
                Next();
                return new SDataQueryBinaryOperation { Operator = name, Left = left, Right = list };
            }
            return new SDataQueryBinaryOperation { Operator = name, Left = left, Right = ParsePrimary() };
        }

        private SDataQueryExpression ParsePrimary()
        {
            string t = Next();
            if (t == "(")
            {
                SDataQueryExpression e = ParseOr();
                if (Next() != ")") throw new FormatException("')' expected");
                return e;
            }
            if (t[0] == '\'' || t[0] == '"') return new SDataQueryLiteralString { Value = t.Substring(1) };
            double d;
            if (char.IsDigit(t[0]) || t[0] == '-')
                if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new SDataQueryLiteral { Value = d };
            if (string.Equals(t, "true", StringComparison.OrdinalIgnoreCase)) return new SDataQueryLiteral { Value = true };
            if (string.Equals(t, "false", StringComparison.OrdinalIgnoreCase)) return new SDataQueryLiteral { Value = false };
            if (string.Equals(t, "null", StringComparison.OrdinalIgnoreCase)) return new SDataQueryLiteral { Value = null };
            if (char.IsLetter(t[0]) || t[0] == '_' || t[0] == '$') return new SDataQueryIdentifier { IdentifierName = t };
            throw new FormatException("Unexpected '" + t + "'");
        }

        // A string token is kept with its opening quote as first character (the closing one dropped, doubled quotes undone).
        private static List<string> Tokenize(string text)
        {
            var list = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'' || c == '"')
                {
                    var sb = new StringBuilder().Append(c);
                    i++;
                    while (i < text.Length)
                    {
                        if (text[i] == c)
                        {
                            if (i + 1 < text.Length && text[i + 1] == c) { sb.Append(c); i += 2; continue; }
                            break;
                        }
                        sb.Append(text[i++]);
                    }
                    if (i >= text.Length) throw new FormatException("Unterminated string");
                    i++;
                    list.Add(sb.ToString());
                    continue;
                }
                if (c == '(' || c == ')' || c == ',') { list.Add(c.ToString()); i++; continue; }
                if (c == '<' || c == '>' || c == '=' || c == '!')
                {
                    int start = i++;
                    if (i < text.Length && (text[i] == '=' || text[i] == '>')) i++;
                    list.Add(text.Substring(start, i - start));
                    continue;
                }
                int s = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && "()',\"<>=!".IndexOf(text[i]) < 0) i++;
                list.Add(text.Substring(s, i - s));
            }
            return list;
        }
    }
}
