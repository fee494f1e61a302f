// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>Counts of added, updated and deleted objects.</summary>
    public class UpdateCounters
    {
        public int Added { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
        public int Errors { get; set; }

        public void AddCounters(UpdateCounters other)
        {
            if (other == null) return;
            Added += other.Added;
            Updated += other.Updated;
            Deleted += other.Deleted;
            Errors += other.Errors;
        }
    }
}
