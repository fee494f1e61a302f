namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>How an application's extractibility is asked: whatever its box, with its box checked, as a new row, or for the revision (whose partly taken state counts).</summary>
    public enum EnumValueApplication
    {
        Unchecked,
        Checked,
        NewApplication,
        APPLI_REVISION,
        APPLI_SEMI_LOCKED,
    }
}
