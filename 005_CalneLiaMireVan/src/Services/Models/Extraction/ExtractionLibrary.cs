namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// The extraction helpers (issue 3's class): here only what the GED's details control calls.
    /// </summary>
    public class ExtractionLibrary
    {
        /// <summary>The text followed, on a new line, by the added text; an empty text gives the added text alone.</summary>
        public string FormatStringWithCr(string text, string added)
        {
            return string.IsNullOrEmpty(text) ? added : text + "\r\n" + added;
        }
    }
}
