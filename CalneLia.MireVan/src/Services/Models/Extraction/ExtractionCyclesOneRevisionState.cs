using System;
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>The extraction state of one revision of a company, from the states of its cycles.</summary>
    public class ExtractionCyclesOneRevisionState
    {
        /// <summary>The revision's folder.</summary>
        public string PathRevision { get; set; }
        public DateTime EndDateAccountingPeriod { get; set; }
        public DateTime DateRevision { get; set; }
        public ApplicationState State { get; set; } = ApplicationState.OTHER;
        /// <summary>The collaborator who extracted or locked the whole revision.</summary>
        public string Owner { get; set; }

        public EnumBoolean AtLeastOneCycleExisting { get; set; } = EnumBoolean.UNKNOWN;
        public EnumBoolean AtLeastOneCycleTaken { get; set; } = EnumBoolean.UNKNOWN;
        public EnumBoolean AtLeastOneCycleExtracted { get; set; } = EnumBoolean.UNKNOWN;
        public EnumBoolean AtLeastOneCycleLibre { get; set; } = EnumBoolean.UNKNOWN;
        public EnumBoolean AtLeastOneCycleExtractibleByCurrentColl { get; set; } = EnumBoolean.UNKNOWN;
        public EnumBoolean AtLeastOneCycleNonExtractibleByCurrentColl { get; set; } = EnumBoolean.UNKNOWN;
        /// <summary>The collaborators who hold cycles, one a line.</summary>
        public string ListOwnerCycles { get; set; }

        /// <summary>The cycles' files to reintegrate.</summary>
        public List<string> CyclesToReintegrate { get; set; } = new List<string>();

        /// <summary>Takes the cycles' flags and owners of another state of the same revision.</summary>
        public void CopyStateCyclesFrom(ExtractionCyclesOneRevisionState state)
        {
            AtLeastOneCycleExisting = state.AtLeastOneCycleExisting;
            AtLeastOneCycleTaken = state.AtLeastOneCycleTaken;
            AtLeastOneCycleExtracted = state.AtLeastOneCycleExtracted;
            AtLeastOneCycleLibre = state.AtLeastOneCycleLibre;
            AtLeastOneCycleExtractibleByCurrentColl = state.AtLeastOneCycleExtractibleByCurrentColl;
            AtLeastOneCycleNonExtractibleByCurrentColl = state.AtLeastOneCycleNonExtractibleByCurrentColl;
            ListOwnerCycles = state.ListOwnerCycles;
        }
    }
}
