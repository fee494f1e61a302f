// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): only the members this project calls.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>How the viewer lays the report out on screen.</summary>
    public enum DisplayMode
    {
        Normal = 0,
        PrintLayout = 1
    }
}
