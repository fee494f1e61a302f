// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// The report viewer control as a plain window part: one tab with the report's parameters and
    /// one tab a data source, each in a read-only grid (no RDLC layout is rendered).
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(tabs);
        }

        public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Local;
        public LocalReport LocalReport { get; } = new LocalReport();
        public DisplayMode DisplayMode { get; private set; } = DisplayMode.Normal;

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        /// <summary>Shows the report's current parameters and data sources.</summary>
        public void RefreshReport()
        {
            tabs.TabPages.Clear();
            AddGrid("Paramètres", LocalReport.ParametersTable());
            foreach (var source in LocalReport.AllDataSources())
                AddGrid(source.Name, LocalReport.AsTable(source.Value));
        }

        private void AddGrid(string title, object data)
        {
            var page = new TabPage(title ?? "");
            page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = data });
            tabs.TabPages.Add(page);
        }
    }
}
