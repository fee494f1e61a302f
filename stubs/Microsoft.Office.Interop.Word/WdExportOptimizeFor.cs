// Stand-in for Microsoft Word interop (Microsoft.Office.Interop.Word): only the members this project calls.
namespace Microsoft.Office.Interop.Word
{
    public enum WdExportOptimizeFor
    {
        wdExportOptimizeForPrint = 0
    }
}
