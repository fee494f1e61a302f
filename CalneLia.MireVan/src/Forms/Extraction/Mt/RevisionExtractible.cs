/*
 * Reports the extraction state of one revision's cycles by reading the cycle list from the
 * revision's description file and asking the locker who holds each cycle's file. The constructor
 * only stores its arguments. EtatExtraction does all the reading on each call and returns a new
 * state object. A cycle is free when nobody holds its lock, extracted when the local user holds
 * it, and taken when another user does. Only free cycles are then judged extractible or not by the
 * current collaborator.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalneLia.Core.Log;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Database.Sos.Concurency;
using CalneLia.MireVan.Services.Models.Extraction;

namespace CalneLia.MireVan.Forms.Extraction.Mt
{
    /// <summary>
    /// One revision of a company as the extraction sees it: from its cycles' description
    /// (extraction.xml in its folder) and the locks on the cycles' files, whether cycles exist, are
    /// free, taken, extracted here, and whether the current collaborator (their auditor, the
    /// revision's supervisor or signatory) may take them.
    /// </summary>
    public class RevisionExtractible
    {
        public RevisionExtractible(string companyCode, string collaborator, ILocker locker, ILogger logger, string pathRevision, CompaniesTypeExtraction typeOperation)
        {
            CompanyCode = companyCode;
            // A null collaborator becomes the empty string, and it is lowercased like the
            // supervisor, signatory and auditor read from the file, so the comparisons ignore
            // case.
            Collaborator = (collaborator ?? string.Empty).ToLower();
            Locker = locker;
            Logger = logger;
            PathRevision = pathRevision;
            TypeOperation = typeOperation;
        }

        public string CompanyCode { get; }
        private string Collaborator { get; }
        private ILocker Locker { get; }
        private ILogger Logger { get; }
        public string PathRevision { get; }
        public CompaniesTypeExtraction TypeOperation { get; }

        /// <summary>
        /// Maps a bool onto the TRUE and FALSE values of EnumBoolean used by all the state's flags.
        /// </summary>
        private static EnumBoolean Flag(bool value)
        {
            return value ? EnumBoolean.TRUE : EnumBoolean.FALSE;
        }

        public ExtractionCyclesOneRevisionState EtatExtraction()
        {
            var state = new ExtractionCyclesOneRevisionState { PathRevision = PathRevision };
            var file = Path.Combine(PathRevision, Revision.VueRevisionOpener.DescriptionFileName);
            var cycles = new List<XElement>();
            string supervisor = null, signatory = null;
            // With no description file the cycle list stays empty, so every flag ends FALSE and
            // the owner list is the empty string.
            if (File.Exists(file))
            {
                var description = XDocument.Load(file);
                // Only the first Revision element is read. Without one, supervisor and signatory
                // stay null, and only a cycle's auditor can make it extractible.
                var revision = description.Descendants("Revision").FirstOrDefault();
                supervisor = revision == null ? null : ((string)revision.Attribute("Superviseur"))?.ToLower();
                signatory = revision == null ? null : ((string)revision.Attribute("Signataire"))?.ToLower();
                cycles = description.Descendants("Cycle").ToList();
            }

            var localUser = DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal();
            var owners = new List<string>();
            bool taken = false, extracted = false, free = false, extractible = false, notExtractible = false;
            foreach (var cycle in cycles)
            {
                // The cycle element's text is its file path; a relative one is taken from the
                // revision folder, e.g. a.xml under C:\Rev becomes C:\Rev\a.xml.
                var cycleFile = cycle.Value.Trim();
                if (!Path.IsPathRooted(cycleFile))
                    cycleFile = Path.Combine(PathRevision, cycleFile);
                var owner = Locker.GetLockerOf_(cycleFile);
                var auditor = ((string)cycle.Attribute("Reviseur"))?.ToLower();
                // A missing attribute reads as null and never matches, since Collaborator is never
                // null.
                var allowed = Collaborator == auditor || Collaborator == supervisor || Collaborator == signatory;
                if (string.IsNullOrEmpty(owner))
                {
                    free = true;
                    // Extractible and non-extractible are judged only for free cycles; a held
                    // cycle sets neither.
                    if (allowed) extractible = true; else notExtractible = true;
                }
                else if (owner == localUser)
                {
                    // The owner is compared with the local user name as is, without the
                    // lowercasing applied to collaborators.
                    extracted = true;
                }
                else
                {
                    taken = true;
                    // Each other owner is listed once, in order of first appearance.
                    if (!owners.Contains(owner)) owners.Add(owner);
                }
            }

            // The flags are independent: one free cycle and one held by another user make both the
            // free and taken flags TRUE.
            state.AtLeastOneCycleExisting = Flag(cycles.Count > 0);
            state.AtLeastOneCycleTaken = Flag(taken);
            state.AtLeastOneCycleExtracted = Flag(extracted);
            state.AtLeastOneCycleLibre = Flag(free);
            state.AtLeastOneCycleExtractibleByCurrentColl = Flag(extractible);
            state.AtLeastOneCycleNonExtractibleByCurrentColl = Flag(notExtractible);
            // Owners are joined by CRLF, giving the empty string when no cycle is held by someone
            // else.
            state.ListOwnerCycles = string.Join("\r\n", owners);
            return state;
        }
    }
}
