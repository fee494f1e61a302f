// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
using System;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Raised when a subreport needs its data; the handler adds it to DataSources.</summary>
    public sealed class SubreportProcessingEventArgs : EventArgs
    {
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }
}
