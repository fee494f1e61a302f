// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
namespace Microsoft.Reporting.WinForms
{
    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
}
