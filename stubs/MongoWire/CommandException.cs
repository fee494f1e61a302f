// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System;

namespace MongoWire
{
    /// <summary>A command's failure, answered as { ok: 0, errmsg, code, codeName }.</summary>
    public class CommandException : Exception
    {
        public int Code { get; }
        public string CodeName { get; }

        public CommandException(int code, string codeName, string message) : base(message)
        {
            Code = code;
            CodeName = codeName;
        }
    }
}
