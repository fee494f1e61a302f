namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>The steps of a reintegration run, as its worker reports them.</summary>
    public enum ReintegrationState
    {
        REINTEGRATION_START,
        REINTEGRATION_COMPANY_START,
        REINTEGRATION_REVISION_END,
        REINTEGRATION_COMPANY_END,
        REINTEGRATION_END,
        REINTEGRATION_END_END,
    }
}
