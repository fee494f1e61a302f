// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data source of a report (a DataTable, DataView or any list).</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
