// Stand-in for Microsoft Word interop (Microsoft.Office.Interop.Word): only the members this project calls.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The documents open in the Word program.</summary>
    public class Documents
    {
        private readonly Application application;

        internal Documents(Application application)
        {
            this.application = application;
        }

        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null)
        {
            var path = (string)FileName;
            if (!File.Exists(path)) throw new FileNotFoundException("Document introuvable", path);
            application.ActiveDocument = new Document(path);
            return application.ActiveDocument;
        }
    }
}
