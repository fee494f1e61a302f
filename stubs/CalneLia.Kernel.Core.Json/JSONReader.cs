// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using System.Globalization;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>Reads the JSON text of its stream into the kernel's JSON model.</summary>
    public class JSONReader : JsonAbstractParser
    {
        public JSONReader() { }

        public JSONReader(CoalaStream stream) { _Stream = stream; }

        public CoalaStream _Stream { get; set; }

        public JSONAbstract Parse() { return (JSONAbstract)ParseRoot(_Stream.ReadToEnd()); }

        protected override void PushString(Stack<object> stack, string value) { stack.Push(new JSONString(value)); }
        protected override void PushDouble(Stack<object> stack, string value) { stack.Push(new JSONNumber(double.Parse(value, CultureInfo.InvariantCulture))); }
        protected override void PushInt(Stack<object> stack, string value) { stack.Push(new JSONNumber(double.Parse(value, CultureInfo.InvariantCulture))); }
        protected override void PushBool(Stack<object> stack, bool value) { stack.Push(new JSONBoolean(value)); }
        protected override void PushNull(Stack<object> stack) { stack.Push(new JSONNull()); }
        protected override void PushArray(Stack<object> stack) { stack.Push(new JSONArray()); }
        protected override void PushAddToArray(Stack<object> stack)
        {
            object value = stack.Pop();
            ((JSONArray)stack.Peek())._Array.Add(value);
        }
        protected override void PushObject(Stack<object> stack) { stack.Push(new JSONObject()); }
        protected override void PushObjectValue(Stack<object> stack, string key) { stack.Push(new object[] { key, stack.Pop() }); }
        protected override void PushAddToObject(Stack<object> stack)
        {
            object[] pair = (object[])stack.Pop();
            ((JSONObject)stack.Peek()).Pairs[(string)pair[0]] = (JSONAbstract)pair[1];
        }
    }
}
