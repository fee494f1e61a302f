// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A report processed on this machine. No RDLC layout is rendered: the report is its parameters
    /// and its data sources (and those its subreport handlers add), shown as tables.
    /// </summary>
    public sealed class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public bool EnableExternalImages { get; set; }
        /// <summary>The RDLC definition as loaded (kept, not interpreted); null when none was found.</summary>
        public byte[] ReportDefinition { get; private set; }

        public event SubreportProcessingEventHandler SubreportProcessing;

        public void LoadReportDefinition(Stream report)
        {
            if (report == null) { ReportDefinition = null; return; }
            using (var copy = new MemoryStream()) { report.CopyTo(copy); ReportDefinition = copy.ToArray(); }
        }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (var value in values.Where(v => v != null))
            {
                parameters.RemoveAll(p => p.Name == value.Name);
                parameters.Add(value);
            }
        }

        /// <summary>The report's data sources, then those the subreport handlers give.</summary>
        public List<ReportDataSource> AllDataSources()
        {
            var all = new List<ReportDataSource>(DataSources);
            if (SubreportProcessing != null)
            {
                var e = new SubreportProcessingEventArgs();
                SubreportProcessing(this, e);
                all.AddRange(e.DataSources.Where(d => !all.Any(a => a.Name == d.Name)));
            }
            return all;
        }

        /// <summary>The parameters as a two-column table.</summary>
        public DataTable ParametersTable()
        {
            var table = new DataTable("Paramètres");
            table.Columns.Add("Nom");
            table.Columns.Add("Valeur");
            foreach (var p in parameters) table.Rows.Add(p.Name, string.Join(", ", p.Values.Cast<string>()));
            return table;
        }

        /// <summary>A data source value (DataTable, DataView, DataSet or list) as a table.</summary>
        public static DataTable AsTable(object value)
        {
            if (value is DataTable dt) return dt;
            if (value is DataView dv) return dv.ToTable();
            if (value is DataSet ds) return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            var table = new DataTable();
            if (value is IEnumerable items)
            {
                PropertyDescriptorCollection props = null;
                foreach (var item in items)
                {
                    if (props == null)
                    {
                        props = TypeDescriptor.GetProperties(item);
                        foreach (PropertyDescriptor p in props) table.Columns.Add(p.Name);
                    }
                    table.Rows.Add(props.Cast<PropertyDescriptor>().Select(p => (object)Convert.ToString(p.GetValue(item))).ToArray());
                }
            }
            return table;
        }

        /// <summary>Renders the report; only "PDF" is served: a plain text listing of the parameters and data.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Render format " + format);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            var lines = new List<string>();
            foreach (var p in parameters) lines.Add(p.Name + " : " + string.Join(", ", p.Values.Cast<string>()));
            foreach (var source in AllDataSources())
            {
                var table = AsTable(source.Value);
                lines.Add("");
                lines.Add("[" + source.Name + "]");
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows) lines.Add(string.Join(" | ", row.ItemArray.Select(Convert.ToString)));
            }
            return Stubs.TextPdf.Write(lines);
        }
    }
}
