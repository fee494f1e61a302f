using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>The file extensions the document manager treats apart (lower case, with the dot).</summary>
    public class GedExtensions
    {
        public List<string> ExtensionsMicrosoftExcel { get; } = new List<string> { ".xls", ".xlsx", ".xlsm", ".xlsb", ".csv" };
        public List<string> ExtensionsRtf { get; } = new List<string> { ".rtf" };
        public List<string> ExtensionsArchive { get; } = new List<string> { ".zip", ".7z", ".rar" };
    }

    /// <summary>Whether an RTF document pasted in is replaced by its own copy (its substitute).</summary>
    public enum SubstituteRtfDocument
    {
        No,
        Yes,
        True,
        IgnoreSubstituteRtfDocument
    }

    /// <summary>What a copy does with a file of the same name at its destination.</summary>
    public enum GedOverwriteFile
    {
        DoNotOverwrite,
        AskToOverwriteIfFileExists,
        OverwriteIfFileExists
    }
}

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>What the read-only check before a drop found: nothing, a read-only destination or origin, files to overwrite.</summary>
    public enum GedDestOrigReadOnly
    {
        None,
        ReadOnlyDestination,
        ReadOnlyOrigine,
        CountFileToOverwrite
    }
}
