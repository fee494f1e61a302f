// Stand-in for the SData query language library: only the members this project calls.
using System;
using System.Globalization;
using System.Linq;
using CalneLia.Kernel.Service.SData.QueryNodes;
using Node = CalneLia.Kernel.Service.SData.SDataQueryExpression;

namespace SDataQueryLanguage
{
    /// <summary>A parsed SData query expression, evaluated against the names an evaluator gives.</summary>
    public class SDataQueryExpression
    {
        private readonly Node node;

        internal SDataQueryExpression(Node node) { this.node = node; }

        public object Eval(ISDataQueryEvaluator evaluator) => Eval(node, evaluator);

        private static object Eval(Node e, ISDataQueryEvaluator evaluator)
        {
            switch (e)
            {
                case SDataQueryLiteral l: return l.Value;
                case SDataQueryLiteralString s: return s.Value;
                case SDataQueryNot n: return !(bool)Eval(n.Operand, evaluator);
                case SDataQueryIdentifier i:
                    var dot = i.IdentifierName.IndexOf('.');
                    return dot > 0
                        ? evaluator.EvaluateMemberAccess(i.IdentifierName.Substring(0, dot), i.IdentifierName.Substring(dot + 1))
                        : evaluator.EvaluateIdentifier(i.IdentifierName);
            }
            var op = (SDataQueryBinaryOperation)e;
            if (op.Operator == "and") return (bool)Eval(op.Left, evaluator) && (bool)Eval(op.Right, evaluator);
            if (op.Operator == "or") return (bool)Eval(op.Left, evaluator) || (bool)Eval(op.Right, evaluator);
            var left = Eval(op.Left, evaluator);
            if (op.Operator == "in") return ((SDataQueryList)op.Right).Items.Any(item => Compare(left, Eval(item, evaluator)) == 0);
            int c = Compare(left, Eval(op.Right, evaluator));
            switch (op.Operator)
            {
                case "eq": return c == 0;
                case "ne": return c != 0;
                case "lt": return c < 0;
                case "le": return c <= 0;
                case "gt": return c > 0;
                case "ge": return c >= 0;
            }
            throw new NotSupportedException(op.Operator);
        }

        private static int Compare(object l, object r)
        {
            if (l == null || r == null) return l == r ? 0 : (l == null ? -1 : 1);
            if (IsNumber(l) && IsNumber(r)) return Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r));
            if (l is bool || r is bool) return Convert.ToBoolean(l).CompareTo(Convert.ToBoolean(r));
            return string.Compare(Convert.ToString(l, CultureInfo.InvariantCulture), Convert.ToString(r, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        private static bool IsNumber(object o) => o is int || o is long || o is decimal || o is double || o is float || o is short;
    }
}
