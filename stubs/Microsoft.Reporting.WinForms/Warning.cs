// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>A warning raised while a report is rendered; this stand-in raises none.</summary>
    public sealed class Warning
    {
    }
}
