// Stand-in for the maker's CalneLia.Core.Model.Common library: the billing event kinds this project names.
namespace CalneLia.Core.Model.Common
{
    public enum EventType
    {
        AutomatedAccountingFilesGeneration,
        CabinetRun,
        DatabaseAttach,
        DatabaseDetach,
        DatabaseRecrateIndex,
        DatabaseRestore,
        DatabaseSave,
        EvtGIModifyInstance,
        FactureArchivage,
    }
}
