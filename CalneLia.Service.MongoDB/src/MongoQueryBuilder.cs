using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Kernel.Service.SData;
using CalneLia.Kernel.Service.SData.QueryNodes;

namespace CalneLia.Service.MongoDB
{
    /// <summary>
    /// Turns an SData where expression into a MongoDB filter: and, or, not, the comparisons eq ne lt le gt ge,
    /// like (SQL pattern, case-insensitive) and in. "_id" compared with a string compares with its ObjectId.
    /// </summary>
    public static class MongoQueryBuilder<T>
    {
        private static FilterDefinitionBuilder<T> Filter { get { return Builders<T>.Filter; } }

        /// <summary>The filter of the expression, null for no expression; withoutResult is set when the expression
        /// cannot be translated (an unknown operator, or an "_id" that is no ObjectId), and then no document matches.</summary>
        public static FilterDefinition<T> BuildMongoRequest(SDataQueryExpression expression, out bool withoutResult)
        {
            withoutResult = false;
            if (expression == null) return null;
            try
            {
                return Build(expression);
            }
            catch (NotSupportedException)
            {
                withoutResult = true;
                return null;
            }
        }

        private static FilterDefinition<T> Build(SDataQueryExpression expression)
        {
            var not = expression as SDataQueryNot;
            if (not != null) return Filter.Not(Build(not.Operand));
            var op = expression as SDataQueryBinaryOperation;
            if (op == null) throw new NotSupportedException("Not a condition");
            if (op.Operator == "and") return Filter.And(Build(op.Left), Build(op.Right));
            if (op.Operator == "or") return Filter.Or(Build(op.Left), Build(op.Right));
            var field = op.Left as SDataQueryIdentifier;
            if (field == null) throw new NotSupportedException("A condition compares a property");
            string name = field.IdentifierName;
            if (op.Operator == "in")
            {
                var list = op.Right as SDataQueryList;
                if (list == null) throw new NotSupportedException("in takes a list");
                return Filter.In(name, list.Items.Select(i => Value(name, i)));
            }
            if (op.Operator == "like")
            {
                var pattern = op.Right as SDataQueryLiteralString;
                if (pattern == null) throw new NotSupportedException("like takes a string");
                return Filter.Regex(name, new BsonRegularExpression(ConvertLikeToRegEx(pattern.Value), "i"));
            }
            BsonValue value = Value(name, op.Right);
            switch (op.Operator)
            {
                case "eq": return Filter.Eq(name, value);
                case "ne": return Filter.Ne(name, value);
                case "lt": return Filter.Lt(name, value);
                case "le": return Filter.Lte(name, value);
                case "gt": return Filter.Gt(name, value);
                case "ge": return Filter.Gte(name, value);
            }
            throw new NotSupportedException("Unknown operator " + op.Operator);
        }

        private static BsonValue Value(string field, SDataQueryExpression expression)
        {
            var s = expression as SDataQueryLiteralString;
            if (s != null)
            {
                if (field != "_id") return new BsonString(s.Value);
                ObjectId id;
                if (!ObjectId.TryParse(JsonToBsonConverter.ExtractId(s.Value), out id)) throw new NotSupportedException("Not an ObjectId: " + s.Value);
                return new BsonObjectId(id);
            }
            var literal = expression as SDataQueryLiteral;
            if (literal == null) throw new NotSupportedException("A value is expected");
            return literal.Value == null ? (BsonValue)BsonNull.Value : BsonValue.Create(literal.Value);
        }

        private static readonly string[] Accents = { "aàâäáã", "eéèêë", "iîïíì", "oôöóòõ", "uùûüú", "cç", "yÿý", "nñ" };

        /// <summary>
        /// The anchored regular expression of an SQL like pattern: % is any text, _ any character, the rest literal.
        /// With ignoreAccents, a letter also matches its accented forms ("e" matches "é").
        /// </summary>
        public static string ConvertLikeToRegEx(string like, bool ignoreAccents = false)
        {
            var sb = new StringBuilder("^");
            foreach (char c in like)
            {
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else
                {
                    string group = ignoreAccents ? Accents.FirstOrDefault(g => g.IndexOf(char.ToLowerInvariant(c)) >= 0) : null;
                    if (group != null) sb.Append('[').Append(group).Append(group.ToUpperInvariant()).Append(']');
                    else sb.Append(Regex.Escape(c.ToString()));
                }
            }
            return sb.Append('$').ToString();
        }
    }
}
