namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>The steps of an extraction run, as its worker reports them.</summary>
    public enum ExtractionState
    {
        StartMiseEnCoherence,
        StartExtraction,
        StartCompany,
        EndCompany,
        StartSynchroDatabase,
        EndSynchroDatabase,
        End,
    }
}
