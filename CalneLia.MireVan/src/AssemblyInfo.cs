using System;
using System.Reflection;

namespace CalneLia.MireVan
{
    /// <summary>This program's copyright and version, from its assembly.</summary>
    internal static class AssemblyInfo
    {
        public static string Copyright =>
            ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(typeof(AssemblyInfo).Assembly, typeof(AssemblyCopyrightAttribute)))?.Copyright;

        public static Version Version => typeof(AssemblyInfo).Assembly.GetName().Version;
    }
}
