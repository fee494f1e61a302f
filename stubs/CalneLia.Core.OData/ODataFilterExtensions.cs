// Stand-in for the maker's CalneLia.Core.OData library: writes a predicate as an OData $filter text.
using System;
using System.Globalization;
using System.Linq.Expressions;

namespace CalneLia.Core.OData
{
    public static class ODataFilterExtensions
    {
        /// <summary>
        /// x => x.Name == "A" &amp;&amp; x.Count > 2 gives "(Name eq 'A') and (Count gt 2)". Properties of
        /// the parameter are named by their path, other values are evaluated and written as literals.
        /// </summary>
        public static string ToODataFilter<T>(this Expression<Func<T, bool>> filter)
        {
            return Write(filter.Body, filter.Parameters[0]);
        }

        private static string Write(Expression expression, ParameterExpression parameter)
        {
            switch (expression)
            {
                case BinaryExpression binary:
                    return "(" + Write(binary.Left, parameter) + " " + Operator(binary.NodeType) + " " + Write(binary.Right, parameter) + ")";
                case UnaryExpression unary when unary.NodeType == ExpressionType.Not:
                    return "not " + Write(unary.Operand, parameter);
                case UnaryExpression unary when unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked:
                    return Write(unary.Operand, parameter);
                case MethodCallExpression call when call.Object != null && call.Method.DeclaringType == typeof(string) && call.Arguments.Count == 1
                                                    && (call.Method.Name == "Contains" || call.Method.Name == "StartsWith" || call.Method.Name == "EndsWith"):
                    return call.Method.Name.ToLowerInvariant() + "(" + Write(call.Object, parameter) + "," + Write(call.Arguments[0], parameter) + ")";
                case MemberExpression member when IsOnParameter(member, parameter):
                    return member.Expression is MemberExpression parent ? Write(parent, parameter) + "." + member.Member.Name : member.Member.Name;
                default:
                    return Literal(Expression.Lambda(expression).Compile().DynamicInvoke());
            }
        }

        private static bool IsOnParameter(MemberExpression member, ParameterExpression parameter)
        {
            Expression current = member;
            while (current is MemberExpression m)
            {
                current = m.Expression;
            }
            return current == parameter;
        }

        private static string Operator(ExpressionType type)
        {
            switch (type)
            {
                case ExpressionType.Equal: return "eq";
                case ExpressionType.NotEqual: return "ne";
                case ExpressionType.GreaterThan: return "gt";
                case ExpressionType.GreaterThanOrEqual: return "ge";
                case ExpressionType.LessThan: return "lt";
                case ExpressionType.LessThanOrEqual: return "le";
                case ExpressionType.AndAlso: return "and";
                case ExpressionType.OrElse: return "or";
                default: throw new NotSupportedException("OData filter has no operator for " + type);
            }
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case null: return "null";
                case string text: return "'" + text.Replace("'", "''") + "'";
                case bool flag: return flag ? "true" : "false";
                case DateTime date: return date.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
                case DateTimeOffset date: return date.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }
    }
}
