// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>The data sources of a report or subreport.</summary>
    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
