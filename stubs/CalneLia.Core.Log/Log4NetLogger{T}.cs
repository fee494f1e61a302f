// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Log
{
    /// <summary>A logger of a category (the type), to the category's file.</summary>
    public class Log4NetLogger<T> : Log4NetLogger, ILogger<T>
    {
        public Log4NetLogger(ILogFilenameResolver resolver) : base(typeof(T).Name, resolver.Resolve(typeof(T).Name))
        {
        }
    }
}
