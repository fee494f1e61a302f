// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
namespace WebSupergoo.ABCpdf10
{
    /// <summary>The reader Doc.Read uses.</summary>
    public enum ReadModuleType
    {
        Default,
        Abcpdf,
        ITextSharpPdf14
    }
}
