// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON parser that leaves building the values to its subclass: each value is pushed on a stack,
    /// then added to its enclosing array or object.
    /// </summary>
    public abstract class JsonAbstractParser
    {
        private string text;
        private int pos;

        protected abstract void PushString(Stack<object> stack, string value);
        protected abstract void PushDouble(Stack<object> stack, string value);
        protected abstract void PushInt(Stack<object> stack, string value);
        protected abstract void PushBool(Stack<object> stack, bool value);
        protected abstract void PushNull(Stack<object> stack);
        protected abstract void PushArray(Stack<object> stack);
        protected abstract void PushAddToArray(Stack<object> stack);
        protected abstract void PushObject(Stack<object> stack);
        protected abstract void PushAddToObject(Stack<object> stack);
        protected abstract void PushObjectValue(Stack<object> stack, string key);

        protected object ParseRoot(string json)
        {
            text = json;
            pos = 0;
            var stack = new Stack<object>();
            ParseValue(stack);
            SkipSpaces();
            if (pos != text.Length) throw new FormatException("Unexpected character at " + pos);
            return stack.Pop();
        }

        private void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private char Current()
        {
            SkipSpaces();
            if (pos >= text.Length) throw new FormatException("Unexpected end of JSON");
            return text[pos];
        }

        private void Expect(char c)
        {
            if (Current() != c) throw new FormatException("'" + c + "' expected at " + pos);
            pos++;
        }

        private void ParseValue(Stack<object> stack)
        {
            char c = Current();
            if (c == '{')
            {
                pos++;
                PushObject(stack);
                if (Current() == '}') { pos++; return; }
                while (true)
                {
                    string key = ParseString();
                    Expect(':');
                    ParseValue(stack);
                    PushObjectValue(stack, key);
                    PushAddToObject(stack);
                    if (Current() == ',') { pos++; continue; }
                    Expect('}');
                    return;
                }
            }
            if (c == '[')
            {
                pos++;
                PushArray(stack);
                if (Current() == ']') { pos++; return; }
                while (true)
                {
                    ParseValue(stack);
                    PushAddToArray(stack);
                    if (Current() == ',') { pos++; continue; }
                    Expect(']');
                    return;
                }
            }
            if (c == '"') { PushString(stack, ParseString()); return; }
            if (Word("true")) { PushBool(stack, true); return; }
            if (Word("false")) { PushBool(stack, false); return; }
            if (Word("null")) { PushNull(stack); return; }
            int start = pos;
            while (pos < text.Length && "+-0123456789.eE".IndexOf(text[pos]) >= 0) pos++;
            string number = text.Substring(start, pos - start);
            if (number.Length == 0) throw new FormatException("Unexpected character at " + pos);
            if (number.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) PushDouble(stack, number);
            else PushInt(stack, number);
        }

        private bool Word(string word)
        {
            if (string.CompareOrdinal(text, pos, word, 0, word.Length) != 0) return false;
            pos += word.Length;
            return true;
        }

        private string ParseString()
        {
            Expect('"');
            var sb = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length) throw new FormatException("Unterminated string");
                char c = text[pos++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                char e = text[pos++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u': sb.Append((char)int.Parse(text.Substring(pos, 4), NumberStyles.HexNumber)); pos += 4; break;
                    default: sb.Append(e); break;
                }
            }
        }
    }
}
