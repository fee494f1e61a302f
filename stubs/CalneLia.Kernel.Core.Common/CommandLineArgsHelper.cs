// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The program's arguments, which the program may add to.</summary>
    public static class CommandLineArgsHelper
    {
        private static List<string> args;

        private static List<string> Args
        {
            get { return args ?? (args = Environment.GetCommandLineArgs().Skip(1).ToList()); }
        }

        public static CalneLia.Kernel.Core.CoalaType.CoalaCollection Getargs()
        {
            return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(Args);
        }

        public static bool ContainsArg(string name)
        {
            return Args.Any(a => a.TrimStart('-', '/').Split('=')[0].Equals(name.TrimStart('-'), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value after "-name" (or of "-name=value"), else null.</summary>
        public static string GetArgValue(string name)
        {
            var key = name.TrimStart('-');
            for (int i = 0; i < Args.Count; i++)
            {
                var parts = Args[i].TrimStart('-', '/').Split(new[] { '=' }, 2);
                if (parts[0].Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    if (parts.Length == 2) return parts[1];
                    return i + 1 < Args.Count ? Args[i + 1] : null;
                }
            }
            return null;
        }

        public static void AddArgWithValueIfAbsent(Tuple<string, string> arg)
        {
            if (!ContainsArg(arg.Item1))
            {
                Args.Add(arg.Item1);
                Args.Add(arg.Item2);
            }
        }

        public static void AddArgs(params string[] values)
        {
            Args.AddRange(values);
        }

        public static void ResetArgs(params string[] values)
        {
            Args.Clear();
            Args.AddRange(values.Where(v => v != null));
        }
    }
}
