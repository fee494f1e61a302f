// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
namespace WebSupergoo.ABCpdf10.Objects
{
    /// <summary>A file specification dictionary (/Type /Filespec).</summary>
    public class FileSpecification
    {
        internal FileSpecification(EmbeddedFile embeddedFile)
        {
            this.EmbeddedFile = embeddedFile;
        }

        public EmbeddedFile EmbeddedFile { get; }
    }
}
