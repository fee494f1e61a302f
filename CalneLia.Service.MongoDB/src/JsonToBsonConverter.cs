/*
 * Turns JSON text into MongoDB BSON values by overriding the push callbacks of JsonAbstractParser,
 * which shares one stack across them. Scalars become BSON strings, doubles, 32-bit integers, the
 * shared boolean constants or BsonNull. Arrays and documents start empty and are filled as their
 * members complete. A string under "_id" that holds exactly 24 hex digits, optionally with braces
 * or hyphens, becomes an ObjectId.
 */
using MongoDB.Bson;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.Service.MongoDB
{
    public class JsonToBsonConverter : JsonAbstractParser
    {
        protected override void PushString(Stack<object> stack, String value)
        {
            stack.Push(new BsonString(value));
        }
        protected override void PushDouble(Stack<object> stack, String value)
        {
            stack.Push(new BsonDouble(CoalaDouble.Parse(value)));
        }
        protected override void PushInt(Stack<object> stack, String value)
        {
            stack.Push(new BsonInt32(CoalaInteger.Parse(value)));
        }
        protected override void PushBool(Stack<object> stack, bool value)
        {
            if(value)
                stack.Push(global::MongoDB.Bson.BsonBoolean.True);
            else
                stack.Push(global::MongoDB.Bson.BsonBoolean.False);
        }
        protected override void PushNull(Stack<object> stack)
        {
            stack.Push(global::MongoDB.Bson.BsonNull.Value);
        }
        protected override void PushArray(Stack<object> stack)
        {
            stack.Push(new BsonArray());
        }
        protected override void PushAddToArray(Stack<object> stack)
        {
            // Expects the finished element on top and its array directly beneath; the array is
            // pushed back so that further elements can be added to it.
            global::MongoDB.Bson.BsonValue after = stack.Pop() as global::MongoDB.Bson.BsonValue;
            global::MongoDB.Bson.BsonArray array = stack.Pop() as global::MongoDB.Bson.BsonArray;
            array.Add(after);
            stack.Push(array);
        }
        protected override void PushObject(Stack<object> stack)
        {
            stack.Push(new BsonDocument());
        }
        protected override void PushAddToObject(Stack<object> stack)
        {
            // Pops the [key, value] pair made by PushObjectValue, then the document beneath it.
            // The indexer replaces an existing key's value, so a duplicate key keeps its last
            // value.
            object[]变更后键值对=stack.Pop() as object[];
            BsonDocument 未变更的对象=stack.Pop() as BsonDocument;
            未变更的对象[变更后键值对[0] as string] = 变更后键值对[1] as BsonValue;
            stack.Push(未变更的对象);
        }
        /// <summary>
        /// A string "_id" that spells an object id becomes one, so text ids match stored ObjectId values.
        /// </summary>
        protected override void PushObjectValue(Stack<object> stack, string key)
        {
            global::MongoDB.Bson.BsonValue value  = stack.Pop() as global::MongoDB.Bson.BsonValue;
            if (key == "_id" && value is global::MongoDB.Bson.BsonString)
            {
                string raw = (value as global::MongoDB.Bson.BsonString).AsString;
                string id = ExtractId(raw);
                // Converts only when every skipped character is a brace or hyphen:
                // "{507f1f77-bcf86cd7-99439011}" skips 4 characters, all of them counted, so it
                // converts. "x507f1f77bcf86cd799439011" skips the 'x', which is not counted, so it
                // stays a string, as does text with more than 24 hex digits.
                if (id.Length == 24 && raw.Length - id.Length == raw.Count(ch => ch == '{' || ch == '}' || ch == '-'))
                    value = new global::MongoDB.Bson.BsonObjectId(id);
            }
            stack.Push(new object[] { key, value });
        }
        /// <summary>
        /// 解析JSON文本并返回对应的BSON值
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public global::MongoDB.Bson.BsonValue Parse(string text)
        {
            return base.ParseRoot(text) as global::MongoDB.Bson.BsonValue;
        }

        /// <summary>
        /// Collects hex digits from left to right, lowering A–F, and stops once 24 are gathered.
        /// Other characters are skipped, so a result shorter than 24 means fewer digits were
        /// present.
        /// </summary>
        internal static string ExtractId(string guid)
        {
            StringBuilder 定点 = new StringBuilder();
            int length = guid.Length;
            int count = 0;
            for (int index = 0; index < length; index++)
            {
                char c = guid[index];
                if ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f'))
                {
                    定点.Append(c);
                    count++;
                    if (count == 24)
                        return 定点.ToString();
                }
                else if ( c >= 'A' && c <= 'F' )
                {
                    定点.Append(char.ToLower(c));
                    count++;
                    if (count == 24)
                        return 定点.ToString();
                }
            }
            return 定点.ToString();
        }

    }
}
