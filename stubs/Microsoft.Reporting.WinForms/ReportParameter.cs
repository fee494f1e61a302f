// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named report parameter and its value(s).</summary>
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }
}
