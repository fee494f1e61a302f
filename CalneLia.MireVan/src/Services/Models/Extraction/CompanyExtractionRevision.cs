using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>A company's revisions for the portable mode: their states, and the cycles chosen to extract or reintegrate.</summary>
    public class CompanyExtractionRevision
    {
        /// <summary>The company's revisions, oldest first.</summary>
        public List<ExtractionCyclesOneRevisionState> Revisions { get; set; } = new List<ExtractionCyclesOneRevisionState>();

        public string PathForLastRevision { get; set; }

        /// <summary>The cycles of the last revision chosen to be extracted.</summary>
        public List<CycleExtractible> CyclesToExtract { get; set; } = new List<CycleExtractible>();

        public bool IsRevisionExists()
        {
            return Revisions != null && Revisions.Count > 0;
        }

        public ExtractionCyclesOneRevisionState GetLastRevision()
        {
            return IsRevisionExists() ? Revisions[Revisions.Count - 1] : null;
        }

        public int NumberCyclesToReintegrate()
        {
            return Revisions == null ? 0 : Revisions.Sum(r => r.CyclesToReintegrate.Count);
        }

        public void ClearCyclesToReintegrate()
        {
            if (Revisions != null)
                Revisions.ForEach(r => r.CyclesToReintegrate = new List<string>());
        }

        public bool AtLeastOneState(ApplicationState state)
        {
            return Revisions != null && Revisions.Any(r => r.State == state);
        }

        public bool AllRevisionsAreLibre()
        {
            return Revisions != null && Revisions.All(r => r.State == ApplicationState.Libre);
        }

        /// <summary>Every revision is free, or has that state, and one at least has it.</summary>
        public bool AllRevisionsAreLibreOrAtLeastAnother(ApplicationState state)
        {
            return Revisions != null && Revisions.All(r => r.State == ApplicationState.Libre || r.State == state) && AtLeastOneState(state);
        }

        /// <summary>Every revision but the last is free.</summary>
        public bool AllRevisionsAreLibreSaufLaDerniere()
        {
            return IsRevisionExists() && Revisions.Take(Revisions.Count - 1).All(r => r.State == ApplicationState.Libre);
        }

        public bool AllRevisionsStateIdentical()
        {
            return IsRevisionExists() && Revisions.All(r => r.State == Revisions[0].State);
        }
    }
}
