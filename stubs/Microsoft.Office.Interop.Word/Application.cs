// Stand-in for Microsoft Word interop (Microsoft.Office.Interop.Word): only the members this project calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The Word program: here it opens .docx files itself (no Word is started).</summary>
    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
        }

        public bool Visible { get; set; }
        public Documents Documents { get; }
        public Document ActiveDocument { get; internal set; }

        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            ActiveDocument = null;
        }
    }
}
