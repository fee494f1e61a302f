// Stand-in for the maker's CalneLia.PriremexScript library: only the members this project calls.
namespace CalneLia.PriremexScript.Runner
{
    public enum RunnerResultStatus
    {
        Success,
        Failure
    }
}
