// Stand-in for the SData query language library: only the members this project calls.
using System;

namespace SDataQueryLanguage
{
    /// <summary>A parsed SData query expression.</summary>
    public abstract class SDataQueryExpression
    {
        public abstract object Eval(ISDataQueryEvaluator evaluator);

        internal sealed class Constant : SDataQueryExpression
        {
            public object Value;
            public override object Eval(ISDataQueryEvaluator evaluator) => Value;
        }

        internal sealed class Identifier : SDataQueryExpression
        {
            public string Name;
            public override object Eval(ISDataQueryEvaluator evaluator) => evaluator.EvaluateIdentifier(Name);
        }

        internal sealed class MemberAccess : SDataQueryExpression
        {
            public string Receiver, Member;
            public override object Eval(ISDataQueryEvaluator evaluator) => evaluator.EvaluateMemberAccess(Receiver, Member);
        }

        internal sealed class Not : SDataQueryExpression
        {
            public SDataQueryExpression Operand;
            public override object Eval(ISDataQueryEvaluator evaluator) => !(bool)Operand.Eval(evaluator);
        }

        internal sealed class Binary : SDataQueryExpression
        {
            public string Op;
            public SDataQueryExpression Left, Right;

            public override object Eval(ISDataQueryEvaluator evaluator)
            {
                if (Op == "and") return (bool)Left.Eval(evaluator) && (bool)Right.Eval(evaluator);
                if (Op == "or") return (bool)Left.Eval(evaluator) || (bool)Right.Eval(evaluator);
                var l = Left.Eval(evaluator);
                var r = Right.Eval(evaluator);
                int c = Compare(l, r);
                switch (Op)
                {
                    case "eq": return c == 0;
                    case "ne": return c != 0;
                    case "lt": return c < 0;
                    case "le": return c <= 0;
                    case "gt": return c > 0;
                    case "ge": return c >= 0;
                }
                throw new NotSupportedException(Op);
            }

            private static int Compare(object l, object r)
            {
                if (l == null || r == null) return l == r ? 0 : (l == null ? -1 : 1);
                if (IsNumber(l) && IsNumber(r)) return Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r));
                if (l is bool || r is bool) return Convert.ToBoolean(l).CompareTo(Convert.ToBoolean(r));
                return string.Compare(Convert.ToString(l, System.Globalization.CultureInfo.InvariantCulture),
                    Convert.ToString(r, System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }

            private static bool IsNumber(object o) => o is int || o is long || o is decimal || o is double || o is float || o is short;
        }
    }
}
