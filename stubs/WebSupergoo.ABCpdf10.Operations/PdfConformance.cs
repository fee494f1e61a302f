// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
namespace WebSupergoo.ABCpdf10.Operations
{
    /// <summary>The PDF/A level a PdfConformityOperation writes.</summary>
    public enum PdfConformance
    {
        Default,
        PdfA1b
    }
}
