namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>A cycle of a revision that may be extracted: its code, name, auditor and file.</summary>
    public class CycleExtractible
    {
        public CycleExtractible(string code, string name, string auditor, string pathName)
        {
            Code = code;
            Name = name;
            Auditor = auditor;
            PathName = pathName;
        }

        public string Code { get; }
        public string Name { get; }
        /// <summary>The cycle's auditor (réviseur), in lower case as collaborators are compared.</summary>
        public string Auditor { get { return auditor; } private set { auditor = value == null ? null : value.ToLower(); } }
        private string auditor;
        public string PathName { get; }
    }
}
