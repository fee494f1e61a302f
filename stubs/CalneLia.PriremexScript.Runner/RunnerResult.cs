// Stand-in for the maker's CalneLia.PriremexScript library: only the members this project calls.
namespace CalneLia.PriremexScript.Runner
{
    /// <summary>Outcome of a script run: its status, its output text and its result value.</summary>
    public class RunnerResult
    {
        public RunnerResult(RunnerResultStatus status)
        {
            this.Status = status;
        }

        public RunnerResultStatus Status { get; set; }

        public string Output { get; set; }

        public string Result { get; set; }
    }
}
