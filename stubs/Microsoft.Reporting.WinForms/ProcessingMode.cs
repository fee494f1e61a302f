// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>Where the report is processed; this stand-in only has local processing.</summary>
    public enum ProcessingMode
    {
        Local = 0
    }
}
