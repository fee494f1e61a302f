using CalneLia.Kernel.Model.Dossier;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>What a reintegration step reports on: the site's company, its line in the list, and the revision when the step is one.</summary>
    public class ExtractionKeyValuePair
    {
        public ExtractionKeyValuePair(Dossier dossier, CompanyExtraction companyExtraction, ExtractionCyclesOneRevisionState stateOneRevision = null)
        {
            Dossier = dossier;
            CompanyExtraction = companyExtraction;
            StateOneRevision = stateOneRevision;
        }

        public Dossier Dossier { get; }
        public CompanyExtraction CompanyExtraction { get; }
        public ExtractionCyclesOneRevisionState StateOneRevision { get; }
    }
}
